/*
 * Loads rows from two SQLite views that share one column layout, vwBillBodyNew and vwBillBody,
 * into typed objects, with one class per view and the same static query helpers in each. Every
 * query runs through the static DBConnectSqlite.DBCommand, DBAdapter and DBReader fields, which
 * each call replaces, so calls must not overlap. The Fill overloads rebuild the class's static
 * dtData table and lstData list, while FindBy, IsExist, GetUniqueList and GetMaxNumber return
 * their result directly. Those four run their command with ExecuteReader or ExecuteScalar, so
 * DBConnectSqlite.DBConnection must already be open when they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// One row of the vwBillBodyNew view; each DataGUI attribute holds a display name, a format string
/// such as "N2", a visibility flag, a width and a control name for its column.
/// </summary>
public class vwBillBodyNew
{
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    [DataGUI(GUIName = "matguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid matguid { get; set; }

    [DataGUI(GUIName = "parentguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid parentguid { get; set; }

    [DataGUI(GUIName = "number", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    /// <summary>
    /// mat and total keep the raw column object the provider returns, so a NULL in the view arrives
    /// here as DBNull.Value rather than null.
    /// </summary>
    [DataGUI(GUIName = "mat", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")]
    public Object mat { get; set; }

    /// <summary>
    /// qty, price, TaxValue and disVal are filled by parsing the column's text, not by casting, so
    /// any numeric storage type in the view is accepted.
    /// </summary>
    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get; set; }

    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float price { get; set; }

    [DataGUI(GUIName = "TaxValue", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float TaxValue { get; set; }


    [DataGUI(GUIName = "total", Formatting = "", Visibility = true, Width = 100, ControlName = "Txttotal")]
    public Object total { get; set; }

    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    [DataGUI(GUIName = "disVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "")]
    public float disVal { get; set; }

    /// <summary>
    /// Both fields are shared by every caller and are replaced with new instances by each Fill, so
    /// a reference taken before a Fill still holds the earlier rows.
    /// </summary>
    public static List<vwBillBodyNew> lstData;
    public static DataTable dtData;

    /// <summary>
    /// Loads every row of the view; a data adapter opens a closed connection itself for the read
    /// and closes it again, so this overload does not need DBConnection open.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwBillBodyNew>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillBodyNew", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        // The three Guid casts and the int cast unbox directly, so those columns must come back as
        // a boxed Guid and a boxed 32-bit int; DBNull or any other type throws
        // InvalidCastException.
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBodyNew x = new vwBillBodyNew();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            // DBNull.ToString() gives an empty string, so a NULL in any of the four float columns
            // makes float.Parse throw FormatException; text and parse both use the current
            // culture.
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            // A NULL note fails this cast, so note must be non-NULL for every returned row.
            x.note = (string)item["note"];
            lstData.Add(x);
        }
    }

    /// <summary>
    /// SQLite matches column names without regard to case, so the Guid filter compares against the
    /// view's guid column; the value is bound as a parameter, not spliced into the SQL.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwBillBodyNew>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillBodyNew WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBodyNew x = new vwBillBodyNew();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// dbcolumn is written into the SQL text, so it must be an exact column name of the view; only
    /// val is bound. A string argument makes the compiler choose the LIKE overload below, because
    /// string is more specific than object, so this equality filter receives strings only through a
    /// variable typed object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwBillBodyNew>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBodyNew WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBodyNew x = new vwBillBodyNew();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search: quotes are dropped, spaces become wildcards and the whole term is wrapped
    /// in %, so "red box" becomes "%red%box%", matching "big red gift box" but not "box red".
    /// SQLite LIKE ignores case for ASCII letters by default.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwBillBodyNew>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBodyNew WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBodyNew x = new vwBillBodyNew();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static vwBillBodyNew FindBy(string dbcolumn, object val)
    {
        vwBillBodyNew x = new vwBillBodyNew();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBodyNew WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        // ExecuteReader needs an open DBConnection; the reader is kept in the shared DBReader
        // field until it is closed below.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            x.guid = (Guid)DBConnectSqlite.DBReader["guid"];
            x.matguid = (Guid)DBConnectSqlite.DBReader["matguid"];
            x.parentguid = (Guid)DBConnectSqlite.DBReader["parentguid"];
            x.number = (int)DBConnectSqlite.DBReader["number"];
            x.mat = DBConnectSqlite.DBReader["mat"];
            x.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
            x.disVal = float.Parse(DBConnectSqlite.DBReader["disVal"].ToString());
            x.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
            x.TaxValue = float.Parse(DBConnectSqlite.DBReader["TaxValue"].ToString());
            x.total = DBConnectSqlite.DBReader["total"];
            x.note = (string)DBConnectSqlite.DBReader["note"];
        }
        // The reader is closed before the shared command's parameters are cleared, and before x is
        // returned, so no open reader outlives the call.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return x;
    }

    /// <summary>
    /// Counts matching rows with the same column-named parameter as FindBy; a count of 3 gives true
    /// and 0 gives false. The scalar is read through its text form, so the count must fit an int.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool x = false;

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBillBodyNew WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        x = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return x;
    }

    /// <summary>
    /// DISTINCT removes repeated values, and no ORDER BY is given, so the order is whatever SQLite
    /// returns. The reader is indexed by dbcolumn itself, so it must be a plain column name that
    /// becomes the result column's name; each value is cast to string, so a NULL or non-text value
    /// throws InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> x = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillBodyNew", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            x.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();

        return x;
    }

    /// <summary>
    /// Counts rows first because MAX over an empty view yields NULL, whose empty text would make
    /// int.Parse throw; an empty view therefore returns 0. With number values 3, 7 and 5 the call
    /// GetMaxNumber("number") returns 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillBodyNew", DBConnectSqlite.DBConnection);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillBodyNew", dbcolumn), DBConnectSqlite.DBConnection);

            int x = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();

            return x;
        }
        else
            return count;
    }

}

/// <summary>
/// Same columns, attributes and helpers as vwBillBodyNew, but every query reads the vwBillBody
/// view, and its lstData and dtData are separate static fields from the other class's.
/// </summary>
public class vwBillBody
{
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    [DataGUI(GUIName = "matguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid matguid { get; set; }

    [DataGUI(GUIName = "parentguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid parentguid { get; set; }

    [DataGUI(GUIName = "number", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "mat", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")]
    public Object mat { get; set; }

    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get; set; }

    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float price { get; set; }

    [DataGUI(GUIName = "TaxValue", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float TaxValue { get; set; }


    [DataGUI(GUIName = "total", Formatting = "", Visibility = true, Width = 100, ControlName = "Txttotal")]
    public Object total { get; set; }

    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    [DataGUI(GUIName = "disVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "")]
    public float disVal { get; set; }

    /// <summary>
    /// Replaced on every Fill of this class; filling vwBillBodyNew leaves these untouched, though
    /// both classes overwrite the same DBConnectSqlite command, adapter and reader fields.
    /// </summary>
    public static List<vwBillBody> lstData;
    public static DataTable dtData;

    /// <summary>
    /// Reads all of vwBillBody through the adapter, which manages a closed connection itself; every
    /// row needs non-NULL Guid, number, note and numeric columns or the mapping loop throws.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwBillBody>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillBody", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow item in dtData.Rows)
        {
            vwBillBody x = new vwBillBody();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
    }

    public static void Fill(Guid guid)
    {
        lstData = new List<vwBillBody>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillBody WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBody x = new vwBillBody();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Equality filter on a caller-named column; dbcolumn becomes SQL text, so only names of
    /// vwBillBody columns work, and string values reach this overload only when typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwBillBody>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBody WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBody x = new vwBillBody();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Same keyword handling as the LIKE search above: "a b" turns into the pattern "%a%b%", and a
    /// keyword with an apostrophe such as "o'neil" is searched as "oneil".
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwBillBody>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBody WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        // The mapping reads price before disVal here, which changes nothing, since each field is
        // assigned from its own column.
        foreach (DataRow item in dtData.Rows)
        {
            vwBillBody x = new vwBillBody();
            x.guid = (Guid)item["guid"];
            x.matguid = (Guid)item["matguid"];
            x.parentguid = (Guid)item["parentguid"];
            x.number = (int)item["number"];
            x.mat = item["mat"];
            x.qty = float.Parse(item["qty"].ToString());
            x.price = float.Parse(item["price"].ToString());
            x.disVal = float.Parse(item["disVal"].ToString());
            x.TaxValue = float.Parse(item["TaxValue"].ToString());
            x.total = item["total"];
            x.note = (string)item["note"];
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns the last matching row read, or an object with default values when no row matches;
    /// the connection must be open for ExecuteReader.
    /// </summary>
    public static vwBillBody FindBy(string dbcolumn, object val)
    {
        vwBillBody x = new vwBillBody();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillBody WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            x.guid = (Guid)DBConnectSqlite.DBReader["guid"];
            x.matguid = (Guid)DBConnectSqlite.DBReader["matguid"];
            x.parentguid = (Guid)DBConnectSqlite.DBReader["parentguid"];
            x.number = (int)DBConnectSqlite.DBReader["number"];
            x.mat = DBConnectSqlite.DBReader["mat"];
            x.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
            x.disVal = float.Parse(DBConnectSqlite.DBReader["disVal"].ToString());
            x.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
            x.TaxValue = float.Parse(DBConnectSqlite.DBReader["TaxValue"].ToString());
            x.total = DBConnectSqlite.DBReader["total"];
            x.note = (string)DBConnectSqlite.DBReader["note"];
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return x;
    }

    /// <summary>
    /// True when at least one vwBillBody row has val in dbcolumn; the parameter name is built from
    /// the column, as "@" plus dbcolumn.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool x = false;

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBillBody WHERE {0} = @{1}", dbcolumn, dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        x = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return x;
    }

    /// <summary>
    /// Distinct values of one column as strings; each value must be text, since DBNull or a number
    /// fails the string cast.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> x = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillBody", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            x.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();

        return x;
    }

    /// <summary>
    /// Returns 0 for an empty vwBillBody, otherwise the column's maximum parsed as an int, so a
    /// maximum that is not a whole number within int range makes int.Parse throw.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillBody", DBConnectSqlite.DBConnection);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillBody", dbcolumn), DBConnectSqlite.DBConnection);

            int x = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();

            return x;
        }
        else
            return count;
    }

}
