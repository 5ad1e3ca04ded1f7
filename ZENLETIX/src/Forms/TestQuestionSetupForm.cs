using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Sets, per question of a ZENLETIX test, the zoom and the number of answer columns its display page uses.
    /// </summary>
    public class TestQuestionSetupForm : Form
    {
        private bool keepControl = true;
        private short zoom;

        private ComboBox cboTest;
        private ListBox lstQuestions;
        private Label lblZoom;
        private Button btnZoomIn;
        private Button btnZoomOut;
        private Label lblColumns;
        private NumericUpDown numColumns;
        private Button btnColumns;
        private Button btnExit;
        private WebBrowser wbQuestion;

        public TestQuestionSetupForm()
        {
            this.cboTest = new ComboBox();
            this.lstQuestions = new ListBox();
            this.lblZoom = new Label();
            this.btnZoomIn = new Button();
            this.btnZoomOut = new Button();
            this.lblColumns = new Label();
            this.numColumns = new NumericUpDown();
            this.btnColumns = new Button();
            this.btnExit = new Button();
            this.wbQuestion = new WebBrowser();
            this.SuspendLayout();
            this.cboTest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTest.Location = new Point(10, 10);
            this.cboTest.Name = "cboTest";
            this.cboTest.Size = new Size(200, 21);
            this.lstQuestions.Location = new Point(10, 40);
            this.lstQuestions.Name = "lstQuestions";
            this.lstQuestions.Size = new Size(200, 250);
            this.lblZoom.Location = new Point(10, 300);
            this.lblZoom.Size = new Size(200, 20);
            this.btnZoomIn.Location = new Point(10, 325);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new Size(95, 25);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new EventHandler(this.btnZoomIn_Click);
            this.btnZoomOut.Location = new Point(115, 325);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new Size(95, 25);
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new EventHandler(this.btnZoomOut_Click);
            this.lblColumns.Location = new Point(10, 365);
            this.lblColumns.Size = new Size(60, 20);
            this.lblColumns.Text = "Columns:";
            this.numColumns.Location = new Point(75, 363);
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new Size(50, 20);
            this.numColumns.Minimum = 1;
            this.numColumns.Maximum = 4;
            this.btnColumns.Location = new Point(135, 360);
            this.btnColumns.Name = "btnColumns";
            this.btnColumns.Size = new Size(75, 25);
            this.btnColumns.Text = "Set";
            this.btnColumns.Click += new EventHandler(this.btnColumns_Click);
            this.btnExit.Location = new Point(10, 400);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(200, 25);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.wbQuestion.Location = new Point(220, 10);
            this.wbQuestion.Name = "wbQuestion";
            this.wbQuestion.Size = new Size(560, 415);
            this.wbQuestion.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbQuestion_DocumentCompleted);
            this.ClientSize = new Size(790, 435);
            this.Controls.AddRange(new Control[] { this.cboTest, this.lstQuestions, this.lblZoom, this.btnZoomIn, this.btnZoomOut, this.lblColumns, this.numColumns, this.btnColumns, this.btnExit, this.wbQuestion });
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Test Question Setup";
            this.FormClosing += new FormClosingEventHandler(this.TestQuestionSetupForm_FormClosing);
            this.ResumeLayout(false);
        }

        public void ProcessTestQuestionSetup()
        {
            Show();
            cboTest.DisplayMember = "Description";
            cboTest.ValueMember = "ID";
            cboTest.DataSource = new TestDetail().GetZENLETIXTestDetails();
            // The handlers are attached after DataSource is set, so binding the list does not fire
            // cboTest_SelectedIndexChanged; BindQuestions is then called once by hand.
            cboTest.SelectedIndexChanged += new EventHandler(this.cboTest_SelectedIndexChanged);
            lstQuestions.SelectedIndexChanged += new EventHandler(this.lstQuestions_SelectedIndexChanged);
            BindQuestions();
            // Keeps the caller here while pumping messages, until Exit or closing clears
            // keepControl.
            while (keepControl)
            {
                Application.DoEvents();
            }
            // Closing with the window's close box may already have disposed the form, so Close
            // runs only while it still exists.
            if (!IsDisposed) Close();
        }

        private int QuestionID
        {
            // Callers check SelectedValue for null before reading this.
            get { return Convert.ToInt32(lstQuestions.SelectedValue); }
        }

        private void BindQuestions()
        {
            DataTable dt = new TestQuestion().GetTestQuestionByTestDetailID(Convert.ToInt32(cboTest.SelectedValue), false);
            // An expression column computed per row, e.g. Question_Number 3 shows as "Question 3".
            dt.Columns.Add("Display", typeof(string), "'Question ' + Convert(Question_Number, 'System.String')");
            lstQuestions.DisplayMember = "Display";
            lstQuestions.ValueMember = "ID";
            lstQuestions.DataSource = dt;
            ShowQuestion();
        }

        private void ShowQuestion()
        {
            // A test with no questions leaves nothing selected, and nothing is loaded.
            if (lstQuestions.SelectedValue == null) return;
            TestQuestion question = new TestQuestion();
            question.GetTestQuestion(QuestionID);
            zoom = question.ZENLETIXZoomFactor;
            lblZoom.Text = "Zoom: " + zoom;
            // Setting Value outside Minimum..Maximum throws, so the stored count is clamped to
            // 1..4: 0 becomes 1, 6 becomes 4.
            numColumns.Value = Math.Max(numColumns.Minimum, Math.Min(numColumns.Maximum, question.ZENLETIXNumberColumns));
            // the user name and password go in the request body, never in the page address
            wbQuestion.Navigate(ZENLETIXCredentials.WebSitePath + "ZENLETIXTestDisplay.aspx?testquestionid=" + QuestionID, null,
                System.Text.Encoding.UTF8.GetBytes("username=" + Uri.EscapeDataString(ZENLETIXCredentials.Username) + "&password=" + Uri.EscapeDataString(ZENLETIXCredentials.Password)),
                "Content-Type: application/x-www-form-urlencoded\r\n");
        }

        private void SetZoom(short newZoom)
        {
            if (lstQuestions.SelectedValue == null) return;
            // Shows the value setTestQuestionZoom returns, not the requested newZoom.
            zoom = new TestQuestion().setTestQuestionZoom(QuestionID, newZoom);
            lblZoom.Text = "Zoom: " + zoom;
            ApplyZoom();
        }

        /// <summary>Shows the page at the zoom the test shows it: 163.84% grown 28% or shrunk 22% a step.</summary>
        private void ApplyZoom()
        {
            // Before the page loads there is no body to style; DocumentCompleted applies the zoom
            // once it does.
            if (wbQuestion.Document == null || wbQuestion.Document.Body == null) return;
            // Zoom 0 gives 163.84%, since any base to the power 0 is 1; zoom -2 gives 163.84 times
            // ZOOM_OUT squared.
            double pct = 163.84 * Math.Pow(zoom > 0 ? PresentTestForm.ZOOM_IN : PresentTestForm.ZOOM_OUT, Math.Abs(zoom));
            // The invariant culture keeps a '.' decimal point, which the style rule needs,
            // whatever the machine's culture.
            wbQuestion.Document.Body.Style = "zoom:" + pct.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
        }

        private void wbQuestion_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ApplyZoom();
        }

        private void cboTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindQuestions();
        }

        private void lstQuestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowQuestion();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // short plus int is int, hence the cast back to short.
            SetZoom((short)(zoom + 1));
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            SetZoom((short)(zoom - 1));
        }

        private void btnColumns_Click(object sender, EventArgs e)
        {
            if (lstQuestions.SelectedValue == null) return;
            new TestQuestion().setTestQuestionColumns(QuestionID, (short)numColumns.Value);
            // Reloads the question so the page reflects the new column count.
            ShowQuestion();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            keepControl = false;
        }

        private void TestQuestionSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            keepControl = false;
        }
    }
}
