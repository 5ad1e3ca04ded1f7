/*
 * Loads answer records through an authenticated web service proxy and copies the first row of the
 * returned Answer table into this object's fields. Each fetch method builds a new proxy, passes
 * its URL through SetWSURL and attaches an AuthHeader filled from the shared username and password
 * before calling the matching service method. GetAnswer and GetAnswerByResponse fill this instance
 * via SetLocalVariables. GetAnswerByQuestionID and GetAllAnswer return the service result to the
 * caller and leave the fields untouched. RecordNumber tells the caller whether the last
 * single-record fetch found a row.
 */
using System;
using System.Data;
using LanneVan.AnswerWebService;

namespace LanneVan
{
	public class Answer
	{
		private int mstrID;

		public int ID
		{
			get { return mstrID; }
			set { mstrID = value; }
		}

		private int mstrQuestionID;

		public int QuestionID
		{
			get { return mstrQuestionID; }
			set { mstrQuestionID = value; }
		}

		private string mstrAnswerNumber;

		public string AnswerNumber
		{
			get { return mstrAnswerNumber; }
			set { mstrAnswerNumber = value; }
		}

		private string mstrAnswerText;

		public string AnswerText
		{
			get { return mstrAnswerText; }
			set { mstrAnswerText = value; }
		}

		private bool mstrCorrectAnswer;

		public bool CorrectAnswer
		{
			get { return mstrCorrectAnswer; }
			set { mstrCorrectAnswer = value; }
		}

		private bool mstrDeleted;

		public bool Deleted
		{
			get { return mstrDeleted; }
			set { mstrDeleted = value; }
		}

		private string mstrIncorrectResponse;

		public string IncorrectResponse
		{
			get { return mstrIncorrectResponse; }
			set { mstrIncorrectResponse = value; }
		}

		/// <summary>
		/// Set to 1 by SetLocalVariables when a row was loaded and 0 when the Answer table was
		/// empty, so callers can tell a hit from a miss.
		/// </summary>
		private short mstrRecordNumber;

		public short RecordNumber
		{
			get { return mstrRecordNumber; }
			set { mstrRecordNumber = value; }
		}

		/// <summary>
		/// Gets the Answer
		/// from the database based on the PK.
		/// </summary>
		/// <param name="id">The PK</param>
		public void GetAnswer(int id)
		{
			// Nothing is kept between requests, because every method creates its own proxy and
			// header. The header is assigned before the service call so that the call carries it.
			AnswerWebService.Answer wo =
					new AnswerWebService.Answer();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetAnswer(id);
			SetLocalVariables(ds);
		}

		/// <summary>
		/// Gets the Answer
		/// from the database based on the Question
		/// and the Student's Answer.
		/// </summary>
		/// <param name="questionid">The Question PK</param>
		/// <param name="answerno">The Student's Answer</param>
		public void GetAnswerByResponse(int questionid, string answerno)
		{
			AnswerWebService.Answer wo =
					new AnswerWebService.Answer();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			// Only the first row of whatever the service returns for this question and answer
			// number is copied into the fields.
			DataSet ds = wo.GetAnswerByResponse(questionid, answerno);
			SetLocalVariables(ds);
		}

		/// <summary>
		/// Gets the set of Answers
		/// from the database based on the Question PK.
		/// </summary>
		/// <param name="questionid">The Question PK</param>
		public DataSet GetAnswerByQuestionID(int questionid)
		{
			AnswerWebService.Answer wo =
					new AnswerWebService.Answer();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetAnswerByQuestionID(questionid);
			return ds;
		}

		/// <summary>
		/// Gets a collection of Answers
		/// </summary>
		public DataTable GetAllAnswer()
		{
			AnswerWebService.Answer wo =
					new AnswerWebService.Answer();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetAllAnswer();
			// Only the table named Answer is handed back. If the service DataSet has no table by
			// that name, the collection indexer yields null.
			DataTable dt = ds.Tables["Answer"];
			return dt;
		}

		/// <summary>
		/// Sets the local variables
		/// after a Get() operation.
		/// </summary>
		/// <param name="ds">DataSet</param>
		private void SetLocalVariables(DataSet ds)
		{
			// Requires a table named Answer in ds. Only its first row is read, and any further
			// rows are ignored.
			DataTable dtAnswer = ds.Tables["Answer"];
			// Reset before the row check. On an empty result RecordNumber stays 0, while every
			// other field keeps its value from the previous fetch.
			mstrRecordNumber = 0;
			if (dtAnswer.Rows.Count > 0)
			{
				DataRow row = dtAnswer.Rows[0];
				// Each column is tested for DBNull and replaced with 0, an empty string or false.
				// This keeps DBNull away from Convert.ToInt32 and Convert.ToBoolean, which would
				// throw InvalidCastException on it.
				if (row["Id"] is System.DBNull)
					mstrID = 0;
				else
					mstrID = Convert.ToInt32(row["Id"]);
				if (row["Question_ID"] is System.DBNull)
					mstrQuestionID = 0;
				else
					mstrQuestionID = Convert.ToInt32(row["Question_ID"]);
				if (row["Answer_Number"] is System.DBNull)
					mstrAnswerNumber = "";
				else
					mstrAnswerNumber = Convert.ToString(row["Answer_Number"]);
				if (row["Answer_Text"] is System.DBNull)
					mstrAnswerText = "";
				else
					mstrAnswerText = Convert.ToString(row["Answer_Text"]);
				if (row["Correct_Answer"] is System.DBNull)
					mstrCorrectAnswer = false;
				else
					mstrCorrectAnswer = Convert.ToBoolean(row["Correct_Answer"]);
				if (row["Deleted"] is System.DBNull)
					mstrDeleted = false;
				else
					mstrDeleted = Convert.ToBoolean(row["Deleted"]);
				if (row["incorrect_response"] is System.DBNull)
					mstrIncorrectResponse = "";
				else
					mstrIncorrectResponse = Convert.ToString(row["incorrect_response"]);
				// Counts up from the 0 set above, so it reads 1 after a successful load.
				mstrRecordNumber++;
			}
		}
	}
}
