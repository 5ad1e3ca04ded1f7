using System;
using System.Data;
using System.Data.OleDb;

namespace LanneVan
{
	    /// <summary>
	    /// The Get methods overwrite this instance's fields in place rather than returning a new
	    /// object.
	    /// </summary>
	    public class Teacher
	{
		int mstrID;
		string mstrFirstName;
		string mstrInitial;
		string mstrLastName;
		string mstrEmailAddress;
		string mstrPassword;
                Boolean mstrDeleted;
        int mstrLoginUserID;
        int mstrProTeacherID;
		short mstrRecordCount; 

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

        public string Initial
        {
            get { return mstrInitial; }
            set { mstrInitial = value; }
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

        public int ProTeacherID
        {
            get { return mstrProTeacherID; }
            set { mstrProTeacherID = value; }
        }

        /// <summary>
        /// Read-only. It is 1 after a Get call that found a row and 0 when none was found, so check
        /// it before trusting the other properties.
        /// </summary>
        public short RecordCount
        {
            get { return mstrRecordCount; }
        }
     
        public void GetTeacher(int id)
        {
            LanneVan.TeacherWebService.Teacher ws = new LanneVan.TeacherWebService.Teacher();
            // Each call builds its own proxy and auth header and sets its URL through SetWSURL.
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.TeacherWebService.AuthHeader myheader = new LanneVan.TeacherWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            DataSet ds = new DataSet();
            ds = ws.GetTeacher(id);
            SetLocalVariables(ds);
        }

        public void GetTeacherByLoginUserID(int loginuserid)
        {
            LanneVan.TeacherWebService.Teacher ws = new LanneVan.TeacherWebService.Teacher();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.TeacherWebService.AuthHeader myheader = new LanneVan.TeacherWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            DataSet ds = new DataSet();
            ds = ws.GetTeacherByLoginUserID(loginuserid);
            SetLocalVariables(ds);
        }

        public void GetTeacherByProTeacherID(int proteacherid)
        {
            LanneVan.TeacherWebService.Teacher ws = new LanneVan.TeacherWebService.Teacher();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.TeacherWebService.AuthHeader myheader = new LanneVan.TeacherWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            DataSet ds = new DataSet();
            ds = ws.GetTeacherByProTeacherID(proteacherid);
            SetLocalVariables(ds);
        }

        public DataTable GetAllTeacher()
        {
            LanneVan.TeacherWebService.Teacher ws = new LanneVan.TeacherWebService.Teacher();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.TeacherWebService.AuthHeader myheader = new LanneVan.TeacherWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            DataSet ds = new DataSet();
            ds = ws.GetAllTeacher();
            // Returns null if the result holds no table named "Teacher".
            DataTable dt = ds.Tables["Teacher"];
            return dt;
        }

        private void SetLocalVariables(DataSet ds)
        {
            // Reset first so a lookup that finds no row reports 0. The other fields are not
            // cleared and keep the values from the previous lookup.
            mstrRecordCount = 0;
            DataTable dt;
            // The indexer returns null when the DataSet has no table named "Teacher", so the Rows
            // access below would then throw.
            dt = ds.Tables["Teacher"];
            if (dt.Rows.Count > 0)
            {
                // Only the first row is read and any others are ignored, so RecordCount never
                // exceeds 1.
                DataRow dr = dt.Rows[0];
                // Convert.ToString turns a DBNull column into an empty string, but Convert.ToInt32
                // and Convert.ToBoolean throw on DBNull.
                mstrID = Convert.ToInt32(dr["Id"]);
                mstrFirstName = Convert.ToString(dr["First_Name"]);
                mstrInitial = Convert.ToString(dr["Initial"]);
                mstrLastName = Convert.ToString(dr["Last_Name"]);
                mstrEmailAddress = Convert.ToString(dr["email_address"]);
                mstrPassword = Convert.ToString(dr["password"]);
                mstrDeleted = Convert.ToBoolean(dr["Deleted"]);
                mstrLoginUserID = Convert.ToInt32(dr["LoginUser_ID"]);
                mstrProTeacherID = Convert.ToInt32(dr["pro_teacher_id"]);
                mstrRecordCount ++;
            }
        }

    }
}
