/*
 * Converts between files, byte arrays and images; images are written as JPEG bytes and read back
 * from any format Image.FromStream accepts.
 */
using System.Drawing;
using System.IO;

   internal class dbFiles
{
    public static byte[] FileTobyteArray(string FileName)
    {
        byte[] fbytes = File.ReadAllBytes(FileName);
        return fbytes;
    }

    public static void ByteAraytoFile(byte[] fbytes, string filename)
    {
        File.WriteAllBytes(filename, fbytes);
    }

    public static Image ByteArrayToImage(byte[] byteArrayIn)
    {
        try
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);

            Image returnImage = Image.FromStream(ms);

            return returnImage;
        }
        catch
        {
            // Any decode failure, including a null or empty array, returns null instead of
            // throwing.
            return null;
        }
    }

    public static byte[] ImageToByteArray(Image img)
    {
        // A null image becomes an empty array, which ByteArrayToImage turns back into null.
        if (img == null)
            return new byte[] { };
        MemoryStream ms = new MemoryStream();
        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
        return ms.ToArray();
    }
}
