using System.IO;
using Xunit;

namespace JalteTro.ImageView.Tests
{
    public class ImageFileInfoTests
    {
        [Fact]
        public void EmptyListShowsNothing()
        {
            ImageFileInfo info = new ImageFileInfo();
            Assert.Null(info.Next().Key);
            Assert.Equal("", info.Reverse().Value);
        }

        [Fact]
        public void MissingFilesAreLeftOut()
        {
            string dir = Images.Folder("a.png");
            ImageFileInfo info = new ImageFileInfo();
            info.AddRange(new[] { Path.Combine(dir, "a.png"), Path.Combine(dir, "gone.png"), null });
            info.Add(Path.Combine(dir, "gone.png"));
            Assert.Single(info.imageFileList);
            Assert.Equal("1 of 1", info.Next().Value);
        }
    }
}
