/*
 * Lets a user assign response-card clickers to the students of one class, then saves the
 * assignments. On load, the user type decides whether district and school are picked from combo
 * boxes or shown read-only. The binding runs in a fixed order: district, then school, then class,
 * because each step reads the one before it. Choosing a class fills the grid, locks the selectors
 * and starts polling the receiver. Each device response then fills the selected empty row. Save,
 * Cancel and Exit end polling, and Exit also raises AssignmentComplete.
 */
#region


using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

#endregion

namespace SelleRia.ZENLETIX.Forms
{

    public class ClassClickerAssignmentForm : Form
    {
        private bool keepControl = true;
        /// <summary>
        /// Expected to be "ADMIN", "DISTRICTADMIN", "SCHOOLADMIN" or "TEACHER". It must be set
        /// before Load, because Load and every Bind method branch on it.
        /// </summary>
        public string thisUserType;
        public int thisUserID;
        /// <summary>
        /// Static, so one value is shared by all instances of the form. The Bind methods and
        /// comboDistrict_SelectedIndexChanged write it, and SetClickerAssignment compares each
        /// device's district against it.
        /// </summary>
        public static int thisDistrictID;
        public int thisSchoolID;
        public int thisTeacherID;

        /// <summary>
        /// These three flags are raised while the matching combo's DataSource is set, so that
        /// SelectedIndexChanged handlers fired by binding return early and do not cascade.
        /// </summary>
        private bool isClassBinding;
        private bool isDistrictBinding;
        private bool isSchoolBinding;
        /// <summary>
        /// Set by any grid edit, and reset by a save or a confirmed cancel. Exit and Cancel prompt
        /// only when it is true.
        /// </summary>
        private bool isChanged;

        private Label lblDistrict;
        private TextBox txtDistrict;
        private ComboBox comboDistrict;
        private Label lblSchool;
        private TextBox txtSchool;
        private ComboBox comboSchool;
        private Label label1;
        private ComboBox comboClass;
        private DataGridView dgvClassClickers;
        private Button btnClear;
        private Button btnSave;
        private Button btnExit;
        private Button btnCancelChanges;
        private Button btnPrint;
        private IContainer components = null;

        public ClassClickerAssignmentForm()
        {
            InitializeComponent();
        }

        private void FrmClassClickers_Load(object sender, EventArgs e)
        {       
            // Any other user type leaves the designer defaults in place: combos hidden and text
            // boxes shown.
            switch (this.thisUserType)
            {
                case "ADMIN":
                    comboDistrict.Visible = true;
                    txtDistrict.Visible = false;
                    comboSchool.Visible = true;
                    txtSchool.Visible = false;
                    break;
                case "DISTRICTADMIN":
                    comboDistrict.Visible = false;
                    txtDistrict.Visible = true;
                    comboSchool.Visible = true;
                    txtSchool.Visible = false;
                    break;
                case "SCHOOLADMIN":
                    comboDistrict.Visible = false;
                    txtDistrict.Visible = true;
                    comboSchool.Visible = false;
                    txtSchool.Visible = true;
                    break;
                case "TEACHER":
                    comboDistrict.Visible = false;
                    txtDistrict.Visible = true;
                    comboSchool.Visible = false;
                    txtSchool.Visible = true;
                    break;
            }
            // Order matters: BindSchool reads the district id that BindDistrict stored, and
            // BindClass reads comboSchool's selected value.
            BindDistrict();
            BindSchool();
            BindClass();
        }

        public void ProcessClassClickers()
        {
            // Routes every device response to RIDeviceResponseReceived. This must be set for the
            // polling started in BindStudents to assign anything. Exit clears it again.
            ResponseCardReceiver.Instance.Response = RIDeviceResponseReceived;
        }

        private void BindDistrict()
        {
            isDistrictBinding = true;
            if (comboDistrict.Visible == true)
            {
                District thisDistrict = new District();
                DataSet dsDistrict = thisDistrict.GetAllDistrict();
                DataTable dtDistrict = dsDistrict.Tables["District"];
                comboDistrict.DataSource = dtDistrict;
                comboDistrict.DisplayMember = "Name";
                comboDistrict.ValueMember = "ID";
                // After binding, the first district row is the one selected, so this stores that
                // row's ID.
                thisDistrictID = Convert.ToInt32(comboDistrict.SelectedValue);
            }
            else
            {
                if (thisUserType == "DISTRICTADMIN")
                {
                    DistrictAdmin thisDistrictAdmin = new DistrictAdmin();
                    thisDistrictAdmin.GetDistrictAdminByLoginUser(thisUserID);
                    // If no admin record is found, txtDistrict stays blank and thisDistrictID
                    // keeps its previous value.
                    if (thisDistrictAdmin.RecordCount > 0)
                    {
                        District thisDistrict = new District();
                        thisDistrict.GetDistrict(thisDistrictAdmin.DistrictID);
                        txtDistrict.Text = thisDistrict.Name;
                        thisDistrictID = thisDistrictAdmin.DistrictID;
                    }
                }
            }
            isDistrictBinding = false;
        }

        private void BindSchool()
        {
            isSchoolBinding = true;
            // This local shadows the static field, which is why the static field is reached
            // through the class name below.
            int thisDistrictID;
            School thisSchool;
            if (comboSchool.Visible == true)
            {
                // For an ADMIN the district comes from the combo. For a DISTRICTADMIN it comes
                // from the id that BindDistrict stored.
                if (comboDistrict.Visible == true) thisDistrictID = Convert.ToInt32(comboDistrict.SelectedValue);
                else thisDistrictID = ClassClickerAssignmentForm.thisDistrictID;
                thisSchool = new School();
                DataSet dsSchool = thisSchool.GetSchoolByDistrict(thisDistrictID);
                DataTable dtSchool = dsSchool.Tables["school"];
                comboSchool.DataSource = dtSchool;
                comboSchool.DisplayMember = "Name";
                comboSchool.ValueMember = "ID";
            }
            else
            {
                // Stays 0 when a SCHOOLADMIN has no admin record, in which case district 0 is
                // looked up below.
                thisDistrictID = 0;
                if (thisUserType == "SCHOOLADMIN")
                {
                    SchoolAdmin thisSchoolAdmin = new SchoolAdmin();
                    thisSchoolAdmin.GetSchoolAdminByLoginUser(thisUserID);
                    if (thisSchoolAdmin.RecordCount > 0)
                    {
                        thisSchool = new School();
                        thisSchool.GetSchool(thisSchoolAdmin.SchoolID);
                        txtSchool.Text = thisSchool.Name;
                        thisDistrictID = thisSchool.DistrictID;
                    }
                }
                else
                {
                    // Teachers and any other user type rely on thisSchoolID having been set by the
                    // caller.
                    thisSchool = new School();
                    thisSchool.GetSchool(thisSchoolID);
                    txtSchool.Text = thisSchool.Name;
                    thisDistrictID = thisSchool.DistrictID;
                }
                District thisDistrict = new District();
                thisDistrict.GetDistrict(thisDistrictID);
                txtDistrict.Text = thisDistrict.Name;
                // The district text and the shared id are derived from the school's own district,
                // which is what the serial-number district check later compares against.
                ClassClickerAssignmentForm.thisDistrictID = thisDistrict.ID;
            }
            isSchoolBinding = false;
        }

        private void BindClass()
        {
            Class thisClass = new Class();
            isClassBinding = true;
            if (thisUserType == "TEACHER")
            {
                // The teacher's classes come straight from the query, and a "Please Select" row
                // with ID 0 is inserted at the top.
                DataTable dtClass = thisClass.GetClassByTeacherID(this.thisTeacherID);
                DataRow drEach = dtClass.NewRow();
                drEach["ID"] = "0";
                drEach["Display_Member"] = "Please Select";
                dtClass.Rows.InsertAt(drEach, 0);
                comboClass.DataSource = dtClass;
            }
            else
            {
                DataTable dtClass = new DataTable();
                dtClass.Columns.Add("ID");
                dtClass.Columns.Add("Display_Member");
                DataRow drEach = dtClass.NewRow();
                drEach["ID"] = "0";
                drEach["Display_Member"] = "Please Select";
                dtClass.Rows.Add(drEach);

                thisClass = new Class();
                // Uses the school combo when it is shown, otherwise the caller's thisSchoolID.
                DataTable thistable = thisClass.GetClassBySchoolID(comboSchool.Visible ? Convert.ToInt32(comboSchool.SelectedValue) : thisSchoolID);
                foreach (DataRow dr in thistable.Rows)
                {
                    DataRow thisEach = dtClass.NewRow();
                    thisEach["ID"] = dr["ID"];
                    // Builds the label from the row's fields. For example, Subject_Code "Sci",
                    // Grade_Number 5 and pro_class_id 12 give "Science Grade 5 Number 12".
                    thisEach["Display_Member"] = GetSubject(Convert.ToString(dr["Subject_Code"])) + " Grade " + dr["Grade_Number"] + " Number " + Convert.ToString(dr["pro_class_id"]);
                    dtClass.Rows.Add(thisEach);
                }
                comboClass.DataSource = dtClass;
            }
            comboClass.DisplayMember = "Display_Member";
            comboClass.ValueMember = "ID";
            isClassBinding = false;
        }

        /// <summary>
        /// Builds the grid with columns in a fixed order: 0 ID, 1 Name, 2 ClickerID, 3
        /// ClickerNumber, 4 SerialNumber. Every other method addresses the cells by these indices.
        /// The "Please Select" entry (ID 0) also lands here, with class 0.
        /// </summary>
        private void BindStudents()
        {
            DataSet dsClickers = new DataSet();
            DataTable dt = new DataTable();
            dt.TableName = "StudentClickerList";
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            dt.Columns.Add("ClickerID");
            dt.Columns.Add("ClickerNumber");
            dt.Columns.Add("SerialNumber");
            ClassStudent thisClassStudent = new ClassStudent();
            DataTable thisTable = thisClassStudent.GetClassStudentByClassID(Convert.ToInt32(comboClass.SelectedValue));
            foreach (DataRow dr in thisTable.Rows)
            {
                Student thisStudent = new Student();
                thisStudent.GetStudent(Convert.ToInt32(dr["Student_ID"]));
                // Students that are not found or are flagged deleted are left out of the grid.
                if (thisStudent.RecordCount > 0 && !thisStudent.Deleted)
                {
                    DataRow thisEach = dt.NewRow();
                    thisEach["ID"] = thisStudent.ID;
                    // Example: Smith, Ann B.
                    thisEach["Name"] = thisStudent.LastName + ", " + thisStudent.FirstName + " " + thisStudent.Initial;
                    StudentRIDevice thisRIDevice = new StudentRIDevice();
                    thisRIDevice.GetStudentRIDeviceByClassStudentID(Convert.ToInt32(dr["Class_ID"]), Convert.ToInt32(dr["Student_ID"]));

                    // With no device record, the three clicker cells stay DBNull. Convert.ToString
                    // turns DBNull into "", which is how the other methods test for an empty row.
                    if (thisRIDevice.RecordCount > 0)
                    {
                        thisEach["ClickerID"] = thisRIDevice.RIDeviceID;
                        RIDevice thisClicker = new RIDevice();
                        thisClicker.GetRIDevice(thisRIDevice.RIDeviceID);
                        if (thisClicker.RecordCount > 0)
                        {
                            thisEach["ClickerNumber"] = thisClicker.Number;
                            thisEach["SerialNumber"] = thisClicker.DeviceID;
                        }
                    }
                    dt.Rows.Add(thisEach);
                }
            }
            dsClickers.Tables.Add(dt);
            BindingSource bsClickers = new BindingSource();
            bsClickers.DataSource = dsClickers;
            bsClickers.DataMember = "StudentClickerList";
            // Sorting by Name changes only the displayed row order. The loops below and elsewhere
            // walk rows in that displayed order.
            bsClickers.Sort = "Name";
            dgvClassClickers.DataSource = bsClickers;
            dgvClassClickers.Columns["ID"].Visible = false;
            dgvClassClickers.Columns["Name"].HeaderText = "Name";
            dgvClassClickers.Columns["Name"].Width = 300;
            dgvClassClickers.Columns["ClickerID"].Visible = false;
            dgvClassClickers.Columns["ClickerNumber"].HeaderText = "Clicker Number";
            dgvClassClickers.Columns["ClickerNumber"].Width = 125;
            dgvClassClickers.Columns["SerialNumber"].HeaderText = "Serial Number";
            dgvClassClickers.Columns["SerialNumber"].Width = 120;
            dgvClassClickers.Columns["ClickerNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClassClickers.Columns["ClickerNumber"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClassClickers.Columns["SerialNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvClassClickers.Columns["SerialNumber"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewButtonColumn clearColumn = new DataGridViewButtonColumn();
            clearColumn.HeaderText = "";
            clearColumn.Text = "Clear";
            clearColumn.UseColumnTextForButtonValue = true;
            clearColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            clearColumn.FlatStyle = FlatStyle.Standard;
            clearColumn.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            clearColumn.Name = "btnClearStudentClicker";
            clearColumn.DisplayIndex = 10;
            // ClearDataGridView removes all columns, including this button column, so it is never
            // added twice when students are rebound.
            dgvClassClickers.Columns.Add(clearColumn);
            // Selects the first row without a clicker number, then locks the selectors and starts
            // polling. Polling runs until Save, Cancel or Exit calls EndPoll.
            SelectNextRow(0);
            SetComboBoxesOff();
            ResponseCardReceiver.Instance.StartPoll();
        }

        /// <summary>
        /// Maps a stored subject code to a label. For example, "Read" gives "Reading". Any code not
        /// listed gives "Unknown".
        /// </summary>
        private string GetSubject(string inSubject)
        {
            string thisSubject = inSubject;
            switch (thisSubject)
            {
                case "Math":
                    return "Math";
                case "Read":
                    return "Reading";
                case "Citz":
                    return "Social Studies";
                case "Sci":
                    return "Science";
            }
            return "Unknown";
        }

        private void SaveStudentClickers()
        {
            int StudentID;
            int ClickerID;
            // Posts every row, not only edited ones. A blank ClickerID is sent as 0. A failure
            // shows one message for that row but does not stop the loop, and isChanged is reset
            // either way.
            for (short row = 0; row < dgvClassClickers.RowCount; row++)
            {
                StudentID = Convert.ToInt32(dgvClassClickers[0, row].Value);
                if (Convert.ToString(dgvClassClickers[2, row].Value) == "") ClickerID = 0;
                else ClickerID = Convert.ToInt32(dgvClassClickers[2, row].Value);
                StudentRIDevice change = new StudentRIDevice();
                if (!change.PostUpdate(Convert.ToInt32(comboClass.SelectedValue), StudentID, ClickerID))
                {
                    MessageBox.Show(this, "Error Updating Changes, Please Try Again");
                }
            }
            isChanged = false;
        }

        /// <summary>
        /// A serial number that is already in column 4 of any row is ignored, so the same device
        /// cannot be given to two students.
        /// </summary>
        private void SetClickerAssignment(string SerialNumber)
        {
            short NewStartRow = 0;
            if (IsAssigned(SerialNumber)) return;

            RIDevice thisClicker = new RIDevice();
            thisClicker.GetRIDevicebyDeviceID(SerialNumber);

            //test for registered device
            if (thisClicker.RecordCount == 0)
            {
                // The message is shown through Invoke so that it runs on the form's thread.
                this.Invoke((MethodInvoker)delegate { MessageBox.Show(this, "This Device is Not Registered"); });
                return;
            }
            //test for district
            if (thisClicker.DistrictID != ClassClickerAssignmentForm.thisDistrictID)
            {
                this.Invoke((MethodInvoker)delegate { MessageBox.Show(this, "This Device is Not Assigned to Your School District"); });
                return;
            }

            // Only the selected row is filled. If that row already has a clicker number, the
            // method returns with the row deselected. Example: with row 1 selected, row 2 filled
            // and row 3 empty, the device goes to row 1, the search restarts at 2, and row 3 is
            // selected. Filling the last row returns without selecting anything.
            for (short row = 0; row < dgvClassClickers.Rows.Count; row++)
            {
                if (dgvClassClickers.Rows[row].Selected)
                {
                    dgvClassClickers.Rows[row].Selected = false;
                    if (Convert.ToString(dgvClassClickers[3, row].Value) != "") return;
                    isChanged = true;
                    dgvClassClickers[2, row].Value = thisClicker.ID;
                    dgvClassClickers[3, row].Value = thisClicker.Number;
                    dgvClassClickers[4, row].Value = thisClicker.DeviceID;
                    dgvClassClickers.Rows[row].Selected = false;
                    if (row + 1 == dgvClassClickers.Rows.Count) return;
                    NewStartRow = Convert.ToInt16(row + 1);
                    break;
                }
            }
            // If no row was selected, NewStartRow is 0, so the first empty row gets selected
            // instead.
            SelectNextRow(NewStartRow);
        }

        private void SelectNextRow(short startRow)
        {
            dgvClassClickers.ClearSelection();
            for (short row = startRow; row < dgvClassClickers.Rows.Count; row++)
            {
                // A row counts as empty when its ClickerNumber cell converts to "". This is the
                // case for DBNull and for the "" written by the clear actions.
                if (Convert.ToString(dgvClassClickers[3, row].Value) == "")
                {
                    dgvClassClickers.Rows[row].Selected = true;
                    return;
                }
            }
        }

        private bool IsAssigned(string serialnumber)
        {
            for (short row = 0; row < dgvClassClickers.Rows.Count; row++)
            {
                if (Convert.ToString(dgvClassClickers[4, row].Value) == serialnumber)
                {
                    return true;
                }
            }
            return false;
        }


        private void ClearDataGridView()
        {
            // a Clear click scrolls Mono's grid right; it keeps that scroll past removed columns unless the current cell moves back
            if (dgvClassClickers.Rows.Count > 0) dgvClassClickers.CurrentCell = dgvClassClickers[1, 0];
            // Every column is removed, so the next BindStudents rebuilds both the data columns and
            // the Clear button column.
            while (dgvClassClickers.Columns.Count > 0)
            {
                dgvClassClickers.Columns.RemoveAt(0);
            }
        }

        private void SetComboBoxesOn()
        {
            comboClass.Enabled = true;
            if (comboSchool.Visible) comboSchool.Enabled = true;
            if (comboDistrict.Visible) comboDistrict.Enabled = true;
            // Print is enabled only while a class grid is loaded and the selectors are locked.
            btnPrint.Enabled = false;
        }

        private void SetComboBoxesOff()
        {
            comboClass.Enabled = false;
            if (comboSchool.Visible) comboSchool.Enabled = false;
            if (comboDistrict.Visible) comboDistrict.Enabled = false;
            btnPrint.Enabled = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult UserChoice = System.Windows.Forms.DialogResult.No;
            if (isChanged)
            {
                // Yes saves before leaving. No drops the edits. The form itself is not closed
                // here, and the AssignmentComplete subscriber is notified.
                this.Invoke((MethodInvoker)delegate { UserChoice = MessageBox.Show(ActiveForm, "Save changes First ?", this.Text, MessageBoxButtons.YesNo); });
                if (UserChoice == System.Windows.Forms.DialogResult.No)
                {

                }
                else
                {
                    SaveStudentClickers();

                }

            }
            ResponseCardReceiver.Instance.EndPoll();
            ResponseCardReceiver.Instance.Response = null;
            RaiseAssignmentComplete();
        }

        private void comboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes caused by BindClass setting the DataSource.
            if (isClassBinding) return;
            BindStudents();
        }

        private void comboDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDistrictBinding) return;
            // Stores the newly chosen district for the device check, then rebinds schools and
            // classes in that order.
            ClassClickerAssignmentForm.thisDistrictID = Convert.ToInt32(comboDistrict.SelectedValue);
            BindSchool();
            BindClass();
        }

        private void comboSchool_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSchoolBinding) return;
            BindClass();
        }

        private void dgvClassClickers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvClassClickers.Columns["btnClearStudentClicker"].Index)
            {
                // A clear marks a change only when the row actually had a clicker. The "" values
                // written below make the row count as empty again for SelectNextRow.
                if (Convert.ToString(dgvClassClickers[3, e.RowIndex].Value) != "") isChanged = true;
                dgvClassClickers[2, e.RowIndex].Value = "";
                dgvClassClickers[3, e.RowIndex].Value = "";
                dgvClassClickers[4, e.RowIndex].Value = "";
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            for (short row = 0; row < dgvClassClickers.Rows.Count; row++)
            {
                dgvClassClickers[2, row].Value = "";
                dgvClassClickers[3, row].Value = "";
                dgvClassClickers[4, row].Value = "";
            }
            // Marked as changed even when the grid had no assignments, so Exit and Cancel will
            // still prompt.
            isChanged = true;
        }

        private void btnCancelChanges_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult UserChoice = System.Windows.Forms.DialogResult.No;
            if (isChanged)
            {
                this.Invoke((MethodInvoker)delegate { UserChoice = MessageBox.Show(ActiveForm, "Are You Sure ?", this.Text, MessageBoxButtons.YesNo); });
                if (UserChoice == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // The unsaved edits are discarded by dropping the grid and rebinding the class list,
            // which brings back the "Please Select" entry.
            isChanged = false;
            ResponseCardReceiver.Instance.EndPoll();
            ClearDataGridView();
            BindClass();
            SetComboBoxesOn();
            comboClass.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves only if something was edited, then resets the screen so another class can be
            // chosen.
            if (isChanged) SaveStudentClickers();
            ResponseCardReceiver.Instance.EndPoll();
            ClearDataGridView();
            SetComboBoxesOn();
            BindClass();
            comboClass.Focus();
        }

        private void RIDeviceResponseReceived(string ReceiverId, string DeviceId, string Response)
        {
            // Only the device id is used, as the serial number. The receiver id and the response
            // text are ignored.
            SetClickerAssignment(DeviceId);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ClassClickerReportForm thisReport = new ClassClickerReportForm();
            thisReport.MdiParent = ActiveForm;
            // The report is for the class currently selected. Print is enabled only while that
            // class's grid is loaded.
            thisReport.ShowReport(Convert.ToInt32(comboClass.SelectedValue));
        }

        private void FrmClassClickers_FormClosing(object sender, FormClosingEventArgs e)
        {
            keepControl = false;
            this.Dispose();
        }

        /// <summary>
        /// Each district and school text box shares its location with the matching combo, so Load's
        /// visibility switch shows one of each pair. ControlBox is false, so the form has no
        /// title-bar close button.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            this.lblDistrict = new Label();
            this.txtDistrict = new TextBox();
            this.comboDistrict = new ComboBox();
            this.lblSchool = new Label();
            this.txtSchool = new TextBox();
            this.comboSchool = new ComboBox();
            this.label1 = new Label();
            this.comboClass = new ComboBox();
            this.dgvClassClickers = new DataGridView();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.btnCancelChanges = new Button();
            this.btnPrint = new Button();
            ((ISupportInitialize)this.dgvClassClickers).BeginInit();
            this.SuspendLayout();
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.BackColor = Color.Transparent;
            this.lblDistrict.Location = new Point(34, 36);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new Size(48, 16);
            this.lblDistrict.TabIndex = 0;
            this.lblDistrict.Text = "District";
            // 
            // txtDistrict
            // 
            this.txtDistrict.BackColor = SystemColors.Window;
            this.txtDistrict.Location = new Point(57, 55);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.ReadOnly = true;
            this.txtDistrict.Size = new Size(233, 21);
            this.txtDistrict.TabIndex = 1;
            // 
            // comboDistrict
            // 
            this.comboDistrict.FormattingEnabled = true;
            this.comboDistrict.Location = new Point(57, 55);
            this.comboDistrict.Name = "comboDistrict";
            this.comboDistrict.Size = new Size(233, 23);
            this.comboDistrict.TabIndex = 2;
            this.comboDistrict.Visible = false;
            this.comboDistrict.SelectedIndexChanged += new EventHandler(this.comboDistrict_SelectedIndexChanged);
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.BackColor = Color.Transparent;
            this.lblSchool.Location = new Point(34, 99);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new Size(50, 16);
            this.lblSchool.TabIndex = 3;
            this.lblSchool.Text = "School";
            // 
            // txtSchool
            // 
            this.txtSchool.BackColor = SystemColors.Window;
            this.txtSchool.Location = new Point(57, 118);
            this.txtSchool.Name = "txtSchool";
            this.txtSchool.ReadOnly = true;
            this.txtSchool.Size = new Size(233, 21);
            this.txtSchool.TabIndex = 4;
            // 
            // comboSchool
            // 
            this.comboSchool.FormattingEnabled = true;
            this.comboSchool.Location = new Point(57, 118);
            this.comboSchool.Name = "comboSchool";
            this.comboSchool.Size = new Size(233, 23);
            this.comboSchool.TabIndex = 5;
            this.comboSchool.Visible = false;
            this.comboSchool.SelectedIndexChanged += new EventHandler(this.comboSchool_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(34, 160);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Class";
            // 
            // comboClass
            // 
            this.comboClass.FormattingEnabled = true;
            this.comboClass.Location = new Point(57, 179);
            this.comboClass.Name = "comboClass";
            this.comboClass.Size = new Size(233, 23);
            this.comboClass.TabIndex = 7;
            this.comboClass.SelectedIndexChanged += new EventHandler(this.comboClass_SelectedIndexChanged);
            // 
            // dgvClassClickers
            // 
            this.dgvClassClickers.AllowUserToAddRows = false;
            this.dgvClassClickers.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.Linen;
            alternatingRowStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgvClassClickers.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvClassClickers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClassClickers.Location = new Point(37, 228);
            this.dgvClassClickers.Name = "dgvClassClickers";
            this.dgvClassClickers.ReadOnly = true;
            this.dgvClassClickers.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgvClassClickers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvClassClickers.Size = new Size(634, 318);
            this.dgvClassClickers.TabIndex = 8;
            this.dgvClassClickers.CellClick += new DataGridViewCellEventHandler(this.dgvClassClickers_CellClick);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(37, 564);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(136, 27);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear Assignments";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(202, 564);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(136, 27);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(535, 564);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(136, 27);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnCancelChanges
            // 
            this.btnCancelChanges.Location = new Point(369, 564);
            this.btnCancelChanges.Name = "btnCancelChanges";
            this.btnCancelChanges.Size = new Size(136, 27);
            this.btnCancelChanges.TabIndex = 12;
            this.btnCancelChanges.Text = "Cancel Changes";
            this.btnCancelChanges.UseVisualStyleBackColor = true;
            this.btnCancelChanges.Click += new EventHandler(this.btnCancelChanges_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(535, 179);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(136, 27);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // ClassClickerAssignmentForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(726, 614);
            this.ControlBox = false;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancelChanges);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvClassClickers);
            this.Controls.Add(this.comboClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboSchool);
            this.Controls.Add(this.txtSchool);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.comboDistrict);
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.lblDistrict);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ClassClickerAssignmentForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Assign Student Clickers by Class";
            this.FormClosing += new FormClosingEventHandler(this.FrmClassClickers_FormClosing);
            this.Load += new EventHandler(this.FrmClassClickers_Load);
            ((ISupportInitialize)this.dgvClassClickers).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }




        #region Events

        /// <summary>
        /// Raised by btnExit_Click after polling has ended and the response callback has been
        /// cleared.
        /// </summary>
        public event EventHandler AssignmentComplete;

        /// <summary>
        /// Disposes the designer's components container, if one exists, before the base Form
        /// disposal.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void RaiseAssignmentComplete()
        {
            if (AssignmentComplete != null)
            {
                AssignmentComplete(this, new EventArgs());
            }
        }
        #endregion Events
    }
}
