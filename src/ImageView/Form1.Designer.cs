namespace JalteTro.ImageView
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.open = new System.Windows.Forms.ToolStripButton();
            this.save = new System.Windows.Forms.ToolStripButton();
            this.print = new System.Windows.Forms.ToolStripButton();
            this.delete = new System.Windows.Forms.ToolStripButton();
            this.reverse = new System.Windows.Forms.ToolStripButton();
            this.next = new System.Windows.Forms.ToolStripButton();
            this.leftTurn = new System.Windows.Forms.ToolStripButton();
            this.rightTurn = new System.Windows.Forms.ToolStripButton();
            this.refresh = new System.Windows.Forms.ToolStripButton();
            this.pictureLink = new System.Windows.Forms.ToolStripButton();
            this.indexLabel = new System.Windows.Forms.ToolStripLabel();
            this.imageBox1 = new JalteTro.ImageView.ImageBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.open,
            this.save,
            this.print,
            this.delete,
            this.reverse,
            this.next,
            this.leftTurn,
            this.rightTurn,
            this.refresh,
            this.pictureLink,
            this.indexLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // open
            // 
            this.open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.open.Image = global::JalteTro.ImageView.Properties.Resources.open;
            this.open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.open.Name = "open";
            this.open.Size = new System.Drawing.Size(23, 22);
            this.open.Text = "打开";
            this.open.Click += new System.EventHandler(this.open_Click);
            // 
            // save
            // 
            this.save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.save.Image = global::JalteTro.ImageView.Properties.Resources.save;
            this.save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(23, 22);
            this.save.Text = "保存";
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // print
            // 
            this.print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.print.Image = global::JalteTro.ImageView.Properties.Resources.print;
            this.print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(23, 22);
            this.print.Text = "打印";
            this.print.Click += new System.EventHandler(this.print_Click);
            // 
            // delete
            // 
            this.delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.delete.Image = global::JalteTro.ImageView.Properties.Resources.delete;
            this.delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(23, 22);
            this.delete.Text = "删除";
            this.delete.Click += new System.EventHandler(this.delete_Click);
            // 
            // reverse
            // 
            this.reverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reverse.Image = global::JalteTro.ImageView.Properties.Resources.reverse;
            this.reverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reverse.Name = "reverse";
            this.reverse.Size = new System.Drawing.Size(23, 22);
            this.reverse.Text = "上一张";
            this.reverse.Click += new System.EventHandler(this.reverse_Click);
            // 
            // next
            // 
            this.next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.next.Image = global::JalteTro.ImageView.Properties.Resources.next;
            this.next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.next.Name = "next";
            this.next.Size = new System.Drawing.Size(23, 22);
            this.next.Text = "下一张";
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // leftTurn
            // 
            this.leftTurn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftTurn.Image = global::JalteTro.ImageView.Properties.Resources.leftTurn;
            this.leftTurn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.leftTurn.Name = "leftTurn";
            this.leftTurn.Size = new System.Drawing.Size(23, 22);
            this.leftTurn.Text = "左转";
            this.leftTurn.Click += new System.EventHandler(this.leftTurn_Click);
            // 
            // rightTurn
            // 
            this.rightTurn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rightTurn.Image = global::JalteTro.ImageView.Properties.Resources.rightTurn;
            this.rightTurn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rightTurn.Name = "rightTurn";
            this.rightTurn.Size = new System.Drawing.Size(23, 22);
            this.rightTurn.Text = "右转";
            this.rightTurn.Click += new System.EventHandler(this.rightTurn_Click);
            // 
            // refresh
            // 
            this.refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refresh.Image = global::JalteTro.ImageView.Properties.Resources.refresh;
            this.refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(23, 22);
            this.refresh.Text = "刷新";
            this.refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // pictureLink
            // 
            this.pictureLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pictureLink.Image = global::JalteTro.ImageView.Properties.Resources.pictureLink;
            this.pictureLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pictureLink.Name = "pictureLink";
            this.pictureLink.Size = new System.Drawing.Size(23, 22);
            this.pictureLink.Text = "设为默认查看程序";
            this.pictureLink.Click += new System.EventHandler(this.pictureLink_Click);
            // 
            // indexLabel
            // 
            this.indexLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.Location = new System.Drawing.Point(0, 25);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.ScaleInterval = 100;
            this.imageBox1.Size = new System.Drawing.Size(0, 0);
            this.imageBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageBox1.TabIndex = 1;
            this.imageBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = global::JalteTro.ImageView.Properties.Resources.imageapp;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "照片查看";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton open;
        private System.Windows.Forms.ToolStripButton save;
        private System.Windows.Forms.ToolStripButton print;
        private System.Windows.Forms.ToolStripButton delete;
        private System.Windows.Forms.ToolStripButton reverse;
        private System.Windows.Forms.ToolStripButton next;
        private System.Windows.Forms.ToolStripButton leftTurn;
        private System.Windows.Forms.ToolStripButton rightTurn;
        private System.Windows.Forms.ToolStripButton refresh;
        private System.Windows.Forms.ToolStripButton pictureLink;
        private System.Windows.Forms.ToolStripLabel indexLabel;
        private ImageBox imageBox1;
    }
}
