using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalteTro.ImageView.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartsWithTheGivenImageOfItsFolder()
        {
            string dir = Images.Folder("c.png", "a.png", "b.png");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "not an image");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "b.png") }))
            {
                Assert.Equal("2 of 3", Images.Label(form));
                Assert.Equal("b.png - 照片查看", form.Text);
                Assert.Equal(30, Images.Box(form).Image.Width);
            }
        }

        [Fact]
        public void StartsEmptyWithoutAnImage()
        {
            foreach (string[] args in new[] { new string[0], new[] { "/no/such/file.png" } })
            {
                using (Form1 form = new Form1(args))
                {
                    Assert.Equal("照片查看", form.Text);
                    Assert.Null(Images.Box(form).Image);
                }
            }
        }

        [Fact]
        public void OpeningAnImageReloadsItsFolder()
        {
            string first = Images.Folder("a.png", "b.png", "c.png");
            string second = Images.Folder("x.png", "y.png");
            using (Form1 form = new Form1(new[] { Path.Combine(first, "a.png") }))
            {
                form.LoadFile(Path.Combine(second, "y.png"));
                Assert.Equal("2 of 2", Images.Label(form));
                Images.Click(form, "next");
                Assert.Equal("x.png - 照片查看", form.Text);
            }
        }

        [Fact]
        public void BrowsingWrapsAtBothEnds()
        {
            string dir = Images.Folder("a.png", "b.png", "c.png");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "a.png") }))
            {
                Images.Click(form, "reverse");
                Assert.Equal("3 of 3", Images.Label(form));
                Assert.Equal(30, Images.Box(form).Image.Width);
                Images.Click(form, "next");
                Assert.Equal("1 of 3", Images.Label(form));
                Images.Click(form, "next");
                Assert.Equal("2 of 3", Images.Label(form));
                Assert.Equal(20, Images.Box(form).Image.Width);
            }
        }
    }

    static class Images
    {
        /// <summary>
        /// 在临时文件夹中生成图片, 宽度依次为 10, 20, 30 ...
        /// </summary>
        public static string Folder(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            for (int i = 0; i < names.Length; i++)
            {
                using (Bitmap map = new Bitmap(10 * (i + 1), 10))
                {
                    map.Save(Path.Combine(dir, names[i]), ImageFormat.Png);
                }
            }
            return dir;
        }

        public static ToolStrip ToolStrip(Form1 form)
        {
            return form.Controls.OfType<ToolStrip>().Single();
        }

        public static void Click(Form1 form, string name)
        {
            ((ToolStripButton)ToolStrip(form).Items[name]).PerformClick();
        }

        public static string Label(Form1 form)
        {
            return ToolStrip(form).Items["indexLabel"].Text;
        }

        public static ImageBox Box(Form1 form)
        {
            return form.Controls.OfType<ImageBox>().Single();
        }
    }
}
