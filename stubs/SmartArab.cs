// Stand-in for the SmartArab XLSX reader, which is not served here. It is written from the
// project's one caller (Lang.cs) and hands the reading on to MiniExcel.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MiniExcelLibs;

namespace SmartArab
{
    public static class XLSXData
    {
        /// <summary>
        /// Every row of the first sheet, the first row included (no header row). Columns are in
        /// sheet order (named A, B, C, ... as MiniExcel names them) and every cell is a string;
        /// an empty cell is "".
        /// </summary>
        public static DataTable ImportDataTableFromXLSX(string path)
        {
            var result = new DataTable();
            foreach (object item in MiniExcel.Query(path, useHeaderRow: false))
            {
                var row = (IDictionary<string, object>)item;
                foreach (string column in row.Keys)
                {
                    if (!result.Columns.Contains(column))
                        result.Columns.Add(column, typeof(string)).DefaultValue = "";
                }
                DataRow dataRow = result.NewRow();
                foreach (KeyValuePair<string, object> cell in row)
                    dataRow[cell.Key] = CellText(cell.Value);
                result.Rows.Add(dataRow);
            }
            return result;
        }

        private static object CellText(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (value is IFormattable formattable)
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
