using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class ScoredTestForm : Form
    {
        public void PresentScoredTest(int studentTestID) { }
    }
}
