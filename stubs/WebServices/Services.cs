// Stands in for the ZENLETIX SOAP web services: the web methods the LanneVan proxies call, each computed from the
// tables loaded from Data.xml. Writes change those tables in memory for the life of the process (Data.xml is not rewritten).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace ZENLETIXWebServices
{
    public class Services
    {
        /// <summary>The result of a web method that returns nothing.</summary>
        public static readonly object Void = new object();

        readonly DataSet data = new DataSet();
        readonly string baseUrl;
        readonly Dictionary<string, Func<Args, object>> methods = new Dictionary<string, Func<Args, object>>();

        public Services(string dataFile, string baseUrl)
        {
            this.baseUrl = baseUrl;
            data.ReadXml(dataFile, XmlReadMode.ReadSchema);
            data.AcceptChanges();
            Register();
        }

        public bool Has(string method) { return methods.ContainsKey(method); }

        public bool NeedsNoHeader(string method) { return method == "GetWebServicesURl"; }

        public object Call(string method, Args a) { return methods[method](a); }

        /// <summary>True when user name and password are those of a LoginUser that is not Deleted.</summary>
        public bool IsUser(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || password == null) return false;
            return Rows("LoginUser").Any(r => string.Equals(Str(r, "UserName"), userName.Trim(), StringComparison.OrdinalIgnoreCase)
                                              && Str(r, "Password") == password && !Bool(r, "Deleted"));
        }

        // ---------------------------------------------------------------- the web methods

        void Register()
        {
            // Lookups by id and by foreign key: each returns a DataSet holding one table named after its data table.
            Lookup("District", "GetDistrict", "ID");
            All("District", "GetAllDistrict");
            Lookup("School", "GetSchool", "ID", "GetSchoolByDistrict", "District_ID");
            Lookup("LoginUser", "GetLoginUser", "ID");
            methods["GetLoginUserByUserName"] = a => Set(Copy("LoginUser",
                Rows("LoginUser").Where(r => string.Equals(Str(r, "UserName"), a.Str(0).Trim(), StringComparison.OrdinalIgnoreCase))));
            Lookup("ClassStudent", "GetClassStudentByClassID", "Class_ID");
            Lookup("Class", "GetClass", "ID", "GetClassBySchoolID", "School_ID", "GetClassByTeacherID", "Teacher_ID", "GetClassByProClassID", "pro_class_id");
            All("Class", "GetAllClass");
            Lookup("Teacher", "GetTeacher", "ID", "GetTeacherByLoginUserID", "LoginUser_ID", "GetTeacherByProTeacherID", "pro_teacher_id");
            All("Teacher", "GetAllTeacher");
            Lookup("Student", "GetStudent", "ID", "GetStudentByLoginUserID", "LoginUser_ID", "GetStudentByProStudentID", "pro_student_id", "GetStudentBySchoolID", "School_ID");
            All("Student", "GetAllStudent");
            Lookup("StudentRIDevice", "GetStudentRIDevice", "ID", "GetStudentRIDeviceByStudentID", "Student_ID", "GetStudentRIDeviceByRIDeviceID", "RIDevice_ID", "GetStudentRIDeviceByRIClassID", "Class_ID");
            methods["GetStudentRIDeviceByRIClassStudentID"] = a => Set(Copy("StudentRIDevice",
                Rows("StudentRIDevice").Where(r => Int(r, "Class_ID") == a.Int(0) && Int(r, "Student_ID") == a.Int(1))));
            All("StudentRIDevice", "GetAllStudentRIDevice");
            Lookup("ClassRIDeviceSet", "GetClassRIDeviceSet", "ID", "GetClassRIDeviceSetByClassID", "ClassID", "GetClassRIDeviceSetByRIDeviceSetID", "RIDeviceSetID");
            All("ClassRIDeviceSet", "GetAllClassRIDeviceSet");
            Lookup("SchoolAdmin", "GetSchoolAdmin", "ID", "GetSchoolAdminBySchool", "School_ID", "GetSchoolAdminByLoginUser", "LoginUser_ID");
            All("SchoolAdmin", "GetAllSchoolAdmin");
            Lookup("DistrictAdmin", "GetDistrictAdmin", "ID", "GetDistrictAdminByLoginUser", "LoginUser_ID");
            All("DistrictAdmin", "GetAllDistrictAdmin");
            Lookup("Standard", "GetStandard", "ID");
            All("Standard", "GetAllStandard");
            methods["GetGrade"] = a => Set(Copy("Grade", Rows("Grade").Where(r => Int(r, "number") == a.Short(0))));
            All("Grade", "GetAllGrade");
            Lookup("Question", "GetQuestion", "ID");
            All("Question", "GetAllQuestion");
            Lookup("RIDevice", "GetRIDevice", "ID");
            methods["GetRIDeviceByDeviceID"] = a => Set(Copy("RIDevice", Rows("RIDevice").Where(r => SameDevice(r, a.Str(0)))));
            Lookup("TestQuestion", "GetTestQuestion", "ID");
            All("TestQuestion", "GetAllTestQuestion");
            Lookup("Answer", "GetAnswer", "ID", "GetAnswerByQuestionID", "Question_ID");
            methods["GetAnswerByResponse"] = a => Set(Copy("Answer",
                Rows("Answer").Where(r => Int(r, "Question_ID") == a.Int(0) && Str(r, "Answer_Number").Trim() == a.Str(1).Trim())));
            All("Answer", "GetAllAnswer");
            Lookup("StudentTest", "GetStudentTest", "ID", "GetStudentTestByTestID", "Test_Id", "GetStudentTestByStudentID", "Student_Id");
            All("StudentTest", "GetAllStudentTest");
            Lookup("Test", "GetTest", "ID", "GetTestByClassID", "Class_ID", "GetTestByTestDetailID", "Test_Detail_ID");
            All("Test", "GetAllTest");
            Lookup("TestDetail", "GetTestDetail", "ID", "GetTestDetailByTestKeyID", "Test_Key_Id");
            All("TestDetail", "GetAllTestDetail");
            methods["GetTestDetailBySubjectGrade"] = a => Set(Copy("TestDetail", Rows("TestDetail").Where(r =>
                Int(r, "Grade_Number") == a.Short(0) && string.Equals(Str(r, "Subject_code"), a.Str(1).Trim(), StringComparison.OrdinalIgnoreCase))));

            // Questions of a test: all of them or the review questions only; the Versions form is the same rows, whose
            // Version1Enabled / Version2Enabled flags the caller filters on.
            methods["GetTestQuestionByTestDetailID"] = a => Set(TestQuestions(a.Int(0), a.Bool(1)));
            methods["GetTestQuestionByTestDetailIDVersions"] = a => Set(TestQuestions(a.Int(0), a.Bool(1)));

            // ZENLETIX tests: the enabled, active, undeleted test details; a class's: one row per Test of the class.
            methods["GetZENLETIXTestDetails"] = a => Set(Copy("TestDetail", Rows("TestDetail").Where(IsZenletix), "ZENLETIXTestDetails"));
            methods["GetClassZENLETIXTestDetails"] = a => Set(ClassZenletixTests(new[] { a.Int(0) }));
            methods["GetClassZENLETIXTestVersionsDetails"] = a => Set(ClassZenletixTests(new[] { a.Int(0) }));

            // A teacher's local cache (teacherid = Teacher.ID, as in Class.Teacher_ID).
            methods["GetTeacherStudents"] = a => Copy("Student", Rows("Student").Where(r => TeacherStudentIds(a.Int(0)).Contains(Int(r, "ID"))));
            methods["GetTeacherStudentRIDevice"] = a => Copy("StudentRIDevice", TeacherStudentRIDevices(a.Int(0)));
            methods["GetTeacherRIDevice"] = a => Copy("RIDevice", TeacherRIDevices(a.Int(0)));
            methods["GetTeacherTestVersions"] = methods["GetTeacherTest"] = a => Copy("Test", TeacherTests(a.Int(0)));
            methods["GetTeacherTestDetailVersions"] = methods["GetTeacherTestDetail"] = a => Copy("TestDetail", TeacherTestDetails(a.Int(0)));
            methods["GetTeacherTestQuestion"] = methods["GetTeacherTestQuestionVersions"] = a =>
            {
                var details = new HashSet<int>(TeacherTestDetails(a.Int(0)).Select(r => Int(r, "ID")));
                return Copy("TestQuestion", Rows("TestQuestion").Where(r => details.Contains(Int(r, "Test_Detail_ID"))));
            };
            methods["GetTeacherClassZENLETIXTestDetails"] = a => ClassZenletixTests(TeacherClassIds(a.Int(0)));

            methods["GetWebServicesURl"] = a =>
            {
                var t = new DataTable("WebServiceURL");
                t.Columns.Add("URL", typeof(string));
                t.Rows.Add(baseUrl);
                t.AcceptChanges();
                return Set(t);
            };

            // ---- writes
            methods["PostUpdate"] = a => { PostUpdate(a.Int(0), a.Int(1), a.Int(2)); return true; };
            methods["AddRIDevice"] = a => { AddRIDevice(a.Int(0), a.Str(1), a.Short(2)); return Void; };
            methods["UpdateRIDevice"] = a => { Update("RIDevice", a.Int(0), r => r["Number"] = a.Short(1)); return Void; };
            methods["DeleteRIDevice"] = a =>
            {
                int id = a.Int(0);
                Remove("StudentRIDevice", r => Int(r, "RIDevice_ID") == id);
                Remove("RIDevice", r => Int(r, "ID") == id);
                return Void;
            };
            methods["PostOneStudentTest"] = a => NewStudentTest(a.Int(0), a.Int(1), 1);
            methods["PostOneStudentTestVersions"] = a => NewStudentTest(a.Int(0), a.Int(1), a.Int(2));
            methods["PostStudentTest"] = a => { Merge("StudentTest", a.DataSet(0), null); return Void; };
            methods["PostStudentTestVersions"] = a => { int v = a.Int(1); Merge("StudentTest", a.DataSet(0), r => r["Version"] = v); return Void; };
            methods["CompleteStudentTest"] = a => { Update("StudentTest", a.Int(0), r => r["Completed"] = true); return Void; };
            methods["PostTest"] = a => { Merge("Test", a.DataSet(0), null); return Void; };
            methods["PostTestDetail"] = a => { Merge("TestDetail", a.DataSet(0), null); return Void; };
            methods["PostTestQuestion"] = a => { Merge("TestQuestion", a.DataSet(0), null); return Void; };
            methods["SetTestQuestionColumns"] = a => { Update("TestQuestion", a.Int(0), r => r["ZENLETIXNumberColumns"] = a.Short(1)); return Void; };
            methods["SetTestQuestionZoom"] = a =>
            {
                DataRow r = Update("TestQuestion", a.Int(0), x => x["ZENLETIXZoomFactor"] = a.Short(1));
                return Convert.ToInt16(r["ZENLETIXZoomFactor"]);
            };
            methods["PostStResults"] = a => { PostStResults(a.DataTable(0)); return true; };
        }

        void Lookup(string table, params string[] methodAndColumn)
        {
            for (int i = 0; i < methodAndColumn.Length; i += 2)
            {
                string column = methodAndColumn[i + 1];
                methods[methodAndColumn[i]] = a => Set(Copy(table, Rows(table).Where(r => Int(r, column) == a.Int(0))));
            }
        }

        void All(string table, string method) { methods[method] = a => Set(Copy(table, Rows(table))); }

        // ---------------------------------------------------------------- queries

        static bool IsZenletix(DataRow detail)
        {
            return Bool(detail, "ZENLETIXEnabled") && Bool(detail, "Active") && !Bool(detail, "Deleted");
        }

        DataTable TestQuestions(int testDetailId, bool reviewOnly)
        {
            return Copy("TestQuestion", Rows("TestQuestion")
                .Where(r => Int(r, "Test_Detail_ID") == testDetailId && (!reviewOnly || Bool(r, "ReviewQuestion")))
                .OrderBy(r => Int(r, "Question_Number")));
        }

        /// <summary>Table "ClassZENLETIXTestDetails": the TestDetail columns plus Test_ID and Class_ID, one row per
        /// undeleted Test of the classes whose test detail is a ZENLETIX one.</summary>
        DataTable ClassZenletixTests(IEnumerable<int> classIds)
        {
            DataTable t = T("TestDetail").Clone();
            t.TableName = "ClassZENLETIXTestDetails";
            t.Columns.Add("Test_ID", typeof(int));
            t.Columns.Add("Class_ID", typeof(int));
            foreach (int classId in classIds)
                foreach (DataRow test in Rows("Test").Where(r => Int(r, "Class_ID") == classId && !Bool(r, "Deleted")))
                {
                    DataRow detail = Find("TestDetail", Int(test, "Test_Detail_ID"));
                    if (detail == null || !IsZenletix(detail)) continue;
                    DataRow row = t.NewRow();
                    foreach (DataColumn c in detail.Table.Columns) row[c.ColumnName] = detail[c];
                    row["Test_ID"] = test["ID"];
                    row["Class_ID"] = classId;
                    t.Rows.Add(row);
                }
            t.AcceptChanges();
            return t;
        }

        List<int> TeacherClassIds(int teacherId)
        {
            return Rows("Class").Where(r => Int(r, "Teacher_ID") == teacherId && !Bool(r, "Deleted")).Select(r => Int(r, "ID")).ToList();
        }

        HashSet<int> TeacherStudentIds(int teacherId)
        {
            var classes = TeacherClassIds(teacherId);
            return new HashSet<int>(Rows("ClassStudent").Where(r => classes.Contains(Int(r, "Class_ID"))).Select(r => Int(r, "Student_ID")));
        }

        IEnumerable<DataRow> TeacherStudentRIDevices(int teacherId)
        {
            var classes = TeacherClassIds(teacherId);
            return Rows("StudentRIDevice").Where(r => classes.Contains(Int(r, "Class_ID")));
        }

        /// <summary>The clickers of the districts of the teacher's schools, and any clicker given to the teacher's students.</summary>
        IEnumerable<DataRow> TeacherRIDevices(int teacherId)
        {
            var schools = new HashSet<int>(Rows("Class").Where(r => Int(r, "Teacher_ID") == teacherId).Select(r => Int(r, "School_ID")));
            var districts = new HashSet<int>(Rows("School").Where(r => schools.Contains(Int(r, "ID"))).Select(r => Int(r, "District_ID")));
            DataRow teacher = Find("Teacher", teacherId);
            if (teacher != null)
                foreach (DataRow login in Rows("LoginUser").Where(r => Int(r, "ID") == Int(teacher, "LoginUser_ID") && Int(r, "District_ID") > 0))
                    districts.Add(Int(login, "District_ID"));
            var given = new HashSet<int>(TeacherStudentRIDevices(teacherId).Select(r => Int(r, "RIDevice_ID")));
            return Rows("RIDevice").Where(r => districts.Contains(Int(r, "DistrictID")) || given.Contains(Int(r, "ID")));
        }

        IEnumerable<DataRow> TeacherTests(int teacherId)
        {
            var classes = TeacherClassIds(teacherId);
            return Rows("Test").Where(r => classes.Contains(Int(r, "Class_ID")));
        }

        IEnumerable<DataRow> TeacherTestDetails(int teacherId)
        {
            var details = new HashSet<int>(TeacherTests(teacherId).Select(r => Int(r, "Test_Detail_ID")));
            return Rows("TestDetail").Where(r => details.Contains(Int(r, "ID")));
        }

        static bool SameDevice(DataRow device, string deviceId)
        {
            return string.Equals(Str(device, "DeviceID").Trim(), (deviceId ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The body of the test display page: the question's text and its numbered answers, or null when unknown.</summary>
        public string TestDisplayBody(int testQuestionId)
        {
            DataRow tq = Find("TestQuestion", testQuestionId);
            DataRow question = tq == null ? null : Find("Question", Int(tq, "Question_ID"));
            if (question == null) return null;
            int columns = Math.Max(1, Int(tq, "ZENLETIXNumberColumns"));
            var answers = Rows("Answer").Where(r => Int(r, "Question_ID") == Int(question, "ID") && !Bool(r, "Deleted"))
                                        .OrderBy(r => Str(r, "Answer_Number")).ToList();
            var html = new StringBuilder();
            html.Append("<div id=\"question\"><p>" + WebUtility.HtmlEncode(Str(question, "Question_Text")) + "</p></div>\n<table id=\"answers\">");
            for (int i = 0; i < answers.Count; i++)
            {
                if (i % columns == 0) html.Append("<tr>");
                html.Append("<td>" + WebUtility.HtmlEncode(Str(answers[i], "Answer_Number")) + ". " + WebUtility.HtmlEncode(Str(answers[i], "Answer_Text")) + "</td>");
                if (i % columns == columns - 1 || i == answers.Count - 1) html.Append("</tr>");
            }
            html.Append("</table>\n");
            return html.ToString();
        }

        // ---------------------------------------------------------------- writes

        /// <summary>Gives the student the clicker in the class, replacing any earlier one; clicker 0 takes it away.</summary>
        void PostUpdate(int classId, int studentId, int clickerId)
        {
            Remove("StudentRIDevice", r => Int(r, "Class_ID") == classId && Int(r, "Student_ID") == studentId);
            if (clickerId != 0)
            {
                if (Find("RIDevice", clickerId) == null)
                    throw new SoapFault("soap:Client", "PostUpdate: there is no clicker (RIDevice) " + clickerId + ".");
                DataRow row = NewRow("StudentRIDevice");
                row["Student_ID"] = studentId;
                row["RIDevice_ID"] = clickerId;
                row["Class_ID"] = classId;
                Add(row);
            }
            data.AcceptChanges();
        }

        /// <summary>Registers a clicker to a district; a clicker registered already moves to that district and number.</summary>
        void AddRIDevice(int districtId, string deviceId, short number)
        {
            deviceId = (deviceId ?? "").Trim();
            if (deviceId.Length == 0) throw new SoapFault("soap:Client", "AddRIDevice: the device id is empty.");
            DataRow row = Rows("RIDevice").FirstOrDefault(r => SameDevice(r, deviceId));
            bool isNew = row == null;
            if (isNew) row = NewRow("RIDevice");
            row["DistrictID"] = districtId;
            row["DeviceID"] = deviceId;
            row["Number"] = number;
            if (isNew) Add(row);
            data.AcceptChanges();
        }

        int NewStudentTest(int testId, int studentId, int version)
        {
            DataRow row = NewRow("StudentTest");
            row["Test_Id"] = testId;
            row["Student_Id"] = studentId;
            row["Date"] = DateTime.Now;
            row["Version"] = version;
            Add(row);
            data.AcceptChanges();
            return Int(row, "ID");
        }

        void PostStResults(DataTable results)
        {
            foreach (DataRow s in results.Rows)
            {
                if (s.RowState == DataRowState.Deleted) continue;
                DataRow row = NewRow("StResult");
                row["StudentTest_ID"] = ToInt(s, "StudentTestID");
                row["Student_ID"] = ToInt(s, "StudentID");
                row["Test_ID"] = ToInt(s, "TestID");
                row["TestQuestion_ID"] = ToInt(s, "TestQuestionID");
                row["Question_ID"] = ToInt(s, "QuestionID");
                row["Answer_ID"] = ToInt(s, "AnswerID");
                row["Actual_Answer"] = results.Columns.Contains("ActualAnswer") ? Convert.ToString(s["ActualAnswer"]) : "";
                row["Was_Answered"] = ToBool(s, "WasAnswered");
                row["Is_Correct"] = ToBool(s, "IsCorrect");
                Add(row);
            }
            data.AcceptChanges();
        }

        /// <summary>Merges the posted rows of the table into the data: a row whose ID is known updates it, any other row is added
        /// (under a new ID when its ID is missing, not positive or taken); a deleted row removes its row.</summary>
        void Merge(string table, DataSet posted, Action<DataRow> also)
        {
            DataTable source = posted == null ? null : posted.Tables[table] ?? (posted.Tables.Count == 1 ? posted.Tables[0] : null);
            if (source == null) throw new SoapFault("soap:Client", "The posted DataSet holds no table \"" + table + "\".");
            DataTable target = T(table);
            bool hasId = source.Columns.Contains("ID");
            foreach (DataRow s in source.Rows)
            {
                if (s.RowState == DataRowState.Deleted)
                {
                    if (hasId && !(s["ID", DataRowVersion.Original] is DBNull))
                    {
                        int gone = Convert.ToInt32(s["ID", DataRowVersion.Original]);
                        Remove(table, r => Int(r, "ID") == gone);
                    }
                    continue;
                }
                int id = hasId && !(s["ID"] is DBNull) ? Convert.ToInt32(s["ID"]) : 0;
                DataRow row = id > 0 ? Find(table, id) : null;
                bool isNew = row == null;
                if (isNew) row = NewRow(table);
                if (isNew && id > 0) row["ID"] = id;
                foreach (DataColumn c in source.Columns)
                    if (target.Columns.Contains(c.ColumnName) && !string.Equals(c.ColumnName, "ID", StringComparison.OrdinalIgnoreCase))
                        row[c.ColumnName] = To(s[c], target.Columns[c.ColumnName].DataType);
                also?.Invoke(row);
                if (isNew) Add(row);
            }
            data.AcceptChanges();
        }

        DataRow Update(string table, int id, Action<DataRow> change)
        {
            DataRow row = Find(table, id);
            if (row == null) throw new SoapFault("soap:Client", "There is no " + table + " " + id + ".");
            change(row);
            data.AcceptChanges();
            return row;
        }

        void Remove(string table, Func<DataRow, bool> which)
        {
            foreach (DataRow r in Rows(table).Where(which).ToList()) r.Delete();
            data.AcceptChanges();
        }

        /// <summary>A new row with the next free ID, each date column set to now (1 Jan 1900 for an Archived column) and every other column to its type's empty value.</summary>
        DataRow NewRow(string table)
        {
            DataTable t = T(table);
            DataRow row = t.NewRow();
            foreach (DataColumn c in t.Columns)
            {
                if (c.DataType == typeof(bool)) row[c] = false;
                else if (c.DataType == typeof(string)) row[c] = "";
                else if (c.DataType == typeof(DateTime)) row[c] = c.ColumnName.StartsWith("Archived") ? new DateTime(1900, 1, 1) : DateTime.Now;
                else row[c] = Convert.ChangeType(0, c.DataType);
            }
            row["ID"] = Rows(table).Select(r => Int(r, "ID")).DefaultIfEmpty(0).Max() + 1;
            return row;
        }

        void Add(DataRow row)
        {
            // Taken IDs get the next free one.
            int id = Int(row, "ID");
            if (Find(row.Table.TableName, id) != null)
                row["ID"] = Rows(row.Table.TableName).Select(r => Int(r, "ID")).DefaultIfEmpty(0).Max() + 1;
            row.Table.Rows.Add(row);
        }

        // ---------------------------------------------------------------- table helpers

        DataTable T(string table)
        {
            DataTable t = data.Tables[table];
            if (t == null) throw new InvalidOperationException("Data.xml holds no table " + table + ".");
            return t;
        }

        IEnumerable<DataRow> Rows(string table)
        {
            return T(table).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
        }

        DataRow Find(string table, int id) { return Rows(table).FirstOrDefault(r => Int(r, "ID") == id); }

        /// <summary>A copy of the rows under the data table's columns, named as given; in no DataSet.</summary>
        DataTable Copy(string table, IEnumerable<DataRow> rows, string name = null)
        {
            DataTable t = T(table).Clone();
            t.TableName = name ?? table;
            foreach (DataRow r in rows) t.ImportRow(r);
            t.AcceptChanges();
            return t;
        }

        static DataSet Set(DataTable table)
        {
            var ds = new DataSet("NewDataSet");
            ds.Tables.Add(table);
            return ds;
        }

        static int Int(DataRow r, string c) { return r[c] is DBNull ? 0 : Convert.ToInt32(r[c], CultureInfo.InvariantCulture); }
        static bool Bool(DataRow r, string c) { return !(r[c] is DBNull) && Convert.ToBoolean(r[c], CultureInfo.InvariantCulture); }
        static string Str(DataRow r, string c) { return r[c] is DBNull ? "" : Convert.ToString(r[c], CultureInfo.InvariantCulture); }

        static int ToInt(DataRow r, string c)
        {
            int v;
            return r.Table.Columns.Contains(c) && int.TryParse(Convert.ToString(r[c], CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        static bool ToBool(DataRow r, string c) { return r.Table.Columns.Contains(c) && (bool)To(r[c], typeof(bool)); }

        /// <summary>A posted value in the type of the data's column (strings such as "True" or "12" included).</summary>
        static object To(object value, Type type)
        {
            if (value is DBNull || value == null) return DBNull.Value;
            if (type == typeof(bool) && value is string)
            {
                string s = ((string)value).Trim();
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            if (type == typeof(bool) && !(value is bool)) return Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
