using System;
using System.Data;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Reports
{
    public class TestItemAnalysisForm : Form
    {
        public void ShowResults(DataTable dt, short totalQuestions) { }
    }
}
