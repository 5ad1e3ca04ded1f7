using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelleRia.ZENLETIX.Forms;
using Xunit;
using static ZENLETIX.Tests.FormsHelper;

namespace ZENLETIX.Tests
{
    public class ReportTests : IClassFixture<WebServicesFixture>
    {
        // The rows a report form shows in its grid, each cell as text (runs of spaces made one).
        private static string[][] Rows(Form form, string grid)
        {
            DataTable t = (DataTable)Find<DataGridView>(form, grid).DataSource;
            return t.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => Regex.Replace(Convert.ToString(v), " +", " ")).ToArray()).ToArray();
        }

        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void ClassClickerReportListsTheClassStudentsClickers()
        {
            ClassClickerReportForm form = new ClassClickerReportForm();
            form.ShowReport(1);
            Assert.Equal(new[]
            {
                new[] { "Ava Adams", "1", "1A2B3C" }, new[] { "Ben Brooks", "2", "1A2B3D" },
                new[] { "Cara Chen", "3", "1A2B3E" }, new[] { "Dev Diaz", "4", "1A2B3F" },
            }, Rows(form, "dgvClickers"));
            form.Dispose();
        }

        [Fact]
        public void TestReportScoresTheStudentsAndQuestionsOfTheSavedTest()
        {
            MainForm.XMLFilesPath = NewFolder();
            // Saved as PresentTestForm saves a scored test: its MasterTestDT (text columns), a student's rows together.
            DataTable dt = new DataTable("MasterTestDT");
            foreach (string c in "TestID TestDetailID StudentTestID StudentID ClickerID ClickerDeviceID TestQuestionID QuestionID QuestionNumber AnswerID ActualAnswer WasAnswered IsCorrect".Split(' '))
            {
                dt.Columns.Add(c);
            }
            string[] marks = { "RR", "W-", "RW" }; // per student, per question: right, wrong, not answered
            for (int s = 0; s < 3; s++)
            {
                for (int q = 0; q < 2; q++)
                {
                    dt.Rows.Add(1, 1, s + 1, s + 1, s + 1, "1A2B3" + "CDE"[s], q + 1, q + 1, q + 1, 0, "", marks[s][q] != '-', marks[s][q] == 'R');
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            using (StreamWriter w = new StreamWriter(MainForm.XMLFilesPath + "TestResults.xsd"))
            {
                ds.WriteXml(w);
            }

            TestReportForm form = new TestReportForm();
            form.PrintTest();
            Assert.Equal(new[]
            {
                new[] { "Ava Adams", "1A2B3C", "2 of 2", "100.0", "0" },
                new[] { "Ben Brooks", "1A2B3D", "0 of 2", "0", "1" },
                new[] { "Cara Chen", "1A2B3E", "1 of 2", "50.0", "0" },
            }, Rows(form, "dgvStudents"));
            Assert.Equal(new[] { new[] { "1", "2 of 3", "66.7" }, new[] { "2", "1 of 3", "33.3" } }, Rows(form, "dgvQuestions"));
            form.Dispose();
        }

        [Fact]
        public void TestReportWithNoScoredTestSaysThereIsNothingToPrint()
        {
            MainForm.XMLFilesPath = NewFolder();
            TestReportForm form = new TestReportForm();
            Assert.Equal(new[] { "There is no scored test to print." }, Messages(form.PrintTest));
            Assert.True(form.IsDisposed);
        }
    }
}
