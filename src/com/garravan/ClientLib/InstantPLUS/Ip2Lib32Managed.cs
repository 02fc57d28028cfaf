using System.Runtime.InteropServices;

namespace com.garravan.ClientLib.InstantPLUS
{
    /// <summary>
    /// Provides methods for calling code in Ip2Lib32.dll, which allows other processes to call Ip2.exe, optionally passing a CSI and a specified or default file path.
    /// </summary>
    public class Ip2Lib32Managed
    {
        /// <summary>
        /// No flags are to be used.
        /// </summary>
        public const int FLAGS_NONE = 0;

        /// <summary>
        /// Indicates that the Instant PLUS process will not pause the main calling process while the Instant PLUS process is running and will continue to run once Instant PLUS is closed.
        /// </summary>
        public const int FLAGS_USE_THREAD = 1;

        /// <summary>
        /// Indicates that the calling process was not able to locate the Ip2 executable.
        /// </summary>
        public const int RESULT_FILE_NOT_FOUND = 7;

        /// <summary>
        /// Indicates that the calling process was not able to create a thread when attempting to use the flag FLAGS_USE_THREAD.
        /// </summary>
        public const int RESULT_CANNOT_CREATE_THREAD = -99;

        /// <summary>
        /// Provides an ability for other processes to call Ip2Lib32.dll, which allows the user to run Ip2.exe, optionally passing a connect string identifier (CSI) and a specified or default file path for an archive to analyze.
        /// </summary>
        /// <param name="flags">The desired flag(s), which allow the calling process to customize its behavior (see FLAGS_NONE, FLAGS_USE_THREAD).</param>
        /// <param name="key">The CSI for Ip2 to initialize with, or the empty string if no CSI is desired (NOTE: if a CSI is specified, then all other Ip2 command line switches will be ignored).</param>
        /// <param name="path">The path to the archive to analyze if a CSI is not specified. Only *.ip2, *.dbs, or *.ipd_x archives can be specified. If the string starts with an '@' character, then the string is interpreted as a path to a file that contains the name of a single archive or a list of archive names, separated by carriage-returns characters. If only a file name is specified for the archive, then the directory where Ip2.exe resides is assumed; if a 16-bit version of Microsoft Word is in use, the path name can not be more than 8 characters long. When calling Ip2 via Ip2Lib32.dll, the path must actually exist.</param>
        /// <returns>If the calling process is able to call Ip2, then 0 (NO_ERRORS) is returned. If the flag FLAGS_USE_THREAD is not used, then the return value represents the result of calling Ip2 (see RESULT_FILE_NOT_FOUND). If the flag FLAGS_USE_THREAD is used, then the return value represents whether or not the process call was made successfully and not the result of calling Ip2 (see RESULT_CANNOT_CREATE_THREAD).</returns>
        [DllImport("IP2Lib32.dll", EntryPoint = "CallIp", CallingConvention = CallingConvention.StdCall)]
        public extern static int CallIp(int flags, string key, string path);

        /// <summary>
        /// Provides an ability for other processes to call Ip2Lib32.dll, which allows the user to run Ip2.exe, optionally passing a connect string identifier (CSI) and a specified or default file path for an archive to analyze.
        /// </summary>
        /// <param name="flags">The desired flag(s), which allow the calling process to customize its behavior (see FLAGS_NONE, FLAGS_USE_THREAD).</param>
        /// <param name="key">The CSI for Ip2 to initialize with, or the empty string if no CSI is desired (NOTE: if a CSI is specified, then all other Ip2 command line switches will be ignored).</param>
        /// <param name="path">The path to the archive to analyze if a CSI is not specified. Only *.ip2, *.dbs, or *.ipd_x archives can be specified. If the string starts with an '@' character, then the string is interpreted as a path to a file that contains the name of a single archive or a list of archive names, separated by carriage-returns characters. If only a file name is specified for the archive, then the directory where Ip2.exe resides is assumed; if a 16-bit version of Microsoft Word is in use, the path name can not be more than 8 characters long. When calling Ip2 via Ip2lib32.dll, the path must actually exist.</param>
        /// <returns>If the calling process is able to call Ip2, then 0 (NO_ERRORS) is returned. If the flag FLAGS_USE_THREAD is not used, then the return value represents the result of calling Ip2 (see RESULT_FILE_NOT_FOUND). If the flag FLAGS_USE_THREAD is used, then the return value represents whether or not the process call was made successfully and not the result of calling Ip2 (see RESULT_CANNOT_CREATE_THREAD).</returns>
        public static int CallInstantPLUS(int flags, string key, string path)
        {
            // The call is forwarded to Ip2LibManaged with its arguments unchanged, and the result
            // is returned as it is. In a 32-bit process, it calls the CallIp import in this class.
            // Callers should compare the result with the constants declared here, such as
            // RESULT_FILE_NOT_FOUND and RESULT_CANNOT_CREATE_THREAD. With FLAGS_USE_THREAD, a
            // result of 0 only shows that the launch started, not how Ip2 finished.
            return Ip2LibManaged.CallInstantPLUS(flags, key, path);
        }

    }
}
