using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneVan;
using SelleRia.ZENLETIX;
using SelleRia.ZENLETIX.Forms;
using Xunit;
using static ZENLETIX.Tests.FormsHelper;

namespace ZENLETIX.Tests
{
    /// <summary>Start, sign in, main window, receiver status, log out.</summary>
    public class StartTests : IClassFixture<WebServicesFixture>
    {
        public StartTests()
        {
            MainForm.XMLFilesPath = Path.Combine(Path.GetTempPath(), "zenletix-start-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            LocalCache.CachePath = MainForm.XMLFilesPath;
            LocalCache.CacheAvailable = false;
            Global();
        }

        private static bool LogIn(LogInForm form, string user, string password)
        {
            bool loggedIn = false;
            form.Show();
            form.LoggedIn += delegate { loggedIn = true; };
            Find<TextBox>(form, "txtUserName").Text = user;
            Find<TextBox>(form, "txtPassword").Text = password;
            Find<Button>(form, "btnLogIn").PerformClick();
            return loggedIn;
        }

        [Theory]
        [InlineData("teacher", "TEACHER", 4, 1, 1, 1)]
        [InlineData("school", "SCHOOLADMIN", 3, 2, 1, -1)]
        [InlineData("district", "DISTRICTADMIN", 2, 1, 1, -1)]
        [InlineData("admin", "ADMIN", 1, 1, 1, -1)]
        public void SigningInSetsTheUserAndTheMainWindowFollowsItsType(string user, string type, int userId, int schoolId, int districtId, int teacherId)
        {
            ZENLETIXGlobal global = ZENLETIXGlobal.Instance;
            LocalCache.CacheAvailable = true;   // an earlier teacher's cache is not read for the next user
            Assert.True(LogIn(new LogInForm(), user, user));
            Assert.False(LocalCache.CacheAvailable);
            Assert.Equal(type, global.CurrentUserType);
            Assert.Equal(new[] { userId, schoolId, districtId, teacherId }, new[] { global.CurrentUserID, global.SchoolID, global.DistrictID, global.TeacherID });

            using (MainForm main = new MainForm())
            {
                main.Show();
                Application.DoEvents();
                Assert.Equal(type == "TEACHER", Get<ToolStripMenuItem>(main, "mnuTesting").Enabled);
                Assert.Equal(type == "ADMIN", Get<ToolStripMenuItem>(main, "testQuestionSetupToolStripMenuItem").Enabled);
                Assert.Equal(type == "ADMIN" || type == "DISTRICTADMIN", Get<ToolStripMenuItem>(main, "mnuRegisterClickerDevices").Enabled);
                string name = Get<ToolStripStatusLabel>(main, "tssTeacher").Text;
                if (type == "TEACHER")
                {
                    Assert.Equal("Tina Turner", name);
                    Assert.Equal(global.School.Name, Get<ToolStripStatusLabel>(main, "tssSchool").Text);
                    Assert.Equal("Off-Line", Get<ToolStripStatusLabel>(main, "tssDeviceStatus").Text);
                }
                else
                {
                    Assert.Equal(global.LoginUser.FirstName + " " + global.LoginUser.LastName, name);
                }
            }
        }

        [Fact]
        public void AnEmptyUserNameOrAWrongPasswordIsRefused()
        {
            LogInForm form = new LogInForm();
            bool loggedIn = true;
            List<string> texts = Messages(delegate
            {
                loggedIn = LogIn(form, "", "teacher") || LogIn(form, "teacher", "wrong");
            });
            Assert.False(loggedIn);
            Assert.Equal(new[] { "Please enter your user name and password.", "The user name or password is not valid." }, texts);
            Assert.True(form.Visible);
            form.Dispose();
        }

        [Fact]
        public void WithNoLicenceTheReceiverIsOffLineAndClicksReachTheFormsHandler()
        {
            Assert.Equal(0, ResponseCardReceiver.Instance.ReceiverCount);
            Assert.Equal("Off-Line", ZENLETIXGlobal.Instance.ReceiverStatus);
            string click = null;
            ResponseCardReceiver.Instance.Response = delegate (string receiver, string device, string answer) { click = device + ":" + answer; };
            ResponseCardReceiver.Instance.Response("R1", "1A2B3C", "2");
            Assert.Equal("1A2B3C:2", click);
            ResponseCardReceiver.Instance.Response = null;
        }

        [Fact]
        public void LogOutHidesTheMainWindowClearsTheUserAndShowsTheLogInForm_ExitAfterTheNextSignInClosesAll()
        {
            ZENLETIXGlobal global = ZENLETIXGlobal.Instance;
            Call(global, "ShowLoginForm");
            LogInForm logIn = Get<LogInForm>(global, "logInForm");
            Assert.True(LogIn(logIn, "teacher", "teacher"));
            MainForm main = Get<MainForm>(global, "mainForm");
            Assert.True(main.Visible);
            Assert.False(logIn.Visible);

            global.LogOut();
            Assert.False(main.Visible);
            Assert.Null(global.CurrentUserType);
            Assert.Equal(-1, global.CurrentUserID);
            Assert.True(logIn.Visible);

            // Exit from the next user's main window: the logged-out one closes too and touches nothing.
            Assert.True(LogIn(logIn, "admin", "admin"));
            MainForm next = Get<MainForm>(global, "mainForm");
            Assert.NotSame(main, next);
            Assert.Null(Unhandled(Get<ToolStripMenuItem>(next, "mnuExit").PerformClick));
            Assert.Null(Get<MainForm>(global, "mainForm"));
            Assert.True(main.IsDisposed && next.IsDisposed);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is MainForm || f is LogInForm));
        }
    }
}
