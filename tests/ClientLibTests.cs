/*
 * Calls Ip2Lib32Managed.CallInstantPLUS directly, choosing where Ip2 is looked up by setting the
 * process-wide IP2_HOME variable before each call.
 */
using System;
using System.IO;
using com.garravan.ClientLib.InstantPLUS;
using Xunit;

public class ClientLibTests
{
    [Fact]
    public void CallInstantPLUSRunsIp2OnAnArchive()
    {
        // GetTempFileName creates an empty file, so the archive path exists during the call.
        string archive = Path.GetTempFileName();
        // The stubs folder is four levels above the test output directory.
        Environment.SetEnvironmentVariable("IP2_HOME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        Assert.Equal(0, Ip2Lib32Managed.CallInstantPLUS(Ip2Lib32Managed.FLAGS_NONE, "", archive));
        File.Delete(archive);
    }

    [Fact]
    public void CallInstantPLUSWithoutIp2GivesFileNotFound()
    {
        Environment.SetEnvironmentVariable("IP2_HOME", Path.GetTempPath());

        Assert.Equal(Ip2Lib32Managed.RESULT_FILE_NOT_FOUND, Ip2Lib32Managed.CallInstantPLUS(Ip2Lib32Managed.FLAGS_NONE, "", "a.ip2"));
    }
}
