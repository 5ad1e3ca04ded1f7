using System;
using System.Data;

namespace LanneVan
{
    public class District
    {
        private int mstrID;
        private string mstrName;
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

        public bool Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        public void GetDistrict(int id)
        {
            DistrictWebService.District ws = new DistrictWebService.District();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            DistrictWebService.AuthHeader h = new DistrictWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetDistrict(id);
            this.SetLocalVariables(ds);
        }

        public DataSet GetAllDistrict()
        {
            DistrictWebService.District ws = new DistrictWebService.District();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            DistrictWebService.AuthHeader h = new DistrictWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetAllDistrict();
            return ds;
        }

        private void SetLocalVariables(DataSet ds)
        {
            this.mstrRecordCount = 0;
            DataTable dt = ds.Tables["District"];

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                this.mstrID = System.Convert.ToInt32(dr["ID"]);
                if (dr["Name"] is System.DBNull) this.mstrName = ""; else this.mstrName = System.Convert.ToString(dr["Name"]);
                if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]);

                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }
    }
}
