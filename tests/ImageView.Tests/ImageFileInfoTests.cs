/*
 * Unit tests of ImageFileInfo alone: an empty list, paths that are null or missing being left out,
 * and a file leaving the list when it deletes itself.
 */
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
            // An empty list yields no image and an empty label in both directions.
            Assert.Null(info.Next().Key);
            Assert.Equal("", info.Reverse().Value);
        }

        [Fact]
        public void MissingFilesAreLeftOut()
        {
            string dir = Images.Folder("a.png");
            ImageFileInfo info = new ImageFileInfo();
            // Only a.png survives; the null entry and the missing file, given twice, are left out.
            info.AddRange(new[] { Path.Combine(dir, "a.png"), Path.Combine(dir, "gone.png"), null });
            info.Add(Path.Combine(dir, "gone.png"));
            Assert.Single(info.imageFileList);
            Assert.Equal("1 of 1", info.Next().Value);
        }

        [Fact]
        public void InsertedFileLeavesTheListWhenDeleted()
        {
            string dir = Images.Folder("a.png", "b.png");
            ImageFileInfo info = new ImageFileInfo();
            info.Add(Path.Combine(dir, "a.png"));
            ImageFileInfo.ImageFile imageFile = new ImageFileInfo.ImageFile(Path.Combine(dir, "b.png"));
            info.Insert(0, imageFile);
            // Deleting b through its own ImageFile is expected to remove it from the list it was
            // inserted into.
            Assert.True(imageFile.Delete());
            Assert.Single(info.imageFileList);
            Assert.Equal("1 of 1", info.Next(Path.Combine(dir, "a.png")).Value);
        }
    }
}
