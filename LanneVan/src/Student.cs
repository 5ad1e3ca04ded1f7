/*
 * Represents a single student record and lists students, reading either from an in-memory
 * LocalCache table or from a SOAP web service. While LocalCache.CacheAvailable is true, the lookup
 * methods filter LocalCache.StudentTable with DataTable.Select. The single-record lookups copy the
 * first match into a clone of that table, so SetLocalVariables can read it like a service
 * response. Otherwise each method builds a proxy, rewrites its Url through
 * ZENLETIXCredentials.SetWSURL and attaches an AuthHeader before calling. SetLocalVariables fills
 * the fields from the first row of the "Student" table, tolerating absent columns, and RecordCount
 * tells callers whether a row was loaded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace LanneVan
{
    public class Student
    {
        private int mstrID;
        private string mstrFirstName;
        private string mstrInitials;
        private string mstrLastName;
        private string mstrEmailAddress;
        private string mstrPassword;
        private bool mstrDeleted;
        private int mstrLoginUserID;
        private int mstrProStudentID;
        private string mstrGender;
        private int mstrSchoolID;

        /// <summary>
        /// Only ever 0 or 1. Each single-record lookup sets it, and a miss leaves every other field
        /// with its earlier value.
        /// </summary>
        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string FirstName
        {
            get { return mstrFirstName; }
            set { mstrFirstName = value; }
        }

        /// <summary>
        /// Exposed as Initial but backed by mstrInitials, which SetLocalVariables fills from the
        /// "Initial" column.
        /// </summary>
        public string Initial
        {
            get { return mstrInitials; }
            set { mstrInitials = value; }
        }

        public string LastName
        {
            get { return mstrLastName; }
            set { mstrLastName = value; }
        }

        public string EmailAddress
        {
            get { return mstrEmailAddress; }
            set { mstrEmailAddress = value; }
        }

        /// <summary>
        /// Filled from the "password" column when that column exists, otherwise set to an empty
        /// string.
        /// </summary>
        public string Password
        {
            get { return mstrPassword; }
            set { mstrPassword = value; }
        }

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public int LoginUserID
        {
            get { return mstrLoginUserID; }
            set { mstrLoginUserID = value; }
        }

        public int ProStudentID
        {
            get { return mstrProStudentID; }
            set { mstrProStudentID = value; }
        }

        public string Gender
        {
            get { return mstrGender; }
            set { mstrGender = value; }
        }

        public int SchoolID
        {
            get { return mstrSchoolID; }
            set { mstrSchoolID = value; }
        }

        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        /// <summary>
        /// Loads the student whose Id matches into the fields, taking the cache branch or the
        /// service branch according to CacheAvailable at call time.
        /// </summary>
        public void GetStudent(int id)
        {
            //use the cache if available
            if (LocalCache.CacheAvailable == true)
            {
                //use the local cache - no need to hit the web service
                DataRow[] dr = LocalCache.StudentTable.Select("ID = '" + id.ToString().Trim() + "'");

                //clone the existing dt so we dont have to create a new one
                DataTable dt = LocalCache.StudentTable.Clone();

                //dump the first row of the results into the datatable
                if (dr.Length == 0) { this.mstrRecordCount = 0; return; }
                // An empty match has already returned with RecordCount 0 and the fields unchanged.
                // The filter is built as text, so id 42 gives "ID = '42'". Only the first match is
                // used: ImportRow adds a copy of it to the clone, which Clone created with the
                // schema and table name but no rows.
                dt.ImportRow(dr[0]);


                //add the datatable to a dataset so SetLocalVariables will work
                DataSet ds = new DataSet();
                // SetLocalVariables looks the table up by the name "Student", so this path works
                // only when the cloned cache table carries that name.
                ds.Tables.Add(dt);

                //load into variables
                this.SetLocalVariables(ds);
            }
            else
            {
                //no cache - use the web service           
                StudentWebService.Student ws = new StudentWebService.Student();
                // On the service path, the proxy's generated Url is replaced by the SetWSURL
                // result, and the shared credentials go into the AuthHeader before GetStudent is
                // called.
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
                h.UserName = ZENLETIXCredentials.Username;
                h.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = h;

                // The service response goes through the same mapping as the cache path, so both
                // sources yield the same field defaults.
                DataSet ds = ws.GetStudent(id);
                this.SetLocalVariables(ds);
            }
        }

        /// <summary>
        /// Same flow as GetStudent, but it matches the LoginUser_ID column in the cache and calls
        /// GetStudentByLoginUserID on the service.
        /// </summary>
        public void GetStudentByLoginUserID(int loginuserid)
        {
            //use the cache if available
            if (LocalCache.CacheAvailable == true)
            {
                //use the local cache - no need to hit the web service
                DataRow[] dr = LocalCache.StudentTable.Select("LoginUser_ID = '" + loginuserid.ToString().Trim() + "'");

                //clone the existing dt so we dont have to create a new one
                DataTable dt = LocalCache.StudentTable.Clone();

                //dump the first row of the results into the datatable
                if (dr.Length == 0) { this.mstrRecordCount = 0; return; }
                // As in GetStudent, only the first matching row is used. For example, loginuserid
                // 7 gives the filter "LoginUser_ID = '7'".
                dt.ImportRow(dr[0]);


                //add the datatable to a dataset so SetLocalVariables will work
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                //load into variables
                this.SetLocalVariables(ds);
            }
            else
            {
                //no cache - use the web service
                StudentWebService.Student ws = new StudentWebService.Student();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
                h.UserName = ZENLETIXCredentials.Username;
                h.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = h;

                DataSet ds = ws.GetStudentByLoginUserID(loginuserid);
                this.SetLocalVariables(ds);
            }
        }

        /// <summary>
        /// Same flow again, keyed on the pro_student_id column in the cache and on
        /// GetStudentByProStudentID in the service.
        /// </summary>
        public void GetStudentByProStudentID(int proStudentid)
        {
            //use the cache if available
            if (LocalCache.CacheAvailable == true)
            {
                //use the local cache - no need to hit the web service
                DataRow[] dr = LocalCache.StudentTable.Select("pro_student_id = '" + proStudentid.ToString().Trim() + "'");

                //clone the existing dt so we dont have to create a new one
                DataTable dt = LocalCache.StudentTable.Clone();

                //dump the first row of the results into the datatable
                if (dr.Length == 0) { this.mstrRecordCount = 0; return; }
                dt.ImportRow(dr[0]);


                //add the datatable to a dataset so SetLocalVariables will work
                DataSet ds = new DataSet();
                // The table is wrapped in a new DataSet because SetLocalVariables takes a DataSet
                // and reads its "Student" table.
                ds.Tables.Add(dt);

                //load into variables
                this.SetLocalVariables(ds);
            }
            else
            {
                //no cache - use the web service
                StudentWebService.Student ws = new StudentWebService.Student();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
                h.UserName = ZENLETIXCredentials.Username;
                h.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = h;

                DataSet ds = ws.GetStudentByProStudentID(proStudentid);
                this.SetLocalVariables(ds);
            }
        }

        /// <summary>
        /// Returns every matching student rather than loading fields. RecordCount and the fields
        /// are not touched.
        /// </summary>
        public DataTable GetStudentBySchoolID(int schoolid)
        {
            //use the cache if available
            if (LocalCache.CacheAvailable == true)
            {
                //use the local cache - no need to hit the web service
                DataRow[] dr = LocalCache.StudentTable.Select("School_ID = '" + schoolid.ToString().Trim() + "'");

                //clone the existing dt so we dont have to create a new one
                DataTable dt = LocalCache.StudentTable.Clone();

                // Every match is imported into the empty clone. If nothing matches, the caller
                // gets an empty table with the cache schema rather than null.
                foreach (DataRow d in dr) dt.ImportRow(d);   

                return dt;
            }
            else
            {
                //no cache - use the web service
                StudentWebService.Student ws = new StudentWebService.Student();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
                h.UserName = ZENLETIXCredentials.Username;
                h.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = h;

                DataSet ds = ws.GetStudentBySchoolID(schoolid);
                // The service path returns the "Student" table of the response, looked up by name.
                // If no table has that name, the indexer yields null and that null is returned as
                // is.
                DataTable dt = ds.Tables["Student"];
                return dt;
            }
        }

        public DataTable GetAllStudent()
        {
            //use the cache if available
            if (LocalCache.CacheAvailable == true)
            {
                // Returns the cache table as LocalCache.StudentTable yields it, with no filter or
                // clone applied here.
                return LocalCache.StudentTable;
            }
            else
            {
                StudentWebService.Student ws = new StudentWebService.Student();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
                h.UserName = ZENLETIXCredentials.Username;
                h.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = h;

                DataSet ds = ws.GetAllStudent();
                DataTable dt = ds.Tables["Student"];
                return dt;
            }
        }

        /// <summary>
        /// Always goes to the web service, whatever CacheAvailable says, and receives a DataTable
        /// directly instead of a DataSet.
        /// </summary>
        public DataTable GetTeacherStudents(int teacherid)
        {
            StudentWebService.Student ws = new StudentWebService.Student();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            StudentWebService.AuthHeader h = new StudentWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataTable dt = ws.GetTeacherStudents(teacherid);
            return dt;
        }

        private void SetLocalVariables(DataSet ds)
        {
            this.mstrRecordCount = 0;
            DataTable dt = ds.Tables["Student"];
 
            // An empty table leaves every field as it was; only RecordCount, already cleared,
            // reflects the miss.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // Id is read without a column or DBNull check and must be present. Every later
                // column is optional.
                this.mstrID = System.Convert.ToInt32(dr["Id"]);
                // Each column is first checked with Columns.Contains because the cache and service
                // tables need not share a schema. A missing column and a DBNull value both give
                // "", 0 or false. For example, a row lacking gender and holding School_ID 12
                // yields Gender "" and SchoolID 12.
                if (dt.Columns.Contains("First_Name")) { if (dr["First_Name"] is System.DBNull) this.mstrFirstName = ""; else this.mstrFirstName = System.Convert.ToString(dr["First_Name"]); } else this.mstrFirstName = "";
                if (dt.Columns.Contains("Initial")) { if (dr["Initial"] is System.DBNull) this.mstrInitials = ""; else this.mstrInitials = System.Convert.ToString(dr["Initial"]); } else { this.mstrInitials = ""; }
                if (dt.Columns.Contains("Last_Name")) { if (dr["Last_Name"] is System.DBNull) this.mstrLastName = ""; else this.mstrLastName = System.Convert.ToString(dr["Last_Name"]); } else this.mstrLastName = "";
                if (dt.Columns.Contains("email_address")) { if (dr["email_address"] is System.DBNull) this.mstrEmailAddress = ""; else this.mstrEmailAddress = System.Convert.ToString(dr["email_address"]); } else this.mstrEmailAddress = "";
                if (dt.Columns.Contains("password")) { if (dr["password"] is System.DBNull) this.mstrPassword = ""; else this.mstrPassword = System.Convert.ToString(dr["password"]); } else this.mstrPassword = "";
                if (dt.Columns.Contains("Deleted")) { if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]); } else this.mstrDeleted = false;
                if (dt.Columns.Contains("LoginUser_ID")) { if (dr["LoginUser_ID"] is System.DBNull) this.mstrLoginUserID = 0; else this.mstrLoginUserID = System.Convert.ToInt32(dr["LoginUser_ID"]); } else this.mstrLoginUserID = 0;
                if (dt.Columns.Contains("pro_Student_id")) { if (dr["pro_Student_id"] is System.DBNull) this.mstrProStudentID = 0; else this.mstrProStudentID = System.Convert.ToInt32(dr["pro_Student_id"]); } else this.mstrProStudentID = 0;
                if (dt.Columns.Contains("gender")) { if (dr["gender"] is System.DBNull) this.mstrGender = ""; else this.mstrGender = System.Convert.ToString(dr["gender"]); } else { this.mstrGender = ""; }
                if (dt.Columns.Contains("School_ID")) { if (dr["School_ID"] is System.DBNull) this.mstrSchoolID = 0; else this.mstrSchoolID = System.Convert.ToInt32(dr["School_ID"]); } else this.mstrSchoolID = 0;

                // Reached only when every conversion has succeeded. An exception above leaves
                // RecordCount at 0, with some fields already overwritten.
                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }


    }
}
