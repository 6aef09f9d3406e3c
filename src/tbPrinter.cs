/*
 * Maps rows of the SQLite table tbPrinter to tbPrinter objects, which hold a Guid key, a
 * PrintOnAdd flag and three label printer names, and writes those objects back. Instance methods
 * insert, update or delete the current object, while static methods query the table. The Fill
 * overloads load their results into the shared lstData and dtData, and the other static methods
 * return their results directly. Every method runs through the shared static
 * DBConnectSqlite.DBCommand, so only one statement is in progress at a time. Each call clears the
 * command's parameters when it finishes, so the next call starts with an empty parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class tbPrinter
{
    /// <summary>
    /// Typed results of the most recent Fill call. Each Fill replaces this with a new list, so a
    /// reference taken earlier keeps the older rows.
    /// </summary>
    public static List<tbPrinter> lstData;
    /// <summary>
    /// Raw rows of the most recent Fill, kept next to lstData and replaced by each Fill in the same
    /// way.
    /// </summary>
    public static DataTable dtData;
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "PrintOnAdd", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkPrintOnAdd")]
    public bool PrintOnAdd { get; set; }

    [DataGUI(GUIName = "LabelPrinter", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtLabelPrinter")]
    public string LabelPrinter { get; set; }

    [DataGUI(GUIName = "LabelPrinter1", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtLabelPrinter1")]
    public string LabelPrinter1 { get; set; }

    [DataGUI(GUIName = "LabelPrinter2", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtLabelPrinter2")]
    public string LabelPrinter2 { get; set; }

    /// <summary>
    /// Reuses whatever command object the last static query left in DBCommand and only swaps its
    /// text, so some static method must have run first. The VALUES list has no column names, so it
    /// depends on the table's column order being Guid, PrintOnAdd, LabelPrinter, LabelPrinter1,
    /// LabelPrinter2.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbPrinter VALUES (@Guid, @PrintOnAdd, @LabelPrinter,@LabelPrinter1,@LabelPrinter2)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PrintOnAdd", PrintOnAdd);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter", LabelPrinter);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter1", LabelPrinter1);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter2", LabelPrinter2);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Parameters are bound by name, so the order they are added in does not matter. If no row has
    /// this Guid, nothing is changed and no error is raised.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbPrinter SET PrintOnAdd = @PrintOnAdd, LabelPrinter = @LabelPrinter,LabelPrinter1 = @LabelPrinter1,LabelPrinter2 = @LabelPrinter2 WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PrintOnAdd", PrintOnAdd);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter", LabelPrinter);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter1", LabelPrinter1);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@LabelPrinter2", LabelPrinter2);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbPrinter WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbPrinter  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbPrinter";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Creates a fresh command and a data adapter, then converts each row into an object in the
    /// same order as the table.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbPrinter>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbPrinter", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            var obj = new tbPrinter();
            // The value is turned into text and parsed, so the column must hold a string or value
            // whose text is a valid Guid format; otherwise the Guid constructor throws.
            obj.Guid = new Guid(row["Guid"].ToString());
            // These are direct casts, so a different stored type throws InvalidCastException. A NULL
            // PrintOnAdd (DBNull) throws too; a NULL label printer column reads as null.
            obj.PrintOnAdd = (bool)row["PrintOnAdd"];
            obj.LabelPrinter = row["LabelPrinter"] == DBNull.Value ? null : (string)row["LabelPrinter"];
            obj.LabelPrinter1 = row["LabelPrinter1"] == DBNull.Value ? null : (string)row["LabelPrinter1"];
            obj.LabelPrinter2 = row["LabelPrinter2"] == DBNull.Value ? null : (string)row["LabelPrinter2"];
            lstData.Add(obj);
        }
    }
    
    /// <summary>
    /// Unlike the parameterless Fill, these overloads cast the label printer columns directly, so a
    /// NULL in any of them throws InvalidCastException.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbPrinter>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbPrinter WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            var obj = new tbPrinter();
            obj.Guid = new Guid(row["Guid"].ToString());
            obj.PrintOnAdd = (bool)row["PrintOnAdd"];
            obj.LabelPrinter = (string)row["LabelPrinter"];
            obj.LabelPrinter1 = (string)row["LabelPrinter1"];
            obj.LabelPrinter2 = (string)row["LabelPrinter2"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Equality lookup on any column. A string argument resolves to the LIKE overload below
    /// instead, so cast a string to object to get an exact match.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbPrinter>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbPrinter WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            var obj = new tbPrinter();
            obj.Guid = new Guid(row["Guid"].ToString());
            obj.PrintOnAdd = (bool)row["PrintOnAdd"];
            obj.LabelPrinter = (string)row["LabelPrinter"];
            obj.LabelPrinter1 = (string)row["LabelPrinter1"];
            obj.LabelPrinter2 = (string)row["LabelPrinter2"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Builds a loose pattern: apostrophes are removed and spaces become wildcards, so "hp laser"
    /// becomes "%hp%laser%" and matches "HP Color Laser". Passing a null keyword throws on Replace.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbPrinter>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbPrinter WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            var obj = new tbPrinter();
            obj.Guid = new Guid(row["Guid"].ToString());
            obj.PrintOnAdd = (bool)row["PrintOnAdd"];
            obj.LabelPrinter = (string)row["LabelPrinter"];
            obj.LabelPrinter1 = (string)row["LabelPrinter1"];
            obj.LabelPrinter2 = (string)row["LabelPrinter2"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Always returns an object, never null. With no match the result has Guid.Empty, false and
    /// null strings, and with several matches each row overwrites the fields, so the last row read
    /// wins.
    /// </summary>
    public static tbPrinter FindBy(string dbcolumn, object val)
    {
        var obj = new tbPrinter();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbPrinter WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // ExecuteReader needs an open connection, and the reader must be closed before DBCommand
        // is reused, which the Close below does.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            obj.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            obj.PrintOnAdd = (bool)DBConnectSqlite.DBReader["PrintOnAdd"];
            obj.LabelPrinter = (string)DBConnectSqlite.DBReader["LabelPrinter"];
            obj.LabelPrinter1 = (string)DBConnectSqlite.DBReader["LabelPrinter1"];
            obj.LabelPrinter2 = (string)DBConnectSqlite.DBReader["LabelPrinter2"];
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return obj;
    }
    
    /// <summary>
    /// The count is read back as text and parsed, and any count above zero means the value exists.
    /// For example, two matching rows give count 2 and return true.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool result = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT count(*) FROM tbPrinter WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    
    /// <summary>
    /// Reads the result column by the name passed in, so dbcolumn must be a plain column name. Each
    /// value is cast to string, so a non-text column or a NULL value throws.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        var result = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbPrinter", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }
    
    /// <summary>
    /// Returns 0 for an empty table without running MAX. Otherwise MAX of the column is parsed as
    /// int, so the column must hold whole numbers within int range. For example, values 3 and 7
    /// return 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbPrinter", DBConnectSqlite.DBConnection);
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (result >= 1)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbPrinter", dbcolumn), DBConnectSqlite.DBConnection);
            int MaxNumber = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return MaxNumber;
        }
        else
            return result;
    }
    
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbPrinter WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    
    /// <summary>
    /// Counts every row. No parameters are added, so there is nothing to clear afterwards.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbPrinter", DBConnectSqlite.DBConnection);
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return result;
    }
}
