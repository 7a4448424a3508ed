/*
 * Registers a window to receive device-change messages for one device interface class, and later
 * cancels that registration. It builds a DEV_BROADCAST_DEVICEINTERFACE filter in unmanaged memory
 * and passes it to user32. The caller keeps the handle that registration returns and must pass it
 * to UnregisterUsbDeviceNotification to stop the messages.
 */
using System;
using System.Runtime.InteropServices;

namespace Blync
{
    public static class UsbNotification
    {
        private const int DbtDevtypDeviceInterface = 5;
        private const int DeviceNotifyWindowHandle = 0;

        /// <summary>
        /// Sequential layout keeps the fields in the order Windows reads them. Name is a single
        /// zero character, since the filter matches on ClassGuid and needs no device name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DevBroadcastDeviceInterface
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            internal short Name;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        [DllImport("user32.dll")]
        private static extern bool UnregisterDeviceNotification(IntPtr handle);

        /// <summary>
        /// Registers the window for WM_DEVICECHANGE messages about devices of the given
        /// interface class, and returns the handle that unregisters it.
        /// </summary>
        public static IntPtr RegisterUsbDeviceNotification(IntPtr windowHandle, Guid interfaceClassGuid)
        {
            DevBroadcastDeviceInterface oFilter = new DevBroadcastDeviceInterface();
            oFilter.Size = Marshal.SizeOf(oFilter);
            oFilter.DeviceType = DbtDevtypDeviceInterface;
            oFilter.Reserved = 0;
            oFilter.ClassGuid = interfaceClassGuid;
            oFilter.Name = 0;

            // The buffer is freed in finally whether or not registration succeeds. A zero handle
            // from the call marks failure.
            IntPtr pFilter = Marshal.AllocHGlobal(oFilter.Size);
            try
            {
                Marshal.StructureToPtr(oFilter, pFilter, false);
                return RegisterDeviceNotification(windowHandle, pFilter, DeviceNotifyWindowHandle);
            }
            finally
            {
                Marshal.FreeHGlobal(pFilter);
            }
        }

        /// <summary>
        /// Stops the notifications that RegisterUsbDeviceNotification asked for.
        /// </summary>
        public static void UnregisterUsbDeviceNotification(IntPtr handle)
        {
            UnregisterDeviceNotification(handle);
        }
    }
}
