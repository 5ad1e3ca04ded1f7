using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    /// <summary>
    /// Registers each clicked device to the district with the next number, and renumbers or deletes
    /// the devices clicked while the form is open.
    /// </summary>
    public class RegisterClickerDevicesForm : Form
    {
        public event EventHandler RegistrationComplete;
        /// <summary>
        /// Must be set before ProcessClickerRegistration, which reads the district and registers
        /// devices to it.
        /// </summary>
        public int DistrictID;

        private Label lblDistrict;
        private Label lblNext;
        private NumericUpDown numNext;
        private DataGridView dgvDevices;
        private Button btnDelete;
        private Button btnExit;
        private DataTable dtDevices;

        public RegisterClickerDevicesForm()
        {
            this.lblDistrict = new Label();
            this.lblNext = new Label();
            this.numNext = new NumericUpDown();
            this.dgvDevices = new DataGridView();
            this.btnDelete = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblDistrict.Location = new Point(20, 15);
            this.lblDistrict.Size = new Size(420, 20);
            this.lblNext.Location = new Point(20, 45);
            this.lblNext.Size = new Size(120, 20);
            this.lblNext.Text = "Next Number:";
            this.numNext.Location = new Point(145, 43);
            this.numNext.Name = "numNext";
            this.numNext.Size = new Size(80, 20);
            this.numNext.Minimum = 1;
            // Capped at short.MaxValue because the value is stored as a short, both in AddRIDevice
            // and in the Number column.
            this.numNext.Maximum = short.MaxValue;
            this.dgvDevices.AllowUserToAddRows = false;
            this.dgvDevices.AllowUserToDeleteRows = false;
            this.dgvDevices.Location = new Point(20, 75);
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevices.MultiSelect = false;
            this.dgvDevices.Size = new Size(420, 280);
            this.dgvDevices.CellValueChanged += new DataGridViewCellEventHandler(this.dgvDevices_CellValueChanged);
            this.btnDelete.Location = new Point(20, 365);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(110, 25);
            this.btnDelete.Text = "Delete Device";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnExit.Location = new Point(330, 365);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(110, 25);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(460, 405);
            this.Controls.AddRange(new Control[] { this.lblDistrict, this.lblNext, this.numNext, this.dgvDevices, this.btnDelete, this.btnExit });
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Register Clicker Devices";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the grid's table and starts polling the receiver. From then on, every click
        /// arrives in RIDeviceResponseReceived until Exit ends the poll.
        /// </summary>
        public void ProcessClickerRegistration()
        {
            District district = new District();
            district.GetDistrict(DistrictID);
            lblDistrict.Text = "District: " + district.Name + "    Click each clicker to register it.";
            dtDevices = new DataTable("RIDevice");
            dtDevices.Columns.Add("ID", typeof(int));
            dtDevices.Columns.Add("DeviceID");
            dtDevices.Columns.Add("Number", typeof(short));
            dgvDevices.DataSource = dtDevices;
            dgvDevices.Columns["ID"].Visible = false;
            dgvDevices.Columns["DeviceID"].HeaderText = "Serial Number";
            dgvDevices.Columns["DeviceID"].ReadOnly = true;
            ResponseCardReceiver.Instance.Response = RIDeviceResponseReceived;
            ResponseCardReceiver.Instance.StartPoll();
        }

        private void RIDeviceResponseReceived(string ReceiverId, string DeviceId, string Response)
        {
            // Responses can arrive off the UI thread. Invoke re-enters this method on the UI
            // thread before the grid, table or NumericUpDown are touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new ResponseCardReceiver.ResponseEventHandler(RIDeviceResponseReceived), ReceiverId, DeviceId, Response);
                return;
            }
            string serial = DeviceId.Trim();
            // A device already listed in this session is ignored, so repeated clicks add no row
            // and use no number. Quotes are doubled for the Select filter syntax.
            if (dtDevices.Select("DeviceID = '" + serial.Replace("'", "''") + "'").Length > 0) return;
            RIDevice device = new RIDevice();
            device.GetRIDevicebyDeviceID(serial);
            // A device already registered to this district is listed with its stored number and
            // does not take a new one.
            if (device.RecordCount > 0 && device.DistrictID != DistrictID)
            {
                MessageBox.Show(this, "This Device is Registered to Another School District");
                return;
            }
            if (device.RecordCount == 0)
            {
                device.AddRIDevice(DistrictID, serial, (short)numNext.Value);
                // The number advances only after a new registration. At Maximum it stays put, so
                // every later device gets the same number.
                if (numNext.Value < numNext.Maximum) numNext.Value++;
                // Read back to get the ID the add assigned, which the row needs for updates and
                // deletes.
                device.GetRIDevicebyDeviceID(serial);
            }
            dtDevices.Rows.Add(device.ID, device.DeviceID, device.Number);
        }

        private void dgvDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvDevices.Columns[e.ColumnIndex].Name != "Number") return;
            DataGridViewRow row = dgvDevices.Rows[e.RowIndex];
            // A cleared Number cell is not saved.
            if (row.Cells["Number"].Value is DBNull) return;
            new RIDevice().UpdateRIDevice(Convert.ToInt32(row.Cells["ID"].Value), Convert.ToInt16(row.Cells["Number"].Value));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvDevices.CurrentRow == null) return;
            DataRow row = ((DataRowView)dgvDevices.CurrentRow.DataBoundItem).Row;
            // The pending edit is dropped and the current cell cleared before the row goes. This
            // keeps the edit from being committed and saved for a device that is being deleted.
            dgvDevices.CancelEdit();
            dgvDevices.CurrentCell = null;
            new RIDevice().DeleteRIDevice(Convert.ToInt32(row["ID"]));
            dtDevices.Rows.Remove(row);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit does not close the form. It stops the poll, detaches this handler and leaves
            // closing to whoever handles RegistrationComplete.
            ResponseCardReceiver.Instance.EndPoll();
            ResponseCardReceiver.Instance.Response = null;
            if (RegistrationComplete != null) RegistrationComplete(this, EventArgs.Empty);
        }
    }
}
