using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace JalteTro.ImageView.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("JalteTro.ImageView.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static global::System.Drawing.Bitmap delete
		{
			get
			{
				object obj = ResourceManager.GetObject("delete", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static byte[] Explain
		{
			get
			{
				object obj = ResourceManager.GetObject("Explain", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static global::System.Drawing.Icon imageapp
		{
			get
			{
				object obj = ResourceManager.GetObject("imageapp", resourceCulture);
				return (global::System.Drawing.Icon)obj;
			}
		}

		internal static global::System.Drawing.Bitmap leftTurn
		{
			get
			{
				object obj = ResourceManager.GetObject("leftTurn", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap next
		{
			get
			{
				object obj = ResourceManager.GetObject("next", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap open
		{
			get
			{
				object obj = ResourceManager.GetObject("open", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap pictureLink
		{
			get
			{
				object obj = ResourceManager.GetObject("pictureLink", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap print
		{
			get
			{
				object obj = ResourceManager.GetObject("print", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap refresh
		{
			get
			{
				object obj = ResourceManager.GetObject("refresh", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap reverse
		{
			get
			{
				object obj = ResourceManager.GetObject("reverse", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap rightTurn
		{
			get
			{
				object obj = ResourceManager.GetObject("rightTurn", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal static global::System.Drawing.Bitmap save
		{
			get
			{
				object obj = ResourceManager.GetObject("save", resourceCulture);
				return (global::System.Drawing.Bitmap)obj;
			}
		}

		internal Resources()
		{
		}
	}
}
