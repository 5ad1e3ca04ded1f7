/*
 * Runs a clicker test session: SetupTest builds MasterTestDT with one row per participant per test
 * question, then each question page is loaded into the browser and clicker answers arrive through
 * ResponseCardReceiver into ResponseDT. Control runs in a loop: PresentNextQuestion posts the
 * previous question's answers into MasterTestDT and navigates, the Navigated event runs
 * ResetQuestionWindow to apply zoom, reset counters and restart the one-second timer, and
 * timer1_Tick refreshes the counts and monitor and may advance on its own. The owner must assign
 * the six status labels before ProcessTest and before the first timer tick, because setup and the
 * tick write to them. Pressing Score posts the last question, writes the results XML, posts scores
 * on a separate thread and opens the item analysis form. NoQuestionShownYet, ShowingMonitor and
 * the question arrays are static, so they are shared by every instance of the form.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelleRia.ZENLETIX.Reports;

using LanneVan;
#endregion


namespace SelleRia.ZENLETIX.Forms
{
	/// <summary>
	/// Presents a test's questions one at a time and collects the clickers' answers.
	/// </summary>
	public partial class PresentTestForm : Form
	{
		#region Events

		public event EventHandler TestComplete;
		/// <summary>
		/// Raised by btnCancel_Click after clicker polling has been stopped and the receiver
		/// callback cleared.
		/// </summary>
		public event EventHandler Cancel;

		#endregion Events

		#region Private Members

		private DataTable HTMLdt = new DataTable();

		private bool keepControl = true;
		private bool isTestComplete = false;

		#region Test Presentation Variables

		/// <summary>
		/// Holds one row per participant per test question. Columns are added by name only, so each
		/// one is a string column and values such as WasAnswered are stored as text.
		/// </summary>
		private DataTable MasterTestDT;
		/// <summary>
		/// Holds one row per accepted click for the question on screen, so a clicker that clicks
		/// twice has two rows. Rows are read in order, which makes the last click count.
		/// ResetQuestionWindow replaces the table after each navigation.
		/// </summary>
		private DataTable ResponseDT;

		/// <summary>
		/// Holds the 1-based position of the next question to show. SetupTest sets it to 1, and
		/// PresentNextQuestion reads QuestionsArray[QuestionToShow - 1] and then adds one.
		/// </summary>
		private short QuestionToShow = 0;
		private short totalQuestions = 0;
		private short currentQuestion = 0;
		/// <summary>
		/// totalResponses is the number of leading non-empty entries in MainForm.AssignedClickers.
		/// currentResponses counts the distinct clickers that have answered the current question.
		/// </summary>
		private short totalResponses = 0;
		private short currentResponses = 0;

		/// <summary>
		/// Each array has 100 slots, so a test holds at most 100 questions and 100 clickers.
		/// QuestionsArray holds the TestQuestion IDs in order, and QuestionsZoomArray holds each
		/// question's zoom step count. ResponsesArray holds the device IDs that have already
		/// answered, with "" marking a free slot.
		/// </summary>
		public static string[] QuestionsArray;
		private static string[] QuestionsZoomArray;
		private static string[] ResponsesArray;
		/// <summary>
		/// Set in PresentNextQuestion before navigating and read in ResetQuestionWindow once the
		/// page has loaded, so the zoom matches the question being shown.
		/// </summary>
		private short QZAIndex = 0;

		/// <summary>
		/// ID of the question currently on screen. PostQuestionResults reads it before the next
		/// question replaces it.
		/// </summary>
		private static int thisTestQuestionID;
		#endregion

		#region Time Control Variables
		/// <summary>
		/// Elapsed time for the current question, advanced once per tick. ResetQuestionWindow
		/// zeroes the seconds and minutes for each question.
		/// </summary>
		private int SecondCounter = 0;
		private int MinuteCounter = 0;
		private int HourCounter = 0;
		#endregion
		/// <summary>
		/// Set by btnFinished_Click. Once true, ResetQuestionWindow no longer shows Score and no
		/// longer restarts the timer or the monitor.
		/// </summary>
		private bool isTestFinished = false;
		/// <summary>
		/// Set by SetThisSize for a 1024x738 working area. BindMonitor then uses a 10-point grid
		/// font instead of 14.
		/// </summary>
		private bool LowRes = false;

		#endregion Private Members

		#region Status Labels
		public ToolStripStatusLabel QuestionLit_tssl = null;
		public ToolStripStatusLabel Question_tssl = null;
		public ToolStripStatusLabel ResponsesLit_tssl = null;
		public ToolStripStatusLabel Responses_tssl = null;
		public ToolStripStatusLabel TimerLit_tssl = null;
		public ToolStripStatusLabel Timer_tssl = null;
		#endregion Status Labels

		#region Construction
		/// <summary>
		/// The timer starts ticking as soon as the message loop runs, whether or not ProcessTest
		/// has been called yet.
		/// </summary>
		public PresentTestForm()
		{
			InitializeComponent();

			// Resets the static NoQuestionShownYet, so a new form starts in the state where no
			// question has been shown.
			InitializeVariables();

			timer1.Interval = 1000;
			timer1.Enabled = true;
		}


		#endregion Construction
//---------------
		#region SetupTest()
		/// <summary>
		/// Sets up the whole test routine
		/// </summary>
		/// <returns>Returns a bool</returns>
		private bool SetupTest()
		{
			// SetupMasterTestDT writes to the status labels, so these must already be assigned.
			SetupMasterTestDT();
			SetupResponseDT();

			SetButtonsVisibility();


			btnFinished.Visible = false;
			btnResults.Visible = false;


			// Reloads the participant assignments into MainForm.ParticipantsDS. Its first table
			// supplies the StudentID, ClickerID, ClickerDeviceID and Number values used below and
			// in the monitor.
			GetParticipantsFromXML();
			DataTable participantsTable = MainForm.ParticipantsDS.Tables[0];

			TestDetail td = new TestDetail();
			td.GetTestDetail(MainForm.TestDetailID);
			Test test = new Test();
			DataSet ds = test.GetTestByTestDetailID(td.ID);

			int testID = 0;
			DataTable dt = ds.Tables["Test"];

			// Takes the first Test row whose Class_ID matches the class chosen in TestSetupForm.
			// If no row matches, testID stays 0 and setup aborts, after which ProcessTest closes
			// the form.
			foreach (DataRow dr in dt.Rows)
			{
				if (Convert.ToInt32(dr["Class_ID"]) == TestSetupForm.ClassID)
				{
					testID = Convert.ToInt32(dr["ID"]);
					break;
				}
			}
			if (testID == 0)
			{
				MessageBox.Show("A Serious Error has Occurred, please call Tech Support");
				return false;
			}
			TestQuestion tq = new TestQuestion();
			// Loads the questions for the current test version and review mode. An empty result
			// aborts setup with a message.
			DataTable TestQuestions = tq.GetTestQuestionByTestDetailID(td.ID, MainForm.TestVersion, MainForm.ReviewMode);


			if (TestQuestions.Rows.Count == 0)
			{
				MessageBox.Show(Form.ActiveForm, "There are no Review questions to present");
				return false;
			}

			DataRow newTestRow;
			StudentTest studentTest = new StudentTest();


			totalQuestions = 0;
			currentQuestion = 0;

			// The three arrays are rebuilt for each setup and filled with "", because
			// isNewResponse and the clicker scans treat "" as an unused slot.
			QuestionsArray = (string[])Array.CreateInstance(typeof(string), 100);
			QuestionsZoomArray = (string[])Array.CreateInstance(typeof(string), 100);
			ResponsesArray = (string[])Array.CreateInstance(typeof(string), 100);

			for (int i = 0; i < 100; i++)
			{
				QuestionsArray[i] = "";
				QuestionsZoomArray[i] = "";
				ResponsesArray[i] = "";
			}

			//Get Clickers that have responses
			for (int i = 0; i < 100; i++)
			{
				// Stops at the first empty assignment. For example, entries "A", "B", "" give
				// totalResponses = 2, and 100 filled entries give 100.
				if (MainForm.AssignedClickers[i] == "")
				{
					break;
				}
				totalResponses = Convert.ToInt16(i + 1);
			}

			//Get questions from database

			bool first = true;
			// n and the first flag fill the question arrays only during the first participant's
			// pass. The question order then follows TestQuestions, and totalQuestions ends equal
			// to its row count, or 0 when there are no participants.
			short n = 0;
			int lastStudentID = 0;
			int newStudentTestID = 0;
			short qNumberForStudent = 1;

			foreach (DataRow pRow in participantsTable.Rows)
			{
				qNumberForStudent = 1;

				foreach (DataRow tRow in TestQuestions.Rows)
				{
					//Create a new row for the return datatable
					newTestRow = MasterTestDT.NewRow();

					newTestRow["TestDetailID"] = td.ID;
					newTestRow["TestID"] = testID;
					newTestRow["StudentID"] = pRow["StudentID"];
					// A student test record is posted once each time StudentID changes. Adjacent
					// participant rows with the same StudentID therefore share one StudentTestID.
					if (Convert.ToInt32(pRow["StudentID"]) != lastStudentID)
					{
						newStudentTestID =
							studentTest.PostOneStudentTestVersions(testID, Convert.ToInt32(pRow["StudentID"]), MainForm.TestVersion);
						lastStudentID = Convert.ToInt32(pRow["StudentID"]);
					}

					newTestRow["StudentTestID"] = newStudentTestID;

					newTestRow["ClickerID"] = pRow["ClickerID"];
					newTestRow["ClickerDeviceID"] = pRow["ClickerDeviceID"];
					newTestRow["TestQuestionID"] = tRow["ID"];
					newTestRow["QuestionID"] = tRow["Question_ID"];
					// Question numbers restart at 1 for each participant; for example, three
					// questions give 1, 2, 3 for every student.
					newTestRow["QuestionNumber"] = qNumberForStudent;
					qNumberForStudent++;

					//Set the values to defaults
					newTestRow["AnswerID"] = 0;
					newTestRow["ActualAnswer"] = "";
					newTestRow["WasAnswered"] = false;
					newTestRow["IsCorrect"] = false;
					//Add this new row //
					MasterTestDT.Rows.Add(newTestRow);
					if (first)
					{
						QuestionsArray[n] = Convert.ToString(tRow["ID"]);
						QuestionsZoomArray[n] = Convert.ToString(tRow["ZENLETIXZoomFactor"]);
						n++;
						totalQuestions++;
					}
				}
				first = false;
			}

			// Runs once before any question is shown. QuestionToShow is still 0 here, so the Score
			// condition is false, while the counters, ResponseDT and monitor are initialised and
			// the timer is started.
			ResetQuestionWindow();

			// Set to 1 so the first PresentNextQuestion shows array slot 0.
			QuestionToShow = 1;

			return true;
		}
		#endregion

		#region SetButtonsVisibility()
		private void SetButtonsVisibility()
		{
			btnNextQuestion.Visible = true;
			btnFinished.Visible = false;
			btnResults.Visible = false;
		}
		#endregion

		#region ProcessTest()
		/// <summary>
		/// Processes the whole test 
		/// </summary>
		public void ProcessTest()
		{
			if (!SetupTest())
			{
				Hide();
				Close();
				return;
			}

			//interface to the clickers
			ResponseCardReceiver.Instance.Response = RIDeviceResponseReceived;
			// The callback is assigned before polling starts, so the first clicks already reach
			// ProcessClick.
			ResponseCardReceiver.Instance.StartPoll();

			// This first page load also raises Navigated, which runs ResetQuestionWindow again.
			WBPresentQuestion.Navigate("www.vendor.example");

			Show();
			SetThisSize();
			Focus();
			// NoQuestionShownYet is still true here, so this first call skips the empty-response
			// prompt and does not post results.
			PresentNextQuestion();
		}
		#endregion ProcessTest()

		#region SetupMasterTestDT()
		private void SetupMasterTestDT()
		{
			MasterTestDT = new DataTable();
			MasterTestDT.TableName = "MasterTestDT";
			MasterTestDT.Columns.Add("TestID");
			MasterTestDT.Columns.Add("TestDetailID");
			MasterTestDT.Columns.Add("StudentTestID");
			MasterTestDT.Columns.Add("StudentID");
			MasterTestDT.Columns.Add("ClickerID");
			MasterTestDT.Columns.Add("ClickerDeviceID");
			MasterTestDT.Columns.Add("TestQuestionID");
			MasterTestDT.Columns.Add("QuestionID");
			MasterTestDT.Columns.Add("QuestionNumber");
			MasterTestDT.Columns.Add("AnswerID");
			MasterTestDT.Columns.Add("ActualAnswer");
			MasterTestDT.Columns.Add("WasAnswered");
			MasterTestDT.Columns.Add("IsCorrect");

			QuestionLit_tssl.Text = "Question:";
			ResponsesLit_tssl.Text = "Response:";

			Question_tssl.BorderSides = ToolStripStatusLabelBorderSides.Right;
			Responses_tssl.BorderSides = ToolStripStatusLabelBorderSides.Right;

		}
		#endregion
		#region SetupResponseDT()
		private void SetupResponseDT()
		{
			if (ResponseDT != null) ResponseDT = null;

			ResponseDT = new DataTable();
			ResponseDT.Columns.Add("ClickerDeviceID");
			ResponseDT.Columns.Add("Response");
		}
		#endregion
		#region GetParticipantsFromXML()
		private void GetParticipantsFromXML()
		{
			MainForm.ParticipantsDS = new DataSet();
			foreach (DataTable dt in MainForm.ParticipantsDS.Tables)
			{
				dt.BeginLoadData();
			}

			MainForm.ParticipantsDS.ReadXml(MainForm.XMLFilesPath + "ClickerAssignments.xsd");

			foreach (DataTable dt in MainForm.ParticipantsDS.Tables)
			{
				dt.EndLoadData();
			}
		}
		#endregion GetParticipantsFromXML()

		private static bool NoQuestionShownYet = true;
		private static bool ShowingMonitor = true;

		#region PresentNextQuestion()
		/// <summary>
		/// Present the next question in the sequence
		/// </summary>
		private void PresentNextQuestion()
		{
			// From the second question on, advancing with no clicks needs a Yes. Choosing No
			// re-enables Next, which btnNextQuestion_Click_1 had disabled, and leaves the question
			// in place.
			if (ResponseDT.Rows.Count == 0)
			{
				if (NoQuestionShownYet == false)
				{
					DialogResult dr = MessageBox.Show(Form.ActiveForm, "No Responses to the Current Question. Are You Sure ?", this.Text, MessageBoxButtons.YesNo);
					if (dr == DialogResult.No)
					{
						btnNextQuestion.Enabled = true;
						return;
					}
				}
			}
			// The monitor is hidden while the page loads. ResetQuestionWindow shows it again when
			// ShowingMonitor is still true.
			if (ShowingMonitor == true)
			{
				pnlMonitor.Visible = false;
				btnShowMonitor.Enabled = false;
			}
			if (NoQuestionShownYet) TimerLit_tssl.Text = "Elapsed:";
			else TimerLit_tssl.Text = "Elapsed:";

			// The first call only clears the flag. Later calls post the outgoing question's
			// ResponseDT before navigation leads ResetQuestionWindow to replace it.
			if (NoQuestionShownYet)
			{
				NoQuestionShownYet = false;
			}
			else
			{
				PostQuestionResults();
			}

			thisTestQuestionID = Convert.ToInt32(QuestionsArray[QuestionToShow - 1]);

			QZAIndex = Convert.ToInt16(QuestionToShow - 1);

			string url;

			// The page address gains source=ccss whenever Globals.SourceServer is not empty.
			if (Globals.SourceServer != string.Empty)
			{
				url = ZENLETIXCredentials.WebSitePath + "ZENLETIXTestDisplay.aspx?source=ccss&testquestionid=" + thisTestQuestionID;
			}
			else
			{
				url = ZENLETIXCredentials.WebSitePath + "ZENLETIXTestDisplay.aspx?testquestionid=" + thisTestQuestionID; ;
			}

			// the user name and password go in the request body, never in the page address
			WBPresentQuestion.Navigate(url, null, System.Text.Encoding.UTF8.GetBytes("username=" + Uri.EscapeDataString(ZENLETIXCredentials.Username) + "&password=" + Uri.EscapeDataString(ZENLETIXCredentials.Password)), "Content-Type: application/x-www-form-urlencoded\r\n");

			// These counters change before the Navigated event fires, so ResetQuestionWindow sees
			// the new values. For example, after question 3 of 3 is requested QuestionToShow is 4
			// = totalQuestions + 1, and Score appears.
			QuestionToShow++;
			currentQuestion++;
			currentResponses = 0;

			// Clears the answered list so isNewResponse counts each clicker afresh for the new
			// question.
			for (int i = 0; i < 100; i++) { ResponsesArray[i] = ""; }

		}
		#endregion

		#region SetQuestionsLit
		private void SetQuestionsLit()
		{
			string tQ = Convert.ToString(currentQuestion);
			tQ.Trim();
			string tT = Convert.ToString(totalQuestions);
			tT.Trim();

			// Shows, for example, "2 of 5" in the status bar and "2 / 5" on the monitor.
			Question_tssl.Text = tQ + " of " + tT;

			txtMonitorQuestions.Text = currentQuestion.ToString("#0") + " / " + totalQuestions.ToString("#0");

		}
		#endregion

		#region SetResponsesLit
		private void SetResponsesLit()
		{
			string tR = Convert.ToString(currentResponses);
			tR.Trim();
			string tT = Convert.ToString(totalResponses);
			tT.Trim();
			Responses_tssl.Text = tR + " of " + tT;

			txtMonitorResponses.Text = currentResponses.ToString("#0") + " / " + totalResponses.ToString("#0");

		}
		#endregion
		#region btnNextQuestion

		/// <summary>
		/// Handles the hidden second Next button. Unlike btnNextQuestion_Click_1, it does not
		/// disable the button first.
		/// </summary>
		private void btnNextQuestion_Click(object sender, EventArgs e)
		{
			PresentNextQuestion();
		}
		#endregion

		#region ProcessClick()
		private void ProcessClick(string DeviceID, string Response)
		{
			// After trimming, only the keys "1" to "4" from assigned clickers are kept. Every kept
			// click is appended to ResponseDT, but currentResponses rises once per clicker.
			Response = Response.Trim();
			if ( (Response != "1") && (Response != "2") && (Response != "3") && (Response != "4") ) return;
			if (!isValidClicker(DeviceID)) return;

			if (isNewResponse(DeviceID)) { currentResponses++; }

			//Post data into the DataTable
			DataRow newRow = ResponseDT.NewRow();
			newRow["ClickerDeviceID"] = DeviceID;
			newRow["Response"] = Response;
			ResponseDT.Rows.Add(newRow);

		}
		private bool isValidClicker(string DeviceID)
		{
			// Checks all 100 slots and does not stop at the first empty one.
			for (int i = 0; i < 100; i++) { if (MainForm.AssignedClickers[i] == DeviceID) return true; }
			return false;
		}

		/// <summary>
		/// Walks the slots until the first free one and records the device there. If all 100 slots
		/// hold other devices, it returns true without recording.
		/// </summary>
		private bool isNewResponse(string DeviceID)
		{
			for (int i = 0; i < 100; i++)
			{
				if (ResponsesArray[i] == "") { ResponsesArray[i] = DeviceID; return true; }
				if (ResponsesArray[i] == DeviceID) return false;
			}
			return true;
		}
		#endregion

		#region PostQuestionResults()
		private void PostQuestionResults()
		{
			int Answer1ID;
			int Answer2ID;
			int Answer3ID;
			int Answer4ID;

			int thisQuestionID = 0;

			string correctResponse = "";

			// The timer stays stopped until ResetQuestionWindow restarts it after the next page
			// loads.
			timer1.Stop();

			TestQuestion tq = new TestQuestion();
			tq.GetTestQuestion(thisTestQuestionID);

			thisQuestionID = tq.QuestionID;

			//Get Answer IDs
			Answer answer = new Answer();

			// For each key 1 to 4, a RecordNumber of 0 means there is no such answer, and the ID
			// becomes 0. correctResponse ends as the highest-numbered key flagged correct, or ""
			// when none is, in which case no click is marked correct.
			answer.GetAnswerByResponse(thisQuestionID, "1");
			if (answer.RecordNumber == 0)
				Answer1ID = 0;
			else
			{
				Answer1ID = answer.ID;
				if (answer.CorrectAnswer) correctResponse = "1";
			}
			answer = new Answer();
			answer.GetAnswerByResponse(thisQuestionID, "2");
			if (answer.RecordNumber == 0)
				Answer2ID = 0;
			else
			{
				Answer2ID = answer.ID;
				if (answer.CorrectAnswer) correctResponse = "2";
			}
			answer = new Answer();
			answer.GetAnswerByResponse(thisQuestionID, "3");
			if (answer.RecordNumber == 0)
				Answer3ID = 0;
			else
			{
				Answer3ID = answer.ID;
				if (answer.CorrectAnswer) correctResponse = "3";
			}
			answer = new Answer();
			answer.GetAnswerByResponse(thisQuestionID, "4");
			if (answer.RecordNumber == 0)
				Answer4ID = 0;
			else
			{
				Answer4ID = answer.ID;
				if (answer.CorrectAnswer) correctResponse = "4";
			}
			short i = 0;
			int answerID = 0;
			string actualAnswer;

			// Rows are processed in arrival order, so when a clicker clicked 2 and then 4, the
			// later row overwrites the earlier one and 4 is stored.
			foreach (DataRow rdt in ResponseDT.Rows)
			{
				actualAnswer = Convert.ToString(rdt["Response"]);
				switch (actualAnswer)
				{
					case "1":
						answerID = Answer1ID;
						break;
					case "2":
						answerID = Answer2ID;
						break;
					case "3":
						answerID = Answer3ID;
						break;
					case "4":
						answerID = Answer4ID;
						break;
				}
				i = 0;
				// Matches on QuestionID and device, and only the first matching master row is
				// updated. The counter i tracks that row's index so the write goes through
				// Rows[i].
				foreach (DataRow TPrdt in MasterTestDT.Rows)
				{
					if (Convert.ToInt32(TPrdt["QuestionID"]) == thisQuestionID &&
						Convert.ToString(TPrdt["ClickerDeviceID"]) == Convert.ToString(rdt["ClickerDeviceID"]))
					{
						MasterTestDT.Rows[i]["AnswerID"] = answerID;
						MasterTestDT.Rows[i]["ActualAnswer"] = actualAnswer;
						MasterTestDT.Rows[i]["WasAnswered"] = true;
						// For example, when the correct key is "2" and the click is "2", IsCorrect
						// becomes true; any other key gives false.
						MasterTestDT.Rows[i]["IsCorrect"] = (actualAnswer == correctResponse);
						// Commits each edit at once, so the master rows stay in the Unchanged
						// state.
						MasterTestDT.Rows[i].AcceptChanges();
						MasterTestDT.AcceptChanges();
						break;
					}
					i++;
				}
			}
			// Shows the response chart only when MainForm.ShowQuestionResults is on.
			if (MainForm.ShowQuestionResults) CalcShowQuestionResults();
		}
		#endregion

		#region PostTestResults()
		private void PostTestResults()
		{
			Cursor.Current = Cursors.WaitCursor;

			// try to update scores in a separate thread
			try
			{
				// The posting thread is a foreground thread, so the process stays alive until
				// posting ends. If creating or starting the thread throws, the post runs inline on
				// this thread instead.
				System.Threading.Thread UpdateScoreThread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadUpdate));
				UpdateScoreThread.IsBackground = false;
				UpdateScoreThread.Start();
			}
			catch
			{
				ThreadUpdate();
			}

			btnFinished.Visible = false;
			btnResults.Visible = true;

			Cursor.Current = Cursors.Default;

			//Save testdatat for Item Analysis Forms
			DataSet ds = new DataSet();
			// A copy of the master table is written to TestResults.xsd in MainForm.XMLFilesPath
			// for the item analysis forms to read.
			DataTable tdt = MasterTestDT.Copy();
			ds.Tables.Add(tdt);
			System.IO.StreamWriter stw = new System.IO.StreamWriter(MainForm.XMLFilesPath + "TestResults.xsd");
			ds.WriteXml(stw);
			stw.Close();
			btnItemAnalysis.Enabled = false;
			// This form stays disabled while the item analysis form is filled, then it is enabled
			// again.
			this.Enabled = false;

			TestItemAnalysisForm ItemAnalysisForm = new TestItemAnalysisForm();
			ItemAnalysisForm.MdiParent = Form.ActiveForm;
			ItemAnalysisForm.ShowResults(MasterTestDT, totalQuestions);
			ItemAnalysisForm.Update();

			this.Enabled = true;
			btnItemAnalysis.Enabled = true;
		}
		#endregion

		#region ThreadUpdate()
		private void ThreadUpdate()
		{
			StResult stResults = new StResult();
			// PostStResults returning false produces a message, shown from whichever thread runs
			// this.
			if (!stResults.PostStResults(MasterTestDT))
			{
				
				MessageBox.Show("Test Results Update Failed! Please Call Tech Support");
			}
		}
		#endregion
		#region Zoom Controls
		//http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dnwebgen/html/srip/srip.asp
		public double zoom = 163.84;
		/// <summary>
		/// Each click multiplies the current zoom, so 163.84 × 1.28 = 209.7152. The two factors are
		/// not exact inverses: 1.28 × 0.78 = 0.9984.
		/// </summary>
		public const double ZOOM_IN = 1.28;
		public const double ZOOM_OUT = 0.78;

		private void SetZoomPct(double zoom)
		{
			this.zoom = zoom; // remember zoom factor for future navigation
			SetZoom();
		}

		/// <summary>
		/// Set Zoom
		/// </summary>
		private void SetZoom()
		{
			if (WBPresentQuestion.Document == null || WBPresentQuestion.Document.Body == null) return;	// no page loaded yet
			// Invariant culture keeps the decimal point as "." in every locale, for example
			// "zoom:209.7152%".
			WBPresentQuestion.Document.Body.Style = "zoom:" + zoom.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
		}

		private void ZoomIn()
		{
			zoom *= ZOOM_IN;	// raise zoom by 28%
			SetZoomPct(zoom);
		}

		private void ZoomOut()
		{
			zoom *= ZOOM_OUT;
			// lower zoom by 22%
			SetZoomPct(zoom);
		}
		#endregion

		#region SetThisSize()
		/// <summary>
		/// Sizes come from the primary screen's working area. For example, 1280x1024 gives a
		/// 1270x939 form and a browser of 1265 - 117 = 1148 by 909, with 117 pixels left for the
		/// monitor panel.
		/// </summary>
		private void SetThisSize()
		{
			Rectangle r = Screen.PrimaryScreen.WorkingArea;

			//Totally Cheesey
			this.Size = new Size(r.Width - 10, r.Height - 85);
			//Cheesey            
			//WebBrowser
			WBPresentQuestion.Size = new Size(r.Width - 15, r.Height - 115);

			pnlMonitor.Height = WBPresentQuestion.Height;

			WBPresentQuestion.Width = WBPresentQuestion.Width - 117;

			Location = new Point(5, 5);

			// Only a working area of exactly 1024x738 uses this branch. It shrinks the form to
			// 974x608 and the browser to 959x493, uses 6.25-point control fonts and 9.25-point
			// monitor fonts, and places the form at 0,0.
			if (r.Width == 1024 && r.Height == 738)
			{
				LowRes = true;
				this.Font = new System.Drawing.Font(this.Font.FontFamily, 6.25f, this.Font.Style);
				foreach (Control c in this.Controls)
				{
					c.Font = new System.Drawing.Font(c.Font.FontFamily, 6.25f, c.Font.Style);
				}
				this.Size = new Size(r.Width - 50, r.Height - 130);
				WBPresentQuestion.Size = new Size(this.Width - 15, this.Height - 115);

				//Monitor
				pnlMonitor.Font = new System.Drawing.Font(pnlMonitor.Font.FontFamily, 9.25f, pnlMonitor.Font.Style);
				foreach (Control c in pnlMonitor.Controls)
				{
					c.Font = new System.Drawing.Font(c.Font.FontFamily, 9.25f, c.Font.Style);
				}
				pnlMonitor.Height = this.Height - 115;
				dgvMonitor.Font = new Font(dgvMonitor.Font.FontFamily, 9.25f, dgvMonitor.Font.Style);
				dgvMonitor.Height = this.Height - 300;
				Location = new Point(0, 0);
			}
		}

		#endregion

		#region BindMonitor()
		/// <summary>
		/// Lists the participants whose ClickerDeviceID has no row in ResponseDT yet, two to a grid
		/// row. For example, unanswered numbers 1, 2 and 3 give "[1]  [2]" and "[3]". It runs on
		/// every tick, so the list shrinks as clicks arrive.
		/// </summary>
		private void BindMonitor()
		{
			BindingSource bs = new BindingSource();
			bool found = false;
			short clickerNumber;
			//Get MonitorTable
			DataTable monitorDT = new DataTable();
			monitorDT.TableName = "MonitorTable";
			monitorDT.Columns.Add("Number");

			DataRow newMRow;
			DataTable dt = MainForm.ParticipantsDS.Tables[0];
			foreach (DataRow prdt in dt.Rows)
			{
				found = false;
				foreach (DataRow rdt in ResponseDT.Rows)
				{
					if (Convert.ToString(rdt["ClickerDeviceID"]) == Convert.ToString(prdt["ClickerDeviceID"]))
					{
						found = true;
						break;

					}
				}
				if (!found)
				{
					newMRow = monitorDT.NewRow();
					// Participant numbers are converted to short and formatted without padding.
					clickerNumber = Convert.ToInt16(prdt["Number"]);
					newMRow["Number"] = clickerNumber.ToString("##0");
					monitorDT.Rows.Add(newMRow);

				}
			}

			DataTable newDT = new DataTable();
			newDT.TableName = "NewMonitorTable";
			newDT.Columns.Add("Number1");
			int rnum = 0;
			DataRow nextRow = null;
			string curNum = "";
			int rem;
			foreach (DataRow rdt in monitorDT.Rows)
			{
				rem = rnum % 2;
				if (rem == 0)
				{
					curNum = Convert.ToString(rdt["Number"]);
				}
				else
				{
					nextRow = newDT.NewRow();
					// An odd position closes a pair with the number held from the even position
					// before it.
					nextRow["Number1"] = "[" + curNum.Trim() + "]  [" + Convert.ToString(rdt["Number"]).Trim() + "]";
					newDT.Rows.Add(nextRow);
					curNum = "";
				}
				rnum++;
			}
			// curNum is still set only when the count of unanswered participants is odd, so the
			// last number goes on a row of its own.
			if (curNum.Trim().Length > 0)
			{
				nextRow = newDT.NewRow();
				nextRow["Number1"] = "[" + curNum.Trim() + "]";
				newDT.Rows.Add(nextRow);
			}


			DataSet newMDS = new DataSet();
			newMDS.Tables.Add(newDT);

			bs.DataSource = newMDS;
			bs.DataMember = "NewMonitorTable";
			// The sort compares strings, so "[10]" sorts before "[2]".
			bs.Sort = "Number1";
			dgvMonitor.DataSource = bs;
			dgvMonitor.Columns["Number1"].HeaderText = "";
			dgvMonitor.Columns["Number1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			if (LowRes) dgvMonitor.Font = new Font(dgvMonitor.Font.FontFamily, 10, dgvMonitor.Font.Style, dgvMonitor.Font.Unit);
			else dgvMonitor.Font = new Font(dgvMonitor.Font.FontFamily, 14, dgvMonitor.Font.Style, dgvMonitor.Font.Unit);
			dgvMonitor.Refresh();
		}
		#endregion

		#region btnCancel_Click

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Before any question is shown, cancelling asks nothing. Before the last question it
			// always asks. Once the text reads Exit, it asks only while Score is still visible,
			// that is, before results are posted.
			if (NoQuestionShownYet == false)
			{
				if (btnCancel.Text == "Cancel")
				{
					DialogResult dr = MessageBox.Show(Form.ActiveForm, "All of the Current Test Data Will Be Lost. Are You Sure ?", this.Text, MessageBoxButtons.YesNo);
					if (dr == DialogResult.No)
					{
						return;
					}
				}
				else
				{
					if (btnFinished.Visible)
					{
						DialogResult dr = MessageBox.Show(Form.ActiveForm, "All of the Current Test Data Will Be Lost. Are You Sure ?", this.Text, MessageBoxButtons.YesNo);
						if (dr == DialogResult.No)
						{
							return;
						}
					}
				}
			}
			// The callback is cleared before polling ends, so no late click reaches ProcessClick.
			ResponseCardReceiver.Instance.Response = null;
			ResponseCardReceiver.Instance.EndPoll();
			RaiseCancel();
			timer1.Enabled = false;
			keepControl = false;
		}
		#endregion

		#region btnResults_Click
		private void btnResults_Click(object sender, EventArgs e)
		{
			TestResultsForm ResultsForm = new TestResultsForm();
			ResultsForm.MdiParent = Form.ActiveForm;
			ResultsForm.ShowResults(MasterTestDT, totalQuestions);
		}



		#endregion

		#region btnZoomIn_Click
		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			ZoomIn();
		}
		#endregion
		#region btnZoomOut_Click

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			ZoomOut();
		}
		#endregion

		#region timer1_Tick
		//Question timer
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Runs every 1000 ms, refreshing the response count and the monitor.
			SetResponsesLit();
			BindMonitor();

			SecondCounter++;
			// For example, the tick after 0:59 sets seconds to 60, which rolls over to show
			// "1:00". After an hour the display takes the form "1:05:09".
			if (SecondCounter > 59) { MinuteCounter++; SecondCounter = 0; }
			if (MinuteCounter > 59) { HourCounter++; MinuteCounter = 0; }
			if (HourCounter == 0) Timer_tssl.Text = MinuteCounter.ToString("#0") + ":" + SecondCounter.ToString("00");
			else Timer_tssl.Text = HourCounter.ToString("##0") + ":" + MinuteCounter.ToString("00") + ":" + SecondCounter.ToString("00");
			txtMonitorTime.Text = Timer_tssl.Text;
			//Allow for automatic change after specified

			if (MainForm.ChangeAfterTime)
			{
				// Minutes and seconds are compared separately. With 1 minute 30 seconds set, the
				// question advances at 1:30, while at 2:10 the seconds test alone fails.
				if (MinuteCounter >= MainForm.ChangeMinutes)
				{
					if (SecondCounter >= MainForm.ChangeSeconds)
					{
						//Don't do it on last question (not visible)
						if (btnNextQuestion.Visible)
						{
							// The timer is stopped first so later ticks cannot advance again while
							// the next page loads.
							timer1.Stop();
							PresentNextQuestion();
						}
					}
				}
			}

			// Advances as soon as every assigned clicker has answered, for example 25 of 25,
			// unless the last question is showing and Next is hidden.
			if ((MainForm.ChangeAfterResponses) && (currentResponses == totalResponses))
			{
				if (btnNextQuestion.Visible == true)
				{
					timer1.Stop();
					PresentNextQuestion();
				}
			}
			// Makes Score blink by switching its colour each second. It starts as LightSteelBlue,
			// so the first tick sets DarkBlue.
			if (btnFinished.Visible)
			{
				if (btnFinished.ForeColor == Color.DarkBlue)
				{
					btnFinished.ForeColor = Color.LightBlue;
				}
				else
				{
					btnFinished.ForeColor = Color.DarkBlue;
				}

			}

		}
		#endregion

		#region btnNextQuestion_Click
		private void btnNextQuestion_Click_1(object sender, EventArgs e)
		{
			// Next is disabled so a double click cannot skip a question. ResetQuestionWindow
			// enables it again after the page loads.
			btnNextQuestion.Enabled = false;
			PresentNextQuestion();
		}
		#endregion

		#region btnResults_Click
		private void btnResults_Click_1(object sender, EventArgs e)
		{
			this.Enabled = false;
			TestResultsForm ResultsForm = new TestResultsForm();
			ResultsForm.MdiParent = Form.ActiveForm;
			ResultsForm.ShowResults(MasterTestDT, totalQuestions);
			this.Enabled = true;
		}
		#endregion

		#region btnFinished_Click
		private void btnFinished_Click(object sender, EventArgs e)
		{
			TimerLit_tssl.Visible = false;
			// The flag is set before posting so that later page loads, such as the blank page, do
			// not restart the timer. PostTestResults then makes Results visible, which starts that
			// blank page load.
			isTestFinished = true;
			Timer_tssl.Visible = false;
			PostQuestionResults();
			PostTestResults();
			btnFinished.Visible = false;
		}
		#endregion

		#region pnlMonitor_VisibleChanged
		private void pnlMonitor_VisibleChanged(object sender, EventArgs e)
		{
			// Runs on every change of the panel's visibility, including the ones made in
			// PresentNextQuestion and ResetQuestionWindow. It widens the browser by 117 pixels
			// when the panel shows and narrows it when the panel hides. The Hide and Show buttons
			// apply their own 117-pixel change as well.
			if (pnlMonitor.Visible)
			{
				btnShowMonitor.Visible = false;
				WBPresentQuestion.Width = WBPresentQuestion.Width + 117;
				WBPresentQuestion.Show();
			}
			else
			{
				btnShowMonitor.Visible = true;
				WBPresentQuestion.Width = WBPresentQuestion.Width - 117;
				WBPresentQuestion.Show();
			}
		}
		#endregion

		#region btnHideMonitor_Click
		private void btnHideMonitor_Click(object sender, EventArgs e)
		{
			pnlMonitor.Visible = false;
			// The static flag records the user's choice. PresentNextQuestion and
			// ResetQuestionWindow read it to decide whether the panel returns after each question.
			ShowingMonitor = false;
			WBPresentQuestion.Width = WBPresentQuestion.Width + 117;
			WBPresentQuestion.Show();
		}
		#endregion

		#region btnShowMonitor_Click
		private void btnShowMonitor_Click(object sender, EventArgs e)
		{
			pnlMonitor.Visible = true;
			ShowingMonitor = true;
			WBPresentQuestion.Width = WBPresentQuestion.Width - 117;
			WBPresentQuestion.Show();

		}
		#endregion
		#region WBPresentQuestion_Navigated
		private void WBPresentQuestion_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			// Every completed navigation runs this, including the first page and the blank results
			// page.
			ResetQuestionWindow();
		}
		#endregion
		#region ResetQuestionWindow
		/// <summary>
		/// The stored zoom factor is a signed count of steps from 163.84. 0 applies 163.84, 2 gives
		/// 163.84 × 1.28 × 1.28 = 268.435456, and -1 gives 163.84 × 0.78 = 127.7952. A factor of 1
		/// skips SetZoom, so the page keeps its own zoom.
		/// </summary>
		private void ResetQuestionWindow()
		{
			zoom = 163.84;
			short zoomFactor = 0;
			try
			{
				// A value that does not convert to short shows the exception message, and the
				// factor stays 0.
				zoomFactor = Convert.ToInt16(QuestionsZoomArray[QZAIndex]);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message);
			}
			short thisZoom = zoomFactor;
			zoom = 163.84;
			short thisIndex = 0;

			if (thisZoom != 1)
			{
				if (thisZoom == 0)
				{
					SetZoom();
				}
				else
				{
					if (thisZoom > 0)
					{
						while (thisIndex < thisZoom)
						{
							zoom *= ZOOM_IN;
							thisIndex++;
						}

					}
					else
					{
						short tempZoom = Convert.ToInt16(thisZoom * -1);
						while (thisIndex < tempZoom)
						{
							zoom *= ZOOM_OUT;
							thisIndex++;
						}
					}
					SetZoom();
				}
			}
			// True only after the last question is requested. Score then appears, Cancel becomes
			// Exit and Next is hidden, which also stops auto-advance.
			if (QuestionToShow == (totalQuestions + 1) && !isTestFinished) { btnFinished.Visible = true; btnCancel.Text = "Exit"; btnNextQuestion.Visible = false; }
			SetQuestionsLit();
			SetResponsesLit();
			SecondCounter = 0;
			MinuteCounter = 0;
			// A new ResponseDT is safe here because PresentNextQuestion posted the old one before
			// navigating.
			SetupResponseDT();
			BindMonitor();
			// Resetting the field means a later Zoom In or Zoom Out click starts from 163.84, not
			// from the zoom applied above.
			zoom = 163.84;

			// After Score, the monitor, the Next button and the timer stay as they are.
			if (!isTestFinished)
			{
				if (ShowingMonitor == true) { pnlMonitor.Visible = true; btnShowMonitor.Enabled = true; }
				btnNextQuestion.Enabled = true;
				timer1.Start();
			}

		}
		#endregion
		#region btnResults_VisibleChanged
		private void btnResults_VisibleChanged(object sender, EventArgs e)
		{
			// Item Analysis follows Results' visibility. When Results appears, the browser loads
			// the blank display page and the monitor and its button are hidden.
			btnItemAnalysis.Visible = btnResults.Visible;

			if (btnResults.Visible)
			{
				if (Globals.SourceServer != string.Empty)
				{
					WBPresentQuestion.Navigate(ZENLETIXCredentials.WebSitePath + "ZENLETIXBlankDisplay.aspx?source=ccss");
				}
				else
				{
					WBPresentQuestion.Navigate(ZENLETIXCredentials.WebSitePath + "ZENLETIXBlankDisplay.aspx");
				}

				pnlMonitor.Visible = false;
				btnShowMonitor.Visible = false;
			}
		}
		#endregion

		#region btnItemAnalysis_Click
		private void btnItemAnalysis_Click(object sender, System.EventArgs e)
		{
			btnItemAnalysis.Enabled = false;
			this.Enabled = false;

			TestItemAnalysisForm IAForm = new TestItemAnalysisForm();
			IAForm.MdiParent = Form.ActiveForm;
			IAForm.ShowResults(MasterTestDT, totalQuestions);
			IAForm.Update();

			this.Enabled = true;
		}
		#endregion
		#region RIDeviceResponseReceived()
		/// <summary>
		/// Called by ResponseCardReceiver for each click. The receiver ID is not used.
		/// </summary>
		private void RIDeviceResponseReceived(string ReceiverId, string DeviceId, string Response)
		{
			ProcessClick(DeviceId, Response);
		}
		#endregion

		#region PresentTestForm_FormClosing
		private void PresentTestForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Disposes the timer so no further ticks touch the controls during closing.
			keepControl = false;
			timer1.Dispose();
			Dispose();
		}
		#endregion
		#region CalcShowQuestionResults
		private void CalcShowQuestionResults()
		{
			// Builds one row per participant, then uses GetClickerResponse to fill in A to D, or N
			// when the clicker has not answered.
			DataTable dt = new DataTable();
			dt.Columns.Add("ClickerID");
			dt.Columns.Add("Answer");
			DataRow nRow;

			DataTable pt = MainForm.ParticipantsDS.Tables[0];
			foreach (DataRow tcRow in pt.Rows)
			{
				nRow = dt.NewRow();
				nRow["ClickerID"] = tcRow["ClickerDeviceID"];
				nRow["Answer"] = "N";
				dt.Rows.Add(nRow);
			}
			int i = 0;
			bool found = false;
			string actualAnswer;
			foreach (DataRow tcRow in dt.Rows)
			{
				actualAnswer = GetClickerResponse(Convert.ToString(tcRow["ClickerID"]));
				dt.Rows[i]["Answer"] = actualAnswer;
				i++;
			}
			float A = 0;
			float B = 0;
			float C = 0;
			float D = 0;
			float N = 0;
			foreach (DataRow tcRow in dt.Rows)
			{
				found = false;
				switch (Convert.ToString(tcRow["Answer"]))
				{
					case "A":
						A++;
						break;
					case "B":
						B++;
						break;
					case "C":
						C++;
						break;
					case "D":
						D++;
						break;
					case "N":
						N++;
						break;
				}
			}
			float ap = 0;
			float bp = 0;
			float cp = 0;
			float dp = 0;
			float np = 0;
			// Percentages are taken over all participants. For example, 4 participants with 2 A, 1
			// C and 1 N give 50, 0, 25, 0 and 25. Zero counts stay 0 without a division.
			if (A > 0) ap = 100 * (A / Convert.ToSingle(dt.Rows.Count));
			if (B > 0) bp = 100 * (B / Convert.ToSingle(dt.Rows.Count));
			if (C > 0) cp = 100 * (C / Convert.ToSingle(dt.Rows.Count));
			if (D > 0) dp = 100 * (D / Convert.ToSingle(dt.Rows.Count));
			if (N > 0) np = 100 * (N / Convert.ToSingle(dt.Rows.Count));

			BarChartForm bcf = new BarChartForm(new float[] { ap, bp, cp, dp, np });
			bcf.Width = 350;
			bcf.Height = 450;

			bcf.Text = "Question Response Percentages";
			// The chart is shown modally near the form's lower right corner, so posting waits
			// until it is closed.
			bcf.Location = new Point(this.Width - 365, this.Height - 465);
			bcf.ShowDialog();
			bcf.Update();
			bcf.Dispose();
			bcf = null;


		}
		#endregion CalcShowQuestionResults()
		#region  GetClickerResponse()
		protected string GetClickerResponse(string clickerid)
		{
			string answerLetter = "N";

			// Every matching row is read, so the last click wins; a clicker that clicked 1 and
			// then 3 gives "C".
			foreach (DataRow tcRow in ResponseDT.Rows)
			{
				if (Convert.ToString(tcRow["ClickerDeviceID"]) == clickerid)
				{
					switch (Convert.ToString(tcRow["Response"]))
					{
						case "1":
							answerLetter = "A";
							break;
						case "2":
							answerLetter = "B";
							break;
						case "3":
							answerLetter = "C";
							break;
						case "4":
							answerLetter = "D";
							break;
					}

				}
			}

			return answerLetter;
		}
		#endregion

		#region InitializeVariables()
		protected void InitializeVariables()
		{
			currentResponses = 0;
			totalResponses = 0;
			// NoQuestionShownYet is static, so this reset matters when a new form follows an
			// earlier session.
			NoQuestionShownYet = true;
		}
		#endregion InitializeVariables()
		#region Private Event Raiser Methods

		private void RaiseTestComplete()
		{
			if (TestComplete != null)
			{
				TestComplete(this, new EventArgs());
			}
		}

		private void RaiseCancel()
		{
			// Does nothing when no handler is attached.
			if (Cancel != null)
			{
				Cancel(this, new EventArgs());
			}
		}

		#endregion Private Event Raiser Methods

	}
}
