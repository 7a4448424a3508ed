using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace Blync
{
    public class Configure : System.Windows.Forms.Form
    {
        public Configure()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Called by the hot-plug form when a USB device has arrived.
        /// </summary>
        public void OnUsbDeviceHotPlug()
        {
            this.lblDeviceStatus.Text = "USB device connected";
        }

        /// <summary>
        /// Called by the hot-plug form when the USB device has been removed.
        /// </summary>
        public void OnUsbDeviceHotUnplug()
        {
            this.lblDeviceStatus.Text = "USB device removed";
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
        private Blync.ColorComboBox oColorComboBox;
        private System.Windows.Forms.Label lblDeviceStatus;
        private void InitializeComponent()
        {
            this.oColorComboBox = new Blync.ColorComboBox(new string[] { "No Color", "Red", "Green", "Blue", "Yellow", "Cyan", "Magenta" });
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // oColorComboBox
            // 
            this.oColorComboBox.Location = new System.Drawing.Point(12, 12);
            this.oColorComboBox.Name = "oColorComboBox";
            this.oColorComboBox.TabIndex = 0;
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.AutoSize = true;
            this.lblDeviceStatus.Location = new System.Drawing.Point(12, 45);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.TabIndex = 1;
            this.lblDeviceStatus.Text = "No USB device change yet";
            // 
            // Configure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 80);
            this.Controls.Add(this.oColorComboBox);
            this.Controls.Add(this.lblDeviceStatus);
            this.Name = "Configure";
            this.Text = "Configure";
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

    }

}
