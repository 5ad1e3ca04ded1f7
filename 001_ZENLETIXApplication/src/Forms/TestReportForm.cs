using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class TestReportForm : Form
    {
        public void PrintTest() { }
    }
}
