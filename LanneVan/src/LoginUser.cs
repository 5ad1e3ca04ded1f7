using System;
using System.Data;

namespace LanneVan
{
    /// <summary>
    /// One login user row fetched from the LoginUser web service by ID or by user name.
    /// </summary>
    public class LoginUser
    {
        private int mstrID;
        private string mstrUserName;
        private string mstrFirstName;
        private string mstrLastName;
        private string mstrUserType;
        private int mstrSchoolID;
        private int mstrDistrictID;
        private bool mstrDeleted;

        /// <summary>
        /// The number of rows loaded by the last lookup, which is 0 or 1.
        /// </summary>
        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string UserName
        {
            get { return mstrUserName; }
            set { mstrUserName = value; }
        }

        public string FirstName
        {
            get { return mstrFirstName; }
            set { mstrFirstName = value; }
        }

        public string LastName
        {
            get { return mstrLastName; }
            set { mstrLastName = value; }
        }

        public string UserType
        {
            get { return mstrUserType; }
            set { mstrUserType = value; }
        }

        public int SchoolID
        {
            get { return mstrSchoolID; }
            set { mstrSchoolID = value; }
        }

        public int DistrictID
        {
            get { return mstrDistrictID; }
            set { mstrDistrictID = value; }
        }

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        public void GetLoginUser(int id)
        {
            LoginUserWebService.LoginUser ws = new LoginUserWebService.LoginUser();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LoginUserWebService.AuthHeader h = new LoginUserWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            // The proxy sends AuthHeaderValue as a SOAP header on both lookups, so it must be set
            // before the call.
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetLoginUser(id);
            this.SetLocalVariables(ds);
        }

        public void GetLoginUserByUserName(string username)
        {
            LoginUserWebService.LoginUser ws = new LoginUserWebService.LoginUser();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LoginUserWebService.AuthHeader h = new LoginUserWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetLoginUserByUserName(username);
            this.SetLocalVariables(ds);
        }

        private void SetLocalVariables(DataSet ds)
        {
            // Reset first so an empty result reads as RecordCount 0. The other fields then keep
            // values from the last lookup.
            this.mstrRecordCount = 0;
            DataTable dt = ds.Tables["LoginUser"];

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // ID has no DBNull check, so a null ID throws InvalidCastException.
                this.mstrID = System.Convert.ToInt32(dr["ID"]);
                // DBNull columns map to "", 0 or false, so callers cannot tell a null from an
                // empty or zero value.
                if (dr["UserName"] is System.DBNull) this.mstrUserName = ""; else this.mstrUserName = System.Convert.ToString(dr["UserName"]);
                if (dr["First_Name"] is System.DBNull) this.mstrFirstName = ""; else this.mstrFirstName = System.Convert.ToString(dr["First_Name"]);
                if (dr["Last_Name"] is System.DBNull) this.mstrLastName = ""; else this.mstrLastName = System.Convert.ToString(dr["Last_Name"]);
                if (dr["User_Type"] is System.DBNull) this.mstrUserType = ""; else this.mstrUserType = System.Convert.ToString(dr["User_Type"]);
                if (dr["School_ID"] is System.DBNull) this.mstrSchoolID = 0; else this.mstrSchoolID = System.Convert.ToInt32(dr["School_ID"]);
                if (dr["District_ID"] is System.DBNull) this.mstrDistrictID = 0; else this.mstrDistrictID = System.Convert.ToInt32(dr["District_ID"]);
                if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]);

                // Only the first row is read, so RecordCount stays 1 however many rows come back.
                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }
    }
}
