/*
 * Plays a sound by handing a path to the Win32 PlaySound function in winmm.
 */
#region 사용되는 using문 선언
using System;
using System.Runtime.InteropServices;
#endregion

namespace PMSCommon
{
    public class clsSound
    {
        [Flags]
        public enum PlaySoundFlags
        {
            SND_SYNC = 0,
            SND_ASYNC = 1,
            SND_NODEFAULT = 2,
            SND_LOOP = 8,
            SND_NOSTOP = 16,
            SND_NOWAIT = 8192,
            SND_FILENAME = 131072,
            SND_RESOURCE = 262148,
        }

        [DllImport("winmm.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string szSound, System.IntPtr hMod, PlaySoundFlags flags);

        public void Play(string strPath)
        {
            bool strResult;
            try
            {
                // SND_SYNC is zero, so the call blocks until playback ends. The return value goes
                // unused, and any exception is swallowed, so a failure is silent.
                strResult = PlaySound(strPath, System.IntPtr.Zero, PlaySoundFlags.SND_SYNC);
            }
            catch
            {
            }
        }
    }
}
