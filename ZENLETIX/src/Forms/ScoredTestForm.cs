using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// One student's scored test: each question with the answer given, the right answer and whether
    /// it was right, read from the test results PresentTestForm saved (TestResults.xsd).
    /// </summary>
    public class ScoredTestForm : Form
    {
        private Label lblStudent;
        private DataGridView dgvScoredTest;
        private Button btnClose;

        public ScoredTestForm()
        {
            this.lblStudent = new Label();
            this.dgvScoredTest = new DataGridView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblStudent.Location = new Point(20, 15);
            this.lblStudent.Name = "lblStudent";
            this.lblStudent.Size = new Size(700, 20);
            this.dgvScoredTest.AllowUserToAddRows = false;
            this.dgvScoredTest.AllowUserToDeleteRows = false;
            this.dgvScoredTest.Location = new Point(20, 40);
            this.dgvScoredTest.Name = "dgvScoredTest";
            this.dgvScoredTest.ReadOnly = true;
            this.dgvScoredTest.RowHeadersVisible = false;
            this.dgvScoredTest.Size = new Size(700, 310);
            this.btnClose.Location = new Point(330, 365);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(740, 405);
            this.Controls.Add(this.lblStudent);
            this.Controls.Add(this.dgvScoredTest);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scored Test";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the grid for one student test from the saved results file, then shows the form.
        /// With no matching results rows, the grid is empty.
        /// </summary>
        public void PresentScoredTest(int studentTestID)
        {
            StudentTest studentTest = new StudentTest();
            studentTest.GetStudentTest(studentTestID);
            Student student = new Student();
            student.GetStudent(studentTest.StudentID);
            this.lblStudent.Text = student.FirstName + " " + student.LastName;

            DataSet resultsDS = new DataSet();
            // Read as XML data despite the .xsd name; the results are expected in a table named
            // MasterTestDT.
            resultsDS.ReadXml(MainForm.XMLFilesPath + "TestResults.xsd");

            DataTable scoredDT = new DataTable("ScoredTest");
            scoredDT.Columns.Add("#");
            scoredDT.Columns.Add("Question");
            scoredDT.Columns.Add("Answer Given");
            scoredDT.Columns.Add("Right Answer");
            scoredDT.Columns.Add("Right");

            // StudentTestID is compared as a quoted literal in the Select filter.
            foreach (DataRow DR in resultsDS.Tables["MasterTestDT"].Select("StudentTestID = '" + studentTestID + "'"))
            {
                int questionID = Convert.ToInt32(DR["QuestionID"]);
                Question question = new Question();
                question.GetQuestion(questionID);
                // Stays "Not answered" when no Answer_Number matches ActualAnswer. right stays
                // empty when no answer is marked correct, and takes the last one when several are.
                string given = "Not answered";
                string right = "";
                foreach (DataRow answer in new Answer().GetAnswerByQuestionID(questionID).Tables["Answer"].Rows)
                {
                    string text = Convert.ToString(answer["Answer_Number"]).Trim() + ". " + Convert.ToString(answer["Answer_Text"]);
                    // Answer_Number is trimmed before comparing, but ActualAnswer is not.
                    if (Convert.ToString(answer["Answer_Number"]).Trim() == Convert.ToString(DR["ActualAnswer"])) given = text;
                    if (Convert.ToBoolean(answer["Correct_Answer"])) right = text;
                }
                // "Right" comes from the stored IsCorrect, not from comparing given with right.
                scoredDT.Rows.Add(DR["QuestionNumber"], question.QuestionText, given, right, Convert.ToBoolean(DR["IsCorrect"]) ? "Yes" : "No");
            }

            this.dgvScoredTest.DataSource = scoredDT;
            Show();
            // Sized after Show, once the grid is displayed with its data.
            this.dgvScoredTest.AutoResizeColumns();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
