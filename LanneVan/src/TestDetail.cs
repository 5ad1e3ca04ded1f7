/*
 * Holds one test-detail record plus query helpers that fetch test-detail rows from either an
 * in-memory cached table or a remote SOAP web service. Each cache-aware query checks
 * LocalCache.CacheAvailable. When it is true, the query filters LocalCache.TestDetailTable with a
 * DataTable.Select expression and copies the matches into a table with the same schema. When it is
 * false, the query builds a fresh service proxy, routes its URL through
 * ZENLETIXCredentials.SetWSURL, attaches a username/password header and reads a named table from
 * the returned DataSet. The teacher, class and post methods always call the service. Only
 * GetTestDetail fills the instance properties, through SetLocalVariables.
 */
using System;
using System.Data;
using System.Web.Services;

namespace LanneVan
{
	public class TestDetail
	{
		/// <summary>
		/// Backing fields for the record, filled only by SetLocalVariables or by the property
		/// setters; the defaults are 0, null, false and DateTime.MinValue until a load happens.
		/// </summary>
		private int mstrID = default(int);
		private string mstrDescription = default(string);
		private string mstrSubjectCode = default(string);
		private int mstrGradeNumber = default(int);
		private string mstrFormTypeCode = default(string);
		private bool mstrActive = default(bool);
		private bool mstrDeleted = default(bool);
		private bool mstrArchived = default(bool);
        private DateTime mstrArchivedDate = default(DateTime);
		private int mstrTestKeyID = default(int);
        private string mstrDisplayOrder = default(string);
        private int mstrDisplayNumber = default(int);
        private string mstrReviewUrl = default(string);
        private bool mstrIncludePassage = default(bool);

        /// <summary>
        /// Captured once in the constructor from ZENLETIXCredentials and not re-read afterwards.
        /// </summary>
        private Boolean IsLocal;
		/// <summary>
		/// Set by SetLocalVariables to 0 or 1, because only the first matching row is ever loaded;
		/// it stays 0 until GetTestDetail has run.
		/// </summary>
		private Int16 mstrRecordCount = default(Int16);

		/// <summary>
		/// Reads the local flag here, so a change to ZENLETIXCredentials after construction is not
		/// seen by this instance.
		/// </summary>
		public TestDetail()
		{
            IsLocal = ZENLETIXCredentials.IsLocal();
		}
		#region "Properties"
		public int ID
		{
			get {return mstrID;}
			set {mstrID = value;}
		}
		public string Description
		{
			get {return mstrDescription;}
			set {mstrDescription = value;}
		}
		public string SubjectCode
		{
			get {return mstrSubjectCode;}
			set {mstrSubjectCode = value;}
		}
		public int GradeNumber
		{
			get {return mstrGradeNumber;}
			set {mstrGradeNumber = value;}
		}
		public string FormTypeCode
		{
			get {return mstrFormTypeCode;}
			set {mstrFormTypeCode = value;}
		}
		public bool Active
		{
			get {return mstrActive;}
			set {mstrActive = value;}
		}
		public bool Deleted
		{
            get { return mstrDeleted; }
			set {mstrDeleted = value;}
		}
		public bool Archived
		{
			get {return mstrArchived;}
			set {mstrArchived = value;}
		}
		public DateTime ArchivedDate
		{
			get {return mstrArchivedDate;}
			set {mstrArchivedDate = value;}
		}
		public int TestKeyID
		{
			get {return mstrTestKeyID;}
			set {mstrTestKeyID = value;}
		}
        public string DisplayOrder
        {
            get { return mstrDisplayOrder; }
            set { mstrDisplayOrder = value; }
        }
        public int DisplayNumber
        {
            get { return mstrDisplayNumber; }
            set { mstrDisplayNumber = value; }
        }
        
        public string ReviewUrl
        {
            get { return mstrReviewUrl; }
            set { mstrReviewUrl = value; }
        }
        public bool IncludePassage
        {
            get { return mstrIncludePassage; }
            set { mstrIncludePassage = value; }
        }
		#endregion
		#region "Read-Only Properties"
		/// <summary>
		/// No setter: callers can only observe whether the last GetTestDetail call found a row.
		/// </summary>
		public Int16 RecordCount {
			get {return mstrRecordCount;}
		}
		#endregion

        #region Methods

        /// <summary>
        /// Loads a single record by id into this object's properties; callers should check
        /// RecordCount afterwards, since a missing id leaves the other fields at their previous
        /// values.
        /// </summary>
        public void GetTestDetail(int id)
        {
            if (LocalCache.CacheAvailable)
            {
                // Builds a filter such as id = '42'; the quoted literal is compared against the id
                // column by DataTable expression conversion rules.
                string selectString = "id = '" + id.ToString().Trim() + "'";
                DataRow[] foundRows = LocalCache.TestDetailTable.Select(selectString);
                // Clone copies the schema and table name but no rows, so the result has the cached
                // table's columns and starts empty.
                DataTable retableTestDetail = LocalCache.TestDetailTable.Clone();

                foreach (DataRow dr in foundRows)
                {
                    // ImportRow is needed because a DataRow already belongs to the cache table and
                    // cannot be added to a second table directly; importing makes a copy, so the
                    // cache is not altered.
                    retableTestDetail.ImportRow(dr);
                }
                // SetLocalVariables looks up the table by the name TestDetail, and Clone keeps the
                // source table's name, so the cached table must carry that name for the lookup to
                // succeed.
                DataSet ds = new DataSet();
                ds.Tables.Add(retableTestDetail);

                SetLocalVariables(ds);
            }
            else
            {
                TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
                // The proxy's default URL is passed through SetWSURL before any call, so the
                // endpoint the code targets is decided in ZENLETIXCredentials.
                testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
                // Every service call in this class sends the stored username and password in a
                // SOAP header on a newly created proxy; no proxy is reused between calls.
                TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
                authHeader.UserName = ZENLETIXCredentials.Username;
                authHeader.Password = ZENLETIXCredentials.Password;
                testDetailService.AuthHeaderValue = authHeader;

                DataSet ds = testDetailService.GetTestDetail(id);
                SetLocalVariables(ds);
            }

        }

        /// <summary>
        /// Returns every row whose Test_Key_Id matches. The cache path returns a detached copy, and
        /// the service path returns the TestDetail table from the response, or null if the response
        /// has no table of that name.
        /// </summary>
        public DataTable GetTestDetailByTestKeyID(int testkeyid)
        {
            if (LocalCache.CacheAvailable)
            {
                // The integer is inserted unquoted, so the comparison is numeric; for example, 7
                // gives Test_Key_Id = 7.
                DataRow[] foundRows = LocalCache.TestDetailTable.Select("Test_Key_Id = " + testkeyid.ToString());
                DataTable retableTestDetails = LocalCache.TestDetailTable.Clone();

                foreach (DataRow dr in foundRows)
                {
                    retableTestDetails.ImportRow(dr);
                }

                return retableTestDetails;
            }
            else
            {
                TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
                testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
                TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
                authHeader.UserName = ZENLETIXCredentials.Username;
                authHeader.Password = ZENLETIXCredentials.Password;
                testDetailService.AuthHeaderValue = authHeader;

                DataSet ds = testDetailService.GetTestDetailByTestKeyID(testkeyid);
                DataTable dt = ds.Tables["TestDetail"];
                return dt;
            }

        }

        /// <summary>
        /// Filters by grade and subject together. In the cache path a null subject is treated as an
        /// empty string, while the service path passes subject through unchanged.
        /// </summary>
        public DataTable GetTestDetailBySubjectGrade(short grade, string subject)
        {
            if (LocalCache.CacheAvailable)
            {
                // Doubling single quotes keeps the subject inside its string literal; for example,
                // O'Neil becomes 'O''Neil' in the expression.
                DataRow[] foundRows = LocalCache.TestDetailTable.Select("Grade_Number = " + grade.ToString() + " and Subject_code = '" + (subject ?? "").Replace("'", "''") + "'");
                DataTable retableTestDetails = LocalCache.TestDetailTable.Clone();

                foreach (DataRow dr in foundRows)
                {
                    retableTestDetails.ImportRow(dr);
                }

                return retableTestDetails;
            }
            else
            {
                TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
                testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
                TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
                authHeader.UserName = ZENLETIXCredentials.Username;
                authHeader.Password = ZENLETIXCredentials.Password;
                testDetailService.AuthHeaderValue = authHeader;

                // The remote filter runs on the service side, so its matching rules, such as case
                // handling, are decided there.
                DataSet ds = testDetailService.GetTestDetailBySubjectGrade(grade, subject);
                DataTable dt = ds.Tables["TestDetail"];
                return dt;
            }

        }

        /// <summary>
        /// The cache path hands back the cached table object itself, not a copy, so any rows a
        /// caller adds, edits or removes change the shared cache seen by every other query.
        /// </summary>
        public DataTable GetAllTestDetail()
        {
            if (LocalCache.CacheAvailable)
            {
                //return dynamic table with all test detail records
                return LocalCache.TestDetailTable;
            }
            else
            {
                TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
                testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
                TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
                authHeader.UserName = ZENLETIXCredentials.Username;
                authHeader.Password = ZENLETIXCredentials.Password;
                testDetailService.AuthHeaderValue = authHeader;

                // The service path returns the TestDetail table from a fresh response, so changes
                // to it do not reach the cache.
                DataSet ds = testDetailService.GetAllTestDetail();
                DataTable dt = ds.Tables["TestDetail"];
                return dt;
            }

        }

        /// <summary>
        /// Selects rows that are active, ZENLETIX-enabled and not deleted. The cache and service
        /// paths return tables with different names: the copy keeps the cache's name, while the
        /// service result comes from the ZENLETIXTestDetails table.
        /// </summary>
        public DataTable GetZENLETIXTestDetails()
        {
            if (LocalCache.CacheAvailable)
            {
                // The 1 and 0 literals compare against boolean or numeric columns; this expression
                // requires the cached table to have ACTIVE, ZENLETIXEnabled and Deleted columns,
                // or Select throws.
                DataRow[] foundRows = LocalCache.TestDetailTable.Select("ACTIVE = 1 AND ZENLETIXEnabled = 1 AND Deleted = 0");
                DataTable retableTestDetails = LocalCache.TestDetailTable.Clone();
                foreach (DataRow dr in foundRows)
                {
                    retableTestDetails.ImportRow(dr);
                }

                return retableTestDetails;
            }
            else
            {
                TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
                testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
                TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
                authHeader.UserName = ZENLETIXCredentials.Username;
                authHeader.Password = ZENLETIXCredentials.Password;
                testDetailService.AuthHeaderValue = authHeader;

                DataSet ds = testDetailService.GetZENLETIXTestDetails();
                // Reads the ZENLETIXTestDetails table, not TestDetail; a different name in the
                // response yields null.
                DataTable dt = ds.Tables["ZENLETIXTestDetails"];
                return dt;
            }

        }
        /// <summary>
        /// Always remote: the cache is not consulted even when available. The service method
        /// returns a DataTable directly rather than a DataSet.
        /// </summary>
        public DataTable GetTeacherTestDetails(int teacherid)
        {
            TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
            testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
            TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
            authHeader.UserName = ZENLETIXCredentials.Username;
            authHeader.Password = ZENLETIXCredentials.Password;
            testDetailService.AuthHeaderValue = authHeader;

            DataTable dt = testDetailService.GetTeacherTestDetailVersions(teacherid);
            return dt;
        }

        /// <summary>
        /// Always remote; it reads the ClassZENLETIXTestDetails table from the response, which is
        /// null when that name is absent.
        /// </summary>
        public DataTable GetClassZENLETIXTestDetails(int classid)
        {
            TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
            testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
            TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
            authHeader.UserName = ZENLETIXCredentials.Username;
            authHeader.Password = ZENLETIXCredentials.Password;
            testDetailService.AuthHeaderValue = authHeader;

            DataSet ds = testDetailService.GetClassZENLETIXTestDetails(classid);
            DataTable dt = ds.Tables["ClassZENLETIXTestDetails"];
            return dt;
        }
        /// <summary>
        /// Returns the whole DataSet unchanged, so callers pick the tables they need by name
        /// themselves.
        /// </summary>
        public DataSet GetClassZENLETIXTestDetailsVersions(int classid)
        {
            TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
            testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
            TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
            authHeader.UserName = ZENLETIXCredentials.Username;
            authHeader.Password = ZENLETIXCredentials.Password;
            testDetailService.AuthHeaderValue = authHeader;

            DataSet ds = testDetailService.GetClassZENLETIXTestVersionsDetails(classid);
            return ds;
        }
        /// <summary>
        /// Always remote; like GetTeacherTestDetails, it receives a DataTable from the service
        /// without a DataSet wrapper.
        /// </summary>
        public DataTable GetTeacherClassZENLETIXTestDetails(int teacherid)
        {
            TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
            testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
            TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
            authHeader.UserName = ZENLETIXCredentials.Username;
            authHeader.Password = ZENLETIXCredentials.Password;
            testDetailService.AuthHeaderValue = authHeader;

            DataTable dt = testDetailService.GetTeacherClassZENLETIXTestDetails(teacherid);
            return dt;
        }
        /// <summary>
        /// Sends the caller's DataSet to the service. The local cache is not updated here, so
        /// cached reads can differ from the server until the cache is refreshed elsewhere.
        /// </summary>
        public void PostTestDetail(DataSet ds)
        {
            TestDetailWebService.TestDetail testDetailService = new TestDetailWebService.TestDetail();
            testDetailService.Url = ZENLETIXCredentials.SetWSURL(testDetailService.Url);
            TestDetailWebService.AuthHeader authHeader = new TestDetailWebService.AuthHeader();
            authHeader.UserName = ZENLETIXCredentials.Username;
            authHeader.Password = ZENLETIXCredentials.Password;
            testDetailService.AuthHeaderValue = authHeader;

            testDetailService.PostTestDetail(ds);
            return;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the first row of the TestDetail table into the fields. A missing optional column
        /// or a DBNull value both fall back to a default: an empty string, 0, false or a fixed
        /// sentinel date.
        /// </summary>
        private void SetLocalVariables(DataSet ds)
        {
            // Reset first so that RecordCount reads 0 when no row is found; the other fields are
            // not reset in that case and keep earlier values.
            mstrRecordCount = 0;
            // If the DataSet has no table named TestDetail, dt is null and the next line throws,
            // so both callers must supply a set containing that name.
            DataTable dt = ds.Tables["TestDetail"];

            if (dt.Rows.Count > 0)
            {
                // Only the first row is used; any further matches are ignored.
                DataRow dr = dt.Rows[0];

                // The id column is read without a Contains check, so it must exist. String lookups
                // on columns ignore case when there is no exact match, so id and Id resolve to the
                // same column.
                if ( dr["id"] is DBNull) mstrID = 0; else mstrID = Convert.ToInt32(dr["Id"]);
                if(dt.Columns.Contains("Description")) {
                    if (dr["Description"] is DBNull) mstrDescription = ""; else mstrDescription = Convert.ToString(dr["Description"]);
                }
                else
                {
                    mstrDescription = "";
                }
                // The same three-way pattern repeats for each optional column: a missing column, a
                // DBNull value, or a value converted with Convert.
                bool colexists = dt.Columns.Contains("Subject_code");
                if (colexists)
                {
                    if (dr["Subject_code"] is DBNull) mstrSubjectCode = ""; else mstrSubjectCode = Convert.ToString(dr["Subject_code"]);
                }
                else mstrSubjectCode = "";
                colexists = dt.Columns.Contains("Grade_Number");
                if (colexists)
                {
                    if (dr["Grade_Number"] is DBNull) mstrGradeNumber = 0; else mstrGradeNumber = Convert.ToInt32(dr["Grade_Number"]);
                }
                else mstrGradeNumber = 0;
                colexists = dt.Columns.Contains("Form_Type_Code");
                if (colexists)
                {
                    if (dr["Form_Type_Code"] is DBNull) mstrFormTypeCode = ""; else mstrFormTypeCode = Convert.ToString(dr["Form_Type_Code"]);
                }
                else mstrFormTypeCode = "";
                colexists = dt.Columns.Contains("Active");
                if (colexists)
                {
                    if (dr["Active"] is DBNull) mstrActive = false; else mstrActive = Convert.ToBoolean(dr["Active"]);
                }
                else mstrActive = false;
                colexists = dt.Columns.Contains("Deleted");
                if (colexists)
                {
                    if (dr["Deleted"] is DBNull) mstrDeleted = false; else mstrDeleted = Convert.ToBoolean(dr["Deleted"]);
                }
                else mstrDeleted = false;
                colexists = dt.Columns.Contains("Archived");
                if (colexists)
                {
                    if (dr["Archived"] is DBNull) mstrArchived = false; else mstrArchived = Convert.ToBoolean(dr["Archived"]);
                }
                else mstrArchived = false;
                colexists = dt.Columns.Contains("Archived_Date");
                if (colexists)
                {
                    // The sentinel date is parsed from a string with the current culture. Its day
                    // and month are equal, so day-first and month-first cultures give the same
                    // result.
                    if (dr["Archived_Date"] is DBNull) mstrArchivedDate = Convert.ToDateTime("01/01/1900"); else mstrArchivedDate = Convert.ToDateTime(dr["Archived_Date"]);
                }
                else mstrArchivedDate = Convert.ToDateTime("01/01/1900");
                colexists = dt.Columns.Contains("Test_Key_Id");
                if (colexists)
                {
                    if (dr["Test_Key_Id"] is DBNull) mstrTestKeyID = 0; else mstrTestKeyID = Convert.ToInt32(dr["Test_Key_Id"]);
                }
                else mstrTestKeyID = 0;
                colexists = dt.Columns.Contains("display_order");
                if (colexists)
                {
                    if (dr["display_order"] is DBNull) mstrDisplayOrder = ""; else mstrDisplayOrder = Convert.ToString(dr["display_order"]);
                }
                else mstrDisplayOrder = "";
                colexists = dt.Columns.Contains("display_number");
                if (colexists)
                {
                    if (dr["display_number"] is DBNull) mstrDisplayNumber = 0; else mstrDisplayNumber = Convert.ToInt32(dr["display_number"]);
                }
                else mstrDisplayNumber = 0;
                colexists = dt.Columns.Contains("review_url");
                if (colexists)
                {
                    if (dr["review_url"] is DBNull) mstrReviewUrl = ""; else mstrReviewUrl = Convert.ToString(dr["review_url"]);
                }
                else mstrReviewUrl = "";
                colexists = dt.Columns.Contains("Include_Passage");
                if (colexists)
                {
                    if (dr["Include_Passage"] is DBNull) mstrIncludePassage= false; else mstrIncludePassage = Convert.ToBoolean(dr["Include_Passage"]);
                }
                else mstrIncludePassage = false;
                // Runs only inside the row-found branch, so the count goes from 0 to 1 exactly
                // when a row was loaded.
                mstrRecordCount++;
            }
        }

        #endregion
    }
}
