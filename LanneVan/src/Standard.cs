/*
 * Reads standard records (code, subject code, grade number, description) from a SOAP web service,
 * either one record into this object's fields or all records as a DataTable. Both public methods
 * create a proxy, rewrite its Url through ZENLETIXCredentials.SetWSURL and attach an AuthHeader
 * before calling. GetStandard passes its DataSet to SetLocalVariables, which copies the first row
 * of the "Standard" table and sets RecordCount.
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
    public class Standard
    {
        private int mstrID;
        private string mstrCode;
        private string mstrSubjectCode;
        private int mstrGradeNumber;
        private string mstrDescription;
        private bool mstrDeleted;
        /// <summary>
        /// Ends as 0 or 1 after GetStandard, telling whether a row was found.
        /// </summary>
        private short mstrRecordCount;

        public int ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string Code
        {
            get { return mstrCode; }
            set { mstrCode = value; }
        }

        public string SubjectCode
        {
            get { return mstrSubjectCode; }
            set { mstrSubjectCode = value; }
        }

        public int GradeNumber
        {
            get { return mstrGradeNumber; }
            set { mstrGradeNumber = value; }
        }

        public string Description
        {
            get { return mstrDescription; }
            set { mstrDescription = value; }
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

        public void GetStandard(int id)
        {
            StandardWebService.Standard ws = new StandardWebService.Standard();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            StandardWebService.AuthHeader h = new StandardWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            // The whole DataSet is handed on, and SetLocalVariables picks the "Standard" table
            // from it by name.
            DataSet ds = ws.GetStandard(id);
            this.SetLocalVariables(ds);
        }

        /// <summary>
        /// Returns the "Standard" table as delivered and leaves the fields and RecordCount
        /// unchanged.
        /// </summary>
        public DataTable GetAllStandard()
        {
            StandardWebService.Standard ws = new StandardWebService.Standard();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            StandardWebService.AuthHeader h = new StandardWebService.AuthHeader();
            h.UserName = ZENLETIXCredentials.Username;
            h.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = h;

            DataSet ds = ws.GetAllStandard();
            DataTable dt = ds.Tables["Standard"];
            return dt;
        }

        private void SetLocalVariables(DataSet ds)
        {
            // Reset before the row check so that a lookup with no rows reports 0. The fields then
            // keep their prior values.
            this.mstrRecordCount = 0;
            DataTable dt = ds.Tables["Standard"];

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // Each column maps to a default when it is DBNull: 0 for ID and grade_number, ""
                // for the strings and false for Deleted. For example, a row with grade_number null
                // and code set yields GradeNumber 0, with Code copied as text.
                if (dr["ID"] is System.DBNull) this.mstrID = 0; else this.mstrID = System.Convert.ToInt32(dr["Id"]);
                if (dr["code"] is System.DBNull) this.mstrCode = ""; else this.mstrCode = System.Convert.ToString(dr["code"]);
                if (dr["subject_code"] is System.DBNull) this.mstrSubjectCode = ""; else this.mstrSubjectCode = System.Convert.ToString(dr["subject_code"]);
                if (dr["grade_number"] is System.DBNull) this.mstrGradeNumber = 0; else this.mstrGradeNumber = System.Convert.ToInt32(dr["grade_number"]);
                if (dr["description"] is System.DBNull) this.mstrDescription = ""; else this.mstrDescription = System.Convert.ToString(dr["description"]);
                if (dr["Deleted"] is System.DBNull) this.mstrDeleted = false; else this.mstrDeleted = System.Convert.ToBoolean(dr["Deleted"]);

                // Raised only after every field has been assigned. If a conversion throws,
                // RecordCount stays 0, while the fields set before the failure keep their new
                // values.
                this.mstrRecordCount = (short)(this.mstrRecordCount + 1);
            }
        }
    }
}
