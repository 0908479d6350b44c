/*
 * A Windows Forms viewer that shows one image at a time from the folder of a chosen file. LoadFile
 * fills the shared imageFileInfo list with that folder's images, sorted by name, and hands the
 * chosen entry to ShowImage. ShowImage shrinks the box to fit, centres it through PlaceImageBox
 * and updates the "i of n" label and the title. The current file is not kept in a field:
 * CurrentFile reads it back from the Tag of the displayed Image, so anything shown without an
 * ImageFile tag, such as the F12 screenshot, counts as no file. Toolbar clicks and the keys in
 * ProcessCmdKey lead to browsing, deleting, rotating, zooming, saving and printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JalteTro.ImageView.Properties;

namespace JalteTro.ImageView
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 当前文件夹的图片
        /// </summary>
        private ImageFileInfo imageFileInfo = new ImageFileInfo();

        public Form1(string[] args)
        {
            InitializeComponent();

            // Only the first argument is used; a null or empty array leaves the form empty with
            // the default title.
            if (args != null && args.Length > 0)
            {
                this.LoadFile(args[0]);
            }
        }

        /// <summary>
        /// 当前显示的图片文件, 截屏时为 null
        /// </summary>
        private ImageFileInfo.ImageFile CurrentFile
        {
            // Null when nothing is shown or when the shown Image's Tag is not an ImageFile.
            get { return this.imageBox1.Image?.Tag as ImageFileInfo.ImageFile; }
        }

        /// <summary>
        /// 打开图片, 并读取所在文件夹的图片
        /// </summary>
        /// <param name="file">图片路径</param>
        internal void LoadFile(string file)
        {
            // A missing or empty path returns before the list is cleared, so the previous folder
            // and image stay on screen.
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            // Made a full path so it matches the entries built from Directory.GetFiles on the same
            // directory when Next(file) looks it up.
            file = Path.GetFullPath(file);

            this.imageFileInfo.Clear();
            // Non-images are dropped and the rest ordered by name, e.g. files c, a, b and b.txt
            // give a, b, c, so opening b shows "2 of 3".
            this.imageFileInfo.AddRange(Directory.GetFiles(Path.GetDirectoryName(file))
                .Select(it => new ImageFileInfo.ImageFile(it))
                .Where(it => it.IsImage)
                .OrderBy(it => it.Name)
                .ToArray());
            this.ShowImage(this.imageFileInfo.Next(file));
        }

        /// <summary>
        /// 显示图片: 大于窗口时按比例缩小, 居中
        /// </summary>
        /// <param name="image">图片及 "i of n"</param>
        private void ShowImage(KeyValuePair<Image, string> image)
        {
            this.imageBox1.Image = image.Key;
            this.indexLabel.Text = image.Value;
            // Must run after the Image is set, because CurrentFile reads the file back from that
            // Image's Tag.
            this.Text = this.CurrentFile == null ? "照片查看" : this.CurrentFile.Name + " - 照片查看";
            // With no image the label and title are still reset, but the box keeps its previous
            // bounds.
            if (image.Key == null)
            {
                return;
            }

            Size size = image.Key.Size;
            int width = this.ClientSize.Width;
            int height = this.ClientSize.Height - this.toolStrip1.Height;
            // Only shrinks; smaller images keep their size. E.g. 1600x900 in an 800x600 client
            // with a 25-pixel toolbar: scale = min(800/1600, 575/900) = 0.5, giving 800x450.
            if (size.Width > width || size.Height > height)
            {
                double scale = Math.Min((double)width / size.Width, (double)height / size.Height);
                size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
            }
            this.PlaceImageBox(size);
            this.ActiveControl = this.imageBox1;
        }

        /// <summary>
        /// 设置图片框大小并居中
        /// (Mono 下 ImageBox.OnSizeChanged 设置的位置在窗口显示后会被覆盖)
        /// </summary>
        private void PlaceImageBox(Size size)
        {
            int top = this.toolStrip1.Height;
            // Centres in the area below the toolbar; for the 800x450 example x = 0 and y = 25 +
            // (600 - 25 - 450) / 2 = 87 with integer division.
            this.imageBox1.Bounds = new Rectangle(new Point((this.ClientSize.Width - size.Width) / 2, top + (this.ClientSize.Height - top - size.Height) / 2), size);
        }

        /// <summary>
        /// 保存当前显示的图片, 格式按后缀
        /// </summary>
        /// <param name="file">保存路径</param>
        internal void SaveImage(string file)
        {
            ImageFormat format;
            // Compared in lower case so .JPG matches; any unlisted extension, such as .tif, is
            // written as PNG.
            switch (Path.GetExtension(file).ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".gif":
                    format = ImageFormat.Gif;
                    break;
                case ".bmp":
                    format = ImageFormat.Bmp;
                    break;
                default:
                    format = ImageFormat.Png;
                    break;
            }
            // Saves the image as displayed, so earlier rotations are written too.
            this.imageBox1.Image.Save(file, format);
        }

        /// <summary>
        /// 删除当前图片, 显示其后的一张
        /// </summary>
        /// <param name="recycle">true: 删除到回收站; false: 彻底删除</param>
        private void DeleteImage(bool recycle)
        {
            ImageFileInfo.ImageFile imageFile = this.CurrentFile;
            if (imageFile == null)
            {
                return;
            }
            List<ImageFileInfo.ImageFile> list = this.imageFileInfo.imageFileList;
            // Worked out before deleting; the modulo wraps from last to first, e.g. deleting c at
            // index 2 of a, b, c gives (2 + 1) % 3 = 0, so a is shown next.
            string following = list[(list.IndexOf(imageFile) + 1) % list.Count].File;

            // The box is emptied while the file is deleted; on failure it gets the file's Image
            // back and a message is shown.
            this.imageBox1.Image = null;
            if (recycle ? imageFile.DeleteRecycle() : imageFile.Delete())
            {
                this.ShowImage(this.imageFileInfo.Next(following));
            }
            else
            {
                this.imageBox1.Image = imageFile.Image;
                MessageBox.Show("删除失败", "照片查看");
            }
        }

        /// <summary>
        /// 旋转当前图片, 图片框宽高互换
        /// </summary>
        private void RotateImage(RotateFlipType type)
        {
            if (this.imageBox1.Image == null)
            {
                return;
            }
            // RotateFlip changes the Image in place, so the box is invalidated to repaint and then
            // re-placed with width and height swapped, e.g. 40x20 becomes 20x40, centred again.
            this.imageBox1.Image.RotateFlip(type);
            this.imageBox1.Invalidate();
            this.PlaceImageBox(new Size(this.imageBox1.Height, this.imageBox1.Width));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key; unlisted keys go on to the base class.
            switch (keyData)
            {
                // Arrow keys and Delete go through PerformClick so they act exactly like the
                // toolbar buttons.
                case Keys.Right:
                    this.next.PerformClick();
                    return true;
                case Keys.Left:
                    this.reverse.PerformClick();
                    return true;
                case Keys.Up:
                    this.imageBox1.MoveUp();
                    return true;
                case Keys.Down:
                    this.imageBox1.MoveDown();
                    return true;
                case Keys.Add:
                case Keys.Oemplus:
                case Keys.Oemplus | Keys.Shift:
                    this.imageBox1.Enlarge();
                    return true;
                case Keys.Subtract:
                case Keys.OemMinus:
                    this.imageBox1.Narrow();
                    return true;
                case Keys.Delete:
                    this.delete.PerformClick();
                    return true;
                // Shift+Delete deletes for good instead of using the recycle bin.
                case Keys.Delete | Keys.Shift:
                    this.DeleteImage(false);
                    return true;
                case Keys.F12:
                    //截屏, 不加入列表
                    this.ShowImage(new KeyValuePair<Image, string>(this.imageBox1.GetScreen(), ""));
                    return true;
                case Keys.F1:
                    // Resources.Explain is held as bytes and decoded as UTF-8 for the help box.
                    MessageBox.Show(Encoding.UTF8.GetString(Resources.Explain), "照片查看");
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "图片|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.LoadFile(dialog.FileName);
                }
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
            if (this.imageBox1.Image == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG|*.png|JPEG|*.jpg;*.jpeg|GIF|*.gif|BMP|*.bmp";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveImage(dialog.FileName);
                }
            }
        }

        private void print_Click(object sender, EventArgs e)
        {
            // Prints the file on disk by its path, so screenshots are skipped and unsaved
            // rotations are not printed.
            if (this.CurrentFile != null)
            {
                PrintHelper.Print(this.CurrentFile.File);
            }
        }

        private void delete_Click(object sender, EventArgs e)
        {
            this.DeleteImage(true);
        }

        private void reverse_Click(object sender, EventArgs e)
        {
            // Reverse and Next step the list position with wrap-around and return the image with
            // its "i of n" text.
            this.ShowImage(this.imageFileInfo.Reverse());
        }

        private void next_Click(object sender, EventArgs e)
        {
            this.ShowImage(this.imageFileInfo.Next());
        }

        private void leftTurn_Click(object sender, EventArgs e)
        {
            this.RotateImage(RotateFlipType.Rotate270FlipNone);
        }

        private void rightTurn_Click(object sender, EventArgs e)
        {
            this.RotateImage(RotateFlipType.Rotate90FlipNone);
        }

        private void refresh_Click(object sender, EventArgs e)
        {
            ImageFileInfo.ImageFile imageFile = this.CurrentFile;
            if (imageFile != null)
            {
                // Dropping the cached image makes Image read the file again, undoing rotations and
                // picking up changes on disk; the label is reused because the list position is
                // unchanged.
                imageFile.ImageDispose();
                this.ShowImage(new KeyValuePair<Image, string>(imageFile.Image, this.indexLabel.Text));
            }
        }

        private void pictureLink_Click(object sender, EventArgs e)
        {
            // SetDefaultOpen returns a pair whose Value is the message shown to the user.
            MessageBox.Show(ImageFileInfo.SetDefaultOpen().Value, "照片查看");
        }
    }
}
