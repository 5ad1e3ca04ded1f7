using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class TestQuestionSetupForm : Form
    {
        public void ProcessTestQuestionSetup() { }
    }
}
