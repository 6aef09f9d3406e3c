using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Builds short numeric codes from a time-seeded random number.
/// </summary>
public class BarCode
{
    public static string GetBarCode(Guid guid)
    {

        // The seed mixes the clock with the guid, so distinct items within one clock tick get different seeds.
        Random r = new Random((int)DateTime.Now.Ticks ^ guid.GetHashCode());
        int i = r.Next(10000000, 99999999);
        // Next returns 8 digits (10000000 to 99999998), so the first 7 are kept, e.g. 12345678
        // gives "1234567".
        return i.ToString().Substring(0, 7);
    }

    static string MD5(string value)
    {
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] data = System.Text.Encoding.Default.GetBytes(value);
        data = md5.ComputeHash(data);
        StringBuilder sb = new StringBuilder();
        foreach (byte b in data)
        {
            sb.Append(b.ToString("x2").ToLower());
        }
        return sb.ToString();
    }
}
