/*
 * Holds one test question's fields and reads question rows either from the in-memory LocalCache
 * tables or, when the cache is not available, from the TestQuestion SOAP web service.
 * GetTestQuestion fills the private fields through SetLocalVariables, and the properties then
 * expose them. The list methods return DataTables and never touch the fields. Every web-service
 * call builds a fresh proxy, passes its URL through ZENLETIXCredentials.SetWSURL and attaches an
 * AuthHeader holding ZENLETIXCredentials.Username and Password before invoking. The teacher
 * lookups and all writes (post, columns, zoom) always go to the web service, even when the cache
 * is available.
 */
using System;
using System.Linq;
using System.Data;

namespace LanneVan
{
    /// <summary>
    /// A mutable record for a single question plus static-free query helpers. Instance state
    /// changes only through the property setters and GetTestQuestion; the list and write methods
    /// leave it untouched.
    /// </summary>
    public class TestQuestion
    {
        /// <summary>
        /// Backing fields start at C# defaults and keep them until GetTestQuestion finds a row,
        /// after which SetLocalVariables gives each one either the row's value or its own fallback.
        /// </summary>
        private int mstrID;
        private int mstrTestDetailID;
        private int mstrQuestionID;
        private string mstrQuestionNumber;
        private int mstrGradeNumber;
        private int mstrStandardID;
        private int mstrIndicatorID; 
        private bool mstrActive;
        private bool mstrDeleted;
        private bool mstrArchived;
        private DateTime mstrArchivedDate;
        private bool mstrZENLETIXEnabled;
        private bool mstrReviewQuestion;
        private Int16 mstrZENLETIXZoomFactor;
        private Int16 mstrZENLETIXNumberColumns;
        /// <summary>
        /// Number of rows in the last GetTestQuestion result; zero after a miss. Only
        /// GetTestQuestion and SetLocalVariables write it.
        /// </summary>
        private Int16 mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public int TestDetailID
        {
            get { return mstrTestDetailID; }
            set { mstrTestDetailID = value; }
        }

        public int QuestionID
        {
            get { return mstrQuestionID; }
            set { mstrQuestionID = value; }
        }
        public string QuestionNumber
        {
            get { return mstrQuestionNumber; }
            set { mstrQuestionNumber = value; }
        }

        public int GradeNumber
        {
            get { return mstrGradeNumber; }
            set { mstrGradeNumber = value; }
        }

        public int StandardID
        {
            get { return mstrStandardID; }
            set { mstrStandardID = value; }
        }

        public int IndicatorID
        {
            get { return mstrIndicatorID; }
            set { mstrIndicatorID = value; }
        }

        public bool Active
        {
            get { return mstrActive; }
            set { mstrActive = value; }
        }

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public bool Archived
        {
            get { return mstrArchived; }
            set { mstrArchived = value; }
        }

        public DateTime ArchivedDate
        {
            get { return mstrArchivedDate; }
            set { mstrArchivedDate = value; }
        }

        public bool ZENLETIXEnabled
        {
            get { return mstrZENLETIXEnabled; }
            set { mstrZENLETIXEnabled = value; }
        }

        public bool ReviewQuestion
        {
            get { return mstrReviewQuestion; }
            set { mstrReviewQuestion = value; }
        }

        public Int16 ZENLETIXZoomFactor
        {
            get { return mstrZENLETIXZoomFactor; }
            set { mstrZENLETIXZoomFactor = value; }
        }

        public Int16 ZENLETIXNumberColumns
        {
            get { return mstrZENLETIXNumberColumns; }
            set { mstrZENLETIXNumberColumns = value; }
        }

        /// <summary>
        /// Read-only, so callers can check it after GetTestQuestion to tell a hit from a miss: the
        /// other fields are not cleared on a miss.
        /// </summary>
        public Int16 RecordCount
        { get { return mstrRecordCount; } }

        /// <summary>
        /// Loads the question with the given ID into this object's fields. On a miss RecordCount
        /// becomes 0 and every other field keeps whatever value it already had.
        /// </summary>
        public void GetTestQuestion(int id)
        {
            if (LocalCache.CacheAvailable)
            {
                // The filter quotes the number, e.g. id 42 gives "ID = '42'", and the DataTable
                // expression engine converts the string to the column's type before comparing.
                DataRow[] dr = LocalCache.TestQuestionTable.Select("ID = '" + id.ToString().Trim() + "'");

                // Clone copies only the schema, so tbl starts empty and later changes to it do not
                // reach the cached table.
                DataTable tbl = LocalCache.TestQuestionTable.Clone();

                // The early return skips SetLocalVariables entirely, leaving the previous
                // question's values in place.
                if (dr.Length == 0)
                {
                    mstrRecordCount = 0;
                    return;
                }

                // Only the first matching row is copied, so the cache path always yields
                // RecordCount 1 on a hit.
                tbl.ImportRow(dr[0]);

                DataSet ds = new DataSet();
                ds.Tables.Add(tbl);

                SetLocalVariables(ds);
            }
            else
            {

                TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

                // The proxy's default URL is passed through SetWSURL and the result replaces it,
                // so the call goes to whatever address that helper returns.
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

                // The header is built per call from the current credential values, so a change to
                // ZENLETIXCredentials takes effect on the next request.
                TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
                ah.UserName = ZENLETIXCredentials.Username;
                ah.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = ah;

                // Reset before the call so a result table with no rows leaves RecordCount at 0,
                // because SetLocalVariables only writes it when rows exist.
                mstrRecordCount = 0;
                System.Data.DataSet ds = ws.GetTestQuestion(id);

                SetLocalVariables(ds);
            }
        }

        /// <summary>
        /// Returns every question row for one test detail, or only those flagged ReviewQuestion
        /// when reviewonly is true. The cache path returns a detached copy; the service path
        /// returns the "TestQuestion" table from the response.
        /// </summary>
        public DataTable GetTestQuestionByTestDetailID(int testdetailid, bool reviewonly)
        {
            if (LocalCache.CacheAvailable)
            {
                DataRow[] dr;

                // Example: testdetailid 7 with reviewonly true builds "Test_Detail_ID = '7' And
                // ReviewQuestion = 'True'"; with false, only the detail condition is applied.
                if (reviewonly)
                    dr = LocalCache.TestQuestionTable.Select("Test_Detail_ID = '" + testdetailid.ToString().Trim() +
                   "' And ReviewQuestion = 'True'");
                else
                    dr = LocalCache.TestQuestionTable.Select("Test_Detail_ID = '" + testdetailid.ToString().Trim() + "'");

                DataTable tbl = LocalCache.TestQuestionTable.Clone();

                // ImportRow keeps each row's values and state while giving it to the new table, so
                // the caller can edit the result without changing LocalCache.
                foreach (DataRow drw in dr)
                {
                    tbl.ImportRow(drw);
                }

                return tbl;
            }
            else
            {

                TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

                TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
                ah.UserName = ZENLETIXCredentials.Username;
                ah.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = ah;

                // In this branch the review filter is passed to the service rather than applied
                // locally.
                DataSet ds = ws.GetTestQuestionByTestDetailID(testdetailid, reviewonly);
                DataTable tbl = ds.Tables["TestQuestion"];

                return tbl;
            }
        }

        /// <summary>
        /// Like the two-argument overload but also keeps only rows enabled for the requested test
        /// version.
        /// </summary>
        public DataTable GetTestQuestionByTestDetailID(int testdetailid, int testversion, bool reviewonly)
        {
            //determine the database column to use
            string ColName;
            // Any version other than 1 selects the second column: testversion 1 gives
            // "Version1Enabled = 'True'", while 2, 0 or 3 all give "Version2Enabled = 'True'".
            if (testversion == 1)
                ColName = "Version1Enabled = 'True'";
            else
                ColName = "Version2Enabled = 'True'";

            if (LocalCache.CacheAvailable)
            {
                DataRow[] dr;

                // The version condition is appended to the detail filter, e.g. detail 7, version
                // 2, review only: "Test_Detail_ID = '7' And ReviewQuestion = 'True' And
                // Version2Enabled = 'True'".
                if (reviewonly)
                    dr = LocalCache.TestQuestionTable.Select("Test_Detail_ID = '" + testdetailid.ToString().Trim() +
                   "' And ReviewQuestion = 'True' And " + ColName);
                else
                    dr = LocalCache.TestQuestionTable.Select("Test_Detail_ID = '" + testdetailid.ToString().Trim() +
                        "' And " + ColName);

                DataTable tbl = LocalCache.TestQuestionTable.Clone();

                foreach (DataRow drw in dr)
                {
                    tbl.ImportRow(drw);
                }

                return tbl;
            }
            else
            {

                TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

                TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
                ah.UserName = ZENLETIXCredentials.Username;
                ah.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = ah;

                // The service applies the detail and review filters but not the version one, so
                // the version column is filtered here on the returned rows.
                DataSet ds = ws.GetTestQuestionByTestDetailIDVersions(testdetailid, reviewonly);
                // The copy is made from the response table's own schema, so the result has the
                // service's columns rather than the cache's.
                DataTable tbl = ds.Tables["TestQuestion"].Clone();

                DataRow[] dr = ds.Tables["TestQuestion"].Select(ColName);
                foreach (DataRow drw in dr)
                {
                    tbl.ImportRow(drw);
                }

                return tbl;
            }
        }

        public DataTable GetAllTestQuestion()
        {
            if (LocalCache.CacheAvailable)
            {
                // Unlike the other cache reads, this returns the cached DataTable itself, not a
                // copy, so edits made by the caller change LocalCache.TestQuestionTable directly.
                return LocalCache.TestQuestionTable;
            }
            else
            {

                TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

                TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
                ah.UserName = ZENLETIXCredentials.Username;
                ah.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = ah;

                System.Data.DataSet ds = ws.GetAllTestQuestion();
                DataTable tbl = ds.Tables["TestQuestion"];

                return tbl;
            }
        }

        /// <summary>
        /// Always queries the web service, whatever the cache state, and returns its DataTable
        /// unchanged.
        /// </summary>
        public DataTable GetTeacherTestQuestion(int teacherid)
        {
            TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

            TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
            ah.UserName = ZENLETIXCredentials.Username;
            ah.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = ah;

            DataTable dt = ws.GetTeacherTestQuestion(teacherid);
            return dt;
        }

        /// <summary>
        /// Same as GetTeacherTestQuestion but calls the service's version-aware query; LocalCache
        /// is never consulted.
        /// </summary>
        public DataTable GetTeacherTestQuestionVersions(int teacherid)
        {
            TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

            TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
            ah.UserName = ZENLETIXCredentials.Username;
            ah.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = ah;

            DataTable dt = ws.GetTeacherTestQuestionVersions(teacherid);
            return dt;
        }

        /// <summary>
        /// Sends the whole DataSet to the service. Nothing here updates LocalCache, so cache-based
        /// reads in this class keep the rows they already hold.
        /// </summary>
        public void PostTestQuestion(DataSet ds)
        {
            TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

            TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
            ah.UserName = ZENLETIXCredentials.Username;
            ah.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = ah;

            ws.PostTestQuestion(ds);
        }

        /// <summary>
        /// Stores a new column count for question id on the service side only; this object's
        /// ZENLETIXNumberColumns is not changed.
        /// </summary>
        public void setTestQuestionColumns(int id, Int16 columns)
        {
            TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

            TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
            ah.UserName = ZENLETIXCredentials.Username;
            ah.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = ah;
           
            ws.SetTestQuestionColumns(id, columns);         
        }

        /// <summary>
        /// Sends the zoom to the service and returns the value the service replies with; the local
        /// ZENLETIXZoomFactor field is left as it was.
        /// </summary>
        public Int16 setTestQuestionZoom(int id, Int16 zoom)
        {
            TestQuestionWebService.TestQuestion ws = new TestQuestionWebService.TestQuestion();

            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);

            TestQuestionWebService.AuthHeader ah = new TestQuestionWebService.AuthHeader();
            ah.UserName = ZENLETIXCredentials.Username;
            ah.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = ah;
           
            return ws.SetTestQuestionZoom(id, zoom);
        }

        /// <summary>
        /// Copies the first row of the "TestQuestion" table into the fields. For each optional
        /// column a missing column and a DBNull value give the same fallback: 0, "", false, 1 Jan
        /// 1900, or 2 for the column count.
        /// </summary>
        private void SetLocalVariables(System.Data.DataSet ds)
        {
            System.Data.DataTable dt = ds.Tables["TestQuestion"];

            //determine the number of records
            if (dt.Rows.Count > 0)
            {
                // Convert.ToInt16 throws OverflowException if the table holds more than 32767
                // rows.
                mstrRecordCount = Convert.ToInt16(dt.Rows.Count);

                // Only the first row is read even when the service returns several; RecordCount
                // still reports the full count.
                DataRow dr = dt.Rows[0];

                // ID has no Contains check, so the result table must have an ID column.
                if (dr["ID"] is DBNull)
                    mstrID = 0;
                else
                    mstrID = Convert.ToInt32(dr["ID"]);

                // Each optional column is first checked with Contains, because the cache and
                // service tables need not carry the same columns.
                if (dt.Columns.Contains("Test_Detail_ID"))
                {
                    if (dr["Test_Detail_ID"] is DBNull)
                        mstrTestDetailID = 0;
                    else
                        mstrTestDetailID = Convert.ToInt32(dr["Test_Detail_ID"]);
                }
                else
                    mstrTestDetailID = 0;

                if (dt.Columns.Contains("Question_ID"))
                {
                    if (dr["Question_ID"] is DBNull)
                        mstrQuestionID = 0;
                    else
                        mstrQuestionID = Convert.ToInt32(dr["Question_ID"]);
                }
                else
                    mstrQuestionID = 0;

                if (dt.Columns.Contains("Question_Number"))
                {
                    if (dr["Question_Number"] is DBNull)
                        mstrQuestionNumber = "";
                    else
                        mstrQuestionNumber = Convert.ToString(dr["Question_Number"]);
                }
                else
                    mstrQuestionNumber = "";

                if (dt.Columns.Contains("Grade_Number"))
                {
                    if (dr["Grade_Number"] is DBNull)
                        mstrGradeNumber = 0;
                    else
                        mstrGradeNumber = Convert.ToInt32(dr["Grade_Number"]);
                }
                else
                    mstrGradeNumber = 0;

                if (dt.Columns.Contains("Standard_ID"))
                {
                    if (dr["Standard_ID"] is DBNull)
                        mstrStandardID = 0;
                    else
                        mstrStandardID = Convert.ToInt32(dr["Standard_ID"]);
                }
                else
                    mstrStandardID = 0;

                if (dt.Columns.Contains("Indicator_ID"))
                {
                    if (dr["Indicator_ID"] is DBNull)
                        mstrIndicatorID = 0;
                    else
                        mstrIndicatorID = Convert.ToInt32(dr["Indicator_ID"]);
                }
                else
                    mstrIndicatorID = 0;

                if (dt.Columns.Contains("Active"))
                {
                    if (dr["Active"] is DBNull)
                        mstrActive = false;
                    else
                        mstrActive = Convert.ToBoolean(dr["Active"]);
                }
                else
                    mstrActive = false;

                if (dt.Columns.Contains("Deleted"))
                {
                    if (dr["Deleted"] is DBNull)
                        mstrDeleted = false;
                    else
                        mstrDeleted = Convert.ToBoolean(dr["Deleted"]);
                }
                else
                    mstrDeleted = false;

                if (dt.Columns.Contains("Archived"))
                {
                    if (dr["Archived"] is DBNull)
                        mstrArchived = false;
                    else
                        mstrArchived = Convert.ToBoolean(dr["Archived"]);
                }
                else
                {
                    mstrArchived = false;
                }

                if (dt.Columns.Contains("Archived_Date"))
                {
                    // Both day-first and month-first cultures read this string as 1 January 1900,
                    // so the fallback date does not depend on culture.
                    if (dr["Archived_Date"] is DBNull)
                        mstrArchivedDate = Convert.ToDateTime("01/01/1900");
                    else
                        mstrArchivedDate = Convert.ToDateTime(dr["Archived_Date"]);
                }
                else
                    mstrArchivedDate = Convert.ToDateTime("01/01/1900");

                if (dt.Columns.Contains("ZENLETIXEnabled"))
                {
                    if (dr["ZENLETIXEnabled"] is DBNull)
                        mstrZENLETIXEnabled = false;
                    else
                        mstrZENLETIXEnabled = Convert.ToBoolean(dr["ZENLETIXEnabled"]);
                }
                else
                    mstrZENLETIXEnabled = false;

                if (dt.Columns.Contains("ReviewQuestion"))
                {
                    if (dr["ReviewQuestion"] is DBNull)
                        mstrReviewQuestion = false;
                    else
                        mstrReviewQuestion = Convert.ToBoolean(dr["ReviewQuestion"]);
                }
                else
                    mstrReviewQuestion = false;

                if (dt.Columns.Contains("ZENLETIXZoomFactor"))
                {
                    if (dr["ZENLETIXZoomFactor"] is DBNull)
                        mstrZENLETIXZoomFactor = 0;
                    else
                        mstrZENLETIXZoomFactor = Convert.ToInt16(dr["ZENLETIXZoomFactor"]);
                }
                else
                    mstrZENLETIXZoomFactor = 0;

                if (dt.Columns.Contains("ZENLETIXNumberColumns"))
                {
                    // Unlike the other numeric fields, the column count falls back to 2, not 0.
                    if (dr["ZENLETIXNumberColumns"] is DBNull)
                        mstrZENLETIXNumberColumns = 2;
                    else
                        mstrZENLETIXNumberColumns = Convert.ToInt16(dr["ZENLETIXNumberColumns"]);
                }
                else
                    mstrZENLETIXNumberColumns = 2;
            }
        }
    }
}
