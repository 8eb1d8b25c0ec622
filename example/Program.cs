/*
 * Passes each command-line INF path to Utils.SetupCopyOEMInf with a 260-character buffer, then
 * prints the destination path and file name, or a failure line.
 */
using System;
using System.IO;
using System.Text;
using CALVABEX.Driver;

foreach (string inf in args)
{
    var path = new StringBuilder(260);
    IntPtr name = IntPtr.Zero;
    uint size = 0;
    if (Utils.SetupCopyOEMInf(inf, null, 0, 0, path, (uint)path.Capacity, ref size, ref name))
        Console.WriteLine($"{inf} copied to {path} ({Path.GetFileName(path.ToString())})");
    else
        Console.WriteLine($"{inf} not copied");
}
