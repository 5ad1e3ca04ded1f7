/*
 * Holds one district administrator record fetched from a SOAP web service and exposes its columns
 * as settable properties. Each lookup method builds a fresh proxy, sets its URL through SetWSURL
 * and attaches a user name and password header. It then hands the returned DataSet to
 * SetLocalVariables, which copies the first row of its DistrictAdmin table into the fields.
 * GetAllDistrictAdmin skips that step and returns the service's DataSet as is. After a lookup,
 * RecordCount tells the caller whether a row was found.
 */
using System;
using System.Data;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace LanneVan
{
    public class DistrictAdmin
    {
        #region Private Variables
        private Int32 mstrID;
        private Int32 mstrDistrictID;
        private Int32 mstrLoginUserID;
        private string mstrFirstName;
        private string mstrLastName;
        private Boolean mstrDeleted;
        private Boolean mstrActive;
        /// <summary>
        /// Only SetLocalVariables sets this: 0 after a lookup that found no row, 1 after one that
        /// did. It never goes above 1, since only the first row is read.
        /// </summary>
        private Int16 mstrRecordCount;
        #endregion //Private Variables

        #region Public Properties
        public Int32 ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public Int32 DistrictID
        {
            get { return mstrDistrictID; }
            set { mstrDistrictID = value; }
        }

        public Int32 LoginUserID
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

        public Boolean Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public Boolean Active
        {
            get { return mstrActive; }
            set { mstrActive = value; }
        }

        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }
        #endregion //Public Properties

        public void GetDistrictAdmin(Int32 id)
        {
            DistrictAdminWebService.DistrictAdmin ws = new DistrictAdminWebService.DistrictAdmin();
            // The proxy's default URL is passed through SetWSURL, and the returned value replaces
            // it.
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            DistrictAdminWebService.AuthHeader myAuth = new DistrictAdminWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            // The header must be assigned before the service call below, or the request carries no
            // user name or password.
            ws.AuthHeaderValue = myAuth;
            DataSet ds = ws.GetDistrictAdmin(id);
            SetLocalVariables(ds);	
        }

        public void GetDistrictAdminByLoginUser(Int32 loginuserid)
        {
            DistrictAdminWebService.DistrictAdmin ws = new DistrictAdminWebService.DistrictAdmin();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            DistrictAdminWebService.AuthHeader myAuth = new DistrictAdminWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            // Same steps as GetDistrictAdmin; only the service method and the key passed to it
            // differ.
            DataSet ds = ws.GetDistrictAdminByLoginUser(loginuserid);
            SetLocalVariables(ds);
        }

        
        /// <summary>
        /// Get all district admins
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllDistrictAdmin()
        {
            DistrictAdminWebService.DistrictAdmin ws = new DistrictAdminWebService.DistrictAdmin();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            DistrictAdminWebService.AuthHeader myAuth = new DistrictAdminWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            DataSet ds = ws.GetAllDistrictAdmin();

            // Returns the whole DataSet, not a table, so callers pick the DistrictAdmin table
            // themselves; no field on this object changes.
            return ds;
        }
        
        /// <summary>
        /// Sets public variables from a dataset
        /// </summary>
        /// <param name="ds"></param>
        private void SetLocalVariables(DataSet ds)
        {
            // Reset first so that a lookup finding no row reports 0; in that case the other fields
            // keep their previous values.
            mstrRecordCount = 0;
            // The DataSet must contain a table named DistrictAdmin; otherwise the indexer yields
            // null and the Rows access below throws.
            DataTable dt = ds.Tables["DistrictAdmin"];
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // Id is read with no DBNull check, so the row must carry a value there; every
                // other column falls back to 0, an empty string or false.
                mstrID = Convert.ToInt32(dr["Id"]);
                
                if (System.DBNull.Value == dr["District_ID"])
                    mstrDistrictID = 0;
                else
                    mstrDistrictID = Convert.ToInt32(dr["District_ID"]);

                if (System.DBNull.Value == dr["LoginUser_ID"])
                    mstrLoginUserID = 0;
                else
                    mstrLoginUserID = Convert.ToInt32(dr["LoginUser_ID"]);

                if (System.DBNull.Value == dr["First_Name"])
                    mstrFirstName = "";
                else
                    mstrFirstName = Convert.ToString(dr["First_Name"]);

                if (System.DBNull.Value == dr["Last_Name"])
                    mstrLastName = "";
                else
                    mstrLastName = Convert.ToString(dr["Last_Name"]);

                if (System.DBNull.Value == dr["Deleted"])
                    mstrDeleted = false;
                else
                    mstrDeleted = Convert.ToBoolean(dr["Deleted"]);

                if (System.DBNull.Value == dr["Active"])
                    mstrActive = false;
                else
                    mstrActive = Convert.ToBoolean(dr["Active"]);
               
                // Goes from 0 to 1 here; any further rows in the table are ignored.
                mstrRecordCount++;
            }
        }
    }
}
