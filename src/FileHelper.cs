using System.Drawing;

/// <summary>
/// File and picture helpers the product tiles call; a picture that cannot be read gives null.
/// </summary>
static class FileHelper
{
    public static Image ByteArrayToImage(byte[] bytes)
    {
        return dbFiles.ByteArrayToImage(bytes);
    }
}
