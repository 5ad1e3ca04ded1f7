using System;
using System.Data;
using System.Data.OleDb;

namespace LanneVan
{
    /// <summary>
    /// Holds one device row, read from LocalCache when it is available or else from the RIDevice
    /// web service. Add, update and delete always go to the web service.
    /// </summary>
    public class RIDevice
    {
        private int mstrID;
        private string mstrDeviceID;
        private int mstrNumber;
        private int mstrRecordCount;
        private int mstrDistrictID;


        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string DeviceID
        {
            get { return mstrDeviceID; }
            set { mstrDeviceID = value; }
        }

        public int Number
        {
            get { return mstrNumber; }
            set { mstrNumber = value; }
        }


        public int DistrictID
        {
            get { return mstrDistrictID; }
            set { mstrDistrictID = value; }
        }

        public int RecordCount
        {
            get { return mstrRecordCount; }
            set { mstrRecordCount = value; }
        }

        /// <summary>
        /// Loads the device with this id. If the cache has no match, only RecordCount is reset to 0
        /// and the other properties keep their earlier values.
        /// </summary>
        public void GetRIDevice(int id)
        {
            if (LocalCache.CacheAvailable)
            {
                DataRow[] dr = LocalCache.RIDeviceTable.Select("id = '" + id.ToString().Trim() + "'");
                // Clone copies the schema and table name but no rows. ImportRow then copies the
                // match in, because a DataRow can belong to only one table.
                DataTable dt = LocalCache.RIDeviceTable.Clone();
                if (dr.Length == 0) { mstrRecordCount = 0; return; }
                dt.ImportRow(dr[0]);
                // Wrapping the table in a DataSet lets the cache path and the service path share
                // SetLocalVariables, which looks the table up by the name "RIDevice".
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                SetLocalVariables(ds);
            }
            else
            {
                LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                LanneVan.RIDeviceWebService.AuthHeader myheader = new LanneVan.RIDeviceWebService.AuthHeader();
                myheader.UserName = ZENLETIXCredentials.Username;
                myheader.Password = ZENLETIXCredentials.Password;
                // Every service method carries a SoapHeader attribute bound to AuthHeaderValue, so
                // the header must be set before the call for the credentials to go with it.
                ws.AuthHeaderValue = myheader;

                DataSet ds = new DataSet();
                ds = ws.GetRIDevice(id);
                SetLocalVariables(ds);
            }
        }

        public void GetRIDevicebyDeviceID(string deviceid)
        {
            if (LocalCache.CacheAvailable)
            {
                // Single quotes are doubled so that a device id containing one still forms a valid
                // string literal in the filter expression.
                DataRow[] dr = LocalCache.RIDeviceTable.Select("DeviceID = '" + deviceid.Trim().Replace("'", "''") + "'");
                DataTable dt = LocalCache.RIDeviceTable.Clone();
                if (dr.Length == 0) { mstrRecordCount = 0; return; } 
                dt.ImportRow(dr[0]);
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                SetLocalVariables(ds);
            }
            else
            {
                LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
                ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
                LanneVan.RIDeviceWebService.AuthHeader  myheader = new LanneVan.RIDeviceWebService.AuthHeader();
                myheader.UserName = ZENLETIXCredentials.Username;
                myheader.Password = ZENLETIXCredentials.Password;
                ws.AuthHeaderValue = myheader;

                DataSet ds = new DataSet();
                ds = ws.GetRIDeviceByDeviceID(deviceid);
                SetLocalVariables(ds);
            }
        }

        public DataTable GetTeacherRIDevice(int teacherid)
        {
            if (LocalCache.CacheAvailable)
            {
                return LocalCache.RIDeviceTable;
            }
            LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.RIDeviceWebService.AuthHeader myheader = new LanneVan.RIDeviceWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            DataTable dt = ws.GetTeacherRIDevice(teacherid);
            return dt;
        }

    
        /// <summary>
        /// Number is a short because the service takes a short, and SetLocalVariables reads it back
        /// with ToInt16.
        /// </summary>
        public void AddRIDevice(int DistrictID, string DeviceID, short Number)
        {
            LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.RIDeviceWebService.AuthHeader myheader = new LanneVan.RIDeviceWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            ws.AddRIDevice(DistrictID, DeviceID, Number);
        }

        public void UpdateRIDevice(int id, short Number)
        {
            LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.RIDeviceWebService.AuthHeader myheader = new LanneVan.RIDeviceWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            ws.UpdateRIDevice(id, Number);
        }

        public void DeleteRIDevice(int id)
        {
            LanneVan.RIDeviceWebService.RIDevice ws = new LanneVan.RIDeviceWebService.RIDevice();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            LanneVan.RIDeviceWebService.AuthHeader myheader = new LanneVan.RIDeviceWebService.AuthHeader();
            myheader.UserName = ZENLETIXCredentials.Username;
            myheader.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myheader;

            ws.DeleteRIDevice(id);
        }

        /// <summary>
        /// ds must hold a table named "RIDevice". Only its first row is used, so any extra rows are
        /// ignored.
        /// </summary>
        private void SetLocalVariables(DataSet ds)
        {
            DataTable dt;
            dt = ds.Tables["RIDevice"];
            // The count is reset first so an empty result reports 0. The other fields then keep
            // their earlier values.
            mstrRecordCount = 0;

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                mstrID = Convert.ToInt32(dr["id"]);
                mstrDistrictID = Convert.ToInt32(dr["DistrictID"]);
                mstrDeviceID = Convert.ToString(dr["DeviceID"]);
                // ToInt16 throws OverflowException for stored values outside -32768..32767, even
                // though the field is an int.
                mstrNumber = Convert.ToInt16(dr["Number"]);
                mstrRecordCount++;
            }
        }
    }
}
