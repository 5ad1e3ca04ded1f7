using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class ClassClickerReportForm : Form
    {
        public void ShowReport(int classID) { }
    }
}
