/*
 * Reads the vwAccoutnSelect database view into vwAccoutnSelect objects and answers lookups and
 * counts against the same view. Every method builds its command on the shared DBConnectSqlite
 * connection and stores it in DBConnectSqlite.DBCommand, so each call replaces the command,
 * adapter or reader left by the previous one. The Fill overloads replace the static lstData and
 * dtData with fresh results. FindBy returns a single object, and the remaining methods return a
 * count, a flag, a maximum or a list of distinct values.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

/// <summary>
/// Each instance carries one row of the view, with one property for each column mapped in the Fill
/// overloads and FindBy.
/// </summary>
public class vwAccoutnSelect
{
    /// <summary>
    /// Holds the result of the most recent Fill call, one object per row kept. Each call replaces
    /// the list rather than appending to it, and the field stays null until the first Fill.
    /// </summary>
    public static List<vwAccoutnSelect> lstData;
    /// <summary>
    /// Holds the raw table behind lstData from the same Fill call, with every column the view
    /// returned.
    /// </summary>
    public static DataTable dtData;
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "الرمز", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtCode")]
    public int Code { get; set; }

    [DataGUI(GUIName = "الاسم", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtName")]
    public string Name { get; set; }

    [DataGUI(GUIName = "الإيميل", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtEmail")]
    public string Email { get; set; }

    [DataGUI(GUIName = "الجوال", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
    public string Mobile { get; set; }

    [DataGUI(GUIName = "نوع الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAccType")]
    public string AccType { get; set; }

    [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNote")]
    public string Note { get; set; }

    [DataGUI(GUIName = "العنوان", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtAddress")]
    public string Address { get; set; }

    [DataGUI(GUIName = "الرصيد", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtbalance")]
    public  decimal balance { get; set; }


    /// <summary>
    /// تحديث القائمة العامة لكل السجلات
    /// </summary>
    public static void Fill()
    {
        // Both collections are new objects, so a caller still holding the old list or table keeps
        // the old results.
        lstData = new List<vwAccoutnSelect>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwAccoutnSelect", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // DbDataAdapter.Fill opens the connection itself if it is closed and closes it again
        // afterwards; an open connection is left open.
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow rw in dtData.Rows)
        {
            vwAccoutnSelect _have_data_in_table = new vwAccoutnSelect();
            // A row whose conversion throws is still added below, with only the properties set
            // before the exception. For example, a non-numeric balance leaves balance at zero but
            // keeps the text fields.
            try
            {
                _have_data_in_table.Guid = new Guid(rw["Guid"].ToString());
                // Direct unboxing needs the cell to hold exactly a boxed int, while `as string` on
                // the following lines yields null for DBNull or any non-string cell.
                _have_data_in_table.Code = (int)rw["Code"];
                _have_data_in_table.Name = rw["Name"] as string;
                _have_data_in_table.Email = rw["Email"] as string;
                _have_data_in_table.Mobile = rw["Mobile"] as string;
                _have_data_in_table.AccType = rw["AccType"] as string;
                _have_data_in_table.Note = rw["Note"] as string;
                _have_data_in_table.Address = rw["Address"] as string;
                // Going through the text form lets decimal.Parse accept whatever numeric type the
                // cell holds; the text is parsed with the current culture.
                _have_data_in_table.balance = decimal.Parse(rw["balance"].ToString());
            }
            catch (Exception er) {}
            lstData.Add(_have_data_in_table);
        }
    }
    /// <summary>
    /// تحديث القائمة العامة ليتضمن السجل ذو المعرف المحدد فقط
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwAccoutnSelect>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwAccoutnSelect WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        // The Guid is bound as a parameter value, so it never becomes part of the SQL text.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow rw in dtData.Rows)
        {
            vwAccoutnSelect _have_data_in_table = new vwAccoutnSelect();
            try
            {
                _have_data_in_table.Guid = new Guid(rw["Guid"].ToString());
                _have_data_in_table.Code = (int)rw["Code"];
                _have_data_in_table.Name = rw["Name"] as string;
                _have_data_in_table.Email = rw["Email"] as string;
                _have_data_in_table.Mobile = rw["Mobile"] as string;
                _have_data_in_table.AccType = rw["AccType"] as string;
                _have_data_in_table.Note = rw["Note"] as string;
                _have_data_in_table.Address = rw["Address"] as string;
                _have_data_in_table.balance = decimal.Parse(rw["balance"].ToString());
            }
            catch (Exception er) {}
            lstData.Add(_have_data_in_table);
        }
        // Leaves the shared DBCommand without parameters for any code that reuses it after this
        // call.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// تحديث القائمة العامة ليتضمن العمود المحدد والقيمة المحددة فقط
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        // C# overload resolution picks this overload only when val is not statically a string.
        // Fill("Code", 5) comes here and matches Code = 5 exactly, whereas Fill("Name", "abc")
        // goes to the LIKE overload below.
        lstData = new List<vwAccoutnSelect>();
        dtData = new DataTable();
        // The column name is written into the SQL text, while the value goes through @val.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwAccoutnSelect WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow rw in dtData.Rows)
        {
            vwAccoutnSelect _have_data_in_table = new vwAccoutnSelect();
            try
            {
                _have_data_in_table.Guid = new Guid(rw["Guid"].ToString());
               _have_data_in_table.Code = (int)rw["Code"];
               _have_data_in_table.Name = rw["Name"] as string;
               _have_data_in_table.Email = rw["Email"] as string;
               _have_data_in_table.Mobile = rw["Mobile"] as string;
               _have_data_in_table.AccType = rw["AccType"] as string;
               _have_data_in_table.Address = rw["Address"] as string;
               _have_data_in_table.Note = rw["Note"] as string;
               _have_data_in_table.balance = decimal.Parse(rw["balance"].ToString());
            }
            catch (Exception er) {}
            lstData.Add(_have_data_in_table);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// تحديث القائمة العامة ليتضمن العمود المحدد والقيمة المحددة فقط
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Worked example: "ab c'd" loses the quote to become "ab cd", then its space becomes % to
        // give "ab%cd". Bound as "%ab%cd%", it matches any value containing "ab" followed later by
        // "cd".
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwAccoutnSelect>();
        dtData = new DataTable();
          DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwAccoutnSelect WHERE {dbcolumn} LIKE @keyword", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow rw in dtData.Rows)
        {
            vwAccoutnSelect _have_data_in_table = new vwAccoutnSelect();
            try
            {
                _have_data_in_table.Guid = new Guid(rw["Guid"].ToString());
               _have_data_in_table.Code = (int)rw["Code"];
               _have_data_in_table.Name = rw["Name"] as string;
               _have_data_in_table.Email = rw["Email"] as string;
               _have_data_in_table.Mobile = rw["Mobile"] as string;
               _have_data_in_table.AccType = rw["AccType"] as string;
               _have_data_in_table.Address = rw["Address"] as string;
               _have_data_in_table.Note = rw["Note"] as string;
               _have_data_in_table.balance = decimal.Parse(rw["balance"].ToString());
                // Here the Add sits inside the try, so a row whose conversion throws is left out
                // of lstData, although it stays in dtData.
                lstData.Add(_have_data_in_table);
            }
            catch (Exception er) {}
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// استرجاع سجل بعمود وقيمة خاصة
    /// </summary>
    public static vwAccoutnSelect FindBy(string dbcolumn, object val)
    {
        // This object is returned unchanged when no row matches, so the caller gets default
        // property values rather than null.
        vwAccoutnSelect _have_data_in_row = new vwAccoutnSelect();
        try
        {
        // The parameter is named after the column. For example, FindBy("Code", 12) runs WHERE Code
        // = @Code with 12 bound to @Code.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwAccoutnSelect WHERE {dbcolumn} = {"@"+dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each matching row overwrites the same object, so with several matches the last row read
        // is the one returned.
        while (DBConnectSqlite.DBReader.Read())
        {
                _have_data_in_row.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
               _have_data_in_row.Code = (int)DBConnectSqlite.DBReader["Code"];
               _have_data_in_row.Name = DBConnectSqlite.DBReader["Name"] as string;
               _have_data_in_row.Email = DBConnectSqlite.DBReader["Email"] as string;
               _have_data_in_row.Mobile = DBConnectSqlite.DBReader["Mobile"] as string;
               _have_data_in_row.AccType = DBConnectSqlite.DBReader["AccType"] as string;
               _have_data_in_row.Address = DBConnectSqlite.DBReader["Address"] as string;
               _have_data_in_row.Note = DBConnectSqlite.DBReader["Note"] as string;
               _have_data_in_row.balance = decimal.Parse(DBConnectSqlite.DBReader["balance"].ToString());
        }
        }
        catch (Exception er) {}
        // The reader is closed outside the try, so it is released even when mapping a row throws.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return _have_data_in_row;
    }
    /// <summary>
    ///   استرجاع وجود سجل بعمود وقيمة خاصة
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool _is_exist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT count(*) FROM vwAccoutnSelect WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        // COUNT(*) always returns one row, so the scalar parses to zero or more.
        int _count =int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        _is_exist =(_count > 0);
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return _is_exist;
    }
    /// <summary>
    /// استرجاع قائمة بالعمود المحدد
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> _list_of_distinct = new List<string>();
        // DISTINCT drops repeated values, so each value appears once, in the order SQLite returns
        // them.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT DISTINCT {dbcolumn} FROM vwAccoutnSelect", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
        // The column must hold text, because a numeric or NULL cell makes this cast throw.
        _list_of_distinct.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return _list_of_distinct;
    }

    /// <summary>
    /// استرجاع الرقم الأكبر في عمود وقيمته
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        // Counting first avoids calling MAX on an empty view, where it would return NULL and fail
        // to parse; with no rows the method returns the count, 0. For example, Codes 3, 9 and 5
        // give a count of 3, and MAX then returns 9.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM vwAccoutnSelect", DBConnectSqlite.DBConnection);
        int _count =int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (_count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT MAX({dbcolumn}) FROM vwAccoutnSelect", DBConnectSqlite.DBConnection);
            int _max_val = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return _max_val;
        }
        return _count;
    }
    /// <summary>
    /// استرجاع عدد السجلات تحت عمود محدد
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        // Unlike IsExist, this uses the fixed parameter name @val whatever the column.
        // GetCount("AccType", x) returns how many rows have AccType equal to x.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM vwAccoutnSelect WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int _count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return _count;
    }
    /// <summary>
    /// استرجاع العدد الكلي للسجلات
    /// </summary>
    public static int GetCount()
    {
        // Counts every row in the view with no filter; with no parameters bound, nothing needs
        // clearing afterwards.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM vwAccoutnSelect", DBConnectSqlite.DBConnection);
        int _count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return _count;
    }
}
