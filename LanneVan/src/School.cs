using System;
using System.Data;

namespace LanneVan
{
    /// <summary>
    /// Holds one school row read from the School web service. Unlike RIDevice, there is no local
    /// cache path.
    /// </summary>
    public class School
    {
        private int mstrID;
        private string mstrName;
        private int mstrDistrictID;
        private bool mstrDeleted;

        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string Name
        {
            get { return mstrName; }
            set { mstrName = value; }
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

        /// <summary>
        /// This is read-only. SetLocalVariables sets it to 0 or 1, so callers check it to learn
        /// whether GetSchool found a row.
        /// </summary>
        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        public void GetSchool(int id)
        {
            SchoolWebService.School ws = new SchoolWebService.School();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            SchoolWebService.AuthHeader h = new SchoolWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetSchool(id);
            this.SetLocalVariables(ds);
        }

        /// <summary>
        /// Returns the service DataSet as is and leaves this object's fields untouched.
        /// </summary>
        public DataSet GetSchoolByDistrict(int districtid)
        {
            SchoolWebService.School ws = new SchoolWebService.School();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            SchoolWebService.AuthHeader h = new SchoolWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetSchoolByDistrict(districtid);
            return ds;
        }

        private void SetLocalVariables(DataSet ds)
        {
            this.mstrRecordCount = 0;
            // This table uses "ID" and "District_ID", not the "id" and "DistrictID" names that
            // RIDevice reads.
            DataTable dt = ds.Tables["School"];

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // ID is read with no DBNull check, so the column must never be null.
                this.mstrID = System.Convert.ToInt32(dr["ID"]);
                // Null columns become "", 0 and false, so afterwards a null cannot be told apart
                // from those values.
                if (dr["Name"] is System.DBNull) this.mstrName = ""; else this.mstrName = System.Convert.ToString(dr["Name"]);
                if (dr["District_ID"] is System.DBNull) this.mstrDistrictID = 0; else this.mstrDistrictID = System.Convert.ToInt32(dr["District_ID"]);
                if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]);

                // In C#, short plus int gives an int, so the result is cast back to short.
                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }
    }
}
