using System;
using System.Data;

namespace LanneVan
{
    public class StResult
    {
        /// <summary>
        /// Builds a fresh client on each call and sends the shared credentials in its SOAP header.
        /// </summary>
        public bool PostStResults(DataTable dt)
        {
            StResultWebService.StResult ws = new StResultWebService.StResult();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            StResultWebService.AuthHeader h = new StResultWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            return ws.PostStResults(dt);
        }
    }
}
