/*
 * Reads and writes rows of the SQLite table vwMaintenaceBody, one instance per row. The instance
 * methods Insert, Update, Delete, DeleteBy and DeleteALL send the current object's fields through
 * the shared DBConnectSqlite.DBCommand. They set its text and parameters, then clear the
 * parameters afterwards. They reuse whatever command object DBCommand already holds rather than
 * creating one. The static methods build a new command on DBConnectSqlite.DBConnection for each
 * query. The Fill overloads load matching rows into both dtData and lstData, replacing earlier
 * results each time.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SQLite;


public class vwMaintenaceBody
{
    /// <summary>
    /// Result of the latest Fill call as objects; each Fill assigns a new list, so a reference kept
    /// from an earlier call still holds the old rows.
    /// </summary>
    public static List<vwMaintenaceBody> lstData;
    /// <summary>
    /// The raw table from the same Fill call, with its rows in the same order as lstData.
    /// </summary>
    public static DataTable dtData;

    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")] public Guid guid { get; set; }
    [DataGUI(GUIName = "matguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")] public Guid matguid { get; set; }
    [DataGUI(GUIName = "parentguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")] public Guid parentguid { get; set; }
    /// <summary>
    /// The Formatting value is a .NET numeric format string: N0 groups digits with no decimals,
    /// while N2 on the properties below keeps two decimals, so 1234.5 reads as 1,234.50 in an en-US
    /// culture.
    /// </summary>
    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")] public int number { get; set; }
    /// <summary>
    /// Typed as object, so it holds whatever the provider returns for the column, including
    /// DBNull.Value when the stored value is NULL.
    /// </summary>
    [DataGUI(GUIName = "mat", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")] public object mat { get; set; }
    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")] public float qty { get; set; }
    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")] public float price { get; set; }
    [DataGUI(GUIName = "total", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotal")] public float total { get; set; }
    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")] public string note { get; set; }

    public void Insert()
    {
        // The VALUES list names no columns, so the table's columns must be in exactly this order:
        // guid, matguid, parentguid, number, mat, qty, price, total, note.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwMaintenaceBody VALUES (@guid, @matguid, @parentguid, @number, @mat, @qty, @price, @total, @note)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing leaves the shared command without parameters, so the next method that sets new
        // text starts from an empty collection.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwMaintenaceBody SET matguid = @matguid, parentguid = @parentguid, number = @number, mat = @mat, qty = @qty, price = @price, total = @total, note = @note WHERE guid = @guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);

        // Update never changes guid; it only picks the row, so the object's current guid decides
        // which row changes, and no row changes if none has it.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMaintenaceBody WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name goes into both the SQL and the parameter name. For example,
        // DeleteBy("parentguid", g) runs "DELETE FROM vwMaintenaceBody WHERE parentguid =
        // @parentguid" and removes every row with that parent. dbcolumn must therefore be a bare
        // column name.
        DBConnectSqlite.DBCommand.CommandText = $"DELETE FROM vwMaintenaceBody  WHERE {dbcolumn} = {"@" + dbcolumn}";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()
    {
        // No WHERE clause, so every row is removed; the Clear call below just resets any
        // parameters left on the shared command.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMaintenaceBody";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
	
	public static void Fill()
	{
		lstData = new List<vwMaintenaceBody>();
		
        dtData = new DataTable();
        // A fresh command replaces the shared one, so its parameter collection starts empty and
        // this overload needs no Clear.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenaceBody", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var r = new vwMaintenaceBody();
            
			// Reading through ToString accepts the value whether the provider returns a Guid or
			// its text form; any text that is not a valid Guid throws FormatException.
			r.guid = new Guid(dr["guid"].ToString());
			r.matguid = new Guid(dr["matguid"].ToString());
			r.parentguid = new Guid(dr["parentguid"].ToString());
			// This is an unboxing cast, so it succeeds only when the value arrives boxed as an
			// int; any other boxed numeric type throws InvalidCastException.
			r.number = (int)dr["number"];
			r.mat = dr["mat"];
			// ToString and float.Parse both use the current culture, so the text round-trips; a
			// stored double such as 12.345678901 keeps only float precision.
			r.qty = float.Parse(dr["qty"].ToString());
			r.price = float.Parse(dr["price"].ToString());
			r.total = float.Parse(dr["total"].ToString());
			// A NULL note becomes a C# null instead of DBNull.Value.
			r.note = dr.IsNull("note") ? null : (string)dr["note"];

            lstData.Add(r);
        }
	}
		
	public static void Fill(Guid guid)
	{
		lstData = new List<vwMaintenaceBody>();

        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMaintenaceBody WHERE guid = @guid", DBConnectSqlite.DBConnection);
        // The guid travels as a parameter, so only the row whose guid equals it is loaded; an
        // unknown guid leaves both collections empty.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var r = new vwMaintenaceBody();
            
			r.guid = new Guid(dr["guid"].ToString());
			r.matguid = new Guid(dr["matguid"].ToString());
			r.parentguid = new Guid(dr["parentguid"].ToString());
			r.number = (int)dr["number"];
			r.mat = dr["mat"];
			r.qty = float.Parse(dr["qty"].ToString());
			r.price = float.Parse(dr["price"].ToString());
			r.total = float.Parse(dr["total"].ToString());
			r.note = dr.IsNull("note") ? null : (string)dr["note"];

            lstData.Add(r);
        }

		DBConnectSqlite.DBCommand.Parameters.Clear();
	}
		
	/// <summary>
	/// Exact-match filter. A call whose second argument is typed string binds to the LIKE overload
	/// below at compile time, so this one receives Guid, int or object-typed values.
	/// </summary>
	public static void Fill(string dbcolumn, object val)
	{
		lstData = new List<vwMaintenaceBody>();

        dtData = new DataTable();
        // The parameter is always named @val whatever the column, so only the column name is
        // pasted into the SQL text.
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwMaintenaceBody WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var r = new vwMaintenaceBody();
            
			r.guid = new Guid(dr["guid"].ToString());
			r.matguid = new Guid(dr["matguid"].ToString());
			r.parentguid = new Guid(dr["parentguid"].ToString());
			r.number = (int)dr["number"];
			r.mat = dr["mat"];
			r.qty = float.Parse(dr["qty"].ToString());
			r.price = float.Parse(dr["price"].ToString());
			r.total = float.Parse(dr["total"].ToString());
			r.note = dr.IsNull("note") ? null : (string)dr["note"];

            lstData.Add(r);
        }

		DBConnectSqlite.DBCommand.Parameters.Clear();
    }
	
	public static void Fill(string dbcolumn, string keyword)
	{
		keyword = keyword.Replace("'", "");
		keyword = keyword.Replace(" ", "%");
		
		lstData = new List<vwMaintenaceBody>();

        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwMaintenaceBody WHERE {dbcolumn} LIKE @keyword", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", $"%{keyword}%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var r = new vwMaintenaceBody();
            
			r.guid = new Guid(dr["guid"].ToString());
			r.matguid = new Guid(dr["matguid"].ToString());
			r.parentguid = new Guid(dr["parentguid"].ToString());
			r.number = (int)dr["number"];
			r.mat = dr["mat"];
			r.qty = float.Parse(dr["qty"].ToString());
			r.price = float.Parse(dr["price"].ToString());
			r.total = float.Parse(dr["total"].ToString());
			r.note = dr.IsNull("note") ? null : (string)dr["note"];

            lstData.Add(r);
        }

		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

    /// <summary>
    /// Returns one object built from the rows where dbcolumn equals val, with the parameter named
    /// after the column as in DeleteBy.
    /// </summary>
    public static vwMaintenaceBody FindBy(string dbcolumn, object val)
    {
        vwMaintenaceBody c = new vwMaintenaceBody();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT * FROM vwMaintenaceBody WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        // Each row overwrites the same object, so with several matches the last row read wins.
        // With no match the result keeps its defaults: Guid.Empty, 0 and null.
        while (DBConnectSqlite.DBReader.Read())
        {
			c.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
			c.matguid = new Guid(DBConnectSqlite.DBReader["matguid"].ToString());
			c.parentguid = new Guid(DBConnectSqlite.DBReader["parentguid"].ToString());
			c.number = (int)DBConnectSqlite.DBReader["number"];
			c.mat = DBConnectSqlite.DBReader["mat"];
			c.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
			c.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
			c.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
			c.note = (string)DBConnectSqlite.DBReader["note"];
        }

        // DBReader is shared static state, so it is closed here rather than left open for the next
        // caller.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    public static bool IsExist(string dbcolumn, object val)
    {
        bool c = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT count(*) FROM vwMaintenaceBody WHERE {dbcolumn} = { "@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        // The scalar count is read back through its text form; any count above zero makes the
        // result true.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        c = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    /// <summary>
    /// Collects each distinct value of the given column as a string, in the order the reader
    /// returns them.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> p = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT DISTINCT {dbcolumn} FROM vwMaintenaceBody", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            // The reader is indexed by the same name used in the SELECT, so dbcolumn must be a
            // bare column name whose values are text for the string cast to succeed.
            p.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }

        DBConnectSqlite.DBReader.Close();
        return p;
    }

    /// <summary>
    /// Returns the largest value in dbcolumn, or 0 when the table has no rows; the count query
    /// ignores dbcolumn.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMaintenaceBody", DBConnectSqlite.DBConnection);
        int cnt = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        // The count is checked first because MAX over no rows returns NULL, which int.Parse could
        // not read; an empty table returns cnt, which is 0.
        if (cnt >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT MAX({dbcolumn}) FROM vwMaintenaceBody", DBConnectSqlite.DBConnection);
            // With stored values 3, 7 and 5 this returns 7. The command has no parameters, so the
            // Clear below only resets the shared collection.
            int max_number = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max_number;
        }
        else
            return cnt;
    }

    /// <summary>
    /// Counts the rows where dbcolumn equals val, for example the rows sharing one parentguid; a
    /// value that matches nothing gives 0.
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand($"SELECT COUNT(*) FROM vwMaintenaceBody WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int cnt = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return cnt;
    }

    /// <summary>
    /// Counts all rows in the table, using the same query that GetMaxNumber runs first.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMaintenaceBody", DBConnectSqlite.DBConnection);
        int cnt = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return cnt;
    }
    
}
