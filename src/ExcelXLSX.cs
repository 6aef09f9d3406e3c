using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;

/// <summary>
/// Export of a report grid to an .xlsx file (through MiniExcel).
/// </summary>
public static class ExcelXLSX
{
    /// <summary>
    /// Asks for the file (SaveFileDialog), then writes the grid as it is shown: one header row of
    /// the visible columns' titles in display order (button columns left out), then each visible
    /// row's values. Cancelling the dialog writes nothing.
    /// </summary>
    public static void ExportToExcel(DataGridView grid)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.RestoreDirectory = true;
        dialog.Filter = "Excel (*.xlsx)|*.xlsx";
        dialog.FileName = grid.FindForm()?.Text ?? string.Empty;
        if (dialog.ShowDialog() != DialogResult.OK)
            return;
        string file = dialog.FileName;
        if (!file.ToLower().EndsWith(".xlsx"))
            file += ".xlsx";
        try
        {
            MiniExcel.SaveAs(file, ToTable(grid), excelType: ExcelType.XLSX, overwriteFile: true);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    static DataTable ToTable(DataGridView grid)
    {
        List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
            .Where(c => c.Visible && !(c is DataGridViewButtonColumn))
            .OrderBy(c => c.DisplayIndex)
            .ToList();
        DataTable table = new DataTable();
        foreach (DataGridViewColumn column in columns)
        {
            // Sheet headers must differ: a repeated title gets a number.
            string name = column.HeaderText;
            for (int n = 2; table.Columns.Contains(name); n++)
                name = column.HeaderText + " " + n;
            table.Columns.Add(name, typeof(object));
        }
        foreach (DataGridViewRow row in grid.Rows)
        {
            if (!row.Visible || row.IsNewRow)
                continue;
            table.Rows.Add(columns.Select(c => CellValue(row.Cells[c.Index].Value)).ToArray());
        }
        return table;
    }

    static object CellValue(object value)
    {
        if (value == null || value is DBNull)
            return null;
        if (value is Guid || value is Enum)
            return value.ToString();
        return value;
    }
}
