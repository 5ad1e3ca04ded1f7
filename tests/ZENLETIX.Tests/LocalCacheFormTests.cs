using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneVan;
using RC_API_dotNet;
using SelleRia.ZENLETIX;
using SelleRia.ZENLETIX.Forms;
using Xunit;
using static ZENLETIX.Tests.FormsHelper;

namespace ZENLETIX.Tests
{
    // Teacher 1 (Tina Turner) signed in; the cache lives in a temp folder.
    public abstract class LocalCacheFormTestBase : IDisposable
    {
        protected const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        protected LocalCacheFormTestBase()
        {
            LocalCache.CachePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            LocalCache.CacheAvailable = false;
            if (Directory.Exists(LocalCache.CachePath)) Directory.Delete(LocalCache.CachePath, true);
        }

        // the main window as the log-in opens it for the teacher (without the splash screen)
        protected static MainForm SignIn()
        {
            ZENLETIXGlobal g = Global();
            g.CurrentUserType = "TEACHER";
            g.CurrentUserID = 4;
            g.SchoolID = 1;
            g.TeacherID = 1;
            g.Teacher = null;
            g.School = null;
            MainForm main = new MainForm();
            main.Show();
            return main;
        }

        protected static void Click(MainForm main, string menuItem)
        {
            Get<ToolStripMenuItem>(main, menuItem).PerformClick();
        }
    }

    [Collection("LocalCache")]
    public class LocalCacheFormTests : LocalCacheFormTestBase, IClassFixture<WebServicesFixture>
    {
        private readonly WebServicesFixture fixture;

        public LocalCacheFormTests(WebServicesFixture fixture)
        {
            this.fixture = fixture;
        }

        private static string Join(DataTable dt, string column)
        {
            return string.Join("|", dt.Rows.Cast<DataRow>().Select(r => r[column]));
        }

        [Fact]
        public void Update_Local_Data_writes_the_cache_the_data_classes_read_without_the_web_services()
        {
            MainForm main = SignIn();
            Click(main, "mnuTestingUpdateLocalData");
            Assert.Empty(main.MdiChildren);
            main.Close();

            LocalCache.SetCache(1);
            Assert.True(LocalCache.CacheAvailable);
            Assert.Equal(0, LocalCache.CacheDays);
            fixture.Dispose();
            Assert.Equal("Math Grade: 4|Reading Grade: 4", Join(new Class().GetClassByTeacherID(1), "Display_Member"));
            Assert.Equal("6|8|9", Join(new TestQuestion().GetTestQuestionByTestDetailID(2, 2, false), "ID"));
            Student s = new Student();
            s.GetStudent(8);
            Assert.Equal("Hugo Hill", s.FirstName + " " + s.LastName);
        }
    }

    [Collection("LocalCache")]
    public class LocalCacheStateTests : LocalCacheFormTestBase, IClassFixture<WebServicesFixture>
    {
        private static void WriteCacheDated(int daysAgo)
        {
            DataSet ds = new DataSet();
            DataTable info = ds.Tables.Add("CacheInfo");
            info.Columns.Add("CacheDate", typeof(DateTime));
            info.Rows.Add(DateTime.Now.AddDays(-daysAgo));
            Directory.CreateDirectory(LocalCache.CachePath);
            ds.WriteXml(LocalCache.CacheFile(1), XmlWriteMode.WriteSchema);
        }

        [Theory]
        [InlineData(7, DialogResult.No, 7, "Your Local Data Cache is 7 Days Old. Reload Now ?")]
        [InlineData(8, DialogResult.Yes, 0, "Your Local Data Cache is Out Of Date. Reload Now ?")]
        public void A_cache_written_days_ago_is_offered_for_reload_at_sign_in(int daysAgo, DialogResult answer, int daysAfter, string prompt)
        {
            WriteCacheDated(daysAgo);
            MainForm main = null;
            List<string> shown = Messages(() => main = SignIn(), answer);
            main.Close();

            Assert.Equal(new[] { prompt }, shown);
            Assert.Equal(daysAfter, LocalCache.CacheDays);
            Assert.True(LocalCache.CacheAvailable);
            Assert.Equal(answer == DialogResult.Yes, LocalCache.ClassTable != null);
        }

        [Fact]
        public void Class_Clicker_Assignments_reads_the_web_services_while_open()
        {
            // a receiver attached: Poll behind its licence check, on the HID stand-in's receiver
            Poll poll = (Poll)FormatterServices.GetUninitializedObject(typeof(Poll));
            FieldInfo receivers = typeof(Poll).GetField("_Receivers", Private);
            receivers.SetValue(poll, Activator.CreateInstance(receivers.FieldType));
            typeof(Poll).GetMethod("InitializeHID", Private).Invoke(poll, null);
            FieldInfo pollField = typeof(ResponseCardReceiver).GetField("poll", Private);
            pollField.SetValue(ResponseCardReceiver.Instance, poll);
            try
            {
                WriteCacheDated(0);
                MainForm main = SignIn();
                Assert.True(LocalCache.CacheAvailable);

                Click(main, "mnuAdministrationClassClickers");
                Form clickers = main.MdiChildren.Single();
                Assert.False(LocalCache.CacheAvailable);
                Assert.Equal(3, Find<ComboBox>(clickers, "comboClass").Items.Count);

                Find<Button>(clickers, "btnExit").PerformClick();
                Assert.True(LocalCache.CacheAvailable);
                main.Close();
            }
            finally
            {
                pollField.SetValue(ResponseCardReceiver.Instance, null);
            }
        }
    }
}
