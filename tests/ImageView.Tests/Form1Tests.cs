/*
 * Tests the form's start-up, folder loading, browsing, zooming, moving and screenshots, plus the
 * Images helpers that the other test classes share. Images.Folder writes blank PNGs whose width
 * encodes their position in the argument list, so a test can tell which file is shown from the
 * image width. The assembly attribute runs tests one at a time, which matters because some tests
 * set process-wide environment variables.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // Widths are c=10, a=20, b=30; sorted by name b is second of three, b.txt is not
            // counted, and width 30 shows the right file is displayed.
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
            // Both no arguments and a path that does not exist must leave the default title and no
            // image.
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
                // Loading from the second folder replaces the list: y is "2 of 2" and next wraps
                // to x.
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
                // Going back from the first image wraps to c, whose width 30 confirms it.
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

    public class ImageBoxJobTests
    {
        [Fact]
        public void ZoomsWithPlusAndMinus()
        {
            string dir = Images.Folder("a.png");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "a.png") }))
            {
                ImageBox box = Images.Box(form);
                // With ScaleInterval 100 from the designer, one step grows the 10x10 box to
                // 110x110 and one step back returns it to 10x10.
                Images.Key(form, Keys.Add);
                Assert.Equal(new Size(110, 110), box.Size);
                Images.Key(form, Keys.OemMinus);
                Assert.Equal(new Size(10, 10), box.Size);
                //再缩小将为 0: 不变
                Images.Key(form, Keys.Subtract);
                Assert.Equal(new Size(10, 10), box.Size);
            }
        }

        [Fact]
        public void MovesWithUpAndDown()
        {
            string dir = Images.Folder("a.png");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "a.png") }))
            {
                ImageBox box = Images.Box(form);
                // Up and Down move the box one pixel each, so Up then Down twice ends one below
                // the start.
                int y = box.Top;
                Images.Key(form, Keys.Up);
                Assert.Equal(y - 1, box.Top);
                Images.Key(form, Keys.Down);
                Images.Key(form, Keys.Down);
                Assert.Equal(y + 1, box.Top);
            }
        }

        [Fact]
        public void ScreenshotIsShownButNotListed()
        {
            string dir = Images.Folder("a.png", "b.png");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "a.png") }))
            {
                Images.Key(form, Keys.F12);
                // The screenshot is shown at the primary screen's size and, having no file, leaves
                // the default title; the list position is untouched, so next still goes from a to
                // b.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, Images.Box(form).Image.Size);
                Assert.Equal("照片查看", form.Text);
                Images.Click(form, "next");
                Assert.Equal("2 of 2", Images.Label(form));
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
            // A random folder name gives each call a fresh, empty folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            for (int i = 0; i < names.Length; i++)
            {
                // Width is 10 times the one-based position; height is always 10.
                using (Bitmap map = new Bitmap(10 * (i + 1), 10))
                {
                    map.Save(Path.Combine(dir, names[i]), ImageFormat.Png);
                }
            }
            return dir;
        }

        public static ToolStrip ToolStrip(Form1 form)
        {
            // Single fails the test unless the form has exactly one ToolStrip.
            return form.Controls.OfType<ToolStrip>().Single();
        }

        public static void Click(Form1 form, string name)
        {
            ((ToolStripButton)ToolStrip(form).Items[name]).PerformClick();
        }

        /// <summary>
        /// 按键, 如同窗口收到
        /// </summary>
        public static void Key(Form1 form, Keys key)
        {
            Message msg = new Message();
            // ProcessCmdKey is protected, so it is invoked by reflection; the handled keys never
            // read msg, so a blank Message is enough.
            typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { msg, key });
        }

        public static string Label(Form1 form)
        {
            // The position text is read from the indexLabel item on the toolbar.
            return ToolStrip(form).Items["indexLabel"].Text;
        }

        public static ImageBox Box(Form1 form)
        {
            return form.Controls.OfType<ImageBox>().Single();
        }
    }
}
