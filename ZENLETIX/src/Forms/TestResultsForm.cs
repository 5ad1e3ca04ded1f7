/*
 * Summarises a test's per-question answer rows into one graded row per student and shows them in a
 * read-only grid, each row with a button that opens that student's scored test. ShowResults is the
 * entry point: it shows the form, calls BindDataGridView to build the summary table and bind it,
 * then pumps messages in a loop until the Finished button or the FormClosing handler clears
 * keepControl, and then closes the form. A click on a row's button passes its hidden StudentTestID
 * to ProcessScoredTest.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace SelleRia.ZENLETIX.Forms
{
    public partial class TestResultsForm : Form
    {
        public TestResultsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the message loop in ShowResults running; cleared by the Finished button or by the
        /// form closing.
        /// </summary>
        private bool keepControl = true;

        /// <summary>
        /// Expects TestDT rows with StudentID, IsCorrect, WasAnswered, ClickerDeviceID and
        /// StudentTestID, with each student's rows next to each other, because a summary row is
        /// written whenever StudentID changes; a student whose rows are split up gets one summary
        /// row per run.
        /// </summary>
        private void BindDataGridView(DataTable TestDT, short TotalQuestions)
        {
            BindingSource DataBindingSource = new BindingSource();

            // Zero marks "no student seen yet", so the first data row does not write an empty
            // summary.
            int oldStudentID = 0;
            short totalCorrect = 0;
            short totalNotAnswered = 0;
            string clickerDeviceID = "";
            int StudentTestID = 0;
            float percentageCorrect;

            LanneVan.Student thisStudent;

            DataRow NewResultRow;

            DataTable DGV_DT = new DataTable();
            DataSet DGV_DS = new DataSet();

            DGV_DT.TableName = "TestResults";

            DGV_DT.Columns.Add("StudentName");
            DGV_DT.Columns.Add("ClickerDeviceID");
            DGV_DT.Columns.Add("Score");
            DGV_DT.Columns.Add("Percent");
            DGV_DT.Columns.Add("Unanswered");
            DGV_DT.Columns.Add("StudentTestID");

            foreach (DataRow DR in TestDT.Rows)
            {
                // Same student as the previous row: keep adding to the running counts.
                if (Convert.ToInt32(DR["StudentID"]) == oldStudentID)
                {

                }
                else
                {
                    if (oldStudentID != 0)
                    {
                        NewResultRow = DGV_DT.NewRow();

                        thisStudent = new LanneVan.Student();

                        thisStudent.GetStudent(oldStudentID);

                        NewResultRow["StudentName"] = thisStudent.FirstName + " " + thisStudent.LastName;
                        NewResultRow["ClickerDeviceID"] = clickerDeviceID;
                        NewResultRow["Score"] = totalCorrect.ToString("##0") + " of " + TotalQuestions.ToString ("##0");
                        if (totalCorrect == 0)
                            NewResultRow["Percent"] = "0";
                        else if (TotalQuestions == 0)
                            NewResultRow["Percent"] = "0";
                        else
                        {
                            // For example, 7 correct of 8 questions gives 0.875, then 87.5, shown
                            // as "87.5".
                            percentageCorrect = Convert.ToSingle(totalCorrect) / Convert.ToSingle (TotalQuestions);
                            percentageCorrect = Convert.ToSingle(percentageCorrect * 100d);
                            NewResultRow["Percent"] = percentageCorrect.ToString ("##0.0");
                        }
                        NewResultRow["Unanswered"] = totalNotAnswered.ToString("##0");
                        NewResultRow["StudentTestID"] = StudentTestID;
                                
                        DGV_DT.Rows.Add(NewResultRow);

                        // The device and test id need no reset, since every data row overwrites
                        // them.
                        totalCorrect = 0;
                        totalNotAnswered = 0;
                    }
                }

                // The current row is counted after any flush, so it belongs to the new student's
                // totals.
                if (Convert.ToBoolean(DR["IsCorrect"]))
                    totalCorrect++;

                if (!Convert.ToBoolean(DR["WasAnswered"]))
                    totalNotAnswered++;

                // ClickerDeviceID and StudentTestID come from the last row of each student's run.
                oldStudentID = Convert.ToInt32(DR["StudentID"]);
                clickerDeviceID = Convert.ToString(DR["ClickerDeviceID"]);
                StudentTestID = Convert.ToInt32(DR["StudentTestID"]);
            }

            // Writes the last student's row, which the loop never flushes. On an empty TestDT this
            // still adds one row, for student id 0 with zero counts.
            NewResultRow = DGV_DT.NewRow();

            thisStudent = new LanneVan.Student();

            thisStudent.GetStudent(oldStudentID);

            NewResultRow["StudentName"] = thisStudent.FirstName + " " + thisStudent.LastName;
            NewResultRow["ClickerDeviceID"] = clickerDeviceID;
            NewResultRow["Score"] = totalCorrect.ToString("##0") + " of " + TotalQuestions.ToString ("##0");
            if (totalCorrect == 0)
                NewResultRow["Percent"] = "0";
            else if (TotalQuestions == 0)
                NewResultRow["Percent"] = "0";
            else
            {
                percentageCorrect = Convert.ToSingle(totalCorrect) / Convert.ToSingle (TotalQuestions);
                percentageCorrect = Convert.ToSingle(percentageCorrect * 100d);
                NewResultRow["Percent"] = percentageCorrect.ToString ("##0.0");
            }
            NewResultRow["Unanswered"] = totalNotAnswered.ToString("##0");
            NewResultRow["StudentTestID"] = StudentTestID;;
            DGV_DT.Rows.Add(NewResultRow);

            DGV_DS.Tables.Add(DGV_DT);

            // The grid binds through a BindingSource to the "TestResults" table, so the grid
            // column names match the table's column names.
            DataBindingSource.DataSource = DGV_DS;
            DataBindingSource.DataMember = "TestResults";
            dgvTestResults.DataSource = DataBindingSource;

            DataGridViewButtonColumn SelectButton = new DataGridViewButtonColumn();
            SelectButton.HeaderText = "";
            SelectButton.Text = "Scored Test";
            SelectButton.UseColumnTextForButtonValue = true;
            SelectButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            SelectButton.FlatStyle = FlatStyle.Standard;
            SelectButton.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            SelectButton.Name = "btnSelect";
            // The six bound columns hold display positions 0 to 5, so the button shows last.
            SelectButton.DisplayIndex = 6;
            dgvTestResults.Columns.Add(SelectButton);

            dgvTestResults.Columns["StudentTestID"].Visible = false;

            dgvTestResults.Columns["StudentName"].HeaderText = "Student Name";
            dgvTestResults.Columns["ClickerDeviceID"].HeaderText = "Clicker";
            dgvTestResults.Columns["Unanswered"].HeaderText = "Not Answered";

            dgvTestResults.Columns["StudentName"].Width = 200;
            dgvTestResults.Columns["ClickerDeviceID"].Width = 60;
            dgvTestResults.Columns["Score"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTestResults.Columns["Score"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTestResults.Columns["Percent"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTestResults.Columns["Percent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTestResults.Columns["Unanswered"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTestResults.Columns["Unanswered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // The handler is added here, so every call to this method adds it again.
            dgvTestResults.CellClick += new DataGridViewCellEventHandler(dgvTestResults_CellClick);
        }

        private void dgvTestResults_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is a header click, not a data row.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex != dgvTestResults.Columns["btnSelect"].Index)
                return;

            int studenttestid;
            // Column 5 is the hidden StudentTestID, the sixth bound column; the button column
            // comes after it.
            studenttestid = Convert.ToInt32(dgvTestResults[5,e.RowIndex].Value);
            ProcessScoredTest(studenttestid);

        }

        ScoredTestForm ScoredTest;

        /// <summary>
        /// Opens a new ScoredTestForm as an MDI child of whichever form is active and asks it to
        /// show the given test.
        /// </summary>
        private void ProcessScoredTest(int studenttestid)
        {
            ScoredTest = new ScoredTestForm();
            ScoredTest.MdiParent = ActiveForm;
            ScoredTest.PresentScoredTest(studenttestid);
        }

        /// <summary>
        /// Does not return until the user finishes, because the loop below blocks the caller while
        /// still handling window messages.
        /// </summary>
        public void ShowResults(DataTable TestDT, short TotalQuestions)
        {
            WindowState = FormWindowState.Normal;
            this.Width = 612;
            this.Height = 526;

            Show();
            
            BindDataGridView(TestDT, TotalQuestions);

            // Application.DoEvents lets clicks reach btnFinished_Click and the grid while this
            // call holds control.
            while (keepControl)
            {
                Application.DoEvents();
            }
            
            Close();
        }

        private void btnFinished_Click(object sender, EventArgs e)
        {
            keepControl = false;
        }

        /// <summary>
        /// Clearing keepControl here ends the loop in ShowResults if the form is closed some other
        /// way.
        /// </summary>
        private void TestResultsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            keepControl = false;
            Dispose();
        }
    }
}
