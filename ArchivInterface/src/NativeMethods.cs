/*
 * Declares Windows entry points that set the visual theme of a window and return the handle of the
 * active window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ArchivInterface
{
    public class NativeMethods
    {
        [DllImport("uxtheme", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, String textSubAppName, String textSubIdList);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
    }
}
