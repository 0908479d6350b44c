/*
 * Prints an image file by asking the Windows shell to run the "print" verb on it, which hands the
 * file to whatever program is registered for that type; the shell's return value is ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace JalteTro.ImageView
{
    class PrintHelper
    {
        //打印
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        private extern static IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        ///definition of showcommands
        public enum ShowCommands
        {
            /// <summary>
            /// Names follow the Win32 show-window constants; aliases such as SW_NORMAL share their
            /// value.
            /// </summary>
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        /// <summary>
        /// 图片打印功能实现
        /// </summary>
        /// <param name="file">图片路径</param>
        public static void Print(string file)
        {
            // Empty parameters and directory leave the handler to its defaults.
            ShellExecute(IntPtr.Zero, "print", file, "", "", ShowCommands.SW_SHOWNORMAL);
        }
    }
}
