using System;
using System.Data;

namespace LanneVan
{
    public class ClassStudent
    {
        /// <summary>
        /// Always calls the web service and returns the reply's "ClassStudent" table, or null if
        /// the reply has no table of that name.
        /// </summary>
        public DataTable GetClassStudentByClassID(int classid)
        {
            ClassStudentWebService.ClassStudent ws = new ClassStudentWebService.ClassStudent();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            ClassStudentWebService.AuthHeader h = new ClassStudentWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetClassStudentByClassID(classid);
            DataTable dt = ds.Tables["ClassStudent"];
            return dt;
        }
    }
}
