using System;
using System.Data;
using System.IO;

namespace LanneVan
{
    /// <summary>
    /// A teacher's local copy of the tables the data classes read, so that a test can be given
    /// without the web services.
    /// Layout: one file a teacher, CachePath\Teacher{TeacherID}.xml, a DataSet written with its schema
    /// holding the tables Class, Student, RIDevice, StudentRIDevice, Test, TestDetail, TestQuestion
    /// (as the web services answer them for the teacher) and a table CacheInfo whose one row holds
    /// CacheDate, the time the cache was written.
    /// </summary>
    public static class LocalCache
    {
        public static string CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZENLETIX", "LocalCache");

        private static bool mstrCacheAvailable;
        private static int mstrCacheDays;
        private static bool mstrCacheOutdated;
        /// <summary>
        /// Starts empty so the table properties return null instead of throwing before a file is
        /// loaded.
        /// </summary>
        private static DataSet mstrCache = new DataSet();

        public static bool CacheAvailable
        {
            get { return mstrCacheAvailable; }
            set { mstrCacheAvailable = value; }
        }

        public static int CacheDays
        {
            get { return mstrCacheDays; }
        }

        public static bool CacheOutdated
        {
            get { return mstrCacheOutdated; }
        }

        public static DataTable ClassTable { get { return mstrCache.Tables["Class"]; } }
        public static DataTable StudentTable { get { return mstrCache.Tables["Student"]; } }
        public static DataTable RIDeviceTable { get { return mstrCache.Tables["RIDevice"]; } }
        public static DataTable StudentRIDeviceTable { get { return mstrCache.Tables["StudentRIDevice"]; } }
        public static DataTable TestTable { get { return mstrCache.Tables["Test"]; } }
        public static DataTable TestDetailTable { get { return mstrCache.Tables["TestDetail"]; } }
        public static DataTable TestQuestionTable { get { return mstrCache.Tables["TestQuestion"]; } }

        public static string CacheFile(int teacherid)
        {
            return Path.Combine(CachePath, "Teacher" + teacherid.ToString() + ".xml");
        }

        public static void SetCache(int teacherid)
        {
            // The flags are cleared first. A missing file leaves the previous DataSet loaded but
            // CacheAvailable false.
            mstrCacheAvailable = false;
            mstrCacheDays = 0;
            mstrCacheOutdated = false;
            if (!File.Exists(CacheFile(teacherid)))
                return;

            DataSet ds = new DataSet();
            ds.ReadXml(CacheFile(teacherid), XmlReadMode.ReadSchema);
            DateTime cacheDate = Convert.ToDateTime(ds.Tables["CacheInfo"].Rows[0]["CacheDate"]);
            // Assigned only after CacheDate is read, so a file without a CacheInfo row throws and
            // keeps the earlier DataSet.
            mstrCache = ds;
            // Counts whole calendar days: written at 23:59 and read at 00:01 the next day gives 1.
            // With an expiry of 7, day 8 is outdated and day 7 is not.
            mstrCacheDays = (DateTime.Today - cacheDate.Date).Days;
            mstrCacheOutdated = mstrCacheDays > Properties.Settings.Default.LocalCacheExpireDays;
            mstrCacheAvailable = true;
        }

        public static void WriteCache(int teacherid, DataSet ds)
        {
            // Added to the caller's DataSet. Tables.Add throws if it already has a CacheInfo
            // table, as a DataSet read by SetCache does.
            DataTable info = ds.Tables.Add("CacheInfo");
            info.Columns.Add("CacheDate", typeof(DateTime));
            info.Rows.Add(DateTime.Now);
            // Does nothing if the folder exists, and is needed before the first write.
            Directory.CreateDirectory(CachePath);
            ds.WriteXml(CacheFile(teacherid), XmlWriteMode.WriteSchema);
        }
    }
}
