namespace SelleRia.ZENLETIX.Forms
{
	partial class PresentTestForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnNextQuestion2 = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnZoomIn = new System.Windows.Forms.Button();
			this.btnZoomOut = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnFinished2 = new System.Windows.Forms.Button();
			this.btnResults2 = new System.Windows.Forms.Button();
			this.btnFinished = new System.Windows.Forms.Button();
			this.btnResults = new System.Windows.Forms.Button();
			this.btnNextQuestion = new System.Windows.Forms.Button();
			this.pnlMonitor = new System.Windows.Forms.Panel();
			this.txtMonitorTime = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMonitorQuestions = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMonitorResponses = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnHideMonitor = new System.Windows.Forms.Button();
			this.dgvMonitor = new System.Windows.Forms.DataGridView();
			this.btnShowMonitor = new System.Windows.Forms.Button();
			this.btnItemAnalysis = new System.Windows.Forms.Button();
			this.WBPresentQuestion = new System.Windows.Forms.WebBrowser();
			this.pnlMonitor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMonitor)).BeginInit();
			this.SuspendLayout();
			// 
			// btnNextQuestion2
			// 
			this.btnNextQuestion2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNextQuestion2.Location = new System.Drawing.Point(1540, 645);
			this.btnNextQuestion2.Name = "btnNextQuestion2";
			this.btnNextQuestion2.Size = new System.Drawing.Size(75, 23);
			this.btnNextQuestion2.TabIndex = 1;
			this.btnNextQuestion2.Text = "Next";
			this.btnNextQuestion2.UseVisualStyleBackColor = true;
			this.btnNextQuestion2.Visible = false;
			this.btnNextQuestion2.Click += new System.EventHandler(this.btnNextQuestion_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoSize = true;
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.Location = new System.Drawing.Point(25, 645);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(49, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnZoomIn.AutoSize = true;
			this.btnZoomIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnZoomIn.Location = new System.Drawing.Point(781, 645);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(55, 23);
			this.btnZoomIn.TabIndex = 6;
			this.btnZoomIn.Text = "Zoom In";
			this.btnZoomIn.UseVisualStyleBackColor = true;
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnZoomOut.AutoSize = true;
			this.btnZoomOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnZoomOut.Location = new System.Drawing.Point(872, 645);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(63, 23);
			this.btnZoomOut.TabIndex = 7;
			this.btnZoomOut.Text = "Zoom Out";
			this.btnZoomOut.UseVisualStyleBackColor = true;
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnFinished2
			// 
			this.btnFinished2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnFinished2.Location = new System.Drawing.Point(1540, 677);
			this.btnFinished2.Name = "btnFinished2";
			this.btnFinished2.Size = new System.Drawing.Size(75, 23);
			this.btnFinished2.TabIndex = 8;
			this.btnFinished2.Text = "Finished";
			this.btnFinished2.UseVisualStyleBackColor = true;
			this.btnFinished2.Visible = false;
			// 
			// btnResults2
			// 
			this.btnResults2.Location = new System.Drawing.Point(1526, 795);
			this.btnResults2.Name = "btnResults2";
			this.btnResults2.Size = new System.Drawing.Size(75, 23);
			this.btnResults2.TabIndex = 9;
			this.btnResults2.Text = "Results";
			this.btnResults2.UseVisualStyleBackColor = true;
			this.btnResults2.Visible = false;
			// 
			// btnFinished
			// 
			this.btnFinished.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnFinished.AutoSize = true;
			this.btnFinished.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnFinished.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFinished.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.btnFinished.Location = new System.Drawing.Point(280, 645);
			this.btnFinished.Name = "btnFinished";
			this.btnFinished.Size = new System.Drawing.Size(49, 23);
			this.btnFinished.TabIndex = 10;
			this.btnFinished.Text = "Score";
			this.btnFinished.UseVisualStyleBackColor = true;
			this.btnFinished.Click += new System.EventHandler(this.btnFinished_Click);
			// 
			// btnResults
			// 
			this.btnResults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnResults.AutoSize = true;
			this.btnResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnResults.Location = new System.Drawing.Point(199, 645);
			this.btnResults.Name = "btnResults";
			this.btnResults.Size = new System.Drawing.Size(51, 23);
			this.btnResults.TabIndex = 11;
			this.btnResults.Text = "Results";
			this.btnResults.UseVisualStyleBackColor = true;
			this.btnResults.Visible = false;
			this.btnResults.VisibleChanged += new System.EventHandler(this.btnResults_VisibleChanged);
			this.btnResults.Click += new System.EventHandler(this.btnResults_Click_1);
			// 
			// btnNextQuestion
			// 
			this.btnNextQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNextQuestion.AutoSize = true;
			this.btnNextQuestion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNextQuestion.Location = new System.Drawing.Point(118, 645);
			this.btnNextQuestion.Name = "btnNextQuestion";
			this.btnNextQuestion.Size = new System.Drawing.Size(38, 23);
			this.btnNextQuestion.TabIndex = 12;
			this.btnNextQuestion.Text = "Next";
			this.btnNextQuestion.UseVisualStyleBackColor = true;
			this.btnNextQuestion.Click += new System.EventHandler(this.btnNextQuestion_Click_1);
			// 
			// pnlMonitor
			// 
			this.pnlMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMonitor.AutoSize = true;
			this.pnlMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlMonitor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlMonitor.Controls.Add(this.txtMonitorTime);
			this.pnlMonitor.Controls.Add(this.label3);
			this.pnlMonitor.Controls.Add(this.txtMonitorQuestions);
			this.pnlMonitor.Controls.Add(this.label2);
			this.pnlMonitor.Controls.Add(this.txtMonitorResponses);
			this.pnlMonitor.Controls.Add(this.label1);
			this.pnlMonitor.Controls.Add(this.btnHideMonitor);
			this.pnlMonitor.Controls.Add(this.dgvMonitor);
			this.pnlMonitor.Location = new System.Drawing.Point(1137, 0);
			this.pnlMonitor.Name = "pnlMonitor";
			this.pnlMonitor.Size = new System.Drawing.Size(127, 917);
			this.pnlMonitor.TabIndex = 13;
			this.pnlMonitor.VisibleChanged += new System.EventHandler(this.pnlMonitor_VisibleChanged);
			// 
			// txtMonitorTime
			// 
			this.txtMonitorTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.txtMonitorTime.BackColor = System.Drawing.SystemColors.Control;
			this.txtMonitorTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMonitorTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMonitorTime.Location = new System.Drawing.Point(29, 819);
			this.txtMonitorTime.Multiline = true;
			this.txtMonitorTime.Name = "txtMonitorTime";
			this.txtMonitorTime.Size = new System.Drawing.Size(77, 39);
			this.txtMonitorTime.TabIndex = 7;
			this.txtMonitorTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label3.Location = new System.Drawing.Point(33, 796);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Time";
			// 
			// txtMonitorQuestions
			// 
			this.txtMonitorQuestions.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.txtMonitorQuestions.BackColor = System.Drawing.SystemColors.Control;
			this.txtMonitorQuestions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMonitorQuestions.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMonitorQuestions.Location = new System.Drawing.Point(37, 743);
			this.txtMonitorQuestions.Multiline = true;
			this.txtMonitorQuestions.Name = "txtMonitorQuestions";
			this.txtMonitorQuestions.Size = new System.Drawing.Size(64, 39);
			this.txtMonitorQuestions.TabIndex = 5;
			this.txtMonitorQuestions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label2.Location = new System.Drawing.Point(24, 714);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Questions";
			// 
			// txtMonitorResponses
			// 
			this.txtMonitorResponses.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.txtMonitorResponses.BackColor = System.Drawing.SystemColors.Control;
			this.txtMonitorResponses.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMonitorResponses.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMonitorResponses.Location = new System.Drawing.Point(34, 668);
			this.txtMonitorResponses.Multiline = true;
			this.txtMonitorResponses.Name = "txtMonitorResponses";
			this.txtMonitorResponses.Size = new System.Drawing.Size(64, 39);
			this.txtMonitorResponses.TabIndex = 3;
			this.txtMonitorResponses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label1.Location = new System.Drawing.Point(21, 642);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Responses";
			// 
			// btnHideMonitor
			// 
			this.btnHideMonitor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnHideMonitor.Location = new System.Drawing.Point(29, 874);
			this.btnHideMonitor.Name = "btnHideMonitor";
			this.btnHideMonitor.Size = new System.Drawing.Size(69, 29);
			this.btnHideMonitor.TabIndex = 1;
			this.btnHideMonitor.Text = "Hide";
			this.btnHideMonitor.UseVisualStyleBackColor = true;
			this.btnHideMonitor.Click += new System.EventHandler(this.btnHideMonitor_Click);
			// 
			// dgvMonitor
			// 
			this.dgvMonitor.AllowUserToAddRows = false;
			this.dgvMonitor.AllowUserToDeleteRows = false;
			this.dgvMonitor.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvMonitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvMonitor.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMonitor.ColumnHeadersVisible = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvMonitor.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvMonitor.Location = new System.Drawing.Point(16, 10);
			this.dgvMonitor.MultiSelect = false;
			this.dgvMonitor.Name = "dgvMonitor";
			this.dgvMonitor.ReadOnly = true;
			this.dgvMonitor.RowHeadersVisible = false;
			this.dgvMonitor.RowTemplate.Height = 33;
			this.dgvMonitor.RowTemplate.ReadOnly = true;
			this.dgvMonitor.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvMonitor.Size = new System.Drawing.Size(104, 601);
			this.dgvMonitor.TabIndex = 0;
			// 
			// btnShowMonitor
			// 
			this.btnShowMonitor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnShowMonitor.AutoSize = true;
			this.btnShowMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnShowMonitor.Location = new System.Drawing.Point(963, 645);
			this.btnShowMonitor.Name = "btnShowMonitor";
			this.btnShowMonitor.Size = new System.Drawing.Size(52, 23);
			this.btnShowMonitor.TabIndex = 14;
			this.btnShowMonitor.Text = "Monitor";
			this.btnShowMonitor.UseVisualStyleBackColor = true;
			this.btnShowMonitor.Click += new System.EventHandler(this.btnShowMonitor_Click);
			// 
			// btnItemAnalysis
			// 
			this.btnItemAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnItemAnalysis.AutoSize = true;
			this.btnItemAnalysis.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnItemAnalysis.Location = new System.Drawing.Point(361, 645);
			this.btnItemAnalysis.Name = "btnItemAnalysis";
			this.btnItemAnalysis.Size = new System.Drawing.Size(78, 23);
			this.btnItemAnalysis.TabIndex = 15;
			this.btnItemAnalysis.Text = "Item Analysis";
			this.btnItemAnalysis.UseVisualStyleBackColor = true;
			this.btnItemAnalysis.Visible = false;
			this.btnItemAnalysis.Click += new System.EventHandler(this.btnItemAnalysis_Click);
			// 
			// WBPresentQuestion
			// 
			this.WBPresentQuestion.Location = new System.Drawing.Point(0, 0);
			this.WBPresentQuestion.MinimumSize = new System.Drawing.Size(20, 20);
			this.WBPresentQuestion.Name = "WBPresentQuestion";
			this.WBPresentQuestion.Size = new System.Drawing.Size(1170, 693);
			this.WBPresentQuestion.TabIndex = 2;
			this.WBPresentQuestion.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WBPresentQuestion_Navigated);
			// 
			// PresentTestForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1276, 671);
			this.ControlBox = false;
			this.Controls.Add(this.btnItemAnalysis);
			this.Controls.Add(this.btnShowMonitor);
			this.Controls.Add(this.pnlMonitor);
			this.Controls.Add(this.btnNextQuestion);
			this.Controls.Add(this.btnResults);
			this.Controls.Add(this.btnFinished);
			this.Controls.Add(this.btnResults2);
			this.Controls.Add(this.btnFinished2);
			this.Controls.Add(this.btnNextQuestion2);
			this.Controls.Add(this.btnZoomOut);
			this.Controls.Add(this.btnZoomIn);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.WBPresentQuestion);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PresentTestForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "ZENLETIX Test Presentation";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PresentTestForm_FormClosing);
			this.pnlMonitor.ResumeLayout(false);
			this.pnlMonitor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMonitor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnNextQuestion2;
		private System.Windows.Forms.WebBrowser WBPresentQuestion;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnZoomIn;
		private System.Windows.Forms.Button btnZoomOut;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btnFinished2;
		private System.Windows.Forms.Button btnResults2;
		private System.Windows.Forms.Button btnFinished;
		private System.Windows.Forms.Button btnResults;
		private System.Windows.Forms.Button btnNextQuestion;
		private System.Windows.Forms.Panel pnlMonitor;
		private System.Windows.Forms.DataGridView dgvMonitor;
		private System.Windows.Forms.Button btnHideMonitor;
		private System.Windows.Forms.Button btnShowMonitor;
		private System.Windows.Forms.TextBox txtMonitorResponses;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtMonitorQuestions;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMonitorTime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnItemAnalysis;
	}
}
