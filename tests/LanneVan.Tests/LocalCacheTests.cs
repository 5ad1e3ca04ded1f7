using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using LanneVan;
using Xunit;

namespace ZENLETIX.Tests
{
    // Teacher 1's cache as Testing > Update Local Data writes it (read from the stand-in), then the
    // cache branches of the data classes; rows of teacher 2 are not in the cache.
    public class LocalCacheTests : IClassFixture<WebServicesFixture>, IDisposable
    {
        public LocalCacheTests()
        {
            // Each test gets its own empty cache folder, so cache files never carry over between
            // tests; Dispose deletes it again.
            LocalCache.CachePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // These reads run before SetCache turns the cache on, so they come from the web
            // services and hold only teacher 1's rows.
            DataTable[] tables = { new Class().GetClassByTeacherID(1), new Student().GetTeacherStudents(1), new RIDevice().GetTeacherRIDevice(1),
                new StudentRIDevice().GetTeacherStudentRIDevice(1), new Test().GetTeacherTest(1), new TestDetail().GetTeacherTestDetails(1),
                new TestQuestion().GetTeacherTestQuestionVersions(1) };
            // Only the first table is named here; the rest keep the names they come back with.
            // AddRange throws if two tables share a name.
            tables[0].TableName = "Class";
            DataSet ds = new DataSet();
            ds.Tables.AddRange(tables);
            LocalCache.WriteCache(1, ds);
            // SetCache must follow WriteCache. With no file for the teacher it leaves
            // CacheAvailable false, as the no-cache test shows.
            LocalCache.SetCache(1);
        }

        public void Dispose()
        {
            // CacheAvailable is static, so it is cleared to send the web service tests back to the
            // services.
            LocalCache.CacheAvailable = false;
            Directory.Delete(LocalCache.CachePath, true);
        }

        private static string Ids(DataTable dt, string column = "ID")
        {
            // Rows are joined in table order without sorting, so the expected strings also fix the
            // order. DBNull becomes an empty string.
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])));
        }

        [Fact]
        public void Class_student_clicker_test_and_test_detail_reads_answer_from_the_cache()
        {
            Class c = new Class();
            c.GetClass(2);
            Assert.Equal("1 Read 4 1 2024-09-03", c.RecordCount + " " + c.SubjectCode + " " + c.GradeNumber + " " + c.TeacherID + " " + c.ClassDate.ToString("yyyy-MM-dd"));
            Class other = new Class();
            // Class 3 belongs to teacher 2, so it is not in the cache and the lookup finds
            // nothing.
            other.GetClass(3);
            Assert.Equal(0, other.RecordCount);
            Assert.Equal("Math Grade: 4,Reading Grade: 4", Ids(c.GetClassByTeacherID(1), "Display_Member"));
            // School 1 also has class 3, but the cache holds only teacher 1's classes.
            Assert.Equal("1,2", Ids(c.GetClassBySchoolID(1)));

            Student s = new Student();
            s.GetStudent(6);
            Assert.Equal("Finn Foster 1006 1", s.FirstName + " " + s.LastName + " " + s.ProStudentID + " " + s.SchoolID);
            s.GetStudentByProStudentID(1003);
            Assert.Equal(3, s.ID);
            Assert.Equal("1,2,3,4,5,6,7,8", Ids(s.GetStudentBySchoolID(1)));
            Student absent = new Student();
            absent.GetStudent(9);
            Assert.Equal(0, absent.RecordCount);

            RIDevice r = new RIDevice();
            r.GetRIDevice(5);
            Assert.Equal("1A2B40 5 1", r.DeviceID + " " + r.Number + " " + r.DistrictID);
            r.GetRIDevicebyDeviceID("1A2B47");
            Assert.Equal(12, r.ID);

            Test t = new Test();
            t.GetTest(2);
            Assert.Equal("1 1 2 True", t.RecordCount + " " + t.ClassID + " " + t.TestDetailID + " " + t.Active);
            Assert.Equal("1,2", Ids(t.GetTestByClassID(1).Tables["Test"]));
            Assert.Equal("1", Ids(t.GetTestByTestDetailID(1).Tables["Test"]));

            TestDetail d = new TestDetail();
            d.GetTestDetail(2);
            Assert.Equal("Grade 4 Reading Checkpoint 102", d.Description + " " + d.TestKeyID);
            Assert.Equal("2", Ids(d.GetTestDetailByTestKeyID(102)));
            Assert.Equal("1", Ids(d.GetTestDetailBySubjectGrade(4, "Math")));
            Assert.Equal("1,2", Ids(d.GetZENLETIXTestDetails()));
        }

        [Fact]
        public void Clicker_assignment_reads_answer_from_the_cache()
        {
            StudentRIDevice sr = new StudentRIDevice();
            sr.GetStudentRIDevice(7);
            Assert.Equal("6 5", sr.StudentID + " " + sr.RIDeviceID);
            sr.GetStudentRIDeviceByClassStudentID(2, 7);
            Assert.Equal(8, sr.ID);
            Assert.Equal("1,5", Ids(sr.GetStudentRIDeviceByStudentID(1)));
            Assert.Equal("2,6", Ids(sr.GetStudentRIDeviceByRIDeviceID(2)));

            DataTable list = sr.GetStudentRIDeviceList(2).Tables["StudentClickerList"];
            Assert.Equal("1,2,6,7", Ids(list));
            // Column 1 and columns 10 onward of the third row, which is student 6 in the list
            // 1,2,6,7.
            Assert.Equal("Finn 5 1A2B40 5", string.Join(" ", list.Rows[2].ItemArray.Where((v, i) => i == 1 || i >= 10)));

            DataTable clickers = sr.GetClassRIDeviceList(1).Tables["ClassClickerList"];
            // An empty field between the two name fields gives the double space.
            Assert.Equal("Cara  Chen 3 1A2B3E", string.Join(" ", clickers.Rows[2].ItemArray));
            Assert.Equal(4, clickers.Rows.Count);
        }

        [Theory]
        [InlineData(1, 0, false, "1,2,3,4,5")]
        [InlineData(1, 0, true, "2,5")]
        [InlineData(1, 1, false, "1,2,3,5")]
        [InlineData(1, 2, false, "1,2,4,5")]
        [InlineData(2, 2, true, "9")]
        public void Test_questions_of_a_test_detail_follow_version_and_review_only(int testDetailID, int version, bool reviewOnly, string ids)
        {
            TestQuestion q = new TestQuestion();
            // Version 0 picks the overload without a version argument.
            Assert.Equal(ids, Ids(version == 0 ? q.GetTestQuestionByTestDetailID(testDetailID, reviewOnly) : q.GetTestQuestionByTestDetailID(testDetailID, version, reviewOnly)));
            q.GetTestQuestion(Convert.ToInt32(ids.Split(',').Last()));
            // With reviewOnly false the last part is False whatever the question holds. With it
            // true, the last question listed must be a review question.
            Assert.Equal(testDetailID + " 0 " + reviewOnly, q.TestDetailID + " " + q.ZENLETIXZoomFactor + " " + (reviewOnly && q.ReviewQuestion));
        }

        [Fact]
        public void A_teacher_with_no_cache_file_gets_no_cache()
        {
            // No cache was written for teacher 2, so the cache turns off and the class comes from
            // the web services.
            LocalCache.SetCache(2);
            Assert.False(LocalCache.CacheAvailable);
            Assert.Equal("3", Ids(new Class().GetClassByTeacherID(2)));
        }

        [Theory]
        [InlineData(null, "http://web.example:81/Class.asmx?source=ccss")]
        [InlineData("", "http://web.example:81/Class.asmx")]
        public void SetWSURL_puts_the_site_path_before_the_page_name(string sourceServer, string url)
        {
            // The site path and SourceServer are static. They are restored in finally so later
            // tests see the values they had.
            string path = ZENLETIXCredentials.WebSitePath;
            try
            {
                ZENLETIXCredentials.WebSitePath = "http://web.example:81/";
                // A null SourceServer adds source=ccss to the URL, and an empty one adds nothing.
                Globals.SourceServer = sourceServer;
                // Scheme, host and port of the given URL are replaced by the site path, and the
                // page name is kept.
                Assert.Equal(url, ZENLETIXCredentials.SetWSURL("http://localhost:8099/Class.asmx"));
            }
            finally
            {
                ZENLETIXCredentials.WebSitePath = path;
                Globals.SourceServer = null;
            }
        }

        [Fact]
        public void SetWSURL_before_the_site_path_is_set_asks_the_web_services_for_it()
        {
            string path = ZENLETIXCredentials.WebSitePath, name = "LanneVan_ZENLETIXWebServiceURLWebService_ZENLETIXWebServiceURL";
            // The settings class is found by name through reflection on the LocalCache assembly.
            SettingsBase settings = (SettingsBase)typeof(LocalCache).Assembly.GetType("LanneVan.Properties.Settings").GetProperty("Default").GetValue(null);
            object url = settings[name];
            try
            {
                // The URL web service is pointed at the test site, so the site path it returns is
                // the fixture's own.
                settings[name] = path + "ZENLETIXWebServiceURL.asmx";
                ZENLETIXCredentials.WebSitePath = null;
                // StartsWith because a query string may follow the page name.
                Assert.StartsWith(path + "Class.asmx", ZENLETIXCredentials.SetWSURL("http://localhost:8099/Class.asmx"));
            }
            finally
            {
                settings[name] = url;
                ZENLETIXCredentials.WebSitePath = path;
            }
        }
    }
}
