using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Drawing;


namespace Blync
{
    public class BlyncHotPlug : System.Windows.Forms.Form
    {
        private const int WmDeviceChange = 0x0219;
        private const int DbtDeviceArrival = 0x8000;
        private const int DbtDeviceRemoveComplete = 0x8004;

        /// <summary>
        /// Standard interface class GUID for USB devices, so arrival and removal messages cover USB
        /// devices in general.
        /// </summary>
        Guid guidUsbDeviceInterface = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        IntPtr pNotificationHandleForUSBDevice = IntPtr.Zero;

        public Configure oConfigureForm;


        public BlyncHotPlug()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Reading Handle here forces the window handle to exist, so registration can happen
            // before the form is ever shown; the returned handle is kept for unregistration.
            pNotificationHandleForUSBDevice = UsbNotification.RegisterUsbDeviceNotification(this.Handle, guidUsbDeviceInterface);

            this.Disposed += new EventHandler(BlyncHotPlug_Disposed);
        }

        /// <summary>
        /// Calls the section of code needed on clean-up of the form,
        /// including unregistering for notification of USB device changes.
        /// </summary>
        void BlyncHotPlug_Disposed(object sender, System.EventArgs e)
        {
            // The zero check and reset make a second Disposed callback a no-op instead of
            // unregistering twice.
            if (pNotificationHandleForUSBDevice != IntPtr.Zero)
            {
                UsbNotification.UnregisterUsbDeviceNotification(pNotificationHandleForUSBDevice);
                pNotificationHandleForUSBDevice = IntPtr.Zero;
            }
        }



        /// <summary>
        /// Separates out messages for device arrival and removal, so that
        /// the appropriate function in the Configure component for USB device
        /// hotplug and unplug can be called.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so default processing of every message happens before
            // the device-change dispatch.
            base.WndProc(ref m);
            if (m.Msg == WmDeviceChange)
            {
                switch ((int)m.WParam)
                {
                    case DbtDeviceArrival:
                        // Runs on the UI thread, so the window stops pumping messages for 4000 ms;
                        // the wait gives a newly arrived device time to become ready before
                        // Configure queries it.
                        Thread.Sleep(4000);
                        // oConfigureForm must be assigned before any arrival or removal
                        // message arrives, or this call throws.
                        oConfigureForm.OnUsbDeviceHotPlug();
                        break;
                    case DbtDeviceRemoveComplete:
                        oConfigureForm.OnUsbDeviceHotUnplug();
                        break;
                }
            }
        }




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

#region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BlyncHotPlug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 261);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlyncHotPlug";
            this.ShowInTaskbar = false;
            this.Text = "USBHotPlug";
            this.WindowState = FormWindowState.Minimized;
            this.ResumeLayout(false);


        }

        #endregion

    }

}
