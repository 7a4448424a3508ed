/*
 * Drives BlyncHotPlug with synthetic WM_DEVICECHANGE messages and checks that the Configure form's
 * status label follows device arrival and removal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Blync.Tests
{
    public class HotPlugTests
    {
        private const int WmDeviceChange = 0x0219;
        private const int DbtDeviceArrival = 0x8000;
        private const int DbtDeviceRemoveComplete = 0x8004;

        private static void SendDeviceChange(BlyncHotPlug oHotPlugForm, int nEvent)
        {
            // The event code goes in WParam. OnMessage delivers the message at once rather than
            // through the queue, so the label can be checked on the next line.
            Message m = Message.Create(oHotPlugForm.Handle, WmDeviceChange, new IntPtr(nEvent), IntPtr.Zero);
            oHotPlugForm.WindowTarget.OnMessage(ref m);
        }

        [Fact]
        public void DeviceArrivalAndRemovalReachConfigure()
        {
            using (Configure oConfigureForm = new Configure())
            using (BlyncHotPlug oHotPlugForm = new BlyncHotPlug())
            {
                oHotPlugForm.oConfigureForm = oConfigureForm;
                Label lblStatus = oConfigureForm.Controls.OfType<Label>().Single();

                SendDeviceChange(oHotPlugForm, DbtDeviceArrival);
                Assert.Equal("USB device connected", lblStatus.Text);

                // An event code that is neither arrival nor removal must leave the status text as
                // it was.
                SendDeviceChange(oHotPlugForm, 0x0007);
                Assert.Equal("USB device connected", lblStatus.Text);

                SendDeviceChange(oHotPlugForm, DbtDeviceRemoveComplete);
                Assert.Equal("USB device removed", lblStatus.Text);
            }
        }
    }
}
