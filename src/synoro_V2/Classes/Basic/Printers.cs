/*
 * Asks WMI for every Win32_Printer and returns the trimmed names in the order the query yields
 * them.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace synoro_V2.Classes.Basic
{
    class Printers
    {
        public static List<string> EnumPrinters()
        {
            List<string> printers = new List<string>();
            ObjectQuery query = new ObjectQuery("SELECT Name FROM Win32_Printer");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection coll = searcher.Get();
            foreach (ManagementObject printer in coll)
            {
                // Printers with no name are skipped, so the list never contains null.
                if (printer["Name"] != null)
                {
                    printers.Add(printer["Name"].ToString().Trim());
                }
            }
            return printers;
        }
    }
}
