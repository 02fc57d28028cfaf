using System;

namespace com.garravan.ClientLib.InstantPLUS
{
    /// <summary>
    /// Provides a method for calling Ip2.exe through Ip2Lib64.dll in a 64-bit process, or through Ip2Lib32.dll otherwise.
    /// </summary>
    public class Ip2LibManaged
    {
        /// <summary>
        /// Calls Ip2.exe through the DLL that fits the process, optionally passing a connect string identifier (CSI) and a specified or default file path for an archive to analyze.
        /// </summary>
        /// <param name="flags">The desired flag(s), which allow the calling process to customize its behavior (see Ip2Lib32Managed.FLAGS_NONE, Ip2Lib32Managed.FLAGS_USE_THREAD).</param>
        /// <param name="key">The CSI for Ip2 to initialize with, or the empty string if no CSI is desired.</param>
        /// <param name="path">The path to the archive to analyze if a CSI is not specified (see Ip2Lib32Managed.CallIp).</param>
        /// <returns>The result of the DLL's CallIp, unchanged (see Ip2Lib32Managed.CallIp).</returns>
        public static int CallInstantPLUS(int flags, string key, string path)
        {
            if (Environment.Is64BitProcess)
                return Ip2Lib64Managed.CallIp(flags, key, path);
            return Ip2Lib32Managed.CallIp(flags, key, path);
        }
    }
}
