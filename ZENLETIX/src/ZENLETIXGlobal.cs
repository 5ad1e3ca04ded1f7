/*
 * Holds the application-wide state of a WinForms app as a single ApplicationContext and drives
 * startup. The first read of Instance creates the object and calls Init, which shows a splash
 * screen and starts an update check. When the check completes, the web service path is resolved,
 * the ResponseCard receiver is probed, and the login form is shown. A successful login opens the
 * main form, whose closing ends the application, and application exit releases the receiver. The
 * user, school, district and teacher IDs are plain properties, while the matching Teacher, School,
 * District and LoginUser objects are loaded lazily from those IDs and cached.
 */
using LanneVan;
using SelleRia.ZENLETIX.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX
{
	internal class ZENLETIXGlobal : ApplicationContext
	{
		private ZENLETIXGlobal()
		{
			// Hooked here so the receiver is released however the application exits.
			Application.ApplicationExit += this.Application_ApplicationExit;
		}

		public string TargetServer { get; set; } = null;

		public static ZENLETIXGlobal Instance
		{
			get
			{
				if (ZENLETIXGlobal.@global == null)
				{
					// The field is set before Init runs, so Instance reads made during the startup
					// chain return this same object instead of creating another.
					ZENLETIXGlobal.@global = new ZENLETIXGlobal();
					ZENLETIXGlobal.@global.Init();
				}
				return ZENLETIXGlobal.@global;
			}
		}

		public int TeacherID
		{
			get
			{
				return this.teacherID;
			}
			set
			{
				this.teacherID = value;
			}
		}

		public Teacher Teacher
		{
			get
			{
				if (this.teacher == null)
				{
					this.teacher = new Teacher();
					// Loaded once from CurrentUserID on first read and cached; changing
					// CurrentUserID later doesn't reload it unless the setter is given null.
					this.teacher.GetTeacherByLoginUserID(this.CurrentUserID);
				}
				return this.teacher;
			}
			set
			{
				this.teacher = value;
			}
		}

		public int SchoolID
		{
			get
			{
				return this.schoolID;
			}
			set
			{
				this.schoolID = value;
			}
		}

		public School School
		{
			get
			{
				if (this.school == null)
				{
					this.school = new School();
					// Same caching as Teacher, keyed by SchoolID at the time of the first read.
					this.school.GetSchool(ZENLETIXGlobal.Instance.SchoolID);
				}
				return this.school;
			}
			set
			{
				this.school = value;
			}
		}

		public int DistrictID
		{
			get
			{
				return this.districtID;
			}
			set
			{
				this.districtID = value;
			}
		}

		public District District
		{
			get
			{
				if (this.district == null)
				{
					this.district = new District();
					// Same caching, keyed by DistrictID at the first read.
					this.district.GetDistrict(this.DistrictID);
				}
				return this.district;
			}
			set
			{
				this.district = value;
			}
		}

		public string CurrentUserType
		{
			get
			{
				return this.currentUserType;
			}
			set
			{
				this.currentUserType = value;
			}
		}

		public LoginUser LoginUser
		{
			get
			{
				if (this.loginUser == null)
				{
					this.loginUser = new LoginUser();
					// Same caching, keyed by CurrentUserID at the first read.
					this.loginUser.GetLoginUser(this.CurrentUserID);
				}
				return this.loginUser;
			}
			set
			{
				this.loginUser = value;
			}
		}

		public int CurrentUserID
		{
			get
			{
				return this.currentUserID;
			}
			set
			{
				this.currentUserID = value;
			}
		}

		public bool ReceiverOnline
		{
			get
			{
				// Every read re-probes the receiver, so ReceiverOnline and ReceiverStatus can
				// change between reads.
				this.CheckResponseCardReceiver();
				return this.receiverOnline;
			}
			set
			{
				this.receiverOnline = value;
			}
		}

		public string ReceiverStatus
		{
			get
			{
				return this.ReceiverOnline ? "On-Line" : "Off-Line";
			}
		}

		public void Init()
		{
			this.splashScreen = new SplashScreen();
			this.splashScreen.StartPosition = FormStartPosition.CenterScreen;
			this.splashScreen.Show();
			this.splashScreen.Update();
			this.splashScreen.UpdateStatusText("Checking for application updates ...");
			this.splashScreen.Update();
			this.splashScreen.UpdatingApplication += this.splashScreen_UpdatingApplication;
			this.splashScreen.UpdateCheckComplete += this.splashScreen_UpdateCheckComplete;
			// The rest of startup continues in splashScreen_UpdateCheckComplete.
			this.splashScreen.CheckForUpdates();
		}

		private void splashScreen_UpdatingApplication(object sender, EventArgs e)
		{
			this.splashScreen.UpdateStatusText("Updating ZENLETIX ...");
			this.splashScreen.Update();
		}

		private void splashScreen_UpdateCheckComplete(object sender, EventArgs e)
		{
			this.splashScreen.UpdateStatusText("Connecting to SelleRia ...");
			this.splashScreen.Update();
			this.splashScreen.UpdateStatusText("Retrieving Application Settings ...");
			this.splashScreen.Update();
			ZENLETIXGlobal.Instance.RetrieveApplicationSettings();
			this.splashScreen.UpdateStatusText("Looking for ResponseCard Receiver ...");
			this.splashScreen.Update();
			ZENLETIXGlobal.Instance.CheckResponseCardReceiver();
			// Reads the field set by the probe above, avoiding a second probe through the
			// property; startup still goes on to the login form when no receiver is found.
			if (!this.receiverOnline)
			{
				MessageBox.Show("Could not find a ResponseCard Receiver.  Please connect your receiver and restart the application.", "Oops!", MessageBoxButtons.OK);
			}
			this.splashScreen.UpdateStatusText("Initialization Complete ...");
			this.ShowLoginForm();
			// The splash closes only after the login form is shown.
			this.splashScreen.Close();
		}

		public void LogOut()
		{
			if (this.mainForm != null && this.mainForm.Visible)
			{
				// Detached so that closing this old main form later no longer exits the
				// application; the next login replaces it with a new MainForm.
				this.mainForm.FormClosing -= this.mainForm_FormClosing;
				this.mainForm.Hide();
			}
			this.CurrentUserType = null;
			// -1 marks no signed-in user, school, district or teacher.
			this.CurrentUserID = -1;
			this.SchoolID = -1;
			this.DistrictID = -1;
			this.TeacherID = -1;
			this.ShowLoginForm();
		}

		private void ShowLoginForm()
		{
			// One login form is created and its handlers attached once; later logouts just show it
			// again.
			if (this.logInForm == null)
			{
				this.logInForm = new LogInForm();
				this.logInForm.Cancel += this.logInForm_Cancel;
				this.logInForm.LoggedIn += this.logInForm_LoggedIn;
			}
			this.logInForm.Show();
			this.logInForm.Update();
		}

		private void logInForm_LoggedIn(object sender, EventArgs e)
		{
			this.logInForm.Hide();
			this.mainForm = new MainForm();
			this.mainForm.FormClosing += this.mainForm_FormClosing;
			this.mainForm.Show();
		}

		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any closing of the main form, including by the user, ends the application.
			this.mainForm.Dispose();
			this.mainForm = null;
			Application.Exit();
		}

		private void logInForm_Cancel(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			ResponseCardReceiver.Destroy();
		}

		public void RetrieveApplicationSettings()
		{
			try
			{
				ZENLETIXWebServiceURL webServiceURL = new ZENLETIXWebServiceURL();
				webServiceURL.GetWebServiceURL();
				ZENLETIXCredentials.WebSitePath = webServiceURL.WebServiceURL;
			}
			catch (Exception)
			{
				// Any failure getting the URL from the service falls back to the path stored in
				// application settings.
				Properties.Settings settings = new Properties.Settings();
				string webSitePath = settings.WebSitePath;
				ZENLETIXCredentials.WebSitePath = webSitePath;
			}
		}

		public void CheckResponseCardReceiver()
		{
			try
			{
				ResponseCardReceiver instance = ResponseCardReceiver.Instance;
				// Online means at least one receiver is reported; any exception while reaching the
				// receiver counts as offline.
				this.ReceiverOnline = (instance.ReceiverCount != 0);
			}
			catch (Exception)
			{
				this.ReceiverOnline = false;
			}
		}

		private static ZENLETIXGlobal @global = null;

		private SplashScreen splashScreen = null;

		private LogInForm logInForm = null;

		private MainForm mainForm = null;

		private int teacherID;

		private Teacher teacher = null;

		private int schoolID;

		private School school = null;

		private int districtID;

		private District district = null;

		private string currentUserType;

		private LoginUser loginUser = null;

		private int currentUserID;

		private bool receiverOnline;
	}
}
