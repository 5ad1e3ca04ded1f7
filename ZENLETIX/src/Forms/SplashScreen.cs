using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Borderless and kept out of the taskbar; the status line is set from outside through
    /// UpdateStatusText.
    /// </summary>
    public class SplashScreen : Form
    {
        public event EventHandler UpdatingApplication;
        public event EventHandler UpdateCheckComplete;

        private Label lblTitle;
        private Label lblStatus;

        public SplashScreen()
        {
            this.lblTitle = new Label();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Navy;
            this.lblTitle.Location = new Point(12, 30);
            this.lblTitle.Size = new Size(376, 50);
            this.lblTitle.Text = "ZENLETIX";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Location = new Point(12, 120);
            this.lblStatus.Size = new Size(376, 23);
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Text = "ZENLETIX";
            this.ResumeLayout(false);
        }

        public void UpdateStatusText(string text)
        {
            this.lblStatus.Text = text;
            // Refresh repaints at once, so the new text shows even while the UI thread is busy and
            // not pumping messages.
            this.lblStatus.Refresh();
        }

        /// <summary>
        /// Checks for a newer version of the application. This build has no update source,
        /// so the check finds no update and completes.
        /// </summary>
        public void CheckForUpdates()
        {
            // The event is raised synchronously, so subscribers run before this method returns;
            // with no subscriber the call does nothing.
            if (this.UpdateCheckComplete != null)
            {
                this.UpdateCheckComplete(this, EventArgs.Empty);
            }
        }
    }
}
