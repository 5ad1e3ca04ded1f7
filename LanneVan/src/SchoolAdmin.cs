/*
 * Represents one school administrator record fetched from a SOAP web service, and lists all such
 * records. GetSchoolAdmin and GetSchoolAdminByLoginUser each build an authenticated proxy, fetch a
 * DataSet and hand it to SetLocalVariables. SetLocalVariables copies the first row of its
 * "SchoolAdmin" table into the fields and sets RecordCount. GetAllSchoolAdmin returns the whole
 * DataSet untouched, so callers pick the table themselves. The fields change only when a lookup
 * finds a row, so RecordCount should be checked before they are read.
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
    public class SchoolAdmin
    {
        private int mstrID;
        private int mstrSchoolID;
        private int mstrLoginUserID;
        private string mstrFirstName;
        private string mstrLastName;
        private bool mstrDeleted;
        private bool mstrActive;

        /// <summary>
        /// Stays at 0 or 1: SetLocalVariables clears it and adds one only when a row is copied.
        /// </summary>
        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public int SchoolID
        {
            get { return mstrSchoolID; }
            set { mstrSchoolID = value; }
        }

        public int LoginUserID
        {
            get { return mstrLoginUserID; }
            set { mstrLoginUserID = value; }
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

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public bool Active
        {
            get { return mstrActive; }
            set { mstrActive = value; }
        }

        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        public void GetSchoolAdmin(int id)
        {
            SchoolAdminWebService.SchoolAdmin ws = new SchoolAdminWebService.SchoolAdmin();
            // SetWSURL rewrites the proxy's generated Url before the header is attached and the
            // call is made. Every method here repeats this setup on a new proxy.
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            SchoolAdminWebService.AuthHeader h = new SchoolAdminWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetSchoolAdmin(id);
            this.SetLocalVariables(ds);
        }

        public void GetSchoolAdminByLoginUser(int loginuserid)
        {
            SchoolAdminWebService.SchoolAdmin ws = new SchoolAdminWebService.SchoolAdmin();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            SchoolAdminWebService.AuthHeader h = new SchoolAdminWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            // Looks up by LoginUser_ID rather than by the record's own Id. The result goes through
            // the same SetLocalVariables mapping, so both lookups fill the fields identically.
            DataSet ds = ws.GetSchoolAdminByLoginUser(loginuserid);
            this.SetLocalVariables(ds);
        }

        public DataSet GetAllSchoolAdmin()
        {
            SchoolAdminWebService.SchoolAdmin ws = new SchoolAdminWebService.SchoolAdmin();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            SchoolAdminWebService.AuthHeader h = new SchoolAdminWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetAllSchoolAdmin();
            // Returned as a whole DataSet, unlike the single-record methods, which read only its
            // "SchoolAdmin" table. RecordCount and the fields are not touched here.
            return ds;
        }

        private void SetLocalVariables(DataSet ds)
        {
            // Cleared first so that an empty table yields RecordCount 0. In that case the fields
            // keep whatever values an earlier lookup set.
            this.mstrRecordCount = 0;
            DataTable dt = ds.Tables["SchoolAdmin"];

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // Id is converted without a DBNull check and must be present. Each other column
                // falls back to 0, "" or false when null. For example, a row with School_ID null
                // and Active true gives SchoolID 0 and Active true.
                this.mstrID = System.Convert.ToInt32(dr["Id"]);
                if (dr["School_ID"] is System.DBNull) this.mstrSchoolID = 0; else this.mstrSchoolID = System.Convert.ToInt32(dr["School_ID"]);
                if (dr["LoginUser_ID"] is System.DBNull) this.mstrLoginUserID = 0; else this.mstrLoginUserID = System.Convert.ToInt32(dr["LoginUser_ID"]);
                if (dr["First_Name"] is System.DBNull) this.mstrFirstName = ""; else this.mstrFirstName = System.Convert.ToString(dr["First_Name"]);
                if (dr["Last_Name"] is System.DBNull) this.mstrLastName = ""; else this.mstrLastName = System.Convert.ToString(dr["Last_Name"]);
                if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]);
                if (dr["Active"] is System.DBNull) this.mstrActive = false; else this.mstrActive = System.Convert.ToBoolean(dr["Active"]);

                // Reached only after every conversion above has succeeded. If one throws,
                // RecordCount stays 0 while the fields assigned before the failure keep their new
                // values.
                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }
    }
}
