/*
 * Tests Utils.SetupCopyOEMInf against a temporary directory set as WINDIR. A written INF must be
 * copied byte for byte, and a missing one must fail without creating an INF folder.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using CALVABEX.Driver;
using Xunit;

public class UtilsTests
{
    [DllImport("libc")] static extern int setenv(string name, string value, int overwrite);

    readonly string win = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// Sets WINDIR through libc, so the native process environment points at this instance's temp
    /// directory; xUnit creates one instance per test.
    /// </summary>
    public UtilsTests() => setenv("WINDIR", win, 1);

    [Fact]
    public void CopiesTheInfIntoTheInfFolder()
    {
        string inf = Path.Combine(win, "driver.inf");
        File.WriteAllText(inf, "[Version]\nClass=Net\n");
        var path = new StringBuilder(260);
        IntPtr name = IntPtr.Zero;
        uint size = 0;
        Assert.True(Utils.SetupCopyOEMInf(inf, null, 0, 0, path, (uint)path.Capacity, ref size, ref name));
        Assert.Equal(File.ReadAllBytes(inf), File.ReadAllBytes(path.ToString()));
        Assert.NotEqual(IntPtr.Zero, name);
        // The reported size counts a terminating null: a 40-character destination path yields 41.
        Assert.Equal((uint)path.Length + 1, size);
    }

    [Fact]
    public void MissingInfIsNotCopied()
    {
        IntPtr name = IntPtr.Zero;
        uint size = 0;
        Assert.False(Utils.SetupCopyOEMInf(Path.Combine(win, "none.inf"), null, 0, 0, new StringBuilder(260), 260, ref size, ref name));
        Assert.False(Directory.Exists(Path.Combine(win, "INF")));
    }
}
