using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class TestSetupForm : Form
    {
        public event EventHandler SetupComplete;
        public event EventHandler Cancel;
        public static int ClassID;
        public ToolStripStatusLabel Class_tssl;
        public ToolStripStatusLabel Test_tssl;
        public ToolStripStatusLabel DeviceStatus_tssl;
    }
}
