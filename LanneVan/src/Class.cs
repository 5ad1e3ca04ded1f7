/*
 * Loads class records either from an in-memory cache table or from a web service client, and
 * copies the first row of a result into private fields that the properties expose. GetClass and
 * GetClassByProClassID fill the object's state through SetLocalVariables, while the other lookups
 * return a DataTable and leave the fields alone. Every public method checks
 * LocalCache.CacheAvailable first and only builds a ClassX client with an AuthHeader when it is
 * false. RecordCount tells whether the last fill found a row, so read it after GetClass or
 * GetClassByProClassID before using the other properties.
 */
using System;
using System.Data;
using LanneVan.ClassWebService;

namespace LanneVan
{
    public class Class
    {
        #region Local Variables
        /// <summary>
        /// Holds 0 or 1: SetLocalVariables resets it and adds one when it reads a row, and GetClass
        /// sets it to 0 when the cache has no match.
        /// </summary>
        private short mstrRecordCount = 0; //used to keep track of if data found
        private int mstrID;
        private DateTime mstrClassDate;
        private int mstrSchoolID;
        private int mstrTeacherID;
        private string mstrSubjectCode;
        private short mstrGradeNumber;
        private bool mstrDeleted;
        private int mstrProClassID;
        private bool mstrRestrictTests;
        #endregion

        #region Public Properties
        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public DateTime ClassDate
        {
            get { return mstrClassDate; }
            set { mstrClassDate = value; }
        }

        public int SchoolID
        {
            get { return mstrSchoolID; }
            set { mstrSchoolID = value; }
        }

        public int TeacherID
        {
            get { return mstrTeacherID; }
            set { mstrTeacherID = value; }
        }

        public string SubjectCode
        {
            get { return mstrSubjectCode; }
            set { mstrSubjectCode = value; }
        }

        public Int16 GradeNumber
        {
            get { return mstrGradeNumber; }
            set { mstrGradeNumber = value; }
        }

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public int ProClassID
        {
            get { return mstrProClassID; }
            set { mstrProClassID = value; }
        }

        public bool RestrictTests
        {
            get { return mstrRestrictTests; }
            set { mstrRestrictTests = value; }
        }

        /// <summary>
        /// Read-only and never above 1, even when a lookup matched several rows.
        /// </summary>
        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }
        #endregion

        #region Public Methods

        public void GetClass(int id)
        {
            if (LocalCache.CacheAvailable)
            {
                // For id 42 the filter text is ID = '42', and Select returns every matching row.
                DataRow[] classRows = LocalCache.ClassTable.Select("ID = '" + id.ToString().Trim() + "'");
                // Clone copies only the schema, and the rename gives the table the name "Class"
                // that SetLocalVariables looks up.
                DataTable dt = LocalCache.ClassTable.Clone();
                dt.TableName = "Class";
                // This early return leaves every field except RecordCount holding values from any
                // earlier lookup.
                if (classRows.Length == 0) { mstrRecordCount = 0; return; }
                // Only the first match is imported, so SetLocalVariables sees at most one row.
                dt.ImportRow(classRows[0]);
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                SetLocalVariables(ds);
                return;
            }

            ClassX cws = new ClassX();
            // SetWSURL receives the client's default URL and its result replaces it.
            cws.Url = ZENLETIXCredentials.SetWSURL(cws.Url);
            AuthHeader au = new AuthHeader();
            au.UserName = ZENLETIXCredentials.Username;
            au.Password = ZENLETIXCredentials.Password;
            cws.AuthHeaderValue = au;

            // The returned DataSet must contain a table named "Class", or SetLocalVariables fails
            // on the null table.
            DataSet dspa = cws.GetClass(id);
            SetLocalVariables(dspa);
        }

        public DataTable GetClassBySchoolID(int schoolid)
        {
            if (LocalCache.CacheAvailable)
            {
                // Builds the same quoted filter as GetClass, here on School_ID; a school with no
                // classes yields an empty table with the cache schema.
                DataRow[] classRows = LocalCache.ClassTable.Select("School_ID = '" + schoolid.ToString().Trim() + "'");
                DataTable dt = LocalCache.ClassTable.Clone();
                foreach (DataRow dr in classRows)
                {
                    dt.ImportRow(dr);
                }
                // The clone keeps the cache table's name and is not renamed to "Class".
                return dt;
            }

            ClassX cws = new ClassX();
            cws.Url = ZENLETIXCredentials.SetWSURL(cws.Url);
            AuthHeader au = new AuthHeader();
            au.UserName = ZENLETIXCredentials.Username;
            au.Password = ZENLETIXCredentials.Password;
            cws.AuthHeaderValue = au;

            DataSet dspa = cws.GetClassBySchoolID(schoolid);
            // The DataTableCollection name indexer gives null when the service returns no "Class"
            // table, and that null is passed to the caller.
            DataTable dst = dspa.Tables["Class"];
            return dst;
        }

        public DataTable GetClassByTeacherID(int teacherid)
        {
            // On the cache path the whole cached table is returned without filtering on teacherid
            // and without the Display_Member column built below.
            if (LocalCache.CacheAvailable)
                return LocalCache.ClassTable;
            
            ClassX cws = new ClassX();
            cws.Url = ZENLETIXCredentials.SetWSURL(cws.Url);
            AuthHeader au = new AuthHeader();
            au.UserName = ZENLETIXCredentials.Username;
            au.Password = ZENLETIXCredentials.Password;
            cws.AuthHeaderValue = au;

            DataSet dspa = cws.GetClassByTeacherID(teacherid);
            DataTable dst = dspa.Tables["Class"];
            
            // The columns are added without a type, so they are string columns and each copied
            // value is stored as text.
            DataTable retTable = new DataTable();
            retTable.Columns.Add("ID");
            retTable.Columns.Add("Class_Date");
            retTable.Columns.Add("School_ID");
            retTable.Columns.Add("Teacher_ID");
            retTable.Columns.Add("Subject_Code");
            retTable.Columns.Add("Grade_Number");
            retTable.Columns.Add("Deleted");
            retTable.Columns.Add("pro_class_id");
            retTable.Columns.Add("Restrict_Tests");
            retTable.Columns.Add("Display_Member");
            foreach (DataRow dr in dst.Rows)
            {
                DataRow drNew = retTable.NewRow();
                drNew["ID"] = dr["ID"];
                drNew["Class_Date"] = dr["Class_Date"];
                drNew["School_ID"] = dr["School_ID"];
                drNew["Teacher_ID"] = dr["Teacher_ID"];
                drNew["Subject_Code"] = dr["Subject_Code"];
                drNew["Grade_Number"] = dr["Grade_Number"];
                drNew["Deleted"] = dr["Deleted"];
                drNew["pro_class_id"] = dr["pro_class_id"];
                drNew["Restrict_Tests"] = dr["Restrict_Tests"];
                // Convert.ToInt32 throws on a DBNull pro_class_id. Example: Subject_Code "Read",
                // Grade_Number 3 and pro_class_id 0 give "Reading Grade: 3"; with pro_class_id 17
                // the text ends " SelleRia Class ID: 17".
                if (Convert.ToInt32(dr["pro_class_id"]) == 0)
                    drNew["Display_Member"] = GetSubject(Convert.ToString(dr["Subject_Code"])) + " Grade: " + dr["Grade_Number"];
                else
                    drNew["Display_Member"] = GetSubject(Convert.ToString(dr["Subject_Code"])) + " Grade: " + dr["Grade_Number"] + " SelleRia Class ID: " + Convert.ToString(dr["pro_class_id"]);
                retTable.Rows.Add(drNew);
            }
            return retTable;
        }

        public void GetClassByProClassID(int proclassid)
        {
            if (LocalCache.CacheAvailable)
            {
                // All matching rows are imported, but SetLocalVariables reads only the first, so
                // which class is loaded depends on the cache's row order.
                DataRow[] classRows = LocalCache.ClassTable.Select("pro_class_id = '" + proclassid.ToString().Trim() + "'");
                DataTable dt = LocalCache.ClassTable.Clone();
                dt.TableName = "Class";
                // With no matches the table stays empty and SetLocalVariables leaves RecordCount
                // at 0.
                foreach (DataRow dr in classRows)
                {
                    dt.ImportRow(dr);
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                SetLocalVariables(ds);
                return;
            }
            else
            {
                ClassX cws = new ClassX();
                cws.Url = ZENLETIXCredentials.SetWSURL(cws.Url);
                AuthHeader au = new AuthHeader();
                au.UserName = ZENLETIXCredentials.Username;
                au.Password = ZENLETIXCredentials.Password;
                cws.AuthHeaderValue = au;

                // Same service contract as GetClass: the result needs a "Class" table.
                DataSet dspa = cws.GetClassByProClassID(proclassid);
                SetLocalVariables(dspa);
            }
        }

        public DataTable GetAllClass()
        {
            if (LocalCache.CacheAvailable)
            {
                // No copy is made here; the table handed back is whatever LocalCache.ClassTable
                // returns.
                return LocalCache.ClassTable;
            }

            ClassX cws = new ClassX();
            cws.Url = ZENLETIXCredentials.SetWSURL(cws.Url);
            AuthHeader au = new AuthHeader();
            au.UserName = ZENLETIXCredentials.Username;
            au.Password = ZENLETIXCredentials.Password;
            cws.AuthHeaderValue = au;

            DataSet dspa = cws.GetAllClass();
            DataTable dst = dspa.Tables["Class"];
            return dst;
        }

        /// <summary>
        /// Reads only row 0 of the "Class" table; the Convert calls throw on DBNull or
        /// unconvertible values, which can leave some fields updated and RecordCount at 0.
        /// </summary>
        private void SetLocalVariables(DataSet ds)
        {
            DataTable dt = ds.Tables["Class"];
            // Resetting first means an empty result reports 0 even after an earlier successful
            // fill.
            mstrRecordCount = 0;
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                mstrID = Convert.ToInt32(dr["Id"]);
                mstrClassDate = Convert.ToDateTime(dr["Class_Date"]);
                mstrSchoolID = Convert.ToInt32(dr["School_ID"]);
                mstrTeacherID = Convert.ToInt32(dr["Teacher_ID"]);
                mstrSubjectCode = Convert.ToString(dr["Subject_Code"]);
                mstrGradeNumber = Convert.ToInt16(dr["Grade_Number"]);
                mstrDeleted = Convert.ToBoolean(dr["Deleted"]);
                mstrProClassID = Convert.ToInt32(dr["pro_class_id"]);
                mstrRestrictTests = Convert.ToBoolean(dr["Restrict_Tests"]);
                // Incremented only after every field converted, so a count of 1 means the whole
                // row was read.
                mstrRecordCount += 1;
            }
        }

        /// <summary>
        /// Turns a subject code into the text used in Display_Member; matching is exact and
        /// case-sensitive, so "math", an empty string or null all give "Unknown".
        /// </summary>
        private string GetSubject(string inSubject)
        {
            switch (inSubject)
            {
                case "Math":
                    return "Math";
                case "Read":
                    return "Reading";
                case "Citz":
                    return "Social Studies";
                case "Sci":
                    return "Science";
                default:
                    return "Unknown";
            }
        }

        #endregion
    }
}
