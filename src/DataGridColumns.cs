using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The user's column layout of a report grid, one per report title: which columns show, in what
/// order and how wide. FrmCustomView edits and saves it; the report screens apply it with
/// SetCustomView when they open and after the dialog. It is kept with System.Settings in
/// views/&lt;title&gt;.cfg beside the database file, so each database has its own layouts.
/// </summary>
public static class DataGridColumns
{
    /// <summary>
    /// The saved layout: the columns by Name in display order, each with its visibility and width.
    /// System.Settings writes the properties in this order.
    /// </summary>
    public class CustomView
    {
        public string[] Names { get; set; } = new string[0];
        public bool[] Visible { get; set; } = new bool[0];
        public int[] Widths { get; set; } = new int[0];
    }

    /// <summary>
    /// Applies the layout saved under the title: the saved columns, with their visibility and
    /// width, in their saved order after any column the layout does not name (those keep theirs).
    /// A title with no saved layout leaves the grid as it is.
    /// </summary>
    public static void SetCustomView(DataGridView grid, string title)
    {
        CustomView view = ReadView(title);
        if (view == null)
            return;
        // Each saved column in turn moves to the end. .NET takes the last index for that; Mono sets
        // the index as given and re-sorts the columns (two on one index land either way), so there
        // it takes one past the last.
        int end = grid.Columns.Count - (Type.GetType("Mono.Runtime") != null ? 0 : 1);
        for (int i = 0; i < view.Names.Length; i++)
        {
            if (string.IsNullOrEmpty(view.Names[i]) || !grid.Columns.Contains(view.Names[i]))
                continue;
            DataGridViewColumn column = grid.Columns[view.Names[i]];
            column.DisplayIndex = end;
            column.Visible = view.Visible[i];
            if (view.Widths[i] > 0)
                column.Width = view.Widths[i];
        }
    }

    /// <summary>The layout saved under the title, or null when there is none.</summary>
    public static CustomView ReadView(string title)
    {
        CustomView view = new CustomView();
        if (!Settings.ReadSettings(FileOf(title), view))
            return null;
        return view;
    }

    public static void SaveView(string title, CustomView view)
    {
        string file = FileOf(title);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        Settings.SaveSettings(file, view);
    }

    static string FileOf(string title)
    {
        string name = title ?? string.Empty;
        foreach (char c in Path.GetInvalidFileNameChars().Concat(@"\/:*?""<>|"))
            name = name.Replace(c, '_');
        string database = Path.GetDirectoryName(Settings.GetAppPath() + DBConnectSqlite.DatabaseName);
        return Path.Combine(database, "views", name + ".cfg");
    }
}
