using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Reports
{
    /// <summary>
    /// Item Analysis: for each question of the test just given, how many students answered 1, 2, 3, 4
    /// or nothing, and the share of them that answered right. Stays open until Finished is clicked.
    /// </summary>
    public class TestItemAnalysisForm : Form
    {
        private DataGridView dgvItems;
        private Button btnFinished;
        private bool keepControl = true;

        public TestItemAnalysisForm()
        {
            this.dgvItems = new DataGridView();
            this.btnFinished = new Button();
            this.SuspendLayout();
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItems.Location = new Point(20, 20);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.Size = new Size(500, 300);
            this.btnFinished.Location = new Point(230, 335);
            this.btnFinished.Name = "btnFinished";
            this.btnFinished.Size = new Size(80, 25);
            this.btnFinished.Text = "Finished";
            this.btnFinished.Click += new EventHandler(this.btnFinished_Click);
            this.ClientSize = new Size(540, 375);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.btnFinished);
            // With no control box, Finished is the usual way to leave the blocking loop in
            // ShowResults.
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Item Analysis";
            this.FormClosing += new FormClosingEventHandler(this.TestItemAnalysisForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the analysis of TestDT (PresentTestForm's MasterTestDT: one row a student a question)
        /// and returns when the form is closed.
        /// </summary>
        public void ShowResults(DataTable TestDT, short TotalQuestions)
        {
            DataTable itemsDT = new DataTable("ItemAnalysis");
            itemsDT.Columns.Add("Question", typeof(int));
            // The column names must match ActualAnswer's text, because the answer picks its count
            // column by name.
            foreach (string answer in new string[] { "1", "2", "3", "4", "None" })
            {
                itemsDT.Columns.Add(answer, typeof(int));
            }
            itemsDT.Columns.Add("Correct %");
            int[] students = new int[TotalQuestions];
            int[] correct = new int[TotalQuestions];
            for (int q = 0; q < TotalQuestions; q++)
            {
                // Rows go in question order, so row q holds question q+1; the five zeros seed the
                // answer counts.
                itemsDT.Rows.Add(q + 1, 0, 0, 0, 0, 0);
            }

            foreach (DataRow DR in TestDT.Rows)
            {
                // QuestionNumber is 1-based and must lie in 1..TotalQuestions, or the row index
                // below is out of range.
                int q = Convert.ToInt32(DR["QuestionNumber"]) - 1;
                string answer = Convert.ToBoolean(DR["WasAnswered"]) ? Convert.ToString(DR["ActualAnswer"]) : "None";
                itemsDT.Rows[q][answer] = Convert.ToInt32(itemsDT.Rows[q][answer]) + 1;
                students[q]++;
                if (Convert.ToBoolean(DR["IsCorrect"])) correct[q]++;
            }
            for (int q = 0; q < TotalQuestions; q++)
            {
                // A question with no rows gets 0 rather than a division by zero; 3 right of 4
                // gives "75.0".
                float percentageCorrect = students[q] == 0 ? 0 : 100f * correct[q] / students[q];
                itemsDT.Rows[q]["Correct %"] = percentageCorrect.ToString("##0.0");
            }

            this.dgvItems.DataSource = itemsDT;
            Show();

            // Blocks the caller while still pumping messages, until Finished or closing clears
            // keepControl; the Sleep keeps the wait from spinning a CPU core.
            while (keepControl)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            Close();
        }

        private void btnFinished_Click(object sender, EventArgs e)
        {
            keepControl = false;
        }

        private void TestItemAnalysisForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            keepControl = false;
        }
    }
}
