using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LanneVan;
using SelleRia.ZENLETIX;
using SelleRia.ZENLETIX.Forms;
using SelleRia.ZENLETIX.Reports;
using Xunit;
using static ZENLETIX.Tests.FormsHelper;

namespace ZENLETIX.Tests
{
    /// <summary>Testing > Administer Test, through the forms as MainForm joins them; clicks come through ResponseCardReceiver.</summary>
    public class AdministerTestTests : IClassFixture<WebServicesFixture>, IDisposable
    {
        const string Ava = "1A2B3C", Ben = "1A2B3D", Cara = "1A2B3E", Dev = "1A2B3F";   // class 1's clickers (students 1-4)
        readonly MainForm main;
        readonly List<string> pages = new List<string>();
        readonly List<string> boxes = new List<string>();   // message boxes that no step expects: closed, and the test fails
        readonly System.Windows.Forms.Timer guard;

        public AdministerTestTests(WebServicesFixture ws)
        {
            // Work the forms post back runs on this thread and is pumped by Application.DoEvents
            // in Until.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Mono's WebBrowser reads this to choose its engine; the Navigated events recorded in
            // pages come from it.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            ZENLETIXGlobal g = Global();
            g.CurrentUserID = 4; g.CurrentUserType = "TEACHER"; g.TeacherID = 1; g.SchoolID = 1; g.DistrictID = 1;
            // A new directory per test instance, so no cached XML from an earlier test is read.
            // The path ends with "/".
            MainForm.XMLFilesPath = LocalCache.CachePath = Path.Combine(Path.GetTempPath(), "zx" + Guid.NewGuid().ToString("N")) + "/";
            // Started before MainForm is made, so boxes shown while it loads are caught too.
            guard = CloseMessageBoxes(boxes);
            main = new MainForm();
            main.Show();
        }

        public void Dispose()
        {
            guard.Dispose();
            // Cleared so clicks in a later test do not reach handlers of disposed forms.
            ResponseCardReceiver.Instance.Response = null;
            // Copied first, because disposing a form removes it from OpenForms while it is being
            // enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // Checked after cleanup: any box no step expected fails the test here.
            Assert.Empty(boxes);
        }

        [Fact]
        public void WholeTestIsPresentedScoredAndPosted()
        {
            RFCardAssignmentForm attendance = Attend(Setup(1), Ava, Ben, Cara);
            PresentTestForm present = Present(attendance);
            // Ava, Ben, Cara's answers to the four questions of version 1 (right: 2, 2, 2, 3); null: no answer.
            string[][] answers = { new[] { "2", "1", "2" }, new[] { "4", "2", null }, new[] { "2", "3", "1" }, new[] { "3", "3", "1" } };
            Button next = Find<Button>(present, "btnNextQuestion"), score = Find<Button>(present, "btnFinished");
            for (int q = 0; q < 4; q++)
            {
                // Waits for question q's page. On the last question Score is shown instead of Next
                // being enabled.
                Until(() => pages.Count == q + 1 && (q == 3 ? score.Visible : next.Enabled));
                if (q == 0) { Click(Ava, "5"); Click(Dev, "2"); Click("9F8E7D", "1"); }   // not 1-4, absent, not in the class
                if (q == 1) Click(Ava, "2");                                              // changed to 4 below: the last stands
                string[] devices = { Ava, Ben, Cara };
                for (int s = 0; s < 3; s++) if (answers[q][s] != null) Click(devices[s], answers[q][s]);
                // Two of three present students answered question 2 (Cara did not), and Ava's two
                // clicks count once.
                if (q == 1) Until(() => Find<TextBox>(present, "txtMonitorResponses").Text == "2 / 3");
                if (q < 3) next.PerformClick();
            }
            Assert.Equal(new[] { "1", "2", "3", "5" }, pages);

            List<string> bodies = new List<string>();
            string site = ZENLETIXCredentials.WebSitePath;
            // The relay stands in front of the server only while scoring posts. WebSitePath is
            // restored in finally.
            HttpListener relay = Relay(site, bodies);
            string[] items = null;
            try
            {
                // The Score click stays in a form's loop, so the item analysis is read from inside
                // it by While.
                While(() => score.PerformClick(), () => items = Rows(Find<DataGridView>(Open<TestItemAnalysisForm>(), "dgvItems")));
                // The relay adds bodies on a pool thread, so they are read under the same lock.
                Until(() => { lock (bodies) return bodies.Any(b => b.Contains("<PostStResultsResponse")); });
            }
            finally { ZENLETIXCredentials.WebSitePath = site; relay.Close(); }
            // Columns: question, count of answers 1 to 4, no answer, percent right. Question 2
            // (right 2): Ava 4, Ben 2, Cara none gives 0,1,0,1,1 and 1/3 = 33.3.
            Assert.Equal(new[] { "1,1,2,0,0,0,66.7", "2,0,1,0,1,1,33.3", "3,1,1,1,0,0,33.3", "4,1,0,2,0,0,66.7" }, items);

            // The rows posted and the server's answer: each student's right answers.
            XmlDocument posted = new XmlDocument();
            // The trailing space matches the request element, not "<PostStResultsResponse" or
            // "<PostStResultsResult".
            posted.LoadXml(bodies.First(b => b.Contains("<PostStResults ")));
            // Only MasterTestDT elements carrying a StudentID are counted.
            Dictionary<string, int> right = posted.GetElementsByTagName("MasterTestDT").Cast<XmlElement>().Where(e => e["StudentID"] != null)
                .GroupBy(e => e["StudentID"].InnerText).ToDictionary(r => r.Key, r => r.Count(e => bool.Parse(e["IsCorrect"].InnerText)));
            // Ava 2,4,2,3 against 2,2,2,3 gives 3; Ben 1,2,3,3 gives 2; Cara 2,none,1,1 gives 1.
            Assert.Equal(new Dictionary<string, int> { { "1", 3 }, { "2", 2 }, { "3", 1 } }, right);
            Assert.Contains("<PostStResultsResult>true</PostStResultsResult>", bodies.Last(b => b.Contains("<PostStResultsResponse")));

            string[] results = null, scored = null;
            While(() => Find<Button>(present, "btnResults").PerformClick(), () =>
            {
                DataGridView grid = Find<DataGridView>(Open<TestResultsForm>(), "dgvTestResults");
                results = Rows(grid);
                // Selecting row 0 (Ava) opens her scored test.
                Call(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["btnSelect"].Index, 0));
                scored = Rows(Find<DataGridView>(Open<ScoredTestForm>(), "dgvScoredTest"));
            });
            // Fields after the name and clicker: right of 4 and percent (3/4 = 75.0). The next
            // field is 1 only for Cara, who left question 2 unanswered.
            Assert.StartsWith("Ava Adams,1A2B3C,3 of 4,75.0,0,", results[0]);
            Assert.StartsWith("Ben Brooks,1A2B3D,2 of 4,50.0,0,", results[1]);
            Assert.StartsWith("Cara Chen,1A2B3E,1 of 4,25.0,1,", results[2]);
            // Row 1 is question 2. Ava answered 4 against the right 2, so No.
            Assert.Equal("2,Which number is 3,000 + 400 + 20 + 5?,4. 3,452,2. 3,425,No", scored[1]);
            Assert.False(score.Visible);   // scored once: Score does not come back with the blank page
        }

        [Fact]
        public void ReviewOnlyVersion2PresentsOnlyThoseQuestions()
        {
            PresentTestForm present = Present(Attend(Setup(2, version2: true, review: true), Ava));
            Until(() => Find<Button>(present, "btnFinished").Visible);
            Assert.Equal(new[] { "9" }, pages);   // test 2: version 2 = 6, 8, 9; review = 7, 9
        }

        [Fact]
        public void AttendanceIsRefusedEmptyAndTheEarlierOneComesBack()
        {
            TestSetupForm setup = Setup(0);
            Assert.Equal("Please choose a class and a test.", Message(() => Click(setup, "btnAttendance")));
            RFCardAssignmentForm attendance = Attend(Setup(1));
            Assert.StartsWith("No student is present.", Message(() => Click(attendance, "btnFinished")));
            // Presenting Ava and Cara stores this attendance for btnUseCache on the next
            // attendance.
            Present(Attend(Open<TestSetupForm>(), Ava, Cara));

            attendance = Attend(Setup(1));
            // Empty because Attend marks everyone absent first.
            Assert.Empty(Registered(attendance));
            Click(attendance, "btnUseCache");
            Assert.Equal(new[] { "1", "3" }, Registered(attendance));
            // Clickers in student order: Ben, absent, has none.
            Assert.Equal(new[] { Ava, Cara, "" }, MainForm.AssignedClickers.Take(3));
            Click(attendance, "btnClear");
            // Clear registers all four students and empties their clickers.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Registered(attendance));
            Assert.Equal("", MainForm.AssignedClickers[0]);
            Click(attendance, "btnAllAbsent");
            Assert.Empty(Registered(attendance));
        }

        // Testing > Administer Test; test 1 or 2 of class 1 chosen (0: nothing chosen).
        TestSetupForm Setup(int test, bool version2 = false, bool review = false)
        {
            Call(main, "mnuTestingTakeTest_Click", null, EventArgs.Empty);
            TestSetupForm setup = Open<TestSetupForm>();
            if (test == 0) return setup;
            Find<ComboBox>(setup, "cboClass").SelectedIndex = 0;
            Find<ComboBox>(setup, "cboTest").SelectedIndex = test - 1;
            Find<RadioButton>(setup, version2 ? "rbVersion2" : "rbVersion1").Checked = true;
            Find<CheckBox>(setup, "chkReviewOnly").Checked = review;
            // The three options are cleared so every test starts from the same settings.
            foreach (string option in new[] { "chkChangeAfterResponses", "chkChangeAfterTime", "chkShowResults" }) Find<CheckBox>(setup, option).Checked = false;
            return setup;
        }

        // Take Attendance: all absent, then the given clickers click in.
        static RFCardAssignmentForm Attend(TestSetupForm setup, params string[] devices)
        {
            Click(setup, "btnAttendance");
            RFCardAssignmentForm attendance = Open<RFCardAssignmentForm>();
            Click(attendance, "btnAllAbsent");
            foreach (string device in devices) Click(device, "1");
            return attendance;
        }

        // Finished: the test starts; the display pages navigated to are kept (test question ids).
        PresentTestForm Present(RFCardAssignmentForm attendance)
        {
            Click(attendance, "btnFinished");
            PresentTestForm present = Open<PresentTestForm>();
            Find<WebBrowser>(present, "WBPresentQuestion").Navigated += (s, e) =>
            {
                // The suffix makes any address carrying a password fail the equality checks on
                // pages.
                Match m = Regex.Match(e.Url.ToString(), "ZENLETIXTestDisplay.aspx.*testquestionid=(\\d+)");
                if (m.Success) pages.Add(m.Groups[1].Value + (e.Url.Query.Contains("password") ? " with the password in its address" : ""));
            };
            return present;
        }

        static string[] Registered(RFCardAssignmentForm attendance)
        {
            // The cast requires every RegisteredCB value to be a non-null bool.
            return Find<DataGridView>(attendance, "dgvClickerAssignments").Rows.Cast<DataGridViewRow>()
                .Where(r => (bool)r.Cells["RegisteredCB"].Value).Select(r => r.Cells["ID"].Value.ToString()).ToArray();
        }

        static string[] Rows(DataGridView grid)
        {
            // string.Join writes a null cell as empty. Cell text may hold commas, as question 2's
            // text does.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        static void Click(string device, string answer) { ResponseCardReceiver.Instance.Response("1", device, answer); }

        static void Click(Control form, string button) { Find<Button>(form, button).PerformClick(); }

        /// <summary>
        /// Last: the most recently opened form of that type.
        /// </summary>
        static T Open<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

        static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
                // Pumps messages so forms, timers and posted work progress while waiting, up to 30
                // seconds.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        // Runs a click that stays in a form's own loop (or a modal box) and, from inside that loop, inspects and then closes the forms it opened.
        static void While(Action blocking, Action inside)
        {
            Exception error = null;
            // A Forms timer ticks on this thread, and only while blocking's loop pumps messages.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += (s, e) =>
            {
                // Stopped first, so inside runs once even if it pumps messages itself.
                timer.Stop();
                // Kept and rethrown after blocking returns, instead of escaping through the form's
                // loop.
                try { inside(); } catch (Exception x) { error = x; }
                // Newest forms first. A form with btnFinished is closed through that button so its
                // handler runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).Reverse().ToList())
                {
                    if (f.Controls.Find("btnFinished", false).Length == 1) Click(f, "btnFinished"); else f.Close();
                }
            };
            timer.Start();
            blocking();
            timer.Dispose();
            if (error != null) throw error;
        }

        // Runs show with the guard off: the text of the one message box it shows (closed).
        string Message(Action show)
        {
            // Stopped so the expected box is not closed and recorded as unexpected. Single
            // requires exactly one box.
            guard.Stop();
            List<string> texts = Messages(show);
            guard.Start();
            return texts.Single();
        }

        // A pass-through in front of the web services that keeps every request and answer it carries.
        static HttpListener Relay(string site, List<string> bodies)
        {
            string url = "http://localhost:" + WebServicesFixture.FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            AsyncCallback serve = null;
            serve = ar =>
            {
                HttpListenerContext c;
                // EndGetContext throws once the listener is closed, which ends the loop.
                try { c = listener.EndGetContext(ar); } catch (Exception) { return; }
                string body = new StreamReader(c.Request.InputStream).ReadToEnd(), answer;
                WebClient client = new WebClient { Encoding = Encoding.UTF8 };
                client.Headers["Content-Type"] = c.Request.ContentType;
                client.Headers["SOAPAction"] = c.Request.Headers["SOAPAction"];
                // Forwarded with the same path, content type and SOAPAction.
                try { answer = client.UploadString(site + c.Request.Url.PathAndQuery.TrimStart('/'), body); }
                catch (WebException e) { c.Response.StatusCode = 500; answer = new StreamReader(e.Response.GetResponseStream()).ReadToEnd(); }
                lock (bodies) { bodies.Add(body); bodies.Add(answer); }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                c.Response.ContentType = "text/xml; charset=utf-8";
                c.Response.ContentLength64 = bytes.Length;
                c.Response.KeepAlive = false;
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
                listener.BeginGetContext(serve, null);   // one request at a time
            };
            listener.BeginGetContext(serve, null);
            // From here the data classes talk to the relay. The caller restores the old path.
            ZENLETIXCredentials.WebSitePath = url;
            return listener;
        }
    }
}
