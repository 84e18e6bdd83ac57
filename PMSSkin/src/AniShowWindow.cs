/*
 * Wraps the Win32 AnimateWindow call so a window can be shown with a slide or expand animation;
 * AniShow passes its arguments through and ignores the returned success flag.
 */
using System;
using System.Runtime.InteropServices;

namespace PMSSkin
{
    internal class AniShowWindow
    {
        /// <summary>
        /// The flags are single bits to be combined with OR; for example, 1 | 4 = 5 slides the
        /// window diagonally toward the lower right.
        /// </summary>
        public const int AW_HOR_POSITIVE = 1;
        public const int AW_HOR_NEGATIVE = 2;
        public const int AW_VER_POSITIVE = 4;
        public const int AW_VER_NEGATIVE = 8;
        public const int AW_CENTER = 16;

        [DllImport("User32.dll", EntryPoint = "AnimateWindow")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        public void AniShow(IntPtr hwnd, int iTime, int iFlags)
        {
            AnimateWindow(hwnd, iTime, iFlags);
        }
    }
}
