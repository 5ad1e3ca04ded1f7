using System;
using System.Data;

namespace LanneVan
{
    public class ZENLETIXWebServiceURL
    {
        private string mstrWebServiceURL = "";

        public string WebServiceURL
        {
            get { return mstrWebServiceURL; }
            set { mstrWebServiceURL = value; }
        }

        public void GetWebServiceURL()
        {
            ZENLETIXWebServiceURLWebService.ZENLETIXWebServiceURL ws = new ZENLETIXWebServiceURLWebService.ZENLETIXWebServiceURL();
            DataSet ds = ws.GetWebServicesURl();
            DataTable dt = ds.Tables["WebServiceURL"];
            // Only the first row's URL is used; with no rows the previous value, initially empty,
            // is kept.
            if (dt.Rows.Count > 0)
                mstrWebServiceURL = Convert.ToString(dt.Rows[0]["URL"]);
        }
    }
}
