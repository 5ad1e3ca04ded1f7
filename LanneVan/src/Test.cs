/*
 * Reads test records either from an in-memory cache or from the test web service, and writes them
 * back through the service. When LocalCache.CacheAvailable is true, GetTest, GetTestByClassID and
 * GetTestByTestDetailID filter LocalCache.TestTable with DataTable.Select and copy the matches
 * into a clone of its schema, while GetAllTest returns the cached table itself. Otherwise these
 * methods call the service with an AuthHeader built from the shared credentials. GetTeacherTest
 * and PostTest always use the service. Only GetTest stores a record in this object, and
 * RecordCount reports whether it found one.
 */
using System;
using System.Data;
using LanneVan.TestWebService;

namespace LanneVan
{
	public class Test
	{
		private int mstrID;

		public int ID
		{
			get { return mstrID; }
			set { mstrID = value; }
		}

		private int mstrClassID;

		public int ClassID
		{
			get { return mstrClassID; }
			set { mstrClassID = value; }
		}

		private int mstrTestDetailID;

		public int TestDetailID
		{
			get { return mstrTestDetailID; }
			set { mstrTestDetailID = value; }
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

		private bool mstrActive;

		public bool Active
		{
			get { return mstrActive; }
			set { mstrActive = value; }
		}

		private int mstrCorrectedTestID;

		public int CorrectedTestID
		{
			get { return mstrCorrectedTestID; }
			set { mstrCorrectedTestID = value; }
		}

		/// <summary>
		/// Read-only outside the class. It becomes 1 when GetTest finds a row and returns to 0 on a
		/// miss, by either the cache path or the service path.
		/// </summary>
		private short mstrRecordCount = 0;
		public short RecordCount
		{
			get
			{
				return mstrRecordCount;
			}
		}

		/// <summary>
		/// Gets the Test
		/// from the database based on the PK.
		/// </summary>
		/// <param name="id">The PK</param>
		public void GetTest(int id)
		{
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows;
				// The id is written as a quoted literal in the Select filter; for example, id 42
				// gives "ID = '42'", which the DataTable expression engine compares against the ID
				// column.
				rows = LocalCache.TestTable.Select("ID = '" + id.ToString().Trim() + "'");
				// Clone copies only the schema and table name. This gives an empty table that can
				// take copies of matched rows through ImportRow without altering the cache.
				DataTable dt = LocalCache.TestTable.Clone();
				// On a miss only RecordCount is cleared, and the other fields keep their previous
				// values, the same as when SetLocalVariables sees an empty table.
				if (rows.Length == 0)
				{
					mstrRecordCount = 0;
					return;
				}
				// Only the first match is imported. SetLocalVariables looks up the table by the
				// name Test, so this path relies on the cached table carrying that name, which
				// Clone preserves.
				dt.ImportRow(rows[0]);
				DataSet ds = new DataSet();
				ds.Tables.Add(dt);
				SetLocalVariables(ds);
			}
			else
			{
				TestWebService.Test wo = new TestWebService.Test();
				wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
				AuthHeader wsHeader = new AuthHeader();
				wsHeader.UserName = ZENLETIXCredentials.Username;
				wsHeader.Password = ZENLETIXCredentials.Password;
				wo.AuthHeaderValue = wsHeader;
				DataSet ds = wo.GetTest(id);
				SetLocalVariables(ds);
			}
		}

		public DataSet GetTestByClassID(int classid)
		{
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows;
				rows = LocalCache.TestTable.Select("Class_ID = '" + classid.ToString().Trim() + "'");
				DataTable dt = LocalCache.TestTable.Clone();
				// Every match is copied into the new table, so the returned DataSet holds zero or
				// more rows, and edits to it do not reach the cache.
				foreach (DataRow row in rows)
				{
					dt.ImportRow(row);
				}
				DataSet ds = new DataSet();
				ds.Tables.Add(dt);
				return ds;
			}
			else
			{
				TestWebService.Test wo = new TestWebService.Test();
				wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
				AuthHeader wsHeader = new AuthHeader();
				wsHeader.UserName = ZENLETIXCredentials.Username;
				wsHeader.Password = ZENLETIXCredentials.Password;
				wo.AuthHeaderValue = wsHeader;
				DataSet ds = wo.GetTestByClassID(classid);
				return ds;
			}
		}

		public DataSet GetTestByTestDetailID(int testdetailid)
		{
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows;
				rows = LocalCache.TestTable.Select("Test_Detail_ID = '" + testdetailid.ToString().Trim() + "'");
				DataTable dt = LocalCache.TestTable.Clone();
				foreach (DataRow row in rows)
				{
					dt.ImportRow(row);
				}
				DataSet ds = new DataSet();
				ds.Tables.Add(dt);
				return ds;
			}
			else
			{
				TestWebService.Test wo = new TestWebService.Test();
				wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
				AuthHeader wsHeader = new AuthHeader();
				wsHeader.UserName = ZENLETIXCredentials.Username;
				wsHeader.Password = ZENLETIXCredentials.Password;
				wo.AuthHeaderValue = wsHeader;
				DataSet ds = wo.GetTestByTestDetailID(testdetailid);
				return ds;
			}
		}

		public DataTable GetAllTest()
		{
			if (LocalCache.CacheAvailable)
			{
				// Returns the cached table object itself rather than a copy, so changes the caller
				// makes to it also appear in later cached reads.
				return LocalCache.TestTable;
			}
			else
			{
				TestWebService.Test wo = new TestWebService.Test();
				wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
				AuthHeader wsHeader = new AuthHeader();
				wsHeader.UserName = ZENLETIXCredentials.Username;
				wsHeader.Password = ZENLETIXCredentials.Password;
				wo.AuthHeaderValue = wsHeader;
				DataSet ds = wo.GetAllTest();
				DataTable dt = ds.Tables["Test"];
				return dt;
			}
		}

		/// <summary>
		/// Always goes to the service, even when the cache is available, and returns the DataTable
		/// from GetTeacherTestVersions as delivered.
		/// </summary>
		public DataTable GetTeacherTest(int teacherid)
		{
			TestWebService.Test wo = new TestWebService.Test();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			DataTable dt = wo.GetTeacherTestVersions(teacherid);
			return dt;
		}

		/// <summary>
		/// Writes go only to the service; this method does not update LocalCache.TestTable.
		/// </summary>
		public void PostTest(DataSet ds)
		{
			TestWebService.Test wo = new TestWebService.Test();
			wo.Url = ZENLETIXCredentials.SetWSURL(wo.Url);
			AuthHeader wsHeader = new AuthHeader();
			wsHeader.UserName = ZENLETIXCredentials.Username;
			wsHeader.Password = ZENLETIXCredentials.Password;
			wo.AuthHeaderValue = wsHeader;
			wo.PostTest(ds);
		}

		private void SetLocalVariables(DataSet ds)
		{
			DataTable dt = ds.Tables["Test"];
			mstrRecordCount = 0;
			if (dt.Rows.Count > 0)
			{
				DataRow row = dt.Rows[0];
				mstrID = Convert.ToInt32(row["Id"]);
				mstrClassID = Convert.ToInt32(row["Class_ID"]);
				mstrTestDetailID = Convert.ToInt32(row["Test_Detail_ID"]);
				// The date comes from the DateX column. Like the other columns here it has no
				// DBNull check, so a null value makes Convert throw InvalidCastException after the
				// earlier fields were already assigned.
				mstrDate = Convert.ToDateTime(row["DateX"]);
				mstrDeleted = Convert.ToBoolean(row["Deleted"]);
				mstrActive = Convert.ToBoolean(row["Active"]);
				mstrCorrectedTestID = Convert.ToInt32(row["CorrectedTestId"]);
				mstrRecordCount += 1;
			}
		}
	}
}
