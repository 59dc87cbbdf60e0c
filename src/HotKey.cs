/*
 * Declares the User32 calls that register and release a system-wide hotkey for a window, with
 * modifier flags combinable as a bit set; a registered key arrives as WM_HOTKEY carrying the
 * chosen id.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CountDownTimer
{
    class HotKey
    {
        [DllImport("User32.dll", SetLastError=true)]
        public static extern bool RegisterHotKey(
        [In] IntPtr hWnd,
        [In] int id,
         [In] KeyModifiers fsModifiers,
         [In] Keys vk);

        [DllImport("User32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(
        [In] IntPtr hWnd,
         [In] int id);

        //enum
        [FlagsAttribute]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
    }
}
