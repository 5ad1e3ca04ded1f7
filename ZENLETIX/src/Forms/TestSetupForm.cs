using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Administer Test: the teacher chooses the class, the test, its version and options,
    /// then takes attendance; with at least one student present SetupComplete is raised.
    /// </summary>
    public class TestSetupForm : Form
    {
        /// <summary>
        /// Raised only after attendance is taken with at least one student marked present. This
        /// form stays hidden afterwards.
        /// </summary>
        public event EventHandler SetupComplete;
        public event EventHandler Cancel;
        /// <summary>
        /// Set when Take Attendance is clicked and handed to the attendance form. Being static, it
        /// keeps the last class chosen by any instance.
        /// </summary>
        public static int ClassID;
        /// <summary>
        /// The caller must assign these three status labels before Take Attendance is clicked,
        /// because btnAttendance_Click writes to them without a null check.
        /// </summary>
        public ToolStripStatusLabel Class_tssl;
        public ToolStripStatusLabel Test_tssl;
        public ToolStripStatusLabel DeviceStatus_tssl;

        private ComboBox cboClass;
        private ComboBox cboTest;
        private RadioButton rbVersion1;
        private RadioButton rbVersion2;
        private CheckBox chkReviewOnly;
        private CheckBox chkChangeAfterResponses;
        private CheckBox chkChangeAfterTime;
        private NumericUpDown nudMinutes;
        private NumericUpDown nudSeconds;
        private CheckBox chkShowResults;
        private Button btnAttendance;
        private Button btnCancel;
        private RFCardAssignmentForm Attendance;

        public TestSetupForm()
        {
            this.cboClass = new ComboBox();
            this.cboTest = new ComboBox();
            this.rbVersion1 = new RadioButton();
            this.rbVersion2 = new RadioButton();
            this.chkReviewOnly = new CheckBox();
            this.chkChangeAfterResponses = new CheckBox();
            this.chkChangeAfterTime = new CheckBox();
            this.nudMinutes = new NumericUpDown();
            this.nudSeconds = new NumericUpDown();
            this.chkShowResults = new CheckBox();
            this.btnAttendance = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cboClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboClass.Location = new Point(90, 20);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new Size(300, 21);
            this.cboTest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTest.Location = new Point(90, 55);
            this.cboTest.Name = "cboTest";
            this.cboTest.Size = new Size(300, 21);
            this.rbVersion1.Checked = true;
            this.rbVersion1.Location = new Point(90, 88);
            this.rbVersion1.Name = "rbVersion1";
            this.rbVersion1.Size = new Size(90, 20);
            this.rbVersion1.Text = "Version 1";
            this.rbVersion2.Location = new Point(190, 88);
            this.rbVersion2.Name = "rbVersion2";
            this.rbVersion2.Size = new Size(90, 20);
            this.rbVersion2.Text = "Version 2";
            this.chkReviewOnly.Location = new Point(90, 115);
            this.chkReviewOnly.Name = "chkReviewOnly";
            this.chkReviewOnly.Size = new Size(300, 20);
            this.chkReviewOnly.Text = "Review questions only";
            this.chkChangeAfterResponses.Location = new Point(90, 142);
            this.chkChangeAfterResponses.Name = "chkChangeAfterResponses";
            this.chkChangeAfterResponses.Size = new Size(300, 20);
            this.chkChangeAfterResponses.Text = "Next question when every student has answered";
            this.chkChangeAfterTime.Location = new Point(90, 169);
            this.chkChangeAfterTime.Name = "chkChangeAfterTime";
            this.chkChangeAfterTime.Size = new Size(150, 20);
            this.chkChangeAfterTime.Text = "Next question after";
            this.nudMinutes.Location = new Point(245, 169);
            // Minutes and seconds each range from 0 to 59, so 1 and 30 mean 90 seconds.
            this.nudMinutes.Maximum = 59;
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new Size(45, 20);
            this.nudSeconds.Location = new Point(320, 169);
            this.nudSeconds.Maximum = 59;
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new Size(45, 20);
            this.chkShowResults.Location = new Point(90, 196);
            this.chkShowResults.Name = "chkShowResults";
            this.chkShowResults.Size = new Size(300, 20);
            this.chkShowResults.Text = "Show each question's results";
            this.btnAttendance.Location = new Point(90, 235);
            this.btnAttendance.Name = "btnAttendance";
            this.btnAttendance.Size = new Size(120, 25);
            this.btnAttendance.Text = "Take Attendance";
            this.btnAttendance.Click += new EventHandler(this.btnAttendance_Click);
            this.btnCancel.Location = new Point(220, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(420, 280);
            this.Controls.AddRange(new Control[] { this.cboClass, this.cboTest, this.rbVersion1, this.rbVersion2, this.chkReviewOnly,
                this.chkChangeAfterResponses, this.chkChangeAfterTime, this.nudMinutes, this.nudSeconds, this.chkShowResults,
                this.btnAttendance, this.btnCancel,
                NewLabel("Class:", 23), NewLabel("Test:", 58), NewLabel("Version:", 90), NewLabel("min", 171, 292), NewLabel("sec", 171, 367) });
            // With no control box, the Cancel button is the only way out, and it raises Cancel
            // instead of closing the form.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Administer Test";
            this.Load += new EventHandler(this.TestSetupForm_Load);
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int top, int left = 20)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(left, top);
            label.Text = text;
            return label;
        }

        private void TestSetupForm_Load(object sender, EventArgs e)
        {
            this.cboClass.DataSource = new Class().GetClassByTeacherID(ZENLETIXGlobal.Instance.TeacherID);
            this.cboClass.DisplayMember = "Display_Member";
            this.cboClass.ValueMember = "ID";
            // Nothing is preselected. The handlers are attached after binding, so setting
            // DataSource and SelectedIndex here does not run them.
            this.cboClass.SelectedIndex = -1;
            this.cboClass.SelectedIndexChanged += new EventHandler(this.cboClass_SelectedIndexChanged);
            this.cboTest.SelectedIndexChanged += new EventHandler(this.cboTest_SelectedIndexChanged);
            // The options start from the values left in MainForm, so the previous run's choices
            // carry over.
            this.chkChangeAfterResponses.Checked = MainForm.ChangeAfterResponses;
            this.chkChangeAfterTime.Checked = MainForm.ChangeAfterTime;
            this.nudMinutes.Value = MainForm.ChangeMinutes;
            this.nudSeconds.Value = MainForm.ChangeSeconds;
            this.chkShowResults.Checked = MainForm.ShowQuestionResults;
        }

        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is set during Load, so with nothing chosen there is nothing to filter.
            if (this.cboClass.SelectedIndex < 0) return;
            // the ZENLETIX tests given to the class; both reads answer from the local cache while it is loaded
            DataTable tests = new TestDetail().GetZENLETIXTestDetails();
            DataTable classTests = new Test().GetTestByClassID(Convert.ToInt32(this.cboClass.SelectedValue)).Tables["Test"];
            // Select() returns an array of rows, so rows can be deleted while it is being walked.
            foreach (DataRow test in tests.Select())
            {
                // Keeps only tests whose ID appears as a Test_Detail_ID among the class's tests.
                if (classTests.Select("Test_Detail_ID = '" + test["ID"] + "'").Length == 0) test.Delete();
            }
            // Commits the deletions so the bound table holds only the class's tests.
            tests.AcceptChanges();
            this.cboTest.DataSource = tests;
            this.cboTest.DisplayMember = "Description";
            this.cboTest.ValueMember = "ID";
            // With no test selected, the version handler leaves Version 2 disabled.
            this.cboTest.SelectedIndex = -1;
        }

        // A test whose questions come in two versions lets the teacher choose one; any other is given as version 1.
        private void cboTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView test = this.cboTest.SelectedItem as DataRowView;
            // A null item (nothing selected) counts as a test without versions.
            this.rbVersion2.Enabled = test != null && Convert.ToBoolean(test["HasVersions"]);
            if (!this.rbVersion2.Enabled) this.rbVersion1.Checked = true;
        }

        private void btnAttendance_Click(object sender, EventArgs e)
        {
            if (this.cboClass.SelectedIndex < 0 || this.cboTest.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Please choose a class and a test.", this.Text);
                return;
            }

            // The choices go into shared statics before the attendance form opens.
            ClassID = Convert.ToInt32(this.cboClass.SelectedValue);
            MainForm.TestDetailID = Convert.ToInt32(this.cboTest.SelectedValue);
            MainForm.TestVersion = this.rbVersion2.Checked ? 2 : 1;
            MainForm.ReviewMode = this.chkReviewOnly.Checked;
            MainForm.ChangeAfterResponses = this.chkChangeAfterResponses.Checked;
            MainForm.ChangeAfterTime = this.chkChangeAfterTime.Checked;
            // The spinner values never exceed 59, so the Int16 conversions cannot overflow.
            MainForm.ChangeMinutes = Convert.ToInt16(this.nudMinutes.Value);
            MainForm.ChangeSeconds = Convert.ToInt16(this.nudSeconds.Value);
            MainForm.ShowQuestionResults = this.chkShowResults.Checked;
            this.Class_tssl.Text = this.cboClass.Text;
            this.Test_tssl.Text = this.cboTest.Text + (MainForm.TestVersion == 2 ? " (Version 2)" : "");
            this.DeviceStatus_tssl.Text = ZENLETIXGlobal.Instance.ReceiverStatus;

            // A new attendance form is created on every click. Both of its outcomes close it.
            this.Attendance = new RFCardAssignmentForm();
            this.Attendance.MdiParent = this.MdiParent;
            this.Attendance.ClassID = ClassID;
            this.Attendance.AttendanceComplete += new EventHandler(this.Attendance_AttendanceComplete);
            this.Attendance.Cancel += new EventHandler(this.Attendance_Cancel);
            // This form stays hidden until attendance is cancelled or finds nobody present.
            this.Hide();
            this.Attendance.Show();
            this.Attendance.ProcessAssignments();
        }

        private void Attendance_AttendanceComplete(object sender, EventArgs e)
        {
            int present = 0;
            // This looks up the grid by its control name and the checkbox column by its column
            // name. If either is renamed, the lookup returns null and this line throws.
            foreach (DataGridViewRow row in ((DataGridView)this.Attendance.Controls["dgvClickerAssignments"]).Rows)
            {
                if (Convert.ToBoolean(row.Cells["RegisteredCB"].Value)) present++;
            }
            // When nobody is present, the attendance form is closed and this form is shown again,
            // so the teacher can retry.
            if (present == 0)
            {
                MessageBox.Show(this.Attendance, "No student is present. Please take attendance again.", this.Text);
                this.Attendance_Cancel(sender, e);
                return;
            }
            this.Attendance.Close();
            if (this.SetupComplete != null)
            {
                this.SetupComplete(this, EventArgs.Empty);
            }
        }

        private void Attendance_Cancel(object sender, EventArgs e)
        {
            this.Attendance.Close();
            this.Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form does not close itself; whoever handles Cancel decides what happens.
            if (this.Cancel != null)
            {
                this.Cancel(this, EventArgs.Empty);
            }
        }
    }
}
