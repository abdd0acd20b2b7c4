using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.Instruments.Utilities
{
    /// <summary>
    /// A small pop-up without a title bar that shows a component's details (text, one item a line) where
    /// the caller places it.
    /// </summary>
    public class ComponentInfo : Form
    {
        private readonly Label detailLabel = new Label();
        private readonly bool autoHide;
        private readonly int fixedWidth;

        /// <param name="autoHide">True to hide the pop-up when it is clicked or loses focus.</param>
        /// <param name="width">Width of the pop-up in pixels; 0 fits it to its text.</param>
        public ComponentInfo(bool autoHide, int width)
        {
            this.autoHide = autoHide;
            this.fixedWidth = width;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Text = string.Empty;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;

            detailLabel.Location = new Point(4, 4);
            detailLabel.ForeColor = SystemColors.InfoText;
            detailLabel.AutoSize = true;
            detailLabel.Click += new EventHandler(this.detailLabel_Click);
            this.Controls.Add(detailLabel);
            this.Click += new EventHandler(this.detailLabel_Click);

            SetText(string.Empty);
        }

        /// <summary>
        /// Shows the text and sizes the pop-up to it.
        /// </summary>
        public void SetText(string detail)
        {
            detailLabel.MaximumSize = fixedWidth > 0 ? new Size(fixedWidth - 8, 0) : Size.Empty;
            detailLabel.Text = detail;
            Size size = detailLabel.GetPreferredSize(detailLabel.MaximumSize);
            this.ClientSize = new Size(fixedWidth > 0 ? fixedWidth : size.Width + 8, size.Height + 8);
        }

        /// <summary>
        /// Shows the pop-up; with activate true it also takes the focus.
        /// </summary>
        public void Display(bool activate)
        {
            this.Show();
            if (activate)
                this.Activate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (autoHide)
                this.Hide();
        }

        private void detailLabel_Click(object sender, EventArgs e)
        {
            if (autoHide)
                this.Hide();
        }
    }
}
