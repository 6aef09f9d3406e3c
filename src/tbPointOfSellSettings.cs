/*
 * Maps rows of the SQLite table tbPointOfSellSettings to objects holding display settings: font
 * and color values kept as strings, and column counts and heights kept as integers. Instance
 * methods write the current object's properties to the table. The static methods read and count
 * rows, and the Fill overloads load their results into the shared lstData and dtData, replacing
 * what was there. Every call goes through the shared DBConnectSqlite.DBCommand, DBAdapter and
 * DBReader, and most methods clear the command's parameters afterward so the next call starts with
 * none. Guid is the row key used by Update, Delete and Fill(Guid).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

public class tbPointOfSellSettings
{
    /// <summary>
    /// Guid is the only property whose attribute leaves ControlName empty. It is the value Update
    /// and Delete match on, so it must stay unchanged between loading a row and saving it back.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    [DataGUI(GUIName = "NameFont", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNameFont")]
    public string NameFont { get; set; }
    [DataGUI(GUIName = "NameForeColor", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNameForeColor")]
    public string NameForeColor { get; set; }
    [DataGUI(GUIName = "NameBackColor", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNameBackColor")]
    public string NameBackColor { get; set; }
    [DataGUI(GUIName = "PriceFont", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPriceFont")]
    public string PriceFont { get; set; }
    [DataGUI(GUIName = "PriceForeColor", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPriceForeColor")]
    public string PriceForeColor { get; set; }
    [DataGUI(GUIName = "PriceBackColor", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPriceBackColor")]
    public string PriceBackColor { get; set; }
    [DataGUI(GUIName = "ColumnsCount", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtColumnsCount")]
    public int ColumnsCount { get; set; }
    [DataGUI(GUIName = "RowHeight", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtRowHeight")]
    public int RowHeight { get; set; }
    [DataGUI(GUIName = "PanelBackColor", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPanelBackColor")]
    public string PanelBackColor { get; set; }
    [DataGUI(GUIName = "GroupColumnsCount", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtGroupColumnsCount")]
    public int GroupColumnsCount { get; set; }
    [DataGUI(GUIName = "GroupRowHeight", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtGroupRowHeight")]
    public int GroupRowHeight { get; set; }
    [DataGUI(GUIName = "GroupHeight", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtGroupHeight")]
    public int GroupHeight { get; set; }
    /// <summary>
    /// Typed result of the most recent Fill call. Each Fill replaces it with a new list, so earlier
    /// references keep the old rows.
    /// </summary>
    public static List<tbPointOfSellSettings> lstData;
    /// <summary>
    /// Raw rows from the most recent Fill, filled by the same query as lstData. It is replaced
    /// together with lstData on every Fill.
    /// </summary>
    public static DataTable dtData;
	/// <summary>
	/// Adds this object as a new row. It reuses whatever command object DBConnectSqlite.DBCommand
	/// currently holds and changes only its text.
	/// </summary>
	public void Insert()
    {
        // VALUES gives no column list, so the table's columns must be in exactly this order, Guid
        // through GroupHeight, with none extra.
        DBConnectSqlite.DBCommand.CommandText = @"INSERT INTO tbPointOfSellSettings VALUES (@Guid, @NameFont, @NameForeColor, @NameBackColor, @PriceFont, @PriceForeColor, @PriceBackColor, @ColumnsCount, @RowHeight, @PanelBackColor, @GroupColumnsCount, @GroupRowHeight, @GroupHeight)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameFont", NameFont);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameForeColor", NameForeColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameBackColor", NameBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceFont", PriceFont);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceForeColor", PriceForeColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceBackColor", PriceBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ColumnsCount", ColumnsCount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@RowHeight", RowHeight);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PanelBackColor", PanelBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupColumnsCount", GroupColumnsCount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupRowHeight", GroupRowHeight);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupHeight", GroupHeight);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing keeps these thirteen parameters from being sent with the next statement run on
        // the shared command.
        DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// Writes every property except Guid back to the row whose Guid matches this object. If no row
	/// matches, the statement changes nothing and no error is raised, because the affected-row
	/// count from ExecuteNonQuery is not read.
	/// </summary>
	public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = @"UPDATE tbPointOfSellSettings SET NameFont = @NameFont, NameForeColor = @NameForeColor, NameBackColor = @NameBackColor, PriceFont = @PriceFont, PriceForeColor = @PriceForeColor, PriceBackColor = @PriceBackColor, ColumnsCount = @ColumnsCount, RowHeight = @RowHeight, PanelBackColor = @PanelBackColor, GroupColumnsCount = @GroupColumnsCount, GroupRowHeight = @GroupRowHeight, GroupHeight = @GroupHeight WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameFont", NameFont);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameForeColor", NameForeColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NameBackColor", NameBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceFont", PriceFont);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceForeColor", PriceForeColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PriceBackColor", PriceBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ColumnsCount", ColumnsCount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@RowHeight", RowHeight);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PanelBackColor", PanelBackColor);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupColumnsCount", GroupColumnsCount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupRowHeight", GroupRowHeight);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupHeight", GroupHeight);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// Removes the row whose Guid equals this object's Guid. The object's other properties are not
	/// used.
	/// </summary>
	public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM tbPointOfSellSettings WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteBy(String dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = $"DELETE FROM tbPointOfSellSettings  WHERE {dbcolumn} = {"@" + dbcolumn}";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// Empties the whole table with no condition. Clearing the parameters leaves the shared command
	/// empty for the next caller.
	/// </summary>
	public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbPointOfSellSettings";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads every row into dtData, then builds one object per row into lstData in table order. An
    /// empty table leaves both empty but not null.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbPointOfSellSettings>();
        dtData = new DataTable();
        // A new command replaces the shared one. This is the object that later Insert, Update and
        // Delete calls reuse.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow Row in dtData.Rows)
        {
            tbPointOfSellSettings C = new tbPointOfSellSettings();
            // The Guid is rebuilt from the value's text form, so the stored value must be a string
            // the Guid constructor accepts.
            C.Guid = new Guid(Row["Guid"].ToString());
            // These are direct unboxing casts. A NULL value in any column, or an integer column
            // that does not come back as Int32, throws InvalidCastException and leaves lstData
            // partly filled.
            C.NameFont = (string)Row["NameFont"];
            C.NameForeColor = (string)Row["NameForeColor"];
            C.NameBackColor = (string)Row["NameBackColor"];
            C.PriceFont = (string)Row["PriceFont"];
            C.PriceForeColor = (string)Row["PriceForeColor"];
            C.PriceBackColor = (string)Row["PriceBackColor"];
            C.ColumnsCount = (int)Row["ColumnsCount"];
            C.RowHeight = (int)Row["RowHeight"];
            C.PanelBackColor = (string)Row["PanelBackColor"];
            C.GroupColumnsCount = (int)Row["GroupColumnsCount"];
            C.GroupRowHeight = (int)Row["GroupRowHeight"];
            C.GroupHeight = (int)Row["GroupHeight"];
            lstData.Add(C);
        }
        
    }

    /// <summary>
    /// Loads only the rows whose Guid equals guid. Normally this is zero or one row, and lstData is
    /// empty when nothing matches.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbPointOfSellSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbPointOfSellSettings WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow Row in dtData.Rows)
        {
            tbPointOfSellSettings C = new tbPointOfSellSettings();
            C.Guid = new Guid(Row["Guid"].ToString());
            C.NameFont = (string)Row["NameFont"];
            C.NameForeColor = (string)Row["NameForeColor"];
            C.NameBackColor = (string)Row["NameBackColor"];
            C.PriceFont = (string)Row["PriceFont"];
            C.PriceForeColor = (string)Row["PriceForeColor"];
            C.PriceBackColor = (string)Row["PriceBackColor"];
            C.ColumnsCount = (int)Row["ColumnsCount"];
            C.RowHeight = (int)Row["RowHeight"];
            C.PanelBackColor = (string)Row["PanelBackColor"];
            C.GroupColumnsCount = (int)Row["GroupColumnsCount"];
            C.GroupRowHeight = (int)Row["GroupRowHeight"];
            C.GroupHeight = (int)Row["GroupHeight"];
            lstData.Add(C);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(String dbcolumn, object val)
    {
        lstData = new List<tbPointOfSellSettings>();
        dtData = new DataTable();
        // dbcolumn is placed straight into the SQL text, so it must name a column of the table.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM tbPointOfSellSettings WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow Row in dtData.Rows)
        {
            tbPointOfSellSettings C = new tbPointOfSellSettings();
            C.Guid = new Guid(Row["Guid"].ToString());
            C.NameFont = (string)Row["NameFont"];
            C.NameForeColor = (string)Row["NameForeColor"];
            C.NameBackColor = (string)Row["NameBackColor"];
            C.PriceFont = (string)Row["PriceFont"];
            C.PriceForeColor = (string)Row["PriceForeColor"];
            C.PriceBackColor = (string)Row["PriceBackColor"];
            C.ColumnsCount = (int)Row["ColumnsCount"];
            C.RowHeight = (int)Row["RowHeight"];
            C.PanelBackColor = (string)Row["PanelBackColor"];
            C.GroupColumnsCount = (int)Row["GroupColumnsCount"];
            C.GroupRowHeight = (int)Row["GroupRowHeight"];
            C.GroupHeight = (int)Row["GroupHeight"];
            lstData.Add(C);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search on one column. Every space in the keyword becomes a wildcard, so the words
    /// must appear in the given order with anything between them. For example "Segoe UI" becomes
    /// "%Segoe%UI%", which matches "Segoe UI Bold".
    /// </summary>
    public static void Fill(String dbcolumn, string keyword)
    {
        //Handel Keyword
        keyword = keyword.Replace("'", "");
        // Single quotes have already been stripped. An empty keyword ends up as "%%", which
        // matches every non-NULL value. A null keyword throws NullReferenceException on the first
        // Replace.
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbPointOfSellSettings>();
        dtData = new DataTable();
        
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM tbPointOfSellSettings WHERE {dbcolumn} LIKE @keyword", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow Row in dtData.Rows)
        {
            tbPointOfSellSettings C = new tbPointOfSellSettings();
            C.Guid = new Guid(Row["Guid"].ToString());
            C.NameFont = (string)Row["NameFont"];
            C.NameForeColor = (string)Row["NameForeColor"];
            C.NameBackColor = (string)Row["NameBackColor"];
            C.PriceFont = (string)Row["PriceFont"];
            C.PriceForeColor = (string)Row["PriceForeColor"];
            C.PriceBackColor = (string)Row["PriceBackColor"];
            C.ColumnsCount = (int)Row["ColumnsCount"];
            C.RowHeight = (int)Row["RowHeight"];
            C.PanelBackColor = (string)Row["PanelBackColor"];
            C.GroupColumnsCount = (int)Row["GroupColumnsCount"];
            C.GroupRowHeight = (int)Row["GroupRowHeight"];
            C.GroupHeight = (int)Row["GroupHeight"];
            lstData.Add(C);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a new object even when nothing matches. In that case Guid is Guid.Empty, the strings
    /// are null and the ints are 0. When several rows match, each row overwrites the last, so the
    /// final row read is returned.
    /// </summary>
    public static tbPointOfSellSettings FindBy(String dbcolumn, object val)
    {
        tbPointOfSellSettings c = new tbPointOfSellSettings();
        // The parameter name repeats the column name, as in DeleteBy, so dbcolumn must be a plain
        // identifier.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM tbPointOfSellSettings WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            c.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            c.NameFont = (string)DBConnectSqlite.DBReader["NameFont"];
            c.NameForeColor = (string)DBConnectSqlite.DBReader["NameForeColor"];
            c.NameBackColor = (string)DBConnectSqlite.DBReader["NameBackColor"];
            c.PriceFont = (string)DBConnectSqlite.DBReader["PriceFont"];
            c.PriceForeColor = (string)DBConnectSqlite.DBReader["PriceForeColor"];
            c.PriceBackColor = (string)DBConnectSqlite.DBReader["PriceBackColor"];
            c.ColumnsCount = (int)DBConnectSqlite.DBReader["ColumnsCount"];
            c.RowHeight = (int)DBConnectSqlite.DBReader["RowHeight"];
            c.PanelBackColor = (string)DBConnectSqlite.DBReader["PanelBackColor"];
            c.GroupColumnsCount = (int)DBConnectSqlite.DBReader["GroupColumnsCount"];
            c.GroupRowHeight = (int)DBConnectSqlite.DBReader["GroupRowHeight"];
            c.GroupHeight = (int)DBConnectSqlite.DBReader["GroupHeight"];
        }
        // The shared reader is closed before returning so the connection can run the next command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    /// <summary>
    /// True when at least one row has the column equal to val. The COUNT result is turned into text
    /// and parsed back to an int.
    /// </summary>
    public static bool IsExist(String dbcolumn, object val)
    {
        bool c = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT count(*) FROM tbPointOfSellSettings WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        c = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    /// <summary>
    /// Returns each distinct value of one column, in the order SQLite yields them. Parameters are
    /// not cleared because none are added.
    /// </summary>
    public static List<String> GetUniqueList(String dbcolumn)
    {
        List<String> c = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT DISTINCT {dbcolumn} FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The result is read back by the same name used in SELECT. The direct string cast
            // needs a text column with no NULLs, or it throws.
            c.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return c;
    }

    /// <summary>
    /// Returns 0 for an empty table without running MAX. Otherwise it returns the column's largest
    /// value. For rows with RowHeight 20, 35 and 28, GetMaxNumber("RowHeight") returns 35.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT MAX({dbcolumn}) FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
            // int.Parse on the text form needs the maximum to be a whole number that fits in an
            // int.
            int MAX = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return MAX;
        }
        else
            return count;
    }

    public static int GetCount(String dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM tbPointOfSellSettings WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int l = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return l;
    }

    /// <summary>
    /// Counts all rows in the table without a filter.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
        int l = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return l;
    }


}
