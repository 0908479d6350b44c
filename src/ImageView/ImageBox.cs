/*
 * Shows an image in a borderless PictureBox that the user drags with the left button and zooms
 * with the wheel or with Enlarge and Narrow. Each resize reaches OnSizeChanged, which keeps the
 * centre fixed against the size last stored in m_Size, or centres the box in its parent when
 * m_Size is empty. Setting Image empties m_Size, so the next resize recentres a new picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalteTro.ImageView
{
    class ImageBox : PictureBox
    {
        /// <summary>
        /// 鼠标按下位置
        /// </summary>
        private Point m_Point;

        /// <summary>
        /// 当前大小
        /// </summary>
        private Size m_Size;

        /// <summary>
        /// 缩放步长
        /// </summary>
        public int ScaleInterval { get; set; }

        public ImageBox()
        {
            this.m_Point = Point.Empty;
            this.m_Size = Size.Empty;

            this.ScaleInterval = 100;

            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent;
            // Zoom keeps the image's aspect ratio inside the box, since zoom steps change width
            // and height by the same amount.
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// 截屏
        /// </summary>
        /// <returns></returns>
        public Bitmap GetScreen()
        {
            Bitmap map = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            using (Graphics g = Graphics.FromImage(map))
            {
                g.CopyFromScreen(0, 0, 0, 0, map.Size);
            }
            return map;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            if (this.Image != null && this.Image.Size != this.Size)
            {
                // A hand cursor signals that the image is not shown at its own pixel size.
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.m_Point = new Point(e.X, e.Y);
            this.m_Size = this.Size;

            this.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.m_Size = this.Size;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.m_Point != Point.Empty)
            {
                this.Cursor = Cursors.Hand;

                // Mouse coordinates are relative to the control, which moves with the pointer, so
                // the offset from the grab point is the step to move. Grab at (10,10) and move to
                // (15,12): the control shifts by (5,2) and the pointer is again at (10,10) inside
                // it.
                int diffX = e.X - this.m_Point.X;
                int diffY = e.Y - this.m_Point.Y;

                this.Location = new Point(this.Location.X + diffX, this.Location.Y + diffY);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int width = this.Size.Width;
            int height = this.Size.Height;

            if (e.Delta < 0)
            {
                width -= ScaleInterval;
                height -= ScaleInterval;
            }
            else
            {
                width += ScaleInterval;
                height += ScaleInterval;
            }

            // Shrinking stops before a side reaches zero: at 150x80 with step 100, the result
            // 50x-20 is dropped.
            if (width <= 0 || height <= 0)
            {
                return;
            }
            this.Size = new Size(width, height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.Parent != null)
            {
                if (this.m_Size != Size.Empty)
                {
                    int diffX = this.Size.Width - this.m_Size.Width;
                    int diffY = this.Size.Height - this.m_Size.Height;

                    // Half the growth is taken from the location so the centre stays put: going
                    // from 400x300 to 500x400 moves it 50 left and 50 up; odd differences round
                    // toward zero.
                    this.Location = new Point(this.Location.X - diffX / 2, this.Location.Y - diffY / 2);
                }
                else
                {
                    // A parent 800 wide and a box 400 wide give x = 200.
                    int x = this.Parent.Width / 2 - this.Width / 2;
                    int y = this.Parent.Height / 2 - this.Height / 2;

                    this.Location = new Point(x, y);
                }
                this.m_Size = this.Size;
            }
        }

        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
                this.m_Size = Size.Empty;
            }
        }

        public void Enlarge()
        {
            int width = this.Width + ScaleInterval;
            int height = this.Height + ScaleInterval;
            this.Size = new Size(width, height);
        }

        public void Narrow()
        {
            int width = this.Width - ScaleInterval;
            int height = this.Height - ScaleInterval;
            if (width <= 0 || height <= 0)
            {
                return;
            }
            this.Size = new Size(width, height);
        }

        public void MoveUp()
        {
            this.Location = new Point(this.Location.X, this.Location.Y - 1);
        }

        public void MoveDown()
        {
            this.Location = new Point(this.Location.X, this.Location.Y + 1);
        }
    }
}
