/*
 * Wraps calls to the student-test web service: reading student-test rows, marking one completed,
 * and posting new ones singly or in bulk. Every method builds its own proxy, routes its URL
 * through SetWSURL and attaches an AuthHeader with the shared username and password before making
 * one service call. Only GetStudentTest stores results in this object, through SetLocalVariables,
 * which copies the first row of the StudentTest table and sets RecordCount to 0 or 1. The other
 * methods return the service result or nothing, and leave the fields as they were.
 */
using System;
using System.Data;
using LanneVan.StudentTestWebService;

namespace LanneVan
{
	public class StudentTest
	{
		private int mstrID;

		public int ID
		{
			get { return mstrID; }
			set { mstrID = value; }
		}

		private int mstrTestID;

		public int TestID
		{
			get { return mstrTestID; }
			set { mstrTestID = value; }
		}

		private int mstrStudentID;

		public int StudentID
		{
			get { return mstrStudentID; }
			set { mstrStudentID = value; }
		}

		private DateTime mstrDate;

		public DateTime Date
		{
			get { return mstrDate; }
			set { mstrDate = value; }
		}

		private bool mstrDeleted;

		public bool Deleted
		{
			get { return mstrDeleted; }
			set { mstrDeleted = value; }
		}

		private bool mstrCompleted;

		public bool Completed
		{
			get { return mstrCompleted; }
			set { mstrCompleted = value; }
		}

		/// <summary>
		/// Holds 0 or 1 after GetStudentTest, depending on whether the StudentTest table had a row.
		/// The public setter lets callers overwrite it.
		/// </summary>
		private short mstrRecordCount;

		public short RecordCount
		{
			get { return mstrRecordCount; }
			set { mstrRecordCount = value; }
		}

		/// <summary>
		/// Gets the StudentTest
		/// from the database based on the PK.
		/// </summary>
		/// <param name="id">The PK</param>
		public void GetStudentTest(int id)
		{
			// A fresh proxy and header per call means no connection or credential state is shared
			// between methods.
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetStudentTest(id);
			SetLocalVariables(ds);

		}

		/// <summary>
		/// Gets the table of StudentTest
		/// from the database based on the FK.
		/// </summary>
		/// <param name="testid">The testid FK</param>
		public DataTable GetStudentTestByTestID(int testid)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetStudentTestByTestID(testid);
			// Returns the table named StudentTest from the service result, or null if the DataSet
			// has none. The object's own fields are not changed.
			DataTable dt = ds.Tables["StudentTest"];
			return dt;
		}

		/// <summary>
		/// Gets the table of StudentTest
		/// from the database based on the FK.
		/// </summary>
		/// <param name="studentid">The StudentID FK</param>
		public DataTable GetStudentTestByStudentID(int studentid)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetStudentTestByStudentID(studentid);
			// Follows the same pattern as GetStudentTestByTestID, with the service filtering by
			// student instead of by test.
			DataTable dt = ds.Tables["StudentTest"];
			return dt;
		}

		/// <summary>
		/// Returns every student-test row as delivered by the service, without touching this
		/// object's fields.
		/// </summary>
		public DataTable GetAllStudentTest()
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataSet ds = wo.GetAllStudentTest();
			DataTable dt = ds.Tables["StudentTest"];
			return dt;
		}

		/// <summary>
		/// Sends only the id. If this instance was loaded earlier, Completed keeps its old value
		/// until GetStudentTest is called again.
		/// </summary>
		public void CompleteStudentTest(int id)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			wo.CompleteStudentTest(id);
		}

		/// <summary>
		/// Passes the caller's DataSet to the service as is. No fields of this object are included,
		/// so the rows to save must already be in ds.
		/// </summary>
		public void PostStudentTest(DataSet ds)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			wo.PostStudentTest(ds);
		}

		/// <summary>
		/// Works like PostStudentTest, with iTestVersion forwarded unchanged alongside the DataSet.
		/// </summary>
		public void PostStudentTestVersions(DataSet ds, int iTestVersion)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			wo.PostStudentTestVersions(ds, iTestVersion);
		}

		/// <summary>
		/// Returns the integer the service reports for the single posted record, passed through
		/// unchanged.
		/// </summary>
		public int PostOneStudentTest(int TestID, int StudentID)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			int PostTestResult = wo.PostOneStudentTest(TestID, StudentID);
			return PostTestResult;
		}

		/// <summary>
		/// Works like PostOneStudentTest, with iTestVersions forwarded as a third argument and the
		/// service's integer result returned as is.
		/// </summary>
		public int PostOneStudentTestVersions(int TestID, int StudentID, int iTestVersions)
		{
			StudentTestWebService.StudentTest wo =
					new StudentTestWebService.StudentTest();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			int PostTestVersionResult = wo.PostOneStudentTestVersions(TestID, StudentID, iTestVersions);
			return PostTestVersionResult;
		}

		/// <summary>
		/// Sets the local variables
		/// after a Get() operation.
		/// </summary>
		/// <param name="ds">DataSet</param>
		private void SetLocalVariables(DataSet ds)
		{
			// Reset before reading, so a missing row leaves RecordCount at 0 while the other
			// fields keep their earlier values.
			mstrRecordCount = 0;
			// Requires a table named StudentTest in ds. Only the first row is read.
			DataTable dtable = ds.Tables["StudentTest"];
			if (dtable.Rows.Count > 0)
			{
				DataRow row = dtable.Rows[0];
				// Unlike Answer, these columns get no DBNull checks. A null in any of them makes
				// Convert throw InvalidCastException. Fields assigned before that column stay
				// updated, and RecordCount stays 0.
				mstrID = Convert.ToInt32(row["Id"]);
				mstrStudentID = Convert.ToInt32(row["Student_Id"]);
				mstrTestID = Convert.ToInt32(row["Test_Id"]);
				mstrDate = Convert.ToDateTime(row["Date"]);
				mstrDeleted = Convert.ToBoolean(row["Deleted"]);
				mstrCompleted = Convert.ToBoolean(row["Completed"]);
				mstrRecordCount += 1;
			}
		}
	}
}
