/*
 * Holds one grade, a number and a description, fetched from a SOAP web service. GetGrade uses the
 * same proxy URL and credential header setup as the other classes in this document. It copies the
 * first row of the Grade table into the fields through SetLocalVariables. GetAllGrade returns the
 * Grade table without touching the fields.
 */
using System;
using System.Linq;
using System.Data;


namespace LanneVan
{
    public class Grade
    {

        #region Private Variables
        private Int16 mstrNumber;
        private string mstrDescription;
        #endregion

        #region Public Properties
        public Int16 Number
        {
            get { return mstrNumber; }
            set { mstrNumber = value; }
        }

        public string Description
        {
            get { return mstrDescription; }
            set { mstrDescription = value; }
        }
        #endregion //Public Properties

        public void GetGrade(Int16 number)
        {
            GradeWebService.Grade ws = new GradeWebService.Grade();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            GradeWebService.AuthHeader myAuth = new GradeWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            DataSet ds = ws.GetGrade(number);
            SetLocalVariables(ds);
        }

        public DataTable GetAllGrade()
        {
            GradeWebService.Grade ws = new GradeWebService.Grade();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            GradeWebService.AuthHeader myAuth = new GradeWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            DataSet ds = ws.GetAllGrade();
            DataTable dt = ds.Tables["Grade"];

            // Null if the service's DataSet has no table named Grade.
            return dt;
        }

        /// <summary>
        /// Sets public variables from a dataset
        /// </summary>
        /// <param name="ds"></param>
        private void SetLocalVariables(DataSet ds)
        {
            DataTable dt = ds.Tables["Grade"];
            // With no rows, both fields keep their previous values, and nothing reports that the
            // lookup found nothing.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // There are no DBNull checks here: a DBNull number makes Convert.ToInt16 throw,
                // and the value must fit in Int16 (-32768 to 32767).
                mstrNumber = Convert.ToInt16(dr["number"]);
                // A DBNull description becomes an empty string through Convert.ToString.
                mstrDescription = Convert.ToString(dr["description"]);
            }
        }
    }
}
