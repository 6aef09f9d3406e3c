using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport;

/// <summary>
/// The report layouts (.frx) are rows of tbReports, one per name («header.frx»,
/// «invoice_design/sell/bill.frx», ...). schema.sql seeds every layout the code names; the layout
/// manager (FrmReportFilesRpt) extracts and replaces them, and a print always loads the row as it
/// stands, so a replaced layout is the one the next print uses.
/// </summary>
static class Reports
{
    /// <summary>The layout GenerateReport built last; InitReport with an empty name loads it.</summary>
    static string generated = string.Empty;

    /// <summary>Reports loaded with locked = true: DesignReport does not store their layout.</summary>
    static readonly ConditionalWeakTable<Report, object> lockedReports = new ConditionalWeakTable<Report, object>();

    /// <summary>
    /// Loads the layout stored under name into rpt and keeps the name in rpt.FileName. Names are
    /// read with '/' separators, as schema.sql stores them, whatever the platform's Path.Combine
    /// wrote (the bill screens build invoice_design/&lt;folder&gt;/&lt;file&gt;; they pass path = true
    /// with some of these names, which needs nothing more). A name with no stored layout gives an
    /// empty layout, which DesignReport then stores under that name; an empty name gives the layout
    /// of the last GenerateReport. locked: DesignReport does not store this report's layout.
    /// </summary>
    public static void InitReport(Report rpt, string name, bool locked = false, bool path = false)
    {
        name = (name ?? string.Empty).Replace('\\', '/');
        if (name.Length == 0)
            rpt.LoadFromString(generated);
        else
            rpt.LoadFromString(tbReports.FindBy("ReportName", name).ReportData ?? string.Empty);
        rpt.FileName = name;
        lockedReports.Remove(rpt);
        if (locked)
            lockedReports.Add(rpt, null);
    }

    /// <summary>
    /// Opens the designer on rpt, then stores the designed layout in tbReports under the name it
    /// was loaded from (a new row when there is none). Unnamed and locked reports are not stored.
    /// </summary>
    public static void DesignReport(Report rpt)
    {
        rpt.Design();
        if (string.IsNullOrEmpty(rpt.FileName) || lockedReports.TryGetValue(rpt, out _))
            return;
        tbReports row = tbReports.FindBy("ReportName", rpt.FileName);
        row.ReportData = rpt.SaveToString();
        if (row.Guid.Equals(Guid.Empty))
        {
            row.Guid = Guid.NewGuid();
            row.ReportName = rpt.FileName;
            row.Insert();
        }
        else
            row.Update();
    }

    /// <summary>
    /// Builds a layout of the grid as it is shown: the title, then the headers of the visible
    /// columns that come from the table, then one line per visible row with those columns' shown
    /// values; the page footer names the user. The next InitReport with an empty name loads it.
    /// </summary>
    public static void GenerateReport(string title, DataGridView grid, DataTable table)
    {
        List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
            .Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName) && table.Columns.Contains(c.DataPropertyName))
            .OrderBy(c => c.DisplayIndex)
            .ToList();
        var lines = new List<string> { title, string.Join("\t", columns.Select(c => c.HeaderText)) };
        foreach (DataGridViewRow row in grid.Rows)
        {
            if (row.Visible && !row.IsNewRow)
                lines.Add(string.Join("\t", columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))));
        }
        int number = 0;
        XElement titleBand = new XElement("ReportTitleBand", new XAttribute("Name", "ReportTitle1"),
            lines.Select(line => TextObject("Text" + ++number, line)));
        XElement footerBand = new XElement("PageFooterBand", new XAttribute("Name", "PageFooter1"),
            TextObject("Text" + ++number, "[UserName]"));
        generated = new XElement("Report", new XAttribute("ReportInfo.Name", title ?? string.Empty),
            new XElement("Dictionary"),
            new XElement("ReportPage", new XAttribute("Name", "Page1"), titleBand, footerBand)).ToString();
    }

    static XElement TextObject(string name, string text)
    {
        return new XElement("TextObject", new XAttribute("Name", name), new XAttribute("Text", text ?? string.Empty));
    }
}
