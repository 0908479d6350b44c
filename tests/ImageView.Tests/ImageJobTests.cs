/*
 * Tests rotating, refreshing and saving the shown image through the form, using Images.Folder
 * folders where b.png is 20x10 unless a test overwrites it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace JalteTro.ImageView.Tests
{
    public class ImageJobTests
    {
        [Fact]
        public void LeftTurnRotatesImageAndBox()
        {
            string dir = Images.Folder("a.png", "b.png");
            // b.png is replaced by a 40x20 image with a red top-left pixel so the turn can be
            // traced.
            using (Bitmap map = new Bitmap(40, 20))
            {
                map.SetPixel(0, 0, Color.Red);
                map.Save(Path.Combine(dir, "b.png"), ImageFormat.Png);
            }
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "b.png") }))
            {
                Images.Click(form, "leftTurn");
                Bitmap shown = (Bitmap)Images.Box(form).Image;
                // A left turn is Rotate270: the box swaps to 20x40 and the top-left pixel ends at
                // the bottom-left, (0, 39).
                Assert.Equal(new Size(20, 40), Images.Box(form).Size);
                //左上角转到左下角
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(0, 39).ToArgb());
            }
        }

        [Fact]
        public void RefreshReadsTheFileAgain()
        {
            string dir = Images.Folder("a.png", "b.png");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "b.png") }))
            {
                Images.Click(form, "rightTurn");
                // Refresh rereads the file, so the right turn is undone and b is 20x10 again.
                Images.Click(form, "refresh");
                Assert.Equal(new Size(20, 10), Images.Box(form).Image.Size);

                using (Bitmap map = new Bitmap(50, 60))
                {
                    map.Save(Path.Combine(dir, "b.png"), ImageFormat.Png);
                }
                // After the file is overwritten, refresh shows the new 50x60 image while the label
                // stays "2 of 2".
                Images.Click(form, "refresh");
                Assert.Equal(new Size(50, 60), Images.Box(form).Image.Size);
                Assert.Equal("2 of 2", Images.Label(form));
            }
        }

        [Fact]
        public void SaveWritesTheShownImageInTheFormatOfItsExtension()
        {
            string dir = Images.Folder("a.png", "b.png");
            string saved = Path.Combine(dir, "saved.jpg");
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "b.png") }))
            {
                Images.Click(form, "rightTurn");
                // The right turn makes the 20x10 image 10x20, and the .jpg extension selects JPEG.
                form.SaveImage(saved);
            }
            using (Image image = Image.FromFile(saved))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(10, 20), image.Size);
            }
        }
    }
}
