/*
 * Holds one question record fetched from a SOAP web service and exposes its columns as settable
 * properties. GetQuestion builds a proxy, sets its URL through SetWSURL and attaches the user name
 * and password header. It passes the returned DataSet to SetLocalVariables, which copies the first
 * row of the Question table into the fields. GetAllQuestion does the same setup but returns the
 * Question table itself and leaves the fields alone.
 */
using System;
using System.Linq;
using System.Data;


namespace LanneVan
{
    public class Question
    {
        #region Private Variables
        private Int32 mstrID;
        private string mstrSubjectCode;
        private string mstrQuestionText;
        private Boolean mstrDeleted;
        private Int32 mstrQuestionPassageID;
        private Boolean mstrArchived;
        /// <summary>
        /// Holds 1 January 1900 rather than a real date when the column is DBNull.
        /// </summary>
        private DateTime mstrArchivedDate;
        private string mstrHintUrl;
        #endregion //Private Variables

        #region Public Properties
        public Int32 ID
        {
            get { return mstrID; }
            set { mstrID = value; }
        }

        public string SubjectCode
        {
            get { return mstrSubjectCode; }
            set { mstrSubjectCode = value; }
        }

        public string QuestionText
        {
            get { return mstrQuestionText; }
            set { mstrQuestionText = value; }
        }

        public Boolean Deleted
        {
            get { return mstrDeleted; }
            set { mstrDeleted = value; }
        }

        public Int32 QuestionPassageID
        {
            get { return mstrQuestionPassageID; }
            set { mstrQuestionPassageID = value; }
        }

        public Boolean Archived
        {
            get { return mstrArchived; }
            set { mstrArchived = value; }
        }

        public DateTime ArchivedDate
        {
            get { return mstrArchivedDate; }
            set { mstrArchivedDate = value; }
        }

        public string HintUrl
        {
            get { return mstrHintUrl; }
            set { mstrHintUrl = value; }
        }
        #endregion //Public Properties

        public void GetQuestion(Int32 id)
        {
            QuestionWebService.Question ws = new QuestionWebService.Question();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            QuestionWebService.AuthHeader myAuth = new QuestionWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            // The returned DataSet is expected to hold a table named Question; SetLocalVariables
            // reads only its first row.
            DataSet ds = ws.GetQuestion(id);
            SetLocalVariables(ds);	
        }

        public DataTable GetAllQuestion()
        {
            QuestionWebService.Question ws = new QuestionWebService.Question();
            ws.Url = ZENLETIXCredentials.SetWSURL(ws.Url);
            QuestionWebService.AuthHeader myAuth = new QuestionWebService.AuthHeader();
            myAuth.UserName = ZENLETIXCredentials.Username;
            myAuth.Password = ZENLETIXCredentials.Password;
            ws.AuthHeaderValue = myAuth;
            DataSet ds = ws.GetAllQuestion();
            DataTable dt = ds.Tables["Question"];
            
            // Null if the DataSet has no table named Question, so callers must check before
            // reading rows.
            return dt;
        }

        /// <summary>
        /// Sets public variables from a dataset
        /// </summary>
        /// <param name="ds"></param>
        private void SetLocalVariables(DataSet ds)
        {
            DataTable dt = ds.Tables["Question"];
            // With no rows, every field keeps whatever it held before, and unlike DistrictAdmin
            // there is no count to tell the caller.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // Each column is checked for DBNull and falls back to a fixed value: 0 for ids, an
                // empty string for text, false for flags and a 1900 date for Archived_Date.
                if (System.DBNull.Value == dr["Id"])
                    mstrID = 0;
                else
                    mstrID = Convert.ToInt32(dr["Id"]);

                if (System.DBNull.Value == dr["Subject_Code"])
                    mstrSubjectCode = "";
                else
                    mstrSubjectCode = Convert.ToString(dr["Subject_Code"]);

                if (System.DBNull.Value == dr["Question_Text"])
                    mstrQuestionText = "";
                else
                    mstrQuestionText = Convert.ToString(dr["Question_Text"]);

                if (System.DBNull.Value == dr["Deleted"])
                    mstrDeleted = false;
                else
                    mstrDeleted = Convert.ToBoolean(dr["Deleted"]);

                // A DBNull passage id reads as 0, the same as a stored 0.
                if (System.DBNull.Value == dr["Question_Passage_Id"])
                    mstrQuestionPassageID = 0;
                else
                    mstrQuestionPassageID = Convert.ToInt32(dr["Question_Passage_Id"]);

                if (System.DBNull.Value == dr["Archived"])
                    mstrArchived = false;
                else
                    mstrArchived = Convert.ToBoolean(dr["Archived"]);

                if (System.DBNull.Value == dr["Archived_Date"])
                    mstrArchivedDate = Convert.ToDateTime("01/01/1900");
                else
                    mstrArchivedDate = Convert.ToDateTime(dr["Archived_Date"]);

                // Hint_Url is the last column read; a missing value gives an empty string, never
                // null.
                if (System.DBNull.Value == dr["Hint_Url"])
                    mstrHintUrl = "";
                else
                    mstrHintUrl = Convert.ToString(dr["Hint_Url"]);
            }
        }
    }
}
