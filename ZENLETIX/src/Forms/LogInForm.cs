using System;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Login dialog that reports its outcome only through the Cancel and LoggedIn events. It never
    /// closes itself, so the owner decides what happens to it.
    /// </summary>
    public class LogInForm : Form
    {
        public event EventHandler Cancel;
        public event EventHandler LoggedIn;

        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnLogIn;
        private Button btnCancel;

        public LogInForm()
        {
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnLogIn = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblUserName.Location = new Point(20, 23);
            this.lblUserName.Size = new Size(80, 20);
            this.lblUserName.Text = "User Name:";
            this.txtUserName.Location = new Point(105, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(170, 20);
            this.lblPassword.Location = new Point(20, 53);
            this.lblPassword.Size = new Size(80, 20);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new Point(105, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(170, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnLogIn.Location = new Point(105, 85);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new Size(80, 25);
            this.btnLogIn.Text = "Log In";
            this.btnLogIn.Click += new EventHandler(this.btnLogIn_Click);
            this.btnCancel.Location = new Point(195, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // With AcceptButton set, pressing Enter in either box goes through btnLogIn_Click,
            // including the empty-field check.
            this.AcceptButton = this.btnLogIn;
            this.ClientSize = new Size(300, 125);
            this.Controls.AddRange(new Control[] { this.lblUserName, this.txtUserName, this.lblPassword, this.txtPassword, this.btnLogIn, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZENLETIX Log In";
            this.FormClosing += new FormClosingEventHandler(this.LogInForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The empty-field check runs before any service call. The credentials are stored in
        /// ZENLETIXCredentials before GetLoginUserByUserName runs, and a failed attempt leaves them
        /// in place.
        /// </summary>
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed. The password is checked and stored exactly as typed,
            // so leading or trailing spaces count.
            string userName = this.txtUserName.Text.Trim();
            if (userName == "" || this.txtPassword.Text == "")
            {
                MessageBox.Show(this, "Please enter your user name and password.", this.Text);
                return;
            }

            ZENLETIXCredentials.Username = userName;
            ZENLETIXCredentials.Password = this.txtPassword.Text;
            LoginUser user = new LoginUser();
            try
            {
                user.GetLoginUserByUserName(userName);
            }
            catch (SoapException)
            {
                MessageBox.Show(this, "The user name or password is not valid.", this.Text);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not reach the ZENLETIX web services: " + ex.Message, this.Text);
                return;
            }
            // A lookup that returns no record gets the same message as a SOAP fault, so the user
            // cannot tell the two cases apart.
            if (user.RecordCount == 0)
            {
                MessageBox.Show(this, "The user name or password is not valid.", this.Text);
                return;
            }

            // School, District and Teacher are reset to null and TeacherID to -1, so nothing from
            // an earlier login in the same process carries over. The local cache is marked
            // unavailable until it is set again.
            ZENLETIXGlobal global = ZENLETIXGlobal.Instance;
            global.CurrentUserID = user.ID;
            global.CurrentUserType = user.UserType;
            global.LoginUser = user;
            global.SchoolID = user.SchoolID;
            global.School = null;
            global.DistrictID = user.DistrictID;
            global.District = null;
            global.Teacher = null;
            global.TeacherID = -1;
            LocalCache.CacheAvailable = false;
            if (user.UserType == "TEACHER")
            {
                global.TeacherID = global.Teacher.ID;
            }
            // The password box is cleared before LoggedIn fires, so the form starts empty if it is
            // shown again after a log-out.
            this.txtPassword.Text = "";
            if (this.LoggedIn != null)
            {
                this.LoggedIn(this, EventArgs.Empty);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Cancel != null)
            {
                this.Cancel(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clicking the window's close button is turned into Cancel: the close is stopped and the
        /// owner is told through the Cancel event. Closes for other reasons, such as application
        /// shutdown, go through.
        /// </summary>
        private void LogInForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.btnCancel_Click(sender, e);
            }
        }
    }
}
