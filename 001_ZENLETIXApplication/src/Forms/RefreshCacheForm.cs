using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class RefreshCacheForm : Form
    {
        public void ExecuteProcess() { }
    }
}
