/*
 * Keeps an ordered list of image files with a current position that Next and Reverse move around
 * in a loop, returning the image with a label such as "2 of 5". The add and insert methods set
 * each entry's Parent, which Delete and DeleteRecycle on an entry use to take it out of the list
 * after the file is gone. Each entry loads its image lazily into memory and caches it, and Remove
 * and Clear dispose entries before dropping them, releasing cached images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;

namespace JalteTro.ImageView
{
    class ImageFileInfo
    {
        /// <summary>
        /// Position of the current entry in imageFileList; Clear resets it to 0.
        /// </summary>
        private int _Index = 0;

        public int Index { get { return _Index; } }

        /// <summary>
        /// Lower-case extensions that IsImage accepts and SetDefaultOpen passes on.
        /// </summary>
        private readonly static string[] ImgExts = new string[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" };

        public List<ImageFile> imageFileList = new List<ImageFile>();

        public void Insert(int index, string file)
        {
            // Blank or missing paths are dropped silently, so the list may not grow.
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }

            this.imageFileList.Insert(index, new ImageFile(file) { Parent = this });
        }

        public void Add(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }

            this.imageFileList.Add(new ImageFile(file) { Parent = this });
        }

        public void AddRange(string[] files)
        {
            if (files == null || files.Length == 0)
            {
                return;
            }

            // Paths that are blank or not found are filtered out first; if none remain, nothing is
            // added.
            files = files.Where(it=> !string.IsNullOrEmpty(it) && File.Exists(it)).ToArray();

            if (files == null || files.Length == 0)
            {
                return;
            }

            this.imageFileList.AddRange(files.Select(it => new ImageFile(it) { Parent = this }));
        }

        public void Insert(int index, ImageFile imageFile)
        {
            imageFile.Parent = this;
            this.imageFileList.Insert(index, imageFile);
        }

        public void Add(ImageFile imageFile)
        {
            if (imageFile == null)
            {
                return;
            }

            imageFile.Parent = this;
            this.imageFileList.Add(imageFile);
        }

        public void AddRange(ImageFile[] imageFiles)
        {
            if (imageFiles == null || imageFiles.Length == 0)
            {
                return;
            }

            foreach (ImageFile imageFile in imageFiles)
            {
                imageFile.Parent = this;
            }
            this.imageFileList.AddRange(imageFiles);
        }

        public void Remove(ImageFile imageFile)
        {
            // Disposing releases the cached image and clears the entry's path before it leaves the
            // list.
            imageFile.Dispose();
            this.imageFileList.Remove(imageFile);
        }

        public void Clear()
        {
            foreach (ImageFile imageFile in this.imageFileList)
            {
                imageFile.Dispose();
            }
            this.imageFileList.Clear();
            _Index = 0;
        }

        public KeyValuePair<Image, string> Next(string file = null)
        {
            if (file != null)
            {
                // A given path is matched ignoring case; if found, the cursor jumps to it without
                // advancing, and if not, the call falls through to an ordinary step forward.
                ImageFile imageFile = this.imageFileList.Where(it => it.File.Equals(file, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (imageFile != null)
                {
                    this._Index = this.imageFileList.IndexOf(imageFile);

                    return new KeyValuePair<Image, string>(imageFile.Image, $"{this._Index + 1} of {this.imageFileList.Count}");
                }
            }
            if (this.imageFileList.Count == 0)
            {
                return new KeyValuePair<Image, string>(null, "");
            }
            // Stepping past the end wraps: with 3 entries and _Index 2, the cursor returns to 0
            // and the label reads "1 of 3".
            if (this._Index + 1 >= this.imageFileList.Count)
            {
                this._Index = 0;
            }
            else
            {
                this._Index++;
            }
            return new KeyValuePair<Image, string>(this.imageFileList[this._Index].Image, $"{this._Index + 1} of {this.imageFileList.Count}");
        }

        public KeyValuePair<Image, string> Reverse()
        {
            if (this.imageFileList.Count == 0)
            {
                return new KeyValuePair<Image, string>(null, "");
            }
            // Stepping before the start wraps to the last entry: with 3 entries at 0, _Index
            // becomes 2, labelled "3 of 3".
            if (this._Index - 1 < 0)
            {
                this._Index = this.imageFileList.Count - 1;
            }
            else
            {
                this._Index--;
            }
            return new KeyValuePair<Image, string>(this.imageFileList[this._Index].Image, $"{this._Index + 1} of {this.imageFileList.Count}");
        }

        public static KeyValuePair<bool, string> SetDefaultOpen()
        {
            // Returns whatever pair DefaultOpen.RegFileExt reports for the supported extensions.
            return DefaultOpen.RegFileExt(ImgExts);
        }

        public class ImageFile : IDisposable
        {
            private string _File;

            public string File
            {
                get { return _File; }
                set { _File = value; }
            }

            public string Name { get { return this.FileInfo?.Name; } }

            public string Extension { get { return this.FileInfo?.Extension; } }

            private FileInfo _FileInfo;

            public FileInfo FileInfo
            {
                get
                {
                    if (this._FileInfo == null)
                    {
                        this._FileInfo = new FileInfo(this.File);
                    }
                    return this._FileInfo;
                }
            }

            public bool Exists
            {
                get
                {
                    // Refresh rereads the file's state, so a file deleted after the first check
                    // reports false.
                    this.FileInfo.Refresh();
                    return this.FileInfo?.Exists == true;
                }
            }

            private Image _Image;

            public Image Image
            {
                get
                {
                    // A file that no longer exists yields null even when an image is cached.
                    if (!this.Exists)
                    {
                        return null;
                    }

                    if (this._Image != null)
                    {
                        return this._Image;
                    }

                    // The whole file is copied into memory and the FileStream is closed, so the
                    // image does not keep the file open; the MemoryStream is left undisposed
                    // because GDI+ needs the stream for the image's lifetime.
                    using (FileStream fs = new FileStream(this.FileInfo.FullName, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        MemoryStream stream = new MemoryStream(buffer);
                        this._Image = Image.FromStream(stream);
                        // Tag links the image back to its entry.
                        this._Image.Tag = this;

                        return this._Image;
                    }
                }
            }

            public ImageFile(string file)
            {
                this.File = file;
            }

            public void Dispose()
            {
                this._Image?.Dispose();
                this._Image = null;
                this._FileInfo = null;
                this.File = null;
            }

            /// <summary>
            /// Frees only the cached image; the path stays, so the next Image access loads the file
            /// again.
            /// </summary>
            public void ImageDispose()
            {
                this._Image?.Dispose();
                this._Image = null;
            }

            public bool IsImage
            {
                get
                {
                    if (!this.Exists)
                    {
                        return false;
                    }
                    else
                    {
                        // Comparison uses the lower-cased extension, so "photo.JPG" matches
                        // ".jpg".
                        return ImgExts.Contains(this.Extension?.ToLower());
                    }
                }
            }

            public bool DeleteRecycle()
            {
                // Only a result of 1 from the helper counts as success; then an entry with a
                // parent leaves its list, which disposes it, and the second Dispose finds nothing
                // left to free.
                if (FileHelper.DeleteRecycle(this.File) == 1)
                {
                    this.Parent?.Remove(this);
                    this.Dispose();
                    return true;
                }
                return false;
            }
            public bool Delete()
            {
                if (FileHelper.Delete(this.File) == 1)
                {
                    this.Parent?.Remove(this);
                    this.Dispose();
                    return true;
                }
                return false;
            }

            private ImageFileInfo _Parent;

            public ImageFileInfo Parent
            {
                get { return this._Parent; }
                // Set by the owning list when the entry is added or inserted.
                internal set { this._Parent = value; }
            }
        }
    }
}
