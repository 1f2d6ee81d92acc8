using System;
using System.Runtime.InteropServices;

namespace JaffaCakeofDOOM
{
    /// <summary>
    /// Entry points of the native hook library; it loads on first call.
    /// </summary>
    public class PInvoke
    {

        [DllImport("JaffaCakeOfDoom.dll")]
        public static extern void Install();

        [DllImport("JaffaCakeOfDoom.dll")]
        public static extern void UnInstall();

        [DllImport("JaffaCakeOfDoom.dll")]
        public static extern void SetRes(Int32 Width,Int32 Height);

    }
}
