using System;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
    public class RegisterClickerDevicesForm : Form
    {
        public event EventHandler RegistrationComplete;
        public int DistrictID;
        public void ProcessClickerRegistration() { }
    }
}
