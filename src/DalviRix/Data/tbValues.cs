/*
 * Holds a Guid and two strings, FPKey and Endat, each tagged with DataGUI metadata. Unlike
 * tbStore, it has no methods that read or write the database.
 */
using System;

namespace DalviRix.Data
{
    public class tbValues
    {

        [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
        public Guid Guid { get; set; }
        [DataGUI(GUIName = "FPKey", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtFPKey")]
        public string FPKey { get; set; }
        [DataGUI(GUIName = "Endat", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtEndat")]
        public string Endat { get; set; }

    }
}
