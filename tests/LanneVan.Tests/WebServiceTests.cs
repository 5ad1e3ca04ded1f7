using System;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using LanneVan;
using Xunit;

namespace ZENLETIX.Tests
{
    /// <summary>
    /// The LanneVan data classes read and write through the web services as the program calls them,
    /// against the seed data (signed in as teacher/teacher). Each lookup of a missing id follows a hit on
    /// the same object, as the program reuses them, so a RecordCount left from the hit shows.
    /// </summary>
    public class WebServiceTests : IClassFixture<WebServicesFixture>
    {
        static int[] Ids(DataTable t, string column)
        {
            // Ids are sorted so the assertions do not depend on the order the service returns rows
            // in.
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void UsersSchoolsAndDistrictsReadTheirRows()
        {
            Teacher teacher = new Teacher();
            teacher.GetTeacherByLoginUserID(4);
            Assert.Equal(new object[] { 1, "Tina", "M", "Turner", "tina.turner@lakeside.example", 4, 501 },
                new object[] { teacher.ID, teacher.FirstName, teacher.Initial, teacher.LastName, teacher.EmailAddress, teacher.LoginUserID, teacher.ProTeacherID });
            teacher.GetTeacher(99);
            Assert.Equal(0, teacher.RecordCount);

            Student student = new Student();
            student.GetStudentByProStudentID(1010);
            Assert.Equal(new object[] { 10, "Jack", "Jones", 1010, "M", 2, false },
                new object[] { student.ID, student.FirstName, student.LastName, student.ProStudentID, student.Gender, student.SchoolID, student.Deleted });
            student.GetStudent(99);
            Assert.Equal(0, student.RecordCount);

            LoginUser user = new LoginUser();
            user.GetLoginUserByUserName("school");
            Assert.Equal(new object[] { 3, "school", "Sam", "Shaw", "SCHOOLADMIN", 2, 1 },
                new object[] { user.ID, user.UserName, user.FirstName, user.LastName, user.UserType, user.SchoolID, user.DistrictID });
            user.GetLoginUser(99);
            Assert.Equal(0, user.RecordCount);

            SchoolAdmin schoolAdmin = new SchoolAdmin();
            schoolAdmin.GetSchoolAdminByLoginUser(3);
            Assert.Equal(new object[] { 1, 2, 3, "Sam", "Shaw", true }, new object[] { schoolAdmin.ID, schoolAdmin.SchoolID,
                schoolAdmin.LoginUserID, schoolAdmin.FirstName, schoolAdmin.LastName, schoolAdmin.Active });
            schoolAdmin.GetSchoolAdmin(99);
            Assert.Equal(0, schoolAdmin.RecordCount);

            DistrictAdmin districtAdmin = new DistrictAdmin();
            districtAdmin.GetDistrictAdminByLoginUser(2);
            Assert.Equal(new object[] { 1, 1, 2, "Dana", "Dawson", true }, new object[] { districtAdmin.ID, districtAdmin.DistrictID,
                districtAdmin.LoginUserID, districtAdmin.FirstName, districtAdmin.LastName, districtAdmin.Active });
            districtAdmin.GetDistrictAdmin(99);
            Assert.Equal(0, districtAdmin.RecordCount);

            School school = new School();
            school.GetSchool(2);
            Assert.Equal(new object[] { 2, "Lakeside Middle School", 1 }, new object[] { school.ID, school.Name, school.DistrictID });
            Assert.Equal(new[] { 1, 2 }, Ids(school.GetSchoolByDistrict(1).Tables["school"], "ID"));
            school.GetSchool(99);
            Assert.Equal(0, school.RecordCount);

            District district = new District();
            district.GetDistrict(2);
            Assert.Equal(new object[] { 2, "Hillcrest School District" }, new object[] { district.ID, district.Name });
            Assert.Equal(new[] { 1, 2 }, Ids(district.GetAllDistrict().Tables["District"], "ID"));
            district.GetDistrict(99);
            Assert.Equal(0, district.RecordCount);
        }

        [Fact]
        public void ClassesStudentsAndClickersReadTheirRows()
        {
            Class cls = new Class();
            cls.GetClass(2);
            // Assert.Equal compares the boxed values with Equals. A boxed int 4 does not equal a
            // boxed short, so short properties need (short) in the expected array.
            Assert.Equal(new object[] { 2, new DateTime(2024, 9, 3), 1, 1, "Read", (short)4, false, 0, false }, new object[] { cls.ID,
                cls.ClassDate, cls.SchoolID, cls.TeacherID, cls.SubjectCode, cls.GradeNumber, cls.Deleted, cls.ProClassID, cls.RestrictTests });
            cls.GetClass(99);
            Assert.Equal(0, cls.RecordCount);
            DataTable classes = cls.GetClassByTeacherID(1);
            Assert.Equal(new[] { "Math Grade: 4", "Reading Grade: 4" }, classes.Rows.Cast<DataRow>().Select(r => (string)r["Display_Member"]));
            Assert.Equal("Math Grade: 6 SelleRia Class ID: 40012", cls.GetClassByTeacherID(2).Rows[0]["Display_Member"]);   // above a short
            // Matched on Student_ID, not on the ID of the class-student row.
            Assert.Equal(new[] { 9, 10, 11, 12, 13 }, Ids(new ClassStudent().GetClassStudentByClassID(3), "Student_ID"));

            StudentRIDevice given = new StudentRIDevice();
            given.GetStudentRIDeviceByClassStudentID(2, 6);
            Assert.Equal(new[] { 7, 6, 5 }, new[] { given.ID, given.StudentID, given.RIDeviceID });
            // Student 5 of class 1 has no clicker, so the lookup after a hit must reset
            // RecordCount to 0.
            given.GetStudentRIDeviceByClassStudentID(1, 5);
            Assert.Equal(0, given.RecordCount);

            // Class 1's clicker list as RFCardAssignmentForm reads it: student 5 has no clicker.
            DataTable list = given.GetStudentRIDeviceList(1).Tables["StudentClickerList"];
            Assert.Equal(new[] { 1, 2, 3, 4 }, Ids(list, "ID"));
            DataRow cara = list.Select("ID = 3")[0];
            // In this list the clicker number and id come back as strings, unlike the int
            // properties of RIDevice.
            Assert.Equal(new object[] { "Cara", "Chen", "F", "1A2B3E", "3", "3" }, new object[] { cara["First_Name"], cara["Last_Name"],
                cara["gender"], cara["RIDevice_Device_ID"], cara["RIDevice_Number"], cara["RIDevice_Id"] });

            RIDevice device = new RIDevice();
            device.GetRIDevicebyDeviceID("9F8E7D");
            Assert.Equal(new object[] { 13, "9F8E7D", 1, 2 }, new object[] { device.ID, device.DeviceID, device.Number, device.DistrictID });
            device.GetRIDevice(99);
            Assert.Equal(0, device.RecordCount);

            ClassRIDeviceSet set = new ClassRIDeviceSet();
            set.GetClassRIDeviceSet(99);
            Assert.Equal(0, set.RecordCount);
            // A class with no clicker sets gives an empty table, not null.
            Assert.Equal(0, set.GetClassRIDeviceSetByClassID(1).Rows.Count);
        }

        [Fact]
        public void TestsQuestionsAndAnswersReadTheirRows()
        {
            Test test = new Test();
            test.GetTest(3);
            Assert.Equal(new object[] { 3, 3, 1, new DateTime(2024, 10, 1), true, 0 },
                new object[] { test.ID, test.ClassID, test.TestDetailID, test.Date, test.Active, test.CorrectedTestID });
            test.GetTest(99);
            Assert.Equal(0, test.RecordCount);
            // Test detail 1 is given in classes 1 and 3.
            Assert.Equal(new[] { 1, 3 }, Ids(test.GetTestByTestDetailID(1).Tables["Test"], "Class_ID"));

            TestDetail detail = new TestDetail();
            detail.GetTestDetail(2);
            // DisplayOrder is a string and DisplayNumber an int, though both hold 2 here.
            Assert.Equal(new object[] { 2, "Grade 4 Reading Checkpoint", "Read", 4, "ZX", true, 102, "2", 2 }, new object[] { detail.ID,
                detail.Description, detail.SubjectCode, detail.GradeNumber, detail.FormTypeCode, detail.Active, detail.TestKeyID,
                detail.DisplayOrder, detail.DisplayNumber });
            detail.GetTestDetail(99);
            Assert.Equal(0, detail.RecordCount);
            Assert.Equal(new[] { 1, 2 }, Ids(detail.GetZENLETIXTestDetails(), "ID"));
            Assert.Equal(new[] { 1, 2 }, Ids(detail.GetClassZENLETIXTestDetails(1), "Test_ID"));
            Assert.Equal(new[] { 3 }, Ids(detail.GetClassZENLETIXTestDetailsVersions(3).Tables["ClassZENLETIXTestDetails"], "Test_ID"));

            TestQuestion question = new TestQuestion();
            question.GetTestQuestion(4);
            Assert.Equal(new object[] { 4, 1, 4, "4", 4, 3, true, false, (short)0, (short)1 }, new object[] { question.ID,
                question.TestDetailID, question.QuestionID, question.QuestionNumber, question.GradeNumber, question.StandardID,
                question.ZENLETIXEnabled, question.ReviewQuestion, question.ZENLETIXZoomFactor, question.ZENLETIXNumberColumns });
            question.GetTestQuestion(99);
            Assert.Equal(0, question.RecordCount);
            Assert.Equal(new[] { 2, 5 }, Ids(question.GetTestQuestionByTestDetailID(1, true), "ID"));
            Assert.Equal(new[] { 1, 2, 3, 5 }, Ids(question.GetTestQuestionByTestDetailID(1, 1, false), "ID"));
            Assert.Equal(new[] { 9 }, Ids(question.GetTestQuestionByTestDetailID(2, 2, true), "ID"));

            Question q = new Question();
            q.GetQuestion(3);
            Assert.Equal(new object[] { 3, "Math", "What is 144 divided by 12?" }, new object[] { q.ID, q.SubjectCode, q.QuestionText });

            // As PresentTestForm looks up each response 1-4 of a question.
            Answer answer = new Answer();
            answer.GetAnswerByResponse(1, "2");
            Assert.Equal(new object[] { 2, 1, "2", "56", true, "" }, new object[] { answer.ID, answer.QuestionID, answer.AnswerNumber,
                answer.AnswerText, answer.CorrectAnswer, answer.IncorrectResponse });
            // Only responses 1-4 have answers, so 5 finds none. Answer reports this through
            // RecordNumber.
            answer.GetAnswerByResponse(1, "5");
            Assert.Equal(0, answer.RecordNumber);

            Standard standard = new Standard();
            standard.GetStandard(4);
            Assert.Equal(new object[] { 4, "RL.4.4", "Read", 4, "Meaning of words and phrases" },
                new object[] { standard.ID, standard.Code, standard.SubjectCode, standard.GradeNumber, standard.Description });
            standard.GetStandard(99);
            Assert.Equal(0, standard.RecordCount);

            Grade grade = new Grade();
            grade.GetGrade(5);
            Assert.Equal(new object[] { (short)5, "Grade 5" }, new object[] { grade.Number, grade.Description });
        }

        [Fact]
        public void ClickerGivenToStudentAndCleared()
        {
            StudentRIDevice change = new StudentRIDevice();
            // PostUpdate takes class, student and clicker. The test ends by passing 0, which
            // clears the clicker and restores the seed state the read test expects for class 1,
            // student 5.
            Assert.True(change.PostUpdate(1, 5, 11));
            change.GetStudentRIDeviceByClassStudentID(1, 5);
            Assert.Equal(11, change.RIDeviceID);

            Assert.True(change.PostUpdate(1, 5, 0));
            change.GetStudentRIDeviceByClassStudentID(1, 5);
            Assert.Equal(0, change.RecordCount);
        }

        [Fact]
        public void DeviceAddedRenumberedAndDeleted()
        {
            RIDevice device = new RIDevice();
            // The clicker is deleted at the end, so a rerun adds ABC123 to a district that no
            // longer has it.
            device.AddRIDevice(2, "ABC123", 7);
            device.GetRIDevicebyDeviceID("ABC123");
            Assert.Equal(new[] { 2, 7 }, new[] { device.DistrictID, device.Number });

            // The new clicker's ID is known only from the read after the add.
            device.UpdateRIDevice(device.ID, 8);
            device.GetRIDevice(device.ID);
            Assert.Equal(8, device.Number);

            device.DeleteRIDevice(device.ID);
            device.GetRIDevicebyDeviceID("ABC123");
            Assert.Equal(0, device.RecordCount);
        }

        [Fact]
        public void StudentTestPostedAndCompleted()
        {
            StudentTest studentTest = new StudentTest();
            // Each run adds a new student test that is never removed, so the assertions use the
            // returned id rather than a fixed one.
            int id = studentTest.PostOneStudentTestVersions(2, 4, 2);
            studentTest.GetStudentTest(id);
            Assert.Equal(new object[] { id, 2, 4, false }, new object[] { studentTest.ID, studentTest.TestID, studentTest.StudentID, studentTest.Completed });
            Assert.Contains(id, Ids(studentTest.GetStudentTestByStudentID(4), "ID"));

            studentTest.CompleteStudentTest(id);
            studentTest.GetStudentTest(id);
            Assert.True(studentTest.Completed);
        }

        [Fact]
        public void ResultsPostedAsPresentTestFormKeepsThem()
        {
            // These are the columns PresentTestForm keeps. Columns.Add with only a name makes
            // string columns, so the values are posted as text.
            DataTable master = new DataTable("MasterTestDT");
            foreach (string c in new[] { "TestID", "TestDetailID", "StudentTestID", "StudentID", "ClickerID", "ClickerDeviceID", "TestQuestionID",
                                         "QuestionID", "QuestionNumber", "AnswerID", "ActualAnswer", "WasAnswered", "IsCorrect" })
                master.Columns.Add(c);
            master.Rows.Add(1, 1, 1, 1, 1, "1A2B3C", 1, 1, 1, 2, "2", true, true);
            // An unanswered question: AnswerID 0, no actual answer, WasAnswered false.
            master.Rows.Add(1, 1, 1, 1, 1, "1A2B3C", 2, 2, 2, 0, "", false, false);
            Assert.True(new StResult().PostStResults(master));
        }

        [Fact]
        public void QuestionZoomAndColumnsSet()
        {
            TestQuestion question = new TestQuestion();
            // setTestQuestionZoom returns the zoom it stored, here 2.
            Assert.Equal(2, question.setTestQuestionZoom(7, 2));
            question.setTestQuestionColumns(7, 2);
            question.GetTestQuestion(7);
            Assert.Equal(new short[] { 2, 2 }, new[] { question.ZENLETIXZoomFactor, question.ZENLETIXNumberColumns });
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            WebServicesFixture.SignIn("teacher", "wrong");
            try
            {
                // A refused sign-in shows up as a SoapException from the first service call.
                Assert.Throws<SoapException>(() => new Teacher().GetTeacher(1));
            }
            finally
            {
                // The fixture's sign-in is shared, so it is restored even when the assertion
                // fails.
                WebServicesFixture.SignIn("teacher", "teacher");
            }
        }
    }
}
