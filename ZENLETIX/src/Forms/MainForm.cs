/*
 * Runs the application's MDI shell. The constructor clears .xsd files from the XML folder; on load
 * the window is sized to the primary screen, menu access and status-strip text are set from the
 * current user type, and teachers may be offered a reload of their local data cache. Menu handlers
 * create child forms, hand them status-strip labels or user IDs, and subscribe to their completion
 * events, which close the child and re-enable the menu. Administering a test runs in two stages:
 * the setup form first, then the present-test form once SetupComplete fires. Of the public static
 * fields, only ClickersAssigned and XMLFilesPath are touched here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Child forms are kept in fields so the completion and cancel handlers can hide and close
        /// the same instance they opened. Each menu click replaces the reference with a new form.
        /// </summary>
        private TestSetupForm TestSetup;
        private PresentTestForm PresentTest;
        private ClassClickerAssignmentForm ClassClickers;
        private RegisterClickerDevicesForm RegisterClickerDevices;
        private TestQuestionSetupForm TestQuestionSetup;
        private RefreshCacheForm UpdateLocalData;
        private TestReportForm TestReport;
        /// <summary>
        /// Holds LocalCache.CacheAvailable as it was before clicker assignment switched it off, so
        /// ClassClickers_AssignmentComplete can put it back.
        /// </summary>
        private bool cacheWasAvailable;

        public static int TestDetailID;
        public static int TestVersion;
        public static bool ReviewMode;
        public static bool ClickersAssigned;
        public static DataSet ParticipantsDS;
        public static string[] AssignedClickers;
        /// <summary>
        /// Folder whose .xsd files KillXMLFiles deletes at construction; it is created there if
        /// absent.
        /// </summary>
        public static string XMLFilesPath = "C:\\ZENLETIX\\XmlFiles\\";
        public static bool deviceStatus = false;
        public static bool ChangeAfterResponses = false;
        public static bool ChangeAfterTime = false;
        public static bool ShowQuestionResults = false;
        public static short ChangeMinutes = 0;
        public static short ChangeSeconds = 0;

        private delegate void SetDeviceStatus(bool devStatus);

        /// <summary>
        /// The status strip stays hidden until UpdateMenuAndStatusStrip runs during Load. Each
        /// construction resets the static ClickersAssigned to false and removes leftover .xsd
        /// files.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            this.statusStrip.Visible = false;
            ClickersAssigned = false;
            KillXMLFiles();
        }

        /// <summary>
        /// The form is sized and shown before the menus and labels are filled. Only teachers get a
        /// cache check, and they are prompted only when CacheDays is positive after SetCache has
        /// run for their TeacherID.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetThisSize();

            this.Show();
            UpdateMenuAndStatusStrip();
            if (ZENLETIXGlobal.Instance.CurrentUserType == "TEACHER")
            {
                LocalCache.SetCache(ZENLETIXGlobal.Instance.TeacherID);
                if (LocalCache.CacheDays > 0)
                {
                    PromptUserCacheOptions();
                }
            }
        }

        /// <summary>
        /// Non-teachers lose the Testing menu and see their login name under "User:". Teachers see
        /// their own name, school and receiver status, in red when the receiver is offline. This
        /// method only ever disables Test Question Setup, so ADMIN users keep the designer's
        /// enabled state. Device registration is enabled for ADMIN and DISTRICTADMIN only.
        /// </summary>
        private void UpdateMenuAndStatusStrip()
        {
            this.menu.Enabled = true;
            this.statusStrip.Visible = true;
            if (ZENLETIXGlobal.Instance.CurrentUserType != "TEACHER")
            {
                this.mnuTesting.Enabled = false;
                this.mnuTestingTakeTest.Enabled = false;
                this.mnuTestingUpdateLocalData.Enabled = false;
                this.tssTeacherLit.Text = "User:";
                this.tssTeacher.Text = ZENLETIXGlobal.Instance.LoginUser.FirstName + " " + ZENLETIXGlobal.Instance.LoginUser.LastName;
            }
            else
            {
                this.mnuTesting.Enabled = true;
                this.mnuTestingTakeTest.Enabled = true;
                this.mnuTestingUpdateLocalData.Enabled = true;
                this.tssTeacher.Text = ZENLETIXGlobal.Instance.Teacher.FirstName + " " + ZENLETIXGlobal.Instance.Teacher.LastName;
                this.tssSchool.Text = ZENLETIXGlobal.Instance.School.Name;
                this.tssDeviceStatus.Text = ZENLETIXGlobal.Instance.ReceiverStatus;
                if (!ZENLETIXGlobal.Instance.ReceiverOnline)
                { this.tssDeviceStatus.ForeColor = Color.Red; }
            }
            if (ZENLETIXGlobal.Instance.CurrentUserType != "ADMIN")
            { this.testQuestionSetupToolStripMenuItem.Enabled = false; }
            if ((ZENLETIXGlobal.Instance.CurrentUserType == "ADMIN") || (ZENLETIXGlobal.Instance.CurrentUserType == "DISTRICTADMIN"))
            {
                this.mnuRegisterClickerDevices.Enabled = true;
            }
            else
                this.mnuRegisterClickerDevices.Enabled = false;
        }

        private void mnuTestingTakeTest_Click(object sender, EventArgs e)
        {
            ShowTestSetupForm();
        }

        /// <summary>
        /// The setup form gets the class, test and device-status labels so it can write to them
        /// directly. Its SetupComplete and Cancel events route back to the two handlers below.
        /// </summary>
        private void ShowTestSetupForm()
        {
            this.statusStrip.Visible = true;
            this.TestSetup = new TestSetupForm();
            this.TestSetup.MdiParent = this;
            this.TestSetup.Class_tssl = this.tssClass;
            this.TestSetup.Test_tssl = this.tssTest;
            this.TestSetup.DeviceStatus_tssl = this.tssDeviceStatus;
            this.TestSetup.SetupComplete += new EventHandler(TestSetup_SetupComplete);
            this.TestSetup.Cancel += new EventHandler(TestSetup_Cancel);
            this.TestSetup.Show();
            this.TestSetup.Update();
        }

        /// <summary>
        /// Cancel hides the status strip again, since ShowTestSetupForm made it visible.
        /// </summary>
        private void TestSetup_Cancel(object sender, EventArgs e)
        {
            this.statusStrip.Visible = false;
            this.TestSetup.Hide();
            this.TestSetup.Close();
        }

        /// <summary>
        /// The setup form is closed before the test form is created, so only one of the two is open
        /// at a time.
        /// </summary>
        private void TestSetup_SetupComplete(object sender, EventArgs e)
        {
            this.TestSetup.Hide();
            this.TestSetup.Close();
            ShowSelectedTest();
        }

        /// <summary>
        /// The question, response and timer labels go to the test form. Handlers are attached after
        /// Show but before ProcessTest, so completion or cancel raised during ProcessTest reaches
        /// them. The status strip is hidden only after ProcessTest returns.
        /// </summary>
        private void ShowSelectedTest()
        {
            this.PresentTest = new PresentTestForm();
            this.PresentTest.MdiParent = this;
            this.PresentTest.Question_tssl = this.tssQuestion;
            this.PresentTest.QuestionLit_tssl = this.tssQuestionLit;
            this.PresentTest.Responses_tssl = this.tssResponses;
            this.PresentTest.ResponsesLit_tssl = this.tssResponsesLit;
            this.PresentTest.TimerLit_tssl = this.tssTimerLit;
            this.PresentTest.Timer_tssl = this.tssTimer;
            this.PresentTest.Show();
            this.PresentTest.TestComplete += new EventHandler(PresentTest_TestComplete);
            this.PresentTest.Cancel += new EventHandler(PresentTest_Cancel);
            this.PresentTest.ProcessTest();
            this.statusStrip.Visible = false;
        }

        private void PresentTest_Cancel(object sender, EventArgs e)
        {
            this.PresentTest.Hide();
            this.PresentTest.Close();
        }

        private void PresentTest_TestComplete(object sender, EventArgs e)
        {
            this.PresentTest.Hide();
            this.PresentTest.Close();
        }

        /// <summary>
        /// The form refuses to open when the receiver count is zero. Otherwise cache availability
        /// is saved and switched off, and the menu stays disabled until AssignmentComplete fires.
        /// The form receives the user ID, user type, school and teacher IDs, and is processed
        /// before it is shown.
        /// </summary>
        private void mnuAdministrationClassClickers_Click(object sender, EventArgs e)
        {
            if (ResponseCardReceiver.Instance.ReceiverCount == 0)
            { MessageBox.Show("The ResponseCard Receiver is not connected.  Please connect the receiver and restart the application."); }
            else
            {
                this.cacheWasAvailable = LocalCache.CacheAvailable;
                LocalCache.CacheAvailable = false;
                this.ClassClickers = new ClassClickerAssignmentForm();
                this.ClassClickers.MdiParent = this;
                this.ClassClickers.thisUserID = ZENLETIXGlobal.Instance.CurrentUserID;
                this.ClassClickers.thisUserType = ZENLETIXGlobal.Instance.CurrentUserType;
                this.ClassClickers.thisSchoolID = ZENLETIXGlobal.Instance.SchoolID;
                this.ClassClickers.thisTeacherID = ZENLETIXGlobal.Instance.TeacherID;
                this.menu.Enabled = false;
                this.ClassClickers.AssignmentComplete += new EventHandler(ClassClickers_AssignmentComplete);
                this.ClassClickers.ProcessClassClickers();
                this.ClassClickers.Show();
                this.ClassClickers.Update();
            }
        }

        /// <summary>
        /// Re-enables the menu and restores the saved cache availability. Without the restore,
        /// LocalCache would stay unavailable after any assignment session.
        /// </summary>
        private void ClassClickers_AssignmentComplete(object sender, EventArgs e)
        {
            this.menu.Enabled = true;
            this.ClassClickers.Hide();
            this.ClassClickers.Close();
            LocalCache.CacheAvailable = this.cacheWasAvailable;
        }

        /// <summary>
        /// Creates the folder if needed, then deletes each .xsd file at its top level. GetFiles
        /// without a SearchOption does not look into subfolders, and files with other extensions
        /// are kept.
        /// </summary>
        private void KillXMLFiles()
        {
            if (!Directory.Exists(XMLFilesPath))
            {
                Directory.CreateDirectory(XMLFilesPath);
            }
            string[] myFiles;
            myFiles = Directory.GetFiles(MainForm.XMLFilesPath, "*.xsd");
            foreach (string myFile in myFiles)
            {
                FileInfo fi = new FileInfo(myFile);
                fi.Delete();
            }
        }

        /// <summary>
        /// Fits the window to the primary working area with a 5-pixel margin on each side. A screen
        /// narrower than 1100 pixels gets a status-strip font size of 5, and one narrower than 1200
        /// gets 6, both in the font's current unit. For example, a 1152-wide screen gets 6, while
        /// 1280 keeps the designer's 9.
        /// </summary>
        private void SetThisSize()
        {
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            this.Size = new Size(workingRectangle.Width - 10, workingRectangle.Height - 10);
            this.Location = new Point(5, 5);

            short screenWidth = System.Convert.ToInt16(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);

            if (screenWidth < 1100)
            {
                this.statusStrip.Font = new Font(this.statusStrip.Font.FontFamily, 5, this.statusStrip.Font.Style, this.statusStrip.Font.Unit);
                this.statusStrip.Refresh();
            }
            else if (screenWidth < 1200)
            {
                this.statusStrip.Font = new Font(this.statusStrip.Font.FontFamily, 6, this.statusStrip.Font.Style, this.statusStrip.Font.Unit);
                this.statusStrip.Refresh();
            }
        }

        private void mnuLogOut_Click(object sender, EventArgs e)
        {
            ZENLETIXGlobal.Instance.LogOut();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Close();
        }

        private void mnuAdjustSize_Click(object sender, EventArgs e)
        {
            SetThisSize();
        }

        /// <summary>
        /// The while loop body runs exactly once: ProcessTestQuestionSetup is called with the menu
        /// disabled, then the form is disposed and its reference cleared. Anything the form does
        /// must finish inside that call, because it is disposed right after.
        /// </summary>
        private void testQuestionSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool executeLoop = false;
            this.TestQuestionSetup = new TestQuestionSetupForm();
            this.TestQuestionSetup.MdiParent = this;
            this.menu.Enabled = false;
            while (!executeLoop)
            {
                this.TestQuestionSetup.ProcessTestQuestionSetup();
                executeLoop = true;
            }
            this.TestQuestionSetup.Dispose();
            this.TestQuestionSetup = null;
            this.menu.Enabled = true;
       }

        /// <summary>
        /// Each disposal sits in a try with an empty catch, so a child form that was never opened,
        /// leaving its field null, is skipped without error. Only TestSetup and TestReport are
        /// disposed here before the form disposes itself.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            { if (this.TestSetup.IsDisposed == false) { this.TestSetup.Dispose(); } }
            catch { }
            try
            { if (this.TestReport.IsDisposed == false) { this.TestReport.Dispose(); } }
            catch { }
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// The district ID is set and the menu disabled before ProcessClickerRegistration runs
        /// after Show. RegistrationComplete then closes the form and re-enables the menu.
        /// </summary>
        private void mnuRegisterClickerDevices_Click(object sender, EventArgs e)
        {
            this.RegisterClickerDevices = new RegisterClickerDevicesForm();
            this.RegisterClickerDevices.RegistrationComplete += new EventHandler(RegisterClickerDevices_RegistrationComplete);
            this.RegisterClickerDevices.MdiParent = this;
            this.RegisterClickerDevices.DistrictID = ZENLETIXGlobal.Instance.DistrictID;
            this.menu.Enabled = false;
            this.RegisterClickerDevices.Show();
            this.RegisterClickerDevices.Update();
            this.RegisterClickerDevices.ProcessClickerRegistration();
        }

        private void RegisterClickerDevices_RegistrationComplete(object sender, EventArgs e)
        {
            this.RegisterClickerDevices.Hide();
            this.RegisterClickerDevices.Close();
            this.menu.Enabled = true;
        }

        /// <summary>
        /// Uses the same single-pass loop: ExecuteProcess runs once while the menu is disabled,
        /// then the menu is re-enabled.
        /// </summary>
        private void mnuTestingUpdateLocalData_Click(object sender, EventArgs e)
        {
            bool executeLoop = false;
            this.UpdateLocalData = new RefreshCacheForm();
            this.UpdateLocalData.MdiParent = this;
            this.menu.Enabled = false;
            while (!executeLoop)
            {
                this.UpdateLocalData.ExecuteProcess();
                executeLoop = true;
            }
            this.menu.Enabled = true;
        }

        /// <summary>
        /// Chooses between two prompts on LocalCache.CacheOutdated: an outdated cache gets a fixed
        /// message, otherwise the cache's age in days is shown. On Yes, the refresh runs once with
        /// the menu disabled, and SetCache then reloads the cache state for the teacher. Declining
        /// changes nothing.
        /// </summary>
        private void PromptUserCacheOptions()
        {
            DialogResult resp;
            if (LocalCache.CacheOutdated)
            {
                resp = MessageBox.Show(Form.ActiveForm, "Your Local Data Cache is Out Of Date. Reload Now ?", this.Text, MessageBoxButtons.YesNo);
                if (resp == DialogResult.Yes)
                {
                    bool executeLoop = false;
                    this.UpdateLocalData = new RefreshCacheForm();
                    this.UpdateLocalData.MdiParent = this;
                    this.menu.Enabled = false;
                    while (!executeLoop)
                    {
                        this.UpdateLocalData.ExecuteProcess();
                        executeLoop = true;
                    }
                    this.menu.Enabled = true;
                    LocalCache.SetCache(ZENLETIXGlobal.Instance.TeacherID);
                }
            }
            else
            {
                // The "#0" format prints at least one digit and no decimals, so a CacheDays of 3
                // yields "Your Local Data Cache is 3 Days Old."
                string tmpMsg = "Your Local Data Cache is " + LocalCache.CacheDays.ToString("#0").Trim() + " Days Old. Reload Now ?";
                resp = MessageBox.Show(Form.ActiveForm, tmpMsg, this.Text, MessageBoxButtons.YesNo);
                if (resp == DialogResult.Yes)
                {
                    bool executeLoop = false;
                    this.UpdateLocalData = new RefreshCacheForm();
                    this.UpdateLocalData.MdiParent = this;
                    this.menu.Enabled = false;
                    while (!executeLoop)
                    {
                        this.UpdateLocalData.ExecuteProcess();
                        executeLoop = true;
                    }
                    this.menu.Enabled = true;
                    LocalCache.SetCache(ZENLETIXGlobal.Instance.TeacherID);
                }
            }
        }

        /// <summary>
        /// The report form is kept in TestReport so FormClosing can dispose it. PrintTest runs once
        /// with the menu disabled.
        /// </summary>
        private void printTestReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool executeLoop = false;
            this.TestReport = new TestReportForm();
            this.TestReport.MdiParent = this;
            this.menu.Enabled = false;
            while (!executeLoop)
            {
                this.TestReport.PrintTest();
                executeLoop = true;
            }
            this.menu.Enabled = true;
        }
    }
}
