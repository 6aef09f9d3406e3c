/*
 * Pairs an in-memory attachment stream with the file name it carries.
 */
using System.IO;

public class DynamicAttachement
{
    
    public MemoryStream attachData { get; set; }
    public string attachFileName { get; set; }
}
