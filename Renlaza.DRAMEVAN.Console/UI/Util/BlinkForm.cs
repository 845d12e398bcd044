/*
 * Flashes a window's taskbar button through the Win32 FlashWindowEx call until the window comes to
 * the foreground.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    public class BlinkForm
    {
        static public void Flash(IWin32Window window)
        {
            FLASHWINFO f = new FLASHWINFO();
            // The native call requires cbSize to hold the structure's marshalled size.
            f.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));
            f.hwnd = window.Handle;
            // Flashes the taskbar button, and TIMERNOFG keeps it flashing until the window is
            // brought to the front.
            f.dwFlags = (int)FLASHW.TRAY | (int)FLASHW.TIMERNOFG;
            f.uCount = UInt32.MaxValue;
            // A timeout of zero uses the system's default flash rate.
            f.dwTimeout = 0;
            FlashWindowEx(ref f);
        }

        #region Imports

        [DllImport("user32.dll")]
        static extern int FlashWindowEx(ref FLASHWINFO pwfi);

        #endregion

        #region Struct and enums

        [Flags]
        enum FLASHW : int
        {
            STOP = 0,
            CAPTION = 0x00000001,
            TRAY = 0x00000002,
            ALL = CAPTION | TRAY,
            TIMER = 0x00000004,
            /// <summary>
            /// This value contains the TIMER bit (0x4) plus one more bit.
            /// </summary>
            TIMERNOFG = 0x0000000C

        }

        /// <summary>
        /// Sequential layout keeps the fields in the order and size the native structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public int dwFlags;
            public UInt32 uCount;
            public int dwTimeout;
        }
        #endregion
    }
}
