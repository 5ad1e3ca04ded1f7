using System;
using System.Collections.Generic;

namespace SelleRia.ZENLETIX.Forms
{
    public partial class MainForm 
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssTeacherLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssTeacher = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssSchoolLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssSchool = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssClassLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssClass = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssTestLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssTest = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssQuestionLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssQuestion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssResponsesLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssResponses = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssDeviceStatusLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssDeviceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssTimerLit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.mnuTesting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestingTakeTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestingUpdateLocalData = new System.Windows.Forms.ToolStripMenuItem();
            this.printTestReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdministration = new System.Windows.Forms.ToolStripMenuItem();
            this.testQuestionSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdministrationClassClickers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegisterClickerDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdjustSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip.SuspendLayout();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssTeacherLit,
            this.tssTeacher,
            this.tssSchoolLit,
            this.tssSchool,
            this.tssClassLit,
            this.tssClass,
            this.tssTestLit,
            this.tssTest,
            this.tssQuestionLit,
            this.tssQuestion,
            this.tssResponsesLit,
            this.tssResponses,
            this.tssDeviceStatusLit,
            this.tssDeviceStatus,
            this.tssTimerLit,
            this.tssTimer});
            this.statusStrip.Location = new System.Drawing.Point(0, 341);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(542, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tssTeacherLit
            // 
            this.tssTeacherLit.Name = "tssTeacherLit";
            this.tssTeacherLit.Size = new System.Drawing.Size(52, 17);
            this.tssTeacherLit.Text = "Teacher:";
            // 
            // tssTeacher
            // 
            this.tssTeacher.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssTeacher.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssTeacher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssTeacher.Name = "tssTeacher";
            this.tssTeacher.Size = new System.Drawing.Size(4, 17);
            // 
            // tssSchoolLit
            // 
            this.tssSchoolLit.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssSchoolLit.Name = "tssSchoolLit";
            this.tssSchoolLit.Size = new System.Drawing.Size(46, 17);
            this.tssSchoolLit.Text = "School:";
            // 
            // tssSchool
            // 
            this.tssSchool.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssSchool.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssSchool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssSchool.Name = "tssSchool";
            this.tssSchool.Size = new System.Drawing.Size(4, 17);
            // 
            // tssClassLit
            // 
            this.tssClassLit.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssClassLit.Name = "tssClassLit";
            this.tssClassLit.Size = new System.Drawing.Size(37, 17);
            this.tssClassLit.Text = "Class:";
            // 
            // tssClass
            // 
            this.tssClass.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssClass.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssClass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssClass.Name = "tssClass";
            this.tssClass.Size = new System.Drawing.Size(4, 17);
            // 
            // tssTestLit
            // 
            this.tssTestLit.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssTestLit.Name = "tssTestLit";
            this.tssTestLit.Size = new System.Drawing.Size(32, 17);
            this.tssTestLit.Text = "Test:";
            // 
            // tssTest
            // 
            this.tssTest.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssTest.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssTest.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssTest.Name = "tssTest";
            this.tssTest.Size = new System.Drawing.Size(4, 17);
            // 
            // tssQuestionLit
            // 
            this.tssQuestionLit.Name = "tssQuestionLit";
            this.tssQuestionLit.Size = new System.Drawing.Size(0, 17);
            // 
            // tssQuestion
            // 
            this.tssQuestion.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssQuestion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssQuestion.Name = "tssQuestion";
            this.tssQuestion.Size = new System.Drawing.Size(0, 17);
            // 
            // tssResponsesLit
            // 
            this.tssResponsesLit.Name = "tssResponsesLit";
            this.tssResponsesLit.Size = new System.Drawing.Size(0, 17);
            // 
            // tssResponses
            // 
            this.tssResponses.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssResponses.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssResponses.Name = "tssResponses";
            this.tssResponses.Size = new System.Drawing.Size(0, 17);
            // 
            // tssDeviceStatusLit
            // 
            this.tssDeviceStatusLit.Name = "tssDeviceStatusLit";
            this.tssDeviceStatusLit.Size = new System.Drawing.Size(80, 17);
            this.tssDeviceStatusLit.Text = "Device Status:";
            // 
            // tssDeviceStatus
            // 
            this.tssDeviceStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssDeviceStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssDeviceStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssDeviceStatus.Name = "tssDeviceStatus";
            this.tssDeviceStatus.Size = new System.Drawing.Size(4, 17);
            // 
            // tssTimerLit
            // 
            this.tssTimerLit.Name = "tssTimerLit";
            this.tssTimerLit.Size = new System.Drawing.Size(0, 17);
            // 
            // tssTimer
            // 
            this.tssTimer.BackColor = System.Drawing.SystemColors.Control;
            this.tssTimer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssTimer.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tssTimer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tssTimer.Name = "tssTimer";
            this.tssTimer.Size = new System.Drawing.Size(4, 17);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTesting,
            this.mnuAdministration,
            this.mnuAdjustSize,
            this.mnuUsers});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(542, 24);
            this.menu.TabIndex = 3;
            this.menu.Text = "menuStrip1";
            // 
            // mnuTesting
            // 
            this.mnuTesting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTestingTakeTest,
            this.mnuTestingUpdateLocalData,
            this.printTestReportToolStripMenuItem});
            this.mnuTesting.Name = "mnuTesting";
            this.mnuTesting.Size = new System.Drawing.Size(58, 20);
            this.mnuTesting.Text = "Testing";
            // 
            // mnuTestingTakeTest
            // 
            this.mnuTestingTakeTest.Name = "mnuTestingTakeTest";
            this.mnuTestingTakeTest.Size = new System.Drawing.Size(170, 22);
            this.mnuTestingTakeTest.Text = "Administer Test";
            this.mnuTestingTakeTest.Click += new System.EventHandler(this.mnuTestingTakeTest_Click);
            // 
            // mnuTestingUpdateLocalData
            // 
            this.mnuTestingUpdateLocalData.Name = "mnuTestingUpdateLocalData";
            this.mnuTestingUpdateLocalData.Size = new System.Drawing.Size(170, 22);
            this.mnuTestingUpdateLocalData.Text = "Update Local Data";
            this.mnuTestingUpdateLocalData.Click += new System.EventHandler(this.mnuTestingUpdateLocalData_Click);
            // 
            // printTestReportToolStripMenuItem
            // 
            this.printTestReportToolStripMenuItem.Name = "printTestReportToolStripMenuItem";
            this.printTestReportToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.printTestReportToolStripMenuItem.Text = "Print Test Report";
            this.printTestReportToolStripMenuItem.Click += new System.EventHandler(this.printTestReportToolStripMenuItem_Click);
            // 
            // mnuAdministration
            // 
            this.mnuAdministration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testQuestionSetupToolStripMenuItem,
            this.mnuAdministrationClassClickers,
            this.mnuRegisterClickerDevices});
            this.mnuAdministration.Name = "mnuAdministration";
            this.mnuAdministration.Size = new System.Drawing.Size(98, 20);
            this.mnuAdministration.Text = "Administration";
            // 
            // testQuestionSetupToolStripMenuItem
            // 
            this.testQuestionSetupToolStripMenuItem.Name = "testQuestionSetupToolStripMenuItem";
            this.testQuestionSetupToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testQuestionSetupToolStripMenuItem.Text = "Test Question Setup";
            this.testQuestionSetupToolStripMenuItem.Click += new System.EventHandler(this.testQuestionSetupToolStripMenuItem_Click);
            // 
            // mnuAdministrationClassClickers
            // 
            this.mnuAdministrationClassClickers.Name = "mnuAdministrationClassClickers";
            this.mnuAdministrationClassClickers.Size = new System.Drawing.Size(211, 22);
            this.mnuAdministrationClassClickers.Text = "Class Clicker Assignments";
            this.mnuAdministrationClassClickers.Click += new System.EventHandler(this.mnuAdministrationClassClickers_Click);
            // 
            // mnuRegisterClickerDevices
            // 
            this.mnuRegisterClickerDevices.Name = "mnuRegisterClickerDevices";
            this.mnuRegisterClickerDevices.Size = new System.Drawing.Size(211, 22);
            this.mnuRegisterClickerDevices.Text = "Register Clicker Devices";
            this.mnuRegisterClickerDevices.Click += new System.EventHandler(this.mnuRegisterClickerDevices_Click);
            // 
            // mnuAdjustSize
            // 
            this.mnuAdjustSize.Name = "mnuAdjustSize";
            this.mnuAdjustSize.Size = new System.Drawing.Size(76, 20);
            this.mnuAdjustSize.Text = "Adjust Size";
            this.mnuAdjustSize.Click += new System.EventHandler(this.mnuAdjustSize_Click);
            // 
            // mnuUsers
            // 
            this.mnuUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLogOut,
            this.mnuExit});
            this.mnuUsers.Name = "mnuUsers";
            this.mnuUsers.Size = new System.Drawing.Size(47, 20);
            this.mnuUsers.Text = "Users";
            // 
            // mnuLogOut
            // 
            this.mnuLogOut.Name = "mnuLogOut";
            this.mnuLogOut.Size = new System.Drawing.Size(117, 22);
            this.mnuLogOut.Text = "Log Out";
            this.mnuLogOut.Click += new System.EventHandler(this.mnuLogOut_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(117, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 363);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menu;
            this.Name = "MainForm";
            this.Text = "SelleRia ZENLETIX Application";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssTeacher;
        private System.Windows.Forms.ToolStripStatusLabel tssSchoolLit;
        private System.Windows.Forms.ToolStripStatusLabel tssClassLit;
        private System.Windows.Forms.ToolStripStatusLabel tssTestLit;
        private System.Windows.Forms.ToolStripStatusLabel tssDeviceStatusLit;
        private System.Windows.Forms.ToolStripStatusLabel tssTeacherLit;
        private System.Windows.Forms.ToolStripStatusLabel tssSchool;
        private System.Windows.Forms.ToolStripStatusLabel tssClass;
        private System.Windows.Forms.ToolStripStatusLabel tssTest;
        private System.Windows.Forms.ToolStripStatusLabel tssDeviceStatus;
        private System.Windows.Forms.ToolStripStatusLabel tssQuestionLit;
        private System.Windows.Forms.ToolStripStatusLabel tssQuestion;
        private System.Windows.Forms.ToolStripStatusLabel tssResponsesLit;
        private System.Windows.Forms.ToolStripStatusLabel tssResponses;
        private System.Windows.Forms.ToolStripStatusLabel tssTimerLit;
        private System.Windows.Forms.ToolStripStatusLabel tssTimer;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem mnuTesting;
        private System.Windows.Forms.ToolStripMenuItem mnuTestingTakeTest;
        private System.Windows.Forms.ToolStripMenuItem mnuAdministration;
        private System.Windows.Forms.ToolStripMenuItem mnuAdministrationClassClickers;
        private System.Windows.Forms.ToolStripMenuItem mnuUsers;
        private System.Windows.Forms.ToolStripMenuItem mnuLogOut;
        private System.Windows.Forms.ToolStripMenuItem mnuAdjustSize;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem testQuestionSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuRegisterClickerDevices;
        private System.Windows.Forms.ToolStripMenuItem mnuTestingUpdateLocalData;
        private System.Windows.Forms.ToolStripMenuItem printTestReportToolStripMenuItem;
    }
}
