using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneVan;
using SelleRia.ZENLETIX;
using SelleRia.ZENLETIX.Forms;
using Xunit;
using static ZENLETIX.Tests.FormsHelper;

namespace ZENLETIX.Tests
{
    /// <summary>Administration menu: class clicker assignments, clicker registration, test question setup.</summary>
    public class AdministrationTests : IClassFixture<WebServicesFixture>
    {
        private static void Click(string deviceId)
        {
            ResponseCardReceiver.Instance.Response("R1", deviceId, "1");
        }

        private static Form MdiParent()
        {
            // A form can be an MdiParent only if it is an MDI container; otherwise setting
            // MdiParent throws.
            Form main = new Form();
            main.IsMdiContainer = true;
            main.Show();
            return main;
        }

        // As MainForm's Class Clicker Assignments opens it for teacher/teacher (LoginUser 4, school 1, Teacher 1), class 1 chosen.
        private static ClassClickerAssignmentForm OpenClass1(Form main)
        {
            ClassClickerAssignmentForm form = new ClassClickerAssignmentForm();
            form.MdiParent = main;
            form.thisUserID = 4;
            form.thisUserType = "TEACHER";
            form.thisSchoolID = 1;
            form.thisTeacherID = 1;
            form.ProcessClassClickers();
            form.Show();
            // Class values are strings: "1" is class 1 and "0" is "Please Select".
            Find<ComboBox>(form, "comboClass").SelectedValue = "1";
            return form;
        }

        private static int ClickerOf(int studentId)
        {
            StudentRIDevice given = new StudentRIDevice();
            given.GetStudentRIDeviceByClassStudentID(1, studentId);
            return given.RecordCount == 0 ? 0 : given.RIDeviceID;
        }

        [Fact]
        public void ClassClickers_ClickGivesSelectedStudentTheClicker_SaveKeepsIt_ClearTakesItAway()
        {
            using (Form main = MdiParent())
            {
                // Student 5 has no clicker in class 1, so the form selects that row.
                ClassClickerAssignmentForm form = OpenClass1(main);
                DataGridView grid = Find<DataGridView>(form, "dgvClassClickers");
                Assert.Equal(5, grid.Rows.Count);
                List<string> refused = Messages(delegate
                {
                    Click("1A2B46");
                    Click("FFFF01");
                    Click("9F8E7D");
                });
                // 1A2B46 is the click taken. FFFF01 and 9F8E7D (district 2) are refused in click
                // order.
                Assert.Equal(new[] { "This Device is Not Registered", "This Device is Not Assigned to Your School District" }, refused);
                Find<Button>(form, "btnSave").PerformClick();
                // Stored only once Save runs.
                Assert.Equal(11, ClickerOf(5));

                // Choosing class 1 again reloads the grid from stored data.
                Find<ComboBox>(form, "comboClass").SelectedValue = "1";
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ID"].Value) == "5").Index;
                Assert.Equal("11", Convert.ToString(grid["ClickerNumber", row].Value));
                ClickClear(form, grid, row);
                Assert.Null(Unhandled(delegate
                {
                    Find<Button>(form, "btnSave").PerformClick();
                    // Refresh paints inside Unhandled, so an exception while painting the cleared
                    // row is caught too.
                    grid.Refresh();
                }));
                Assert.Equal(0, ClickerOf(5));
                // Only student 5's clicker is removed; student 1 keeps its own.
                Assert.Equal(1, ClickerOf(1));
                Assert.False(form.IsDisposed);
                Find<ComboBox>(form, "comboClass").SelectedValue = "1";
                // A reload must not add columns: same columns as a freshly opened form.
                Assert.Equal(Columns(OpenClass1(main)), Columns(form));
            }
        }

        // As a click in a Clear cell: the grid makes it the current cell, then the form's CellClick runs.
        private static void ClickClear(ClassClickerAssignmentForm form, DataGridView grid, int row)
        {
            grid.CurrentCell = grid["btnClearStudentClicker", row];
            Call(form, "dgvClassClickers_CellClick", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row));
        }

        private static string Columns(Form form)
        {
            return string.Join(";", Find<DataGridView>(form, "dgvClassClickers").Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
        }

        [Fact]
        public void ClassClickers_AfterPleaseSelectAndCancelTheNextClassHasOneClearColumn()
        {
            using (Form main = MdiParent())
            {
                ClassClickerAssignmentForm form = OpenClass1(main);
                string class1 = Columns(form);
                Assert.Equal(1, class1.Split(';').Count(c => c == "btnClearStudentClicker"));
                Find<Button>(form, "btnCancelChanges").PerformClick();
                // "Please Select" picked again: Mono's list raises SelectedIndexChanged for the item it shows
                Assert.Equal("0", Find<ComboBox>(form, "comboClass").SelectedValue);
                // Called directly to raise the event Mono's list raises.
                Call(form, "comboClass_SelectedIndexChanged", null, EventArgs.Empty);
                Assert.False(Find<ComboBox>(form, "comboClass").Enabled);
                Find<Button>(form, "btnCancelChanges").PerformClick();
                Find<ComboBox>(form, "comboClass").SelectedValue = "1";
                // The Clear column is not added a second time.
                Assert.Equal(class1, Columns(form));
            }
        }

        private static string Classes(Form form)
        {
            ComboBox classes = Find<ComboBox>(form, "comboClass");
            return string.Join(";", classes.Items.Cast<object>().Select(i => classes.GetItemText(i)));
        }

        [Fact]
        public void ClassClickers_OfferTheClassesOfTheChosenOrOwnSchool()
        {
            using (Form main = MdiParent())
            {
                // school/school: LoginUser 3, SchoolAdmin of school 2, whose one class is class 3 (Math grade 6).
                ClassClickerAssignmentForm school = new ClassClickerAssignmentForm();
                school.MdiParent = main;
                school.thisUserID = 3;
                school.thisUserType = "SCHOOLADMIN";
                school.thisSchoolID = 2;
                school.Show();
                Assert.Equal("Lakeside Middle School", Find<TextBox>(school, "txtSchool").Text);
                Assert.Equal("Please Select;Math Grade 6 Number 40012", Classes(school));

                ClassClickerAssignmentForm admin = new ClassClickerAssignmentForm();
                admin.MdiParent = main;
                admin.thisUserID = 1;
                admin.thisUserType = "ADMIN";
                admin.thisSchoolID = 1;
                admin.Show();
                // The admin's district shows its classes; district 2 shows only "Please Select".
                Assert.Equal("Please Select;Math Grade 4 Number 0;Reading Grade 4 Number 0", Classes(admin));
                Find<ComboBox>(admin, "comboDistrict").SelectedValue = 2;
                Assert.Equal("Please Select", Classes(admin));
            }
        }

        private static RegisterClickerDevicesForm OpenRegistration(Form main)
        {
            RegisterClickerDevicesForm form = new RegisterClickerDevicesForm();
            form.MdiParent = main;
            form.DistrictID = 1;
            form.Show();
            form.ProcessClickerRegistration();
            return form;
        }

        private static void MouseDown(Control control, System.Drawing.Rectangle at)
        {
            // 2 pixels inside the rectangle, so the point lies within the cell.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0);
            Call(control, "OnMouseDown", e);
            Call(control, "OnMouseUp", e);
        }

        private static RIDevice Device(string deviceId)
        {
            RIDevice device = new RIDevice();
            device.GetRIDevicebyDeviceID(deviceId);
            return device;
        }

        [Fact]
        public void Registration_RegistersNewDevicesWithNextNumber_RenumbersAndDeletes()
        {
            using (Form main = MdiParent())
            {
                RegisterClickerDevicesForm form = OpenRegistration(main);
                bool complete = false;
                form.RegistrationComplete += delegate { complete = true; };
                Find<NumericUpDown>(form, "numNext").Value = 30;
                Click("AB0001");
                Click("AB0002");
                // A second click by a registered device takes no number: 30 and 31 are used, next
                // is 32.
                Click("AB0001");
                Assert.Equal(30, Device("AB0001").Number);
                Assert.Equal(1, Device("AB0001").DistrictID);
                Assert.Equal(31, Device("AB0002").Number);
                Assert.Equal(32, Find<NumericUpDown>(form, "numNext").Value);

                DataGridView grid = Find<DataGridView>(form, "dgvDevices");
                Assert.Equal(2, grid.Rows.Count);
                // A Number edit is written to the device at once.
                grid["Number", 1].Value = (short)40;
                Assert.Equal(40, Device("AB0002").Number);
                // Delete removes the current row, AB0001.
                grid.CurrentCell = grid["Number", 0];
                Find<Button>(form, "btnDelete").PerformClick();
                Assert.Equal(0, Device("AB0001").RecordCount);
                Assert.Equal("AB0002", Convert.ToString(grid["DeviceID", 0].Value));

                // Delete while a Number cell is being edited empty: the grid goes on taking clicks and devices
                Click("AB0003");
                // Row 1 is AB0003, added after AB0002.
                grid.CurrentCell = grid["Number", 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "";
                Assert.Null(Unhandled(delegate
                {
                    Find<Button>(form, "btnDelete").PerformClick();
                    MouseDown(grid, grid.GetCellDisplayRectangle(grid.Columns["Number"].Index, 0, false));
                    Click("AB0004");
                    grid.Refresh();
                }));
                Assert.Equal(0, Device("AB0003").RecordCount);
                Assert.Equal(new[] { "AB0002", "AB0004" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["DeviceID"].Value)));

                Find<Button>(form, "btnExit").PerformClick();
                Assert.True(complete);
                // Exit detaches the form from the receiver.
                Assert.Null(ResponseCardReceiver.Instance.Response);
            }
        }

        [Fact]
        public void Registration_ShowsDistrictDeviceWithItsNumber_RefusesAnotherDistricts()
        {
            using (Form main = MdiParent())
            {
                RegisterClickerDevicesForm form = OpenRegistration(main);
                List<string> refused = Messages(delegate
                {
                    Click("1A2B3E");
                    Click("9F8E7D");
                });
                Assert.Equal(new[] { "This Device is Registered to Another School District" }, refused);
                DataGridView grid = Find<DataGridView>(form, "dgvDevices");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("3", Convert.ToString(grid["Number", 0].Value));
                Assert.Equal(3, Device("1A2B3E").Number);
                Assert.Equal(2, Device("9F8E7D").DistrictID);
                // Showing an already numbered device takes no number, so next stays 1.
                Assert.Equal(1, Find<NumericUpDown>(form, "numNext").Value);
            }
        }

        [Fact]
        public void QuestionSetup_ZoomInAndTwoColumnsAreKept()
        {
            TestQuestion question = new TestQuestion();
            question.GetTestQuestion(3);
            short zoom = question.ZENLETIXZoomFactor;
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            // Set as in AdministerTestTests, for the form's WebBrowser.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (Form main = MdiParent())
            {
                TestQuestionSetupForm form = new TestQuestionSetupForm();
                form.MdiParent = main;
                List<string> addresses = new List<string>();
                int waited = 0;
                Find<WebBrowser>(form, "wbQuestion").Navigated += (s, e) => addresses.Add(e.Url.ToString());
                Timer user = new Timer();
                user.Interval = 100;
                user.Tick += delegate
                {
                    // Waits up to 300 ticks of 100 ms for the first page, then acts anyway.
                    if (addresses.Count == 0 && ++waited < 300) return;   // the first question's page first
                    user.Stop();
                    // Index 2 is the question read back below as question 3.
                    Find<ListBox>(form, "lstQuestions").SelectedIndex = 2;
                    Find<Button>(form, "btnZoomIn").PerformClick();
                    Find<Button>(form, "btnZoomIn").PerformClick();
                    Find<NumericUpDown>(form, "numColumns").Value = 2;
                    Find<Button>(form, "btnColumns").PerformClick();
                    form.Close();
                };
                user.Start();
                // The timer acts from inside this call, which returns once the form is closed.
                form.ProcessTestQuestionSetup();
                user.Dispose();
                question.GetTestQuestion(3);
                // Each Zoom In adds one.
                Assert.Equal(zoom + 2, question.ZENLETIXZoomFactor);
                Assert.Equal(2, question.ZENLETIXNumberColumns);
                Assert.NotEmpty(addresses);
                Assert.DoesNotContain(addresses, a => a.Contains("password"));
            }
        }
    }
}
