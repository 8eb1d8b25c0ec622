using System.IO;
using System.Runtime.InteropServices;
using CALVABEX.Driver;
using Xunit;

public class UtilsTests
{
    [DllImport("libc")] static extern int setenv(string name, string value, int overwrite);

    readonly string win = Directory.CreateTempSubdirectory().FullName;

    public UtilsTests() => setenv("WINDIR", win, 1);

    [Fact]
    public void CopiesTheInfIntoTheInfFolder()
    {
        string inf = Path.Combine(win, "driver.inf"), name = null, path = null;
        File.WriteAllText(inf, "[Version]\nClass=Net\n");
        uint size = 0;
        Assert.True(Utils.SetupCopyOEMInf(inf, null, 0, 0, ref name, 260, ref size, ref path));
        Assert.Equal(File.ReadAllBytes(inf), File.ReadAllBytes(path));
        Assert.Equal(Path.GetFileName(path), name);
        Assert.Equal((uint)path.Length + 1, size);
    }

    [Fact]
    public void MissingInfIsNotCopied()
    {
        string name = null, path = null;
        uint size = 0;
        Assert.False(Utils.SetupCopyOEMInf(Path.Combine(win, "none.inf"), null, 0, 0, ref name, 260, ref size, ref path));
        Assert.False(Directory.Exists(Path.Combine(win, "INF")));
    }
}
