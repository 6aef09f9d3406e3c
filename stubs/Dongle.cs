// Stand-in for the protection dongle, a device these machines lack. It always answers that no
// dongle is present, so the program's trial limit stays in force.
using System;
using System.IO;

public class Dongle
{
    /// <summary>
    /// The licence file beside the program, or "" when there is none.
    /// </summary>
    public string ReadLicFile()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lic.dat");
        return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
    }

    public bool IsDongleExist(string licence)
    {
        return false;
    }
}
