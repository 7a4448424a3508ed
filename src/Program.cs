using System;
using System.Windows.Forms;

namespace Blync
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: opens the Configure window, with the hidden
        /// hot-plug form handing it each USB device arrival and removal.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Configure oConfigureForm = new Configure();

            // Disposing the hot-plug form at the end unregisters the USB notification.
            using (BlyncHotPlug oHotPlugForm = new BlyncHotPlug())
            {
                oHotPlugForm.oConfigureForm = oConfigureForm;
                Application.Run(oConfigureForm);
            }
        }
    }
}
