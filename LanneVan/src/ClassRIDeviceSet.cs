/*
 * Loads links between a class and an RI device set from a SOAP web service, either into this
 * object's fields or as a DataTable for the caller. Each method builds a fresh proxy, passes its
 * Url through ZENLETIXCredentials.SetWSURL and attaches an AuthHeader holding the shared
 * credentials before making one call. GetClassRIDeviceSet fills ID, ClassID and RIDeviceSetID and
 * sets RecordCount. The three table-returning methods leave those fields untouched. Every result
 * is read from the table named "ClassRIDeviceSet" in the returned DataSet.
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
    public class ClassRIDeviceSet
    {
        private int mstrID;
        private int mstrClassID;
        private int mstrRIDeviceSetID;
        /// <summary>
        /// Holds 0 or 1 after GetClassRIDeviceSet. It is reset to 0 before the lookup and raised by
        /// one only when a row is found; no other method changes it.
        /// </summary>
        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public int ClassID
        {
            get { return mstrClassID; }
            set { mstrClassID = value; }
        }

        public int RIDeviceSetID
        {
            get { return mstrRIDeviceSetID; }
            set { mstrRIDeviceSetID = value; }
        }

        /// <summary>
        /// Read-only. Callers check it after GetClassRIDeviceSet to tell whether the fields were
        /// refreshed, since a miss leaves them holding earlier values.
        /// </summary>
        public Int16 RecordCount
        {
            get { return mstrRecordCount; }
        }

        public void GetClassRIDeviceSet(int id)
        {
            ClassRIDeviceSetWebService.ClassRIDeviceSet ws = new ClassRIDeviceSetWebService.ClassRIDeviceSet();
            // The proxy's default Url is passed through SetWSURL and replaced by its result before
            // any call is made. The same setup is repeated on a new proxy in each method.
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            ClassRIDeviceSetWebService.AuthHeader h = new ClassRIDeviceSetWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetClassRIDeviceSet(id);
            DataTable dt = ds.Tables["ClassRIDeviceSet"];

            this.mstrRecordCount = 0;
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used and any further rows are ignored. The three columns
                // are converted without a DBNull check, so a null in any of them makes
                // Convert.ToInt32 throw before RecordCount is raised.
                DataRow dr = dt.Rows[0];

                mstrID = System.Convert.ToInt32(dr["id"]);
                mstrClassID = System.Convert.ToInt32(dr["ClassID"]);
                mstrRIDeviceSetID = System.Convert.ToInt32(dr["RIDeviceSetID"]);

                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }

        public DataTable GetClassRIDeviceSetByClassID(int classid)
        {
            ClassRIDeviceSetWebService.ClassRIDeviceSet ws = new ClassRIDeviceSetWebService.ClassRIDeviceSet();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            ClassRIDeviceSetWebService.AuthHeader h = new ClassRIDeviceSetWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetClassRIDeviceSetByClassID(classid);
            DataTable dt = ds.Tables["ClassRIDeviceSet"];
            return dt;
        }

        public DataTable GetClassRIDeviceSetByRIDeviceSetID(int ridevicesetid)
        {
            ClassRIDeviceSetWebService.ClassRIDeviceSet ws = new ClassRIDeviceSetWebService.ClassRIDeviceSet();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            ClassRIDeviceSetWebService.AuthHeader h = new ClassRIDeviceSetWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetClassRIDeviceSetByRIDeviceSetID(ridevicesetid);
            DataTable dt = ds.Tables["ClassRIDeviceSet"];
            return dt;
        }

        public DataTable GetAllClassRIDeviceSet()
        {
            ClassRIDeviceSetWebService.ClassRIDeviceSet ws = new ClassRIDeviceSetWebService.ClassRIDeviceSet();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            ClassRIDeviceSetWebService.AuthHeader h = new ClassRIDeviceSetWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetAllClassRIDeviceSet();
            DataTable dt = ds.Tables["ClassRIDeviceSet"];
            return dt;
        }

    }
}
