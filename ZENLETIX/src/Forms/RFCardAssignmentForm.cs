/*
 * Shows the students of one class with their clicker numbers and keeps a Registered/Absent pair of
 * checkboxes per student, driven by clicker responses and by the buttons. The caller sets ClassID
 * and must then call ProcessAssignments, which starts polling the receiver, routes responses to
 * RIDeviceResponseReceived, checks for a recent per-class attendance file and binds the grid.
 * Responses pass through SearchAssignedClickers, which records each device once in the shared
 * MainForm.AssignedClickers array, and then through SetClickerAssignment, which ticks the matching
 * row on the UI thread. Finished saves the registered rows to ClickerAssignments.xsd and to the
 * per-class file, then raises AttendanceComplete; Cancel only stops polling and raises Cancel.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    public class RFCardAssignmentForm : System.Windows.Forms.Form
    {
        private DataGridView dgvClickerAssignments;
        private Button btnCancel;
        private Button btnFinished;
        private Button btnClear;
        private Button btnAllAbsent;
        private Button btnUseCache;
        /// <summary>
        /// Lets SetClickerAssignment re-invoke itself through Control.Invoke when a response
        /// arrives on a thread other than the grid's.
        /// </summary>
        private delegate void SetClickCallback(string Device);
        
        public event EventHandler AttendanceComplete;
        public event EventHandler Cancel;
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Must be set before ProcessAssignments; it selects the students to load and names the
        /// per-class attendance file.
        /// </summary>
        public int ClassID = 0;
        /// <summary>
        /// Filled only by ReadClassXML when the per-class file is less than a day old;
        /// btnUseCache_Click reads from it.
        /// </summary>
        private DataTable AttendanceDT = null;

        /// <summary>
        /// Cleansup object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Lays out the grid and five buttons and wires their Click handlers plus the form's Load,
        /// Leave and FormClosing events. ControlBox is off, so the title bar offers no close button
        /// and Finished or Cancel end the session.
        /// </summary>
        private void InitializeComponent()
        {
	        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
	        this.dgvClickerAssignments = new System.Windows.Forms.DataGridView();
	        this.btnCancel = new System.Windows.Forms.Button();
	        this.btnFinished = new System.Windows.Forms.Button();
	        this.btnClear = new System.Windows.Forms.Button();
	        this.btnAllAbsent = new System.Windows.Forms.Button();
	        this.btnUseCache = new System.Windows.Forms.Button();
	        ((System.ComponentModel.ISupportInitialize)(this.dgvClickerAssignments)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // dgvClickerAssignments
	        // 
	        this.dgvClickerAssignments.AllowUserToAddRows = false;
	        this.dgvClickerAssignments.AllowUserToDeleteRows = false;
	        DataGridViewCellStyle1.BackColor = System.Drawing.Color.Linen;
	        DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.dgvClickerAssignments.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
	        DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
	        DataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
	        DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	        DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	        DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	        this.dgvClickerAssignments.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
	        this.dgvClickerAssignments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
	        DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
	        DataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
	        DataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	        DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	        DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
	        this.dgvClickerAssignments.DefaultCellStyle = DataGridViewCellStyle3;
	        this.dgvClickerAssignments.Location = new System.Drawing.Point(37, 27);
	        this.dgvClickerAssignments.Name = "dgvClickerAssignments";
	        this.dgvClickerAssignments.ReadOnly = true;
	        DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	        DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
	        DataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
	        DataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	        DataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	        DataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	        this.dgvClickerAssignments.RowHeadersDefaultCellStyle = DataGridViewCellStyle4;
	        this.dgvClickerAssignments.RowHeadersVisible = false;
	        this.dgvClickerAssignments.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.dgvClickerAssignments.Size = new System.Drawing.Size(652, 481);
	        this.dgvClickerAssignments.TabIndex = 0;
	        // 
	        // btnCancel
	        // 
	        this.btnCancel.Location = new System.Drawing.Point(172, 534);
	        this.btnCancel.Name = "btnCancel";
	        this.btnCancel.Size = new System.Drawing.Size(75, 23);
	        this.btnCancel.TabIndex = 1;
	        this.btnCancel.Text = "Cancel";
	        this.btnCancel.UseVisualStyleBackColor = true;
	        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
	        // 
	        // btnFinished
	        // 
	        this.btnFinished.Location = new System.Drawing.Point(59, 534);
	        this.btnFinished.Name = "btnFinished";
	        this.btnFinished.Size = new System.Drawing.Size(75, 23);
	        this.btnFinished.TabIndex = 2;
	        this.btnFinished.Text = "Finished";
	        this.btnFinished.UseVisualStyleBackColor = true;
	        this.btnFinished.Click += new System.EventHandler(this.btnFinished_Click);
	        // 
	        // btnClear
	        // 
	        this.btnClear.Location = new System.Drawing.Point(284, 534);
	        this.btnClear.Name = "btnClear";
	        this.btnClear.Size = new System.Drawing.Size(75, 23);
	        this.btnClear.TabIndex = 3;
	        this.btnClear.Text = "Clear";
	        this.btnClear.UseVisualStyleBackColor = true;
	        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
	        // 
	        // btnAllAbsent
	        // 
	        this.btnAllAbsent.Location = new System.Drawing.Point(395, 534);
	        this.btnAllAbsent.Name = "btnAllAbsent";
	        this.btnAllAbsent.Size = new System.Drawing.Size(75, 23);
	        this.btnAllAbsent.TabIndex = 4;
	        this.btnAllAbsent.Text = "All Absent";
	        this.btnAllAbsent.UseVisualStyleBackColor = true;
	        this.btnAllAbsent.Click += new System.EventHandler(this.btnAllAbsent_Click);
	        // 
	        // btnUseCache
	        // 
	        this.btnUseCache.Location = new System.Drawing.Point(517, 533);
	        this.btnUseCache.Name = "btnUseCache";
	        this.btnUseCache.Size = new System.Drawing.Size(137, 23);
	        this.btnUseCache.TabIndex = 5;
	        this.btnUseCache.Text = "Use Earlier Attendance";
	        this.btnUseCache.UseVisualStyleBackColor = true;
	        this.btnUseCache.Click += new System.EventHandler(this.btnUseCache_Click);
	        // 
	        // RFCardAssignmentForm
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(722, 578);
	        this.ControlBox = false;
	        this.Controls.Add(this.btnUseCache);
	        this.Controls.Add(this.btnAllAbsent);
	        this.Controls.Add(this.btnClear);
	        this.Controls.Add(this.btnFinished);
	        this.Controls.Add(this.btnCancel);
	        this.Controls.Add(this.dgvClickerAssignments);
	        this.Name = "RFCardAssignmentForm";
	        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	        this.Text = "Take Student Attendance";
	        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RFCardAssignmentForm_FormClosing);
	        this.Load += new System.EventHandler(this.RFCardAssignmentForm_Load);
	        this.Leave += new System.EventHandler(this.RFCardAssignmentForm_Leave);
	        ((System.ComponentModel.ISupportInitialize)(this.dgvClickerAssignments)).EndInit();
	        this.ResumeLayout(false);

        }

        /// <summary>
        /// When the form is shown, be sure to call
        /// the ProcessAssignments method to populate the AssignedClickers.
        /// </summary>
        public RFCardAssignmentForm()
        {
            InitializeComponent();
            // Replaces the shared array with 100 empty strings; an empty string marks a free slot,
            // which SearchAssignedClickers relies on to know where the recorded devices end.
            MainForm.AssignedClickers = new string[100];

            for (int i = 0; i < 100; i++)
            {
                MainForm.AssignedClickers[i] = "";
            }
        }

        public void ProcessAssignments()
        {
            ResponseCardReceiver.Instance.StartPoll();

            // Plain assignment, so any handler set earlier on the receiver is replaced rather than
            // added to.
            ResponseCardReceiver.Instance.Response = new ResponseCardReceiver.ResponseEventHandler(RIDeviceResponseReceived);
            // The cache button is enabled only when a class file saved less than a day ago was
            // read into AttendanceDT.
            if (ReadClassXML())
                btnUseCache.Enabled = true;
            else
                btnUseCache.Enabled = false;

            BindDataGridView(ClassID);
        }

        private void BindDataGridView(int ClassID)
        {
            BindingSource bsClickers = new BindingSource();
            DataSet ds = new DataSet();
            StudentRIDevice StuClickers = new StudentRIDevice();

            // Expects a table named StudentClickerList; each row is copied into a local table
            // whose column order fixes the grid column indexes used elsewhere.
            ds = StuClickers.GetStudentRIDeviceList(ClassID);
            
            DataRow _dr;
            DataTable dt = new DataTable();
            dt.TableName = "StudentClickers";
            DataSet studentClickersDS = new DataSet();

            dt.Columns.Add("ID");
            dt.Columns.Add("FirstName");
            dt.Columns.Add("MiddleInitial");
            dt.Columns.Add("LastName");
            dt.Columns.Add("Gender");
            dt.Columns.Add("RIDeviceID");
            dt.Columns.Add("RIDeviceNumber");
            dt.Columns.Add("RIDeviceGUID");

            foreach (DataRow dr in ds.Tables["StudentClickerList"].Rows)
            {
                _dr = dt.NewRow();
                _dr["ID"] = dr["ID"];
                _dr["FirstName"] = dr["First_Name"];
                _dr["MiddleInitial"] = dr["Initial"];
                _dr["LastName"] = dr["Last_Name"];
                _dr["Gender"] = dr["gender"];
                _dr["RIDeviceID"] = dr["RIDevice_Device_ID"];
                // Trimmed so the displayed clicker number carries no padding from the source
                // value.
                _dr["RIDeviceNumber"] = Convert.ToString(dr["RIDevice_Number"]).Trim();
                _dr["RIDeviceGUID"] = dr["RIDevice_Id"];

                dt.Rows.Add(_dr);
            }
            
            studentClickersDS.Tables.Add(dt);

            bsClickers.DataSource = studentClickersDS;
            bsClickers.DataMember = "StudentClickers";
            // The grid shows rows sorted by last name, so every loop over grid rows below works in
            // that order, not in source order.
            bsClickers.Sort = "LastName";
            dgvClickerAssignments.DataSource = bsClickers;

            // Set default column widths
            dgvClickerAssignments.Columns["ID"].Visible = false;
            dgvClickerAssignments.Columns["FirstName"].HeaderText = "First Name";
            dgvClickerAssignments.Columns["FirstName"].Width = 150;
            dgvClickerAssignments.Columns["MiddleInitial"].HeaderText = "MI";
            dgvClickerAssignments.Columns["MiddleInitial"].Width = 30;
            dgvClickerAssignments.Columns["MiddleInitial"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClickerAssignments.Columns["LastName"].HeaderText = "Last Name";
            dgvClickerAssignments.Columns["LastName"].Width = 150;
            dgvClickerAssignments.Columns["RIDeviceID"].Visible = false;
            dgvClickerAssignments.Columns["RIDeviceGUID"].Visible = false;
            dgvClickerAssignments.Columns["Gender"].Width = 50;
            dgvClickerAssignments.Columns["Gender"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClickerAssignments.Columns["RIDeviceNumber"].HeaderText = "Clicker #";
            dgvClickerAssignments.Columns["RIDeviceNumber"].Width = 75;
            dgvClickerAssignments.Columns["RIDeviceNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClickerAssignments.Columns["RIDeviceNumber"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The bound columns take indexes 0 to 7 (ID through RIDeviceGUID), so this column
            // becomes index 8 and Absent becomes 9; Cells[5] elsewhere is RIDeviceID, Cells[8] is
            // Registered and Cells[9] is Absent.
            DataGridViewCheckBoxColumn RegisteredCheckBox = new DataGridViewCheckBoxColumn();
            RegisteredCheckBox.HeaderText = "Registered";
            RegisteredCheckBox.Name = "RegisteredCB";
            RegisteredCheckBox.DisplayIndex = 20;
            RegisteredCheckBox.ReadOnly = false;

            dgvClickerAssignments.Columns.Add(RegisteredCheckBox);

            DataGridViewCheckBoxColumn AbsentCheckBox = new DataGridViewCheckBoxColumn();
            AbsentCheckBox.HeaderText = "Absent";
            AbsentCheckBox.Name = "AbsentCB";
            AbsentCheckBox.DisplayIndex = 30;
            AbsentCheckBox.ReadOnly = false;

            dgvClickerAssignments.Columns.Add(AbsentCheckBox);
            dgvClickerAssignments.Columns["RegisteredCB"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClickerAssignments.Columns["AbsentCB"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvClickerAssignments.Columns["RegisteredCB"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClickerAssignments.Columns["AbsentCB"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            dgvClickerAssignments.CellClick += new DataGridViewCellEventHandler(dgvClickerAssignments_CellClick);

            // check to see if student is registered or unregistered
            int i;

            // Default state: a student with no clicker (empty RIDeviceID) starts absent, any other
            // starts registered.
            for (i = 0; i < dgvClickerAssignments.Rows.Count; i++)
            {
                if (Convert.ToString(dgvClickerAssignments.Rows[i].Cells[5].Value) == "")
                {
                    dgvClickerAssignments.Rows[i].Cells[8].Value = false;
                    dgvClickerAssignments.Rows[i].Cells[9].Value = true;
                }
                else
                {
                    dgvClickerAssignments.Rows[i].Cells[8].Value = true;
                    dgvClickerAssignments.Rows[i].Cells[9].Value = false;
                }
            }

            // Rows listed in the last saved assignment file are forced to registered; rows not in
            // the file keep the defaults set above.
            if (MainForm.ClickersAssigned)
            {
                PostAssignmentsFromXML();
            }
        }

        private void dgvClickerAssignments_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row.
            if (e.RowIndex < 0) return;
            if ((e.ColumnIndex != dgvClickerAssignments.Columns["RegisteredCB"].Index) && (e.ColumnIndex != dgvClickerAssignments.Columns["AbsentCB"].Index)) return;

            // Students without a clicker cannot be toggled and stay absent.
            if (Convert.ToString(dgvClickerAssignments.Rows[e.RowIndex].Cells[5].Value) == "") return; // unassigned student

            // The two checkboxes are kept mutually exclusive: clicking either one sets it and
            // clears the other.
            if (e.ColumnIndex == dgvClickerAssignments.Columns["RegisteredCB"].Index)
            {
                dgvClickerAssignments.Rows[e.RowIndex].Cells[8].Value = true;
                dgvClickerAssignments.Rows[e.RowIndex].Cells[9].Value = false;
            }
            else if (e.ColumnIndex == dgvClickerAssignments.Columns["AbsentCB"].Index)
            {
                dgvClickerAssignments.Rows[e.RowIndex].Cells[8].Value = false;
                dgvClickerAssignments.Rows[e.RowIndex].Cells[9].Value = true;
            }
        }
        
        private void btnFinished_Click(object sender, EventArgs e)
        {
            // With no registered row nothing is written, so the previous files and
            // MainForm.ClickersAssigned stay as they were.
            if (CountStudents() > 0)
            {
                WriteDataSetToXML();
            }

            // Clears the response handler and stops polling, as Cancel does, before listeners are
            // notified.
            ResponseCardReceiver.Instance.Response = null;
            ResponseCardReceiver.Instance.EndPoll();

            RaiseAttendanceComplete();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResponseCardReceiver.Instance.Response = null;
            ResponseCardReceiver.Instance.EndPoll();

            RaiseCancel();
        }

        private void RaiseAttendanceComplete()
        {
            if (AttendanceComplete != null)
            {
                AttendanceComplete(this, new EventArgs());
            }
        }

        private void RaiseCancel()
        {
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }

        }

        private void RFCardAssignmentForm_Leave(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void SetClickerAssignment(string DeviceID)
        {
            // Responses may come from the receiver's thread; Invoke blocks until this method has
            // run again on the grid's thread with the same DeviceID.
            if (this.dgvClickerAssignments.InvokeRequired)
            {
                SetClickCallback d = new SetClickCallback(SetClickerAssignment);
                this.Invoke(d, new object[] { DeviceID });
            }
            else
            {
                try
                {
                    // Clears every selection so only the row of the clicker that just answered is
                    // highlighted.
                    DeselectAllDGVRows();

                    // Stops at the first row whose RIDeviceID matches; if none matches, no row
                    // changes, yet the device stays recorded in AssignedClickers.
                    for (int i = 0; i < this.dgvClickerAssignments.Rows.Count; i++)
                    {
                        if (Convert.ToString(this.dgvClickerAssignments.Rows[i].Cells[5].Value) == DeviceID)
                        {
                            this.dgvClickerAssignments.Rows[i].Cells[8].Value = true;
                            this.dgvClickerAssignments.Rows[i].Cells[9].Value = false;
                            this.dgvClickerAssignments.Rows[i].Selected = true;
                            break;
                        }
                    }
                }
                catch (System.Exception excep)
                {
                    MessageBox.Show(excep.Message);
                }
            }
        }

        /// <summary>
        /// Walks the 100 slots in order and stores DeviceID in the first empty one, returning true,
        /// or returns false if it meets DeviceID first. With slots {"A","B",""}, "B" gives false
        /// and "C" is stored at index 2 and gives true. If all 100 slots are filled and none
        /// matches, it returns true without storing anything.
        /// </summary>
        private bool SearchAssignedClickers(string DeviceID)
        {
            for (int x = 0; x < 100; x++)
            {
                if (MainForm.AssignedClickers[x] == "")
                {
                    MainForm.AssignedClickers[x] = DeviceID;
                    return true;
                }
                else if (MainForm.AssignedClickers[x] == DeviceID)
                {
                    return false;
                }
            }
            return true;
        }

        private void DeselectAllDGVRows()
        {
            for (int i = 0; i < dgvClickerAssignments.Rows.Count; i++)
            {
                dgvClickerAssignments.Rows[i].Selected = false;
            }
        }
        
        private void WriteDataSetToXML()
        {
            DataSet assignmentsDS = new DataSet();
            DataTable dt = new DataTable();

            dt.TableName = "XMLAssignments";
            DataRow _dr;
            short index = 0;

            dt.Columns.Add("StudentID");
            dt.Columns.Add("ClickerID");
            dt.Columns.Add("ClickerDeviceID");
            dt.Columns.Add("Number");

            // The shared array is rebuilt from the registered rows only, so it ends up matching
            // what is saved.
            for (int i = 0; i < 100; i++)
            {
                MainForm.AssignedClickers[i] = "";
            }
            
            foreach (DataGridViewRow row in dgvClickerAssignments.Rows)
            {
                if (Convert.ToBoolean(row.Cells["RegisteredCB"].Value))
                {
                    _dr = dt.NewRow();
                    _dr["StudentID"] = row.Cells["ID"].Value;
                    _dr["ClickerID"] = row.Cells["RIDeviceGUID"].Value;
                    _dr["ClickerDeviceID"] = row.Cells["RIDeviceID"].Value;
                    _dr["Number"] = row.Cells["RIDeviceNumber"].Value;

                    dt.Rows.Add(_dr);
                    // Slots are filled from 0 with no gaps; index must stay below 100, the size of
                    // the array.
                    MainForm.AssignedClickers[index] = Convert.ToString(row.Cells["RIDeviceID"].Value);

                    index++;
                }
            }
            
            // When no row is registered the flag is cleared and neither file is touched.
            if (dt.Rows.Count == 0)
            {
                MainForm.ClickersAssigned = false;

                return;
            }

            assignmentsDS.Tables.Add(dt);

            // Holds XML data written by WriteXml; PostAssignmentsFromXML reads this same path back
            // into MainForm.ParticipantsDS.
            StreamWriter sw = new StreamWriter(MainForm.XMLFilesPath + "ClickerAssignments.xsd");

            assignmentsDS.WriteXml(sw);
            sw.Close();

            // Also keeps a timestamped per-class copy that ReadClassXML can offer on a later
            // session.
            StoreClassXML(dt);

            MainForm.ClickersAssigned = true;
        }

        private void PostAssignmentsFromXML()
        {
            MainForm.ParticipantsDS = new DataSet();
            foreach (DataTable dt in MainForm.ParticipantsDS.Tables)
            {
                dt.BeginLoadData();
            }

            MainForm.ParticipantsDS.ReadXml(MainForm.XMLFilesPath + "ClickerAssignments.xsd");

            foreach (DataTable dt in MainForm.ParticipantsDS.Tables)
            {
                dt.EndLoadData();
            }

            // The file holds one table, the XMLAssignments table written by WriteDataSetToXML.
            DataTable AssignmentsDT = MainForm.ParticipantsDS.Tables[0];

            foreach (DataRow drAss in AssignmentsDT.Rows)
            {
                foreach (DataGridViewRow row in dgvClickerAssignments.Rows)
                {
                    // Rows are matched on StudentID; students in the file who are missing from the
                    // grid are skipped.
                    if (Convert.ToInt32(row.Cells["ID"].Value) == Convert.ToInt32(drAss["StudentID"]))
                    {
                        row.Cells["RegisteredCB"].Value = true; // registered
                        row.Cells["AbsentCB"].Value = false; // absent
                        break;
                    }
                }
            }
                        
            int x;

            // Loading the saved devices into the array makes SearchAssignedClickers return false
            // for them, so their later responses change nothing.
            for (x = 0; x < 100; x++)
            {
                MainForm.AssignedClickers[x] = "";
            }

            short index = 0;

            foreach (DataRow drAss in AssignmentsDT.Rows)
            {
                MainForm.AssignedClickers[index] = Convert.ToString(drAss["ClickerDeviceID"]);
                index++;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dgvClickerAssignments.Rows)
            {
                // Restores the same defaults BindDataGridView sets: registered when the student
                // has a clicker, absent when not.
                row.Cells["RegisteredCB"].Value = Convert.ToString(row.Cells[5].Value) != ""; // registered, when the student has a clicker
                row.Cells["AbsentCB"].Value = Convert.ToString(row.Cells[5].Value) == ""; // absent
                row.Selected = false;
            }

            int i;

            // Emptying the array lets every clicker register again on its next response.
            for (i = 0; i < 100; i++)
            {
                MainForm.AssignedClickers[i] = "";
            }

            // Cleared so a later bind does not reapply the saved assignment file.
            MainForm.ClickersAssigned = false;
        }

        private void btnAllAbsent_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dgvClickerAssignments.Rows)
            {
                // Marks everyone absent, including students who have a clicker;
                // MainForm.ClickersAssigned is left unchanged.
                row.Cells["RegisteredCB"].Value = false; // registered
                row.Cells["AbsentCB"].Value = true; // absent
                row.Selected = false;
            }

            int i;
            
            // With the array emptied, each clicker that responds afterwards is marked registered
            // again.
            for (i = 0; i < 100; i++)
            {
                MainForm.AssignedClickers[i] = "";
            }
        }
        
        private short CountStudents()
        {
            short iCommunicating = 0;
            foreach (DataGridViewRow row in this.dgvClickerAssignments.Rows)
            {
                // Convert.ToBoolean gives false for a null cell value, so cells never set count as
                // unregistered.
                if (Convert.ToBoolean(row.Cells["RegisteredCB"].Value)) // registered
                    iCommunicating++;
            }
            return iCommunicating;
        }
        
        private void RIDeviceResponseReceived(string ReceiverId, string DeviceId, string Response)
        {
            // Only the first response from each device since the last reset of AssignedClickers
            // reaches the grid.
            if (SearchAssignedClickers(DeviceId)) SetClickerAssignment(DeviceId);
        }
        
        private void RFCardAssignmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            base.Dispose();
        }

        private void StoreClassXML(DataTable dt)
        {
            // create class date table
            DataTable dateDT = new DataTable();
            // One-row table holding the save time, read by ReadClassXML to judge the file's age.
            dateDT.TableName = "ClassAttendanceDate";
            dateDT.Columns.Add("AttendanceDate");
            DataRow _dr = dateDT.NewRow();
            _dr["AttendanceDate"] = System.DateTime.Now;
            dateDT.Rows.Add(_dr);

            DataSet aDS = new DataSet();
            aDS.Tables.Add(dateDT);
            
            // A copy is used because a DataTable can belong to only one DataSet, and the original
            // is not added to aDS.
            DataTable assDT = dt.Copy();
            assDT.TableName = "ClassAttendance";

            aDS.Tables.Add(assDT);
            
            // One file per class, named from ClassID, overwritten on each save.
            aDS.WriteXml(MainForm.XMLFilesPath + ClassID.ToString().Trim() + ".xml");
        }

        private bool ReadClassXML()
        {
            DataSet aDS = new DataSet();

            try
            {
                // Any read failure, such as a missing file, is treated as no earlier attendance.
                aDS.ReadXml(MainForm.XMLFilesPath + ClassID.ToString().Trim() + ".xml");
            }
            catch
            {
                // no attendance this class - just return false
                return false;
            }
            
            DataTable dateDT = aDS.Tables["ClassAttendanceDate"];
            DataRow drdate = dateDT.Rows[0];
            
            DateTime attdt = Convert.ToDateTime(drdate["AttendanceDate"]);
            System.TimeSpan elapsedt = System.DateTime.Now - attdt;

            // TimeSpan.Days counts whole 24-hour spans, not calendar days: saved at 09:00, a read
            // at 08:00 the next day gives 23 hours and Days 0, so the file is kept; at 09:30 it
            // gives Days 1 and the file is deleted.
            if (elapsedt.Days > 0)
            {
                // delete xml file older than one day
                FileInfo fi = new System.IO.FileInfo(MainForm.XMLFilesPath + ClassID.ToString().Trim() + ".xml");
                fi.Delete();
                return false;
            }
            else
            {
                // Returns the saved assignment rows (StudentID, ClickerID, ClickerDeviceID,
                // Number) for btnUseCache_Click.
                AttendanceDT = aDS.Tables["ClassAttendance"];
                return true;
            }

        }

        private void btnUseCache_Click(object sender, System.EventArgs e)
        {
            // Everyone starts absent here, so only students listed in the cached table end up
            // registered, unlike the merge in PostAssignmentsFromXML.
            foreach (DataGridViewRow row in this.dgvClickerAssignments.Rows)
            {
                row.Cells["RegisteredCB"].Value = false; // registered
                row.Cells["AbsentCB"].Value = true; // absent
                row.Selected = false;
            }

            foreach (DataRow dr in AttendanceDT.Rows)
            {
                foreach (DataGridViewRow row in dgvClickerAssignments.Rows)
                {
                    if (Convert.ToInt32(row.Cells["ID"].Value) == Convert.ToInt32(dr["StudentID"]))
                    {
                        row.Cells["RegisteredCB"].Value = true; // registered
                        row.Cells["AbsentCB"].Value = false; // absent
                        break;
                    }
                }
            }
                        
            int x;

            // The devices from the cached table are loaded into the array, so responses from them
            // no longer change the grid.
            for (x = 0; x < 100; x++)
            {
                MainForm.AssignedClickers[x] = "";
            }

            short index = 0;

            foreach (DataRow dr in AttendanceDT.Rows)
            {
                MainForm.AssignedClickers[index] = Convert.ToString(dr["ClickerDeviceID"]);
                index++;
            }

        }

		private void RFCardAssignmentForm_Load(object sender, System.EventArgs e) {
		
		}
	}
}
