/*
 * Tests deleting and printing through the form, and the return codes of FileHelper. Each test
 * works in fresh temp folders and points XDG_DATA_HOME or TMPDIR at one of them, so the recycle
 * bin and print spool land where the assertions look.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalteTro.ImageView.Tests
{
    public class DeleteAndPrintTests
    {
        [Fact]
        public void DeleteMovesTheFileToTheRecycleBinAndShowsTheNext()
        {
            // Deleting the last of three wraps to the first, so a.png is shown as "1 of 2".
            string dir = Images.Folder("a.png", "b.png", "c.png");
            string data = Images.Folder();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "c.png") }))
            {
                Images.Click(form, "delete");
                Assert.False(File.Exists(Path.Combine(dir, "c.png")));
                // The recycled file is expected under Trash/files of the XDG_DATA_HOME folder.
                Assert.True(File.Exists(Path.Combine(data, "Trash", "files", "c.png")));
                Assert.Equal("1 of 2", Images.Label(form));
                Assert.Equal("a.png - 照片查看", form.Text);
            }
        }

        [Fact]
        public void ShiftDeleteDeletesForGood()
        {
            string dir = Images.Folder("a.png", "b.png", "c.png");
            string data = Images.Folder();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "a.png") }))
            {
                Images.Key(form, Keys.Delete | Keys.Shift);
                Assert.False(File.Exists(Path.Combine(dir, "a.png")));
                Assert.Equal(2, Directory.GetFiles(dir).Length);
                // Shift+Delete must not create a Trash folder at all.
                Assert.False(Directory.Exists(Path.Combine(data, "Trash")));
                Assert.Equal("1 of 2", Images.Label(form));
                Assert.Equal("b.png - 照片查看", form.Text);

                Images.Key(form, Keys.Delete | Keys.Shift);
                // Two more deletions empty the folder and leave the box with no image.
                Images.Key(form, Keys.Delete | Keys.Shift);
                Assert.Null(Images.Box(form).Image);
                Assert.Empty(Directory.GetFiles(dir));
            }
        }

        [Fact]
        public void PrintHandsTheFileToThePrinter()
        {
            string dir = Images.Folder("a.png", "b.png");
            string tmp = Images.Folder();
            Environment.SetEnvironmentVariable("TMPDIR", tmp);
            using (Form1 form = new Form1(new[] { Path.Combine(dir, "b.png") }))
            {
                Images.Click(form, "print");
            }
            // Compared after the form is disposed; the spooled copy must match the file byte for
            // byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "b.png")), File.ReadAllBytes(Path.Combine(tmp, "print-spool", "b.png")));
        }

        [Fact]
        public void FileHelperResults()
        {
            string dir = Images.Folder("a.png");
            string empty = Images.Folder();
            // Expected codes: -2 for a missing path with either delete, 0 for a non-empty folder,
            // which stays, and 1 for an empty folder, which is removed.
            Assert.Equal(-2, FileHelper.Delete(Path.Combine(dir, "gone.png")));
            Assert.Equal(-2, FileHelper.DeleteRecycle(Path.Combine(dir, "gone.png")));
            Assert.Equal(0, FileHelper.Delete(dir));
            Assert.Equal(1, FileHelper.Delete(empty));
            Assert.False(Directory.Exists(empty));
        }
    }
}
