using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velnodex.Mivimex.ImageResizer
{
    /// <summary>
    /// Basic form containing only a single picture box that fills the form completely
    /// </summary>
    public class frmPic : Form
    {
        private IContainer components;
        private PictureBox pic;

        public frmPic()
        {
            InitializeComponent();

            // Dock fill overrides the designer location and size, so the picture box always fills
            // the form.
            pic.Dock = DockStyle.Fill;
            pic.BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// PictureBox that this Form holds (currently the only control on this Form)
        /// </summary>
        public PictureBox Picture
        {
            get
            {
                return pic;
            }
        }

        /// <summary>
        /// Respond to a form on resizeend notification by refreshing the actual picturebox
        /// </summary>
        private void frmPic_ResizeEnd(object sender, EventArgs e)
        {
            // Workaround to fix strange redraw issue. Maximizing would otherwise not do a correct redraw causing the preview not to get updated.
            pic.Refresh();
        }

        /// <summary>
        /// Make sure to quit on closure of this form
        /// </summary>
        private void frmPic_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window ends the whole process with exit code 0, including any other
            // open forms.
            Environment.Exit(0);
        }

        private void frmPic_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer makes this a topmost, sizable tool window that does not appear in the
        /// taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic = new PictureBox();
            ((ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.BackColor = Color.White;
            this.pic.BackgroundImage = global::Velnodex.Mivimex.ImageResizer.Properties.Resources.description_en;
            this.pic.BackgroundImageLayout = ImageLayout.Center;
            this.pic.Location = new Point(12, 12);
            this.pic.Name = "pic";
            this.pic.Size = new Size(332, 265);
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            // 
            // frmPic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(391, 289);
            this.Controls.Add(this.pic);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmPic";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new EventHandler(this.frmPic_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmPic_FormClosed);
            this.ResizeEnd += new EventHandler(this.frmPic_ResizeEnd);
            ((ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
