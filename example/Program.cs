using System;
using CALVABEX.Driver;

foreach (string inf in args)
{
    string name = null, path = null;
    uint size = 0;
    if (Utils.SetupCopyOEMInf(inf, null, 0, 0, ref name, 260, ref size, ref path))
        Console.WriteLine($"{inf} copied to {path} ({name})");
    else
        Console.WriteLine($"{inf} not copied");
}
