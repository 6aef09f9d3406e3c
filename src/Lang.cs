/*
 * Loads a three-column phrase table from lang.xlsx in the application path into the static lstLang
 * list, then translates UI text by matching a string against the first column and returning the
 * column chosen by CurrentLang. FillWords must run before any lookup, and CurrentLang must be set
 * before the Translate* helpers run. GetOriginal maps a displayed text back to the first column.
 * The remaining static helpers walk forms, grids, combo boxes, tab pages, menus and tool strips
 * and overwrite each item's Text through GetTranslate.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

public class Lang
{
    public string Original { get; set; }
    public string English { get; set; }
    public string French { get; set; }

    public void FillWords()
    {
        // With no spreadsheet the list is emptied and Translate is switched off, so GetTranslate
        // and GetOriginal hand back their input untouched.
        if (File.Exists(Settings.GetAppPath() + "lang.xlsx") == false)
        {
            lstLang = new List<Lang>();
            Translate = false;
            return;
        }
        lstLang = new List<Lang>();
        // Each row must supply three cells, read by position as first-column text, English and
        // French.
        var Data = SmartArab.XLSXData.ImportDataTableFromXLSX(Settings.GetAppPath() + "lang.xlsx");

        foreach (DataRow r in Data.Rows)
        {
            Lang l = new Lang();
            // Line breaks are stripped and the text trimmed, the same normalisation the lookups
            // apply, so a multi-line cell such as "Save\r\n " matches a control text "Save".
            l.Original = r[0].ToString().Replace("\r", "").Replace("\n", "").Trim();
            l.English = r[1].ToString().Replace("\r", "").Replace("\n", "").Trim();
            l.French = r[2].ToString().Replace("\r", "").Replace("\n", "").Trim();
            lstLang.Add(l);
        }
    }

    public static List<Lang> lstLang = new List<Lang>();
    /// <summary>
    /// 0 selects the first column, 1 English and 2 French; any other value matches nothing and the
    /// normalised input is returned.
    /// </summary>
    public static int CurrentLang = 0;

    public static string GetTranslate(string Original)
    {
        if (Translate == false) return Original;

        // Even without a match the trimmed text is returned, so " Save " comes back as "Save".
        Original = Original.Replace("\r", "").Replace("\n", "").Trim();
        // Linear search, so the first matching row wins when a phrase appears more than once.
        foreach (Lang l in lstLang)
        {
            if (Original.Equals(l.Original))
            {
                if (CurrentLang == 0) return l.Original;
                if (CurrentLang == 1) return l.English;
                if (CurrentLang == 2) return l.French;
            }
        }
        return Original;
    }
    public static string GetOriginal(string translate)
    {
        if (Translate == false) return translate;

        translate = translate.Replace("\r", "").Replace("\n", "").Trim();
        // Reverse lookup compares against the column for CurrentLang and always returns the first
        // column of the first matching row.
        foreach (Lang l in lstLang)
        {
            if (CurrentLang == 0)
            {
                if (translate.Equals(l.Original)) return l.Original;
            }
            else if (CurrentLang == 1)
            {
                if (translate.Equals(l.English)) return l.Original;
            }
            else if (CurrentLang == 2)
            {
                if (translate.Equals(l.French)) return l.Original;
            }
        }
        return translate;
    }
    public static bool Translate = true;
    public static void TranslateAllControls(Control parent)
    {
        try
        {
            // The cast throws for any parent that is not a KryptonForm, and the empty catch skips
            // it, so only form captions are translated here.
            KryptonForm frm = (KryptonForm)parent;
            frm.Text = GetTranslate(frm.Text);
        }
        catch { }
        foreach (Control ctrl in parent.Controls)
        {
            // Exact type comparison means subclasses of these controls keep their text, although
            // their children are still visited by the recursion below.
            if (ctrl.GetType().Equals(typeof(KryptonButton)) || ctrl.GetType().Equals(typeof(CheckBox)) ||
                ctrl.GetType().Equals(typeof(KryptonLabel)) || ctrl.GetType().Equals(typeof(LinkLabel)) ||
                ctrl.GetType().Equals(typeof(KryptonCheckBox)) || ctrl.GetType().Equals(typeof(KryptonRadioButton)) ||
                ctrl.GetType().Equals(typeof(KryptonDropButton)) || ctrl.GetType().Equals(typeof(GroupBox)) ||
                ctrl.GetType().Equals(typeof(Label)))
            {
                ctrl.Text = GetTranslate(ctrl.Text);
            }
            TranslateAllControls(ctrl);
        }
    }
    public static void TranslateAllGridColumns(DataGridView datagridview)
    {
        foreach (DataGridViewColumn col in datagridview.Columns)
        {
            // Hidden columns keep their header text.
            if (col.Visible) col.HeaderText = GetTranslate(col.HeaderText);
        }
    }
    public static void TranslateComboBox(KryptonComboBox combobox)
    {
        for (int val = 0; val < combobox.Items.Count; val++)
        {
            // Each item is replaced by its translated string, so non-string items become strings.
            combobox.Items[val] = GetTranslate(combobox.Items[val].ToString());
        }
    }
    public static void TranslateTabPages(TabControl tabcontrol)
    {
        foreach (TabPage page in tabcontrol.TabPages)
        {
            page.Text = GetTranslate(page.Text);
        }
    }
    public static class GetAllMenuStripItems
    {
        public static List<ToolStripMenuItem> GetItems(MenuStrip menuStrip)
        {
            List<ToolStripMenuItem> Items = new List<ToolStripMenuItem>();
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                GetMenuItems(item, Items);
            }
            return Items;
        }
        private static void GetMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items)
        {
            items.Add(item);

            // Only ToolStripMenuItem entries are followed, so separators and other item kinds are
            // neither collected nor translated.
            foreach (var subitem in item.DropDownItems)
            {
                if (subitem is ToolStripMenuItem)
                {
                    GetMenuItems((ToolStripMenuItem)subitem, items);
                }
            }
        }
    }
    public static void TranslateMenu(MenuStrip menu)
    {
        List<ToolStripMenuItem> List = GetAllMenuStripItems.GetItems(menu);
        foreach (ToolStripMenuItem item in List)
        {
            item.Text = GetTranslate(item.Text);
        }
    }
    public static void TranslateContextMenu(ContextMenuStrip menu)
    {
        // Only top-level items are translated; nested drop-down items are left as they are.
        foreach (ToolStripItem item in menu.Items)
        {
            item.Text = GetTranslate(item.Text);
        }
    }
    public static void TranslateToolStipSplitButton(ToolStripSplitButton toolstripsplitbutton)
    {
        toolstripsplitbutton.Text = GetTranslate(toolstripsplitbutton.Text);
        // Covers one level of drop-down items below the button.
        foreach (ToolStripItem item in toolstripsplitbutton.DropDownItems)
        {
            item.Text = GetTranslate(item.Text);
        }
    }
    public static void TranslateToolStip(ToolStrip toolstrips)
    {
        foreach (ToolStripItem item in toolstrips.Items)
        {
            item.Text = GetTranslate(item.Text);
        }
    }
}
