/*
 * Loads links between students and RI devices, either from the local cache table or from the
 * StudentRIDevice web service, depending on LocalCache.CacheAvailable. Single-record lookups fill
 * this instance's ID, StudentID and RIDeviceID through SetLocalVariables, and RecordCount tells
 * the caller whether a row was found. List lookups return filtered tables, and two list methods
 * join each link with its Student and RIDevice records to build display tables. The teacher lookup
 * and PostUpdate always call the web service. Every web call builds a fresh proxy whose URL and
 * auth header come from ZENLETIXCredentials, so those values must be set before any call.
 */
using System;
using System.Data;

namespace LanneVan
{
    public class StudentRIDevice
    {
        /// <summary>
        /// Filled from the first row by SetLocalVariables; a lookup that finds no row leaves these
        /// holding whatever an earlier lookup stored.
        /// </summary>
        int mstrID;
        int mstrStudentID;
        int mstrRIDeviceID;
        /// <summary>
        /// Is 0 or 1 after a single-record lookup: zero when no row matched, one when
        /// SetLocalVariables read a row.
        /// </summary>
        short mstrRecordCount;

        public int ID
        {
            get { return this.mstrID; }
            set { this.mstrID = value; }
        }

        public int StudentID
        {
            get { return this.mstrStudentID; }
            set { this.mstrStudentID = value; }
        }

        public int RIDeviceID
        {
            get { return this.mstrRIDeviceID; }
            set { this.mstrRIDeviceID = value; }
        }

        public short RecordCount
        {
            get { return this.mstrRecordCount; }
        }

		/// <summary>
		/// Loads one link by its ID into this instance's fields; callers check RecordCount, since a
		/// miss sets it to 0 and returns without touching ID, StudentID or RIDeviceID.
		/// </summary>
		public void GetStudentRIDevice(int id)
		{
			//Create a instance of the StudentRIDevice class
			if (LocalCache.CacheAvailable)
			{
				// The int is written into the filter as quoted text, so id 7 gives ID = '7'; only
				// the first matching row is used.
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("ID = '" + id.ToString().Trim() + "'");
				// Clone copies the schema and table name but no rows, so SetLocalVariables can
				// find the table by the name "StudentRIDevice" only if the cache table carries
				// that name.
				DataTable table = LocalCache.StudentRIDeviceTable.Clone();
				if (rows.Length == 0)
				{
					mstrRecordCount = 0;
					return;
				}
				else
				{
					table.ImportRow(rows[0]);
					DataSet ds = new DataSet();;
					ds.Tables.Add(table);
					// Wrapping the single row in a DataSet lets the cache path share
					// SetLocalVariables with the web-service path.
					SetLocalVariables(ds);
				}
			}
			else
			{
				// Each web call builds a new proxy; SetWSURL swaps its built-in address for the
				// configured site path, and the static user name and password travel in the SOAP
				// auth header, so ZENLETIXCredentials must be filled first.
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsStudentRIDevice.AuthHeaderValue = Credentials;

				//Create a dataset and load it with the values
				DataSet ds = wsStudentRIDevice.GetStudentRIDevice(id);

				// SetLocalVariables resets RecordCount and reads only the first row of the
				// returned "StudentRIDevice" table.
				SetLocalVariables(ds);
			}
		}

		/// <summary>
		/// Returns every link for one student as a new table; on the cache path, when nothing
		/// matches, an empty table with the cache's columns comes back.
		/// </summary>
		public DataTable GetStudentRIDeviceByStudentID(int studentid)
		{
			//Create a instance of the StudentRIDevice class
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("Student_ID = '" + studentid.ToString().Trim() + "'");
				DataTable table = LocalCache.StudentRIDeviceTable.Clone();
				foreach (DataRow row in rows)
				{
					table.ImportRow(row);
				}
				return table;
			}
			else
			{
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsStudentRIDevice.AuthHeaderValue = Credentials;

				//Create a dataset and load it with the values
				DataSet ds = wsStudentRIDevice.GetStudentRIDeviceByStudentID(studentid);
				// The service result is expected to carry a table named "StudentRIDevice"; if no
				// table has that name the indexer gives null.
				DataTable table = ds.Tables["StudentRIDevice"];
				return table;
			}
		}

        /// <summary>
        /// Works like the by-student lookup, filtered on RIDevice_ID instead.
        /// </summary>
        public DataTable GetStudentRIDeviceByRIDeviceID(int rideviceid)
        {
			//Create a instance of the StudentRIDevice class
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("RIDevice_ID = '" + rideviceid.ToString().Trim() + "'");
				DataTable table = LocalCache.StudentRIDeviceTable.Clone();
				foreach (DataRow row in rows)
				{
					table.ImportRow(row);
				}
				return table;
			}
			else
			{
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsStudentRIDevice.AuthHeaderValue = Credentials;

				//Create a dataset and load it with the values
				DataSet ds = wsStudentRIDevice.GetStudentRIDeviceByRIDeviceID(rideviceid);
				DataTable table = ds.Tables["StudentRIDevice"];
				return table;
			}
        }

        /// <summary>
        /// Loads the first link matching both class and student into this instance, with the same
        /// RecordCount rules as GetStudentRIDevice.
        /// </summary>
        public void GetStudentRIDeviceByClassStudentID(int classid, int studentid)
        {
            //Create a instance of the StudentRIDevice class
			if (LocalCache.CacheAvailable)
			{
				// Both conditions must hold; for class 3 and student 12 the filter reads Class_ID
				// = '3' And Student_ID = '12'.
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("Class_ID = '" + classid.ToString().Trim() + "' And Student_ID = '" + studentid.ToString() + "'");
				DataTable table = LocalCache.StudentRIDeviceTable.Clone();
				if (rows.Length == 0)
				{
					mstrRecordCount = 0;
					return;
				}
				else
				{
					table.ImportRow(rows[0]);
					DataSet ds = new DataSet();;
					ds.Tables.Add(table);
					SetLocalVariables(ds);
				}
			}
			else
			{
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsStudentRIDevice.AuthHeaderValue = Credentials;

				//Create a dataset and load it with the values
				DataSet ds = wsStudentRIDevice.GetStudentRIDeviceByRIClassStudentID(classid, studentid);

				SetLocalVariables(ds);
			}
        }

        /// <summary>
        /// Builds a display table of student names and clicker numbers for a class by joining each
        /// link row with its Student and RIDevice records.
        /// </summary>
        public DataSet GetClassRIDeviceList(int classid)
        {
            DataSet dsStudentRIDevices = new DataSet();
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("class_id = '" + classid.ToString().Trim() + "'");
				DataTable newTable = LocalCache.StudentRIDeviceTable.Clone();
				foreach (DataRow row in rows)
				{
					newTable.ImportRow(row);
				}
				// Renamed so the loop below can read the table by the same name the web service
				// returns.
				newTable.TableName = "StudentRIDevice";
				dsStudentRIDevices = new DataSet();
				dsStudentRIDevices.Tables.Add(newTable);
			}
			else
			{
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsstudentridevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsstudentridevice.Url = ZENLETIXCredentials.SetWSURL(wsstudentridevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsstudentridevice.AuthHeaderValue = Credentials;

				dsStudentRIDevices = wsstudentridevice.GetStudentRIDeviceByRIClassID(classid);
			}

            DataTable dt;
            dt = new DataTable();
            dt.TableName = "ClassClickerList";
            dt.Columns.Add("StudentName");
            dt.Columns.Add("ClickerNumber");
            dt.Columns.Add("ClickerSerialNumber");
            // Each link costs one Student lookup and, for each kept student, one RIDevice lookup,
            // so a class with n links makes up to 2n further lookups.
            foreach (DataRow dr in dsStudentRIDevices.Tables["StudentRIDevice"].Rows)
            {
                Student stu = new Student();
                stu.GetStudent(Convert.ToInt32(dr["Student_ID"]));
                // Links whose student is not found or is marked Deleted are left out of the
                // result.
                if (stu.RecordCount != 0)
                {
                    if (stu.Deleted != true)
                    {
                        DataRow row = dt.NewRow();
                        // The trimmed parts are joined by single spaces, so "Ann ", "B", "Lee"
                        // becomes "Ann B Lee".
                        row["StudentName"] = stu.FirstName.Trim() + " " + stu.Initial.Trim() + " " + stu.LastName.Trim();
                        RIDevice rid = new RIDevice();
                        rid.GetRIDevice(Convert.ToInt32(dr["RIDevice_ID"]));
                        // When the device is not found, the row is still added with both clicker
                        // columns left null.
                        if (rid.RecordCount != 0)
                        {
                            row["ClickerSerialNumber"] = rid.DeviceID;
                            row["ClickerNumber"] = rid.Number;
                        }
                        dt.Rows.Add(row);
                    }

                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Uses the same join as GetClassRIDeviceList, but returns the full student record plus the
        /// device fields in a table named StudentClickerList.
        /// </summary>
        public DataSet GetStudentRIDeviceList(int classid)
        {
            DataSet dsStudentRIDevices = new DataSet();
			if (LocalCache.CacheAvailable)
			{
				DataRow[] rows = LocalCache.StudentRIDeviceTable.Select("class_id = '" + classid.ToString().Trim() + "'");
				DataTable newTable = LocalCache.StudentRIDeviceTable.Clone();
				newTable.TableName = "StudentRIDevice";
				foreach (DataRow row in rows)
				{
					newTable.ImportRow(row);
				}
				dsStudentRIDevices = new DataSet();
				dsStudentRIDevices.Tables.Add(newTable);
			}
			else
			{
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsstudentridevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsstudentridevice.Url = ZENLETIXCredentials.SetWSURL(wsstudentridevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsstudentridevice.AuthHeaderValue = Credentials;

				dsStudentRIDevices = wsstudentridevice.GetStudentRIDeviceByRIClassID(classid);
			}

			DataTable dt;
			dt = new DataTable();
            dt.TableName = "StudentClickerList";
            dt.Columns.Add("ID");
            dt.Columns.Add("First_Name");
            dt.Columns.Add("Initial");
            dt.Columns.Add("Last_Name");
            dt.Columns.Add("email_address");
            dt.Columns.Add("password");
            dt.Columns.Add("LoginUser_ID");
            dt.Columns.Add("pro_student_id");
            dt.Columns.Add("gender");
            dt.Columns.Add("School_ID");
            dt.Columns.Add("RIDevice_ID");
            dt.Columns.Add("RIDEvice_Device_ID");
            dt.Columns.Add("RIDEvice_Number");
            foreach (DataRow dr in dsStudentRIDevices.Tables["StudentRIDevice"].Rows)
            {
                Student stu = new Student();
                stu.GetStudent(Convert.ToInt32(dr["Student_ID"]));
                if (stu.RecordCount != 0)
                {
                    if (stu.Deleted != true)
                    {
                        DataRow row = dt.NewRow();
                        row["ID"] = stu.ID;
                        row["First_Name"] = stu.FirstName;
                        row["Initial"] = stu.Initial;
                        row["Last_Name"] = stu.LastName;
                        row["email_address"] = stu.EmailAddress;
                        row["password"] = stu.Password;
                        row["LoginUser_ID"] = stu.LoginUserID;
                        row["pro_student_id"] = stu.ProStudentID;
                        row["gender"] = stu.Gender;
                        row["School_ID"] = stu.SchoolID;
                        // These defaults keep the link's own device ID, an empty device string and
                        // number 0 when the device lookup below finds nothing.
                        row["RIDevice_ID"] = dr["RIDevice_ID"];
                        row["RIDevice_Device_ID"] = "";
                        row["RIDevice_Number"] = 0;
                        RIDevice rid = new RIDevice();
                        rid.GetRIDevice(Convert.ToInt32(dr["RIDevice_ID"]));
                        if (rid.RecordCount != 0)
                        {
                            row["RIDevice_ID"] = rid.ID;
                            row["RIDevice_Device_ID"] = rid.DeviceID;
                            row["RIDevice_Number"] = rid.Number;
                        }
                        dt.Rows.Add(row);
                    }

                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

		/// <summary>
		/// Unlike the other cache paths, this one returns the cache table as it is, without
		/// filtering or cloning.
		/// </summary>
		public DataTable GetAllStudentRIDevice()
		{
			if (LocalCache.CacheAvailable)
			{
				return LocalCache.StudentRIDeviceTable;
			}
			else
			{
				//Create a instance of the StudentRIDevices class
				LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
				wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
				LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
				Credentials.UserName = ZENLETIXCredentials.Username;
				Credentials.Password = ZENLETIXCredentials.Password;
				wsStudentRIDevice.AuthHeaderValue = Credentials;

				//Create a dataset and load it with the values
				DataSet ds = wsStudentRIDevice.GetAllStudentRIDevice();
				DataTable dt = ds.Tables["StudentRIDevice"];
				return dt;
			}
		}

		/// <summary>
		/// Always goes to the web service, even when the local cache is available; the service
		/// returns a DataTable directly.
		/// </summary>
		public DataTable GetTeacherStudentRIDevice(int teacherid)
		{
			//Create a instance of the StudentRIDevices class
			LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
			wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
			LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
			Credentials.UserName = ZENLETIXCredentials.Username;
			Credentials.Password = ZENLETIXCredentials.Password;
			wsStudentRIDevice.AuthHeaderValue = Credentials;

			//Create a dataset and load it with the values
			DataTable dt = wsStudentRIDevice.GetTeacherStudentRIDevice(teacherid);
			return dt;
		}

		/// <summary>
		/// Sends the class, student and clicker assignment to the web service and returns the
		/// service's boolean; no cache table is changed here.
		/// </summary>
		public bool PostUpdate(int classid, int studentid, int clickerid)
		{
			bool result;
			//Create a instance of the StudentRIDevices class
			LanneVan.StudentRIDeviceWebService.StudentRIDevice wsStudentRIDevice = new LanneVan.StudentRIDeviceWebService.StudentRIDevice();
			wsStudentRIDevice.Url = ZENLETIXCredentials.SetWSURL(wsStudentRIDevice.Url);
			LanneVan.StudentRIDeviceWebService.AuthHeader Credentials = new LanneVan.StudentRIDeviceWebService.AuthHeader();
			Credentials.UserName = ZENLETIXCredentials.Username;
			Credentials.Password = ZENLETIXCredentials.Password;
			wsStudentRIDevice.AuthHeaderValue = Credentials;

			//Save the record to the database and return the result
			result = (wsStudentRIDevice.PostUpdate(classid, studentid, clickerid));
			return result;
		}

        /// <summary>
        /// Copies the first row of the "StudentRIDevice" table into the fields; RecordCount is
        /// reset first, so an empty table leaves it at 0 and the fields unchanged.
        /// </summary>
        private void SetLocalVariables(DataSet ds)
        {
            DataTable dt = ds.Tables["StudentRIDevice"];

            mstrRecordCount = 0;
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                mstrID = Convert.ToInt32(dr["Id"]);
                mstrStudentID = Convert.ToInt32(dr["Student_ID"]);
                mstrRIDeviceID = Convert.ToInt32(dr["RIDevice_ID"]);
                mstrRecordCount++;
            }
        }
    }
}
