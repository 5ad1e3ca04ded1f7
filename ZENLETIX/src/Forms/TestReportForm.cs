using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    public class TestReportForm : Form
    {
        private Label lblTitle;
        private DataGridView dgvStudents;
        private DataGridView dgvQuestions;
        private Button btnPrint;
        private Button btnClose;

        public TestReportForm()
        {
            this.lblTitle = new Label();
            this.dgvStudents = new DataGridView();
            this.dgvQuestions = new DataGridView();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Size = new Size(560, 20);
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            ClassClickerReportForm.ReportGrid(this.dgvStudents, "dgvStudents", new Rectangle(12, 40, 560, 250));
            ClassClickerReportForm.ReportGrid(this.dgvQuestions, "dgvQuestions", new Rectangle(12, 300, 560, 160));
            this.btnPrint.Location = new Point(386, 470);
            this.btnPrint.Size = new Size(90, 25);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Location = new Point(482, 470);
            this.btnClose.Size = new Size(90, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(584, 507);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.dgvStudents, this.dgvQuestions, this.btnPrint, this.btnClose });
            this.Text = "Test Report";
            this.ResumeLayout(false);
        }

        // Shows the report of the last scored test (the results PresentTestForm saves), ready to print.
        public void PrintTest()
        {
            // A missing file leaves the DataSet with no tables, which leads to the message below.
            string path = MainForm.XMLFilesPath + "TestResults.xsd";
            DataSet ds = new DataSet();
            if (File.Exists(path))
            {
                ds.ReadXml(path);
            }
            // With nothing to report the form is disposed without being shown, so the caller gets
            // no window.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("There is no scored test to print.", this.Text);
                this.Dispose();
                return;
            }
            List<DataRow> rows = ds.Tables[0].Rows.Cast<DataRow>().ToList();

            TestDetail td = new TestDetail();
            // The whole report takes its test from the first row's TestDetailID.
            td.GetTestDetail(Convert.ToInt32(rows[0]["TestDetailID"]));
            // The date shown is when the results file was last written.
            this.lblTitle.Text = "Test Report: " + td.Description + ", " + File.GetLastWriteTime(path).ToShortDateString();

            DataTable students = new DataTable("Students");
            students.Columns.Add("Student");
            students.Columns.Add("Clicker");
            students.Columns.Add("Score");
            students.Columns.Add("Percent");
            students.Columns.Add("Not Answered");
            // GroupBy keeps first-appearance order, so students are listed in the order their rows
            // first appear in the file.
            foreach (IGrouping<string, DataRow> g in rows.GroupBy(r => Convert.ToString(r["StudentID"])))
            {
                Student thisStudent = new Student();
                thisStudent.GetStudent(Convert.ToInt32(g.Key));
                int right = g.Count(r => Convert.ToBoolean(r["IsCorrect"]));
                // The clicker shown is the one on the student's last row; the score is out of that
                // student's own row count.
                students.Rows.Add(thisStudent.FirstName + " " + thisStudent.LastName, g.Last()["ClickerDeviceID"],
                    right + " of " + g.Count(), Percent(right, g.Count()), g.Count(r => !Convert.ToBoolean(r["WasAnswered"])));
            }

            DataTable questions = new DataTable("Questions");
            questions.Columns.Add("Question");
            questions.Columns.Add("Right Answers");
            questions.Columns.Add("Percent");
            foreach (IGrouping<string, DataRow> g in rows.GroupBy(r => Convert.ToString(r["QuestionNumber"])))
            {
                int right = g.Count(r => Convert.ToBoolean(r["IsCorrect"]));
                questions.Rows.Add(g.Key, right + " of " + g.Count(), Percent(right, g.Count()));
            }

            this.dgvStudents.DataSource = students;
            this.dgvQuestions.DataSource = questions;
            // Shows the form without blocking; the method returns at once.
            this.Show();
        }

        // As TestResultsForm shows a score's percent.
        private static string Percent(int right, int total)
        {
            // With no right answers this returns "0" without dividing, so a total of zero only
            // divides when right is nonzero; 1 of 3 gives "33.3".
            return right == 0 ? "0" : (100f * right / total).ToString("##0.0");
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ClassClickerReportForm.PrintTables(this.lblTitle.Text, (DataTable)this.dgvStudents.DataSource, (DataTable)this.dgvQuestions.DataSource);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
