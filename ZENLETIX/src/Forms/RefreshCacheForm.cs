using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Testing > Update Local Data: reads the signed-in teacher's classes, students, clickers, clicker
    /// assignments, tests, test details and test questions from the web services and writes them as
    /// the teacher's local cache, showing the progress; closes when done.
    /// </summary>
    public class RefreshCacheForm : Form
    {
        private Label lblStatus;
        private ProgressBar pbProgress;

        public RefreshCacheForm()
        {
            this.lblStatus = new Label();
            this.pbProgress = new ProgressBar();
            this.SuspendLayout();
            this.lblStatus.Location = new Point(12, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(376, 23);
            this.pbProgress.Location = new Point(12, 36);
            // Maximum must equal the number of reads plus one. The reads take values 0 to 6, the
            // write takes 7 and "updated" takes 8. Adding a read without raising this makes Value
            // go past Maximum, and the ProgressBar throws.
            this.pbProgress.Maximum = 8;
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new Size(376, 20);
            this.ClientSize = new Size(400, 90);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbProgress);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "Update Local Data";
            this.ResumeLayout(false);
        }

        public void ExecuteProcess()
        {
            int teacherID = ZENLETIXGlobal.Instance.TeacherID;
            // names, steps and reads are matched by index, so the three arrays must keep the same
            // length and order. names become the table names in the written DataSet.
            string[] names = { "Class", "Student", "RIDevice", "StudentRIDevice", "Test", "TestDetail", "TestQuestion" };
            string[] steps = { "classes", "students", "clickers", "clicker assignments", "tests", "test details", "test questions" };
            Func<DataTable>[] reads = {
                () => new Class().GetClassByTeacherID(teacherID),
                () => new Student().GetTeacherStudents(teacherID),
                () => new RIDevice().GetTeacherRIDevice(teacherID),
                () => new StudentRIDevice().GetTeacherStudentRIDevice(teacherID),
                () => new Test().GetTeacherTest(teacherID),
                () => new TestDetail().GetTeacherTestDetails(teacherID),
                () => new TestQuestion().GetTeacherTestQuestionVersions(teacherID) };

            this.Show();
            bool cacheWasOn = LocalCache.CacheAvailable;
            // CacheAvailable stays false through every read and the write. Afterwards it is
            // restored only through SetCache, and only when it was on before.
            LocalCache.CacheAvailable = false;
            try
            {
                DataSet ds = new DataSet("LocalCache");
                for (int i = 0; i < reads.Length; i++)
                {
                    ShowProgress("Reading " + steps[i] + " ...", i);
                    // A failing read ends the loop, so WriteCache is skipped and the error is
                    // shown in the message box.
                    DataTable dt = reads[i]();
                    dt.TableName = names[i];
                    ds.Tables.Add(dt);
                }
                ShowProgress("Writing the local data ...", reads.Length);
                LocalCache.WriteCache(teacherID, ds);
                ShowProgress("Local data updated.", reads.Length + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "The local data could not be updated: " + ex.Message, this.Text);
            }
            finally
            {
                // the cache back as it was; when it was in use, with the new file's tables
                if (cacheWasOn) LocalCache.SetCache(teacherID);
            }
            // Reached after a failure too, once the message box is dismissed.
            this.Close();
        }

        private void ShowProgress(string text, int step)
        {
            this.lblStatus.Text = text;
            this.pbProgress.Value = step;
            // the work runs on the UI thread: let the form show and paint between steps
            Application.DoEvents();
        }
    }
}
