/*
 * Reads rows of the SQLite view vwMat into vwMat objects and answers lookups against that view.
 * Each Fill overload swaps in a fresh lstData and dtData, builds a command on the shared
 * DBConnectSqlite.DBCommand, fills dtData through a new data adapter, then copies each row into a
 * new vwMat added to lstData. FindBy, IsExist, GetUniqueList, GetMaxNumber and GetCount query the
 * same view and return their result without touching lstData or dtData. Every method overwrites
 * the shared command (and the adapter or reader), so two calls must not run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace synoro_V2
{
/// <summary>
/// One row of vwMat. Each property's DataGUI attribute carries a caption, a display format, a
/// visibility flag, a width and a control name, and the property names match the column names used
/// in the row mapping below.
/// </summary>
public class vwMat
{
    /// <summary>
    /// Hidden (Visibility false) with an empty ControlName. It is rebuilt from the column's text,
    /// so the stored value must be a string form that the Guid constructor accepts.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    [DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbGroupName")]
    public string GroupName { get; set; }
    [DataGUI(GUIName = "الرمز", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtcode")]
    public string code { get; set; }
    [DataGUI(GUIName = "اسم الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtname")]
    public string name { get; set; }
    [DataGUI(GUIName = "سعر الشراء", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtBuyPrice")]
    public decimal BuyPrice { get; set; }
    [DataGUI(GUIName = "سعر المبيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtSellPrice")]
    public decimal SellPrice { get; set; }
    [DataGUI(GUIName = "قيمة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscountVal")]
    public decimal DiscountVal { get; set; }
    [DataGUI(GUIName = "نسبة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscountPercent")]
    public decimal DiscountPercent { get; set; }
    [DataGUI(GUIName = "ActivateOffer", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkActivateOffer")]
    public bool ActivateOffer { get; set; }
    /// <summary>
    /// FromDate and ToDate carry a dd/MM/yyyy format, while FromDateD and ToDateD are separate long
    /// columns with no format; both members of each pair are read from their own columns.
    /// </summary>
    [DataGUI(GUIName = "FromDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtFromDate")]
    public DateTime FromDate { get; set; }
    [DataGUI(GUIName = "FromDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtFromDateD")]
    public long FromDateD { get; set; }
    [DataGUI(GUIName = "ToDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtToDate")]
    public DateTime ToDate { get; set; }
    [DataGUI(GUIName = "ToDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtToDateD")]
    public long ToDateD { get; set; }
    [DataGUI(GUIName = "نسبة الضريبة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtFeePercent")]
    public decimal FeePercent { get; set; }
    [DataGUI(GUIName = "رمز الباركود", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtBarcode")]
    public string Barcode { get; set; }
    [DataGUI(GUIName = "الحد الأدنى", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtMinQty")]
    public decimal MinQty { get; set; }
    [DataGUI(GUIName = "السعر المسموح", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtMinPrice")]
    public decimal MinPrice { get; set; }
    /// <summary>
    /// Among the visible properties, this is the only one with an empty ControlName; Guid is the
    /// other property with an empty ControlName, and it is hidden.
    /// </summary>
    [DataGUI(GUIName = "الكمية الحالية", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public decimal CurrentQty { get; set; }
    [DataGUI(GUIName = "تدقيق تاريخ الصلاحية", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkEndDate")]
    public bool EndDate { get; set; }
    /// <summary>
    /// Hidden in the grid but still paired with a control name, unlike Guid.
    /// </summary>
    [DataGUI(GUIName = "ShowInCash", Formatting = "", Visibility = false, Width = 100, ControlName = "ChkShowInCash")]
    public bool ShowInCash { get; set; }
    /// <summary>
    /// Stays null until the first Fill. Each Fill assigns a new list rather than clearing the old
    /// one, so a reference taken before a call keeps the earlier results.
    /// </summary>
    public static List<vwMat> lstData = null;
    /// <summary>
    /// The raw table behind lstData from the latest Fill; its rows are in the same order as the
    /// objects in lstData.
    /// </summary>
    public static DataTable dtData = null;
    /// <summary>
    /// Loads every row of the view. No parameters are added, so this overload has nothing to clear
    /// afterwards.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwMat", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // The adapter creates the columns from the query result and adds one DataRow per result
        // row. An empty view leaves both containers empty but not null.
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwMat tb = new vwMat();
            // Going through ToString accepts either a text or a Guid value. A NULL gives an empty
            // string, and the Guid constructor rejects it with a FormatException.
            tb.Guid = new Guid(row["Guid"].ToString());
            // Direct casts throw InvalidCastException on DBNull. A NULL in any of these columns
            // stops the loop, and lstData keeps only the rows already added.
            tb.GroupName = (string)row["GroupName"];
            tb.code = (string)row["code"];
            tb.name = (string)row["name"];
            // Parsing the text form accepts integer, real or text storage alike. It uses the
            // current culture: for example, "12.5" gives 12.5 where '.' is the decimal separator.
            tb.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            // Unboxing casts need the value boxed as exactly bool, DateTime or long. Any other
            // boxed type throws InvalidCastException.
            tb.ActivateOffer = (bool)row["ActivateOffer"];
            tb.FromDate = (DateTime)row["FromDate"];
            // FindBy reads the same column with long.Parse on its text, so that path accepts
            // storage types that this cast does not.
            tb.FromDateD = (long)row["FromDateD"];
            tb.ToDate = (DateTime)row["ToDate"];
            tb.ToDateD = (long)row["ToDateD"];
            tb.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            tb.Barcode = (string)row["Barcode"];
            tb.MinQty = decimal.Parse(row["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            tb.EndDate = (bool)row["EndDate"];
            tb.ShowInCash = (bool)row["ShowInCash"];
            lstData.Add(tb);
        }
    }
    /// <summary>
    /// Same mapping as the parameterless Fill, limited to rows whose Guid equals the argument.
    /// Nothing here enforces a single match, so lstData holds however many rows compare equal.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwMat WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwMat tb = new vwMat();
            tb.Guid = new Guid(row["Guid"].ToString());
            tb.GroupName = (string)row["GroupName"];
            tb.code = (string)row["code"];
            tb.name = (string)row["name"];
            tb.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            tb.ActivateOffer = (bool)row["ActivateOffer"];
            tb.FromDate = (DateTime)row["FromDate"];
            tb.FromDateD = (long)row["FromDateD"];
            tb.ToDate = (DateTime)row["ToDate"];
            tb.ToDateD = (long)row["ToDateD"];
            tb.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            tb.Barcode = (string)row["Barcode"];
            tb.MinQty = decimal.Parse(row["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            tb.EndDate = (bool)row["EndDate"];
            tb.ShowInCash = (bool)row["ShowInCash"];
            lstData.Add(tb);
        }
        // Clears the parameters only after all rows have been mapped, because the adapter has
        // finished using the command by then.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// dbcolumn is placed into the SQL text as written, so it must name a vwMat column; only the
    /// value is bound. A string argument binds to the string overload below (LIKE search) instead
    /// of this one: Fill("code", "A1") searches, and Fill("code", (object)"A1") matches exactly.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT * FROM vwMat WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwMat tb = new vwMat();
            tb.Guid = new Guid(row["Guid"].ToString());
            tb.GroupName = (string)row["GroupName"];
            tb.code = (string)row["code"];
            tb.name = (string)row["name"];
            tb.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            tb.ActivateOffer = (bool)row["ActivateOffer"];
            tb.FromDate = (DateTime)row["FromDate"];
            tb.FromDateD = (long)row["FromDateD"];
            tb.ToDate = (DateTime)row["ToDate"];
            tb.ToDateD = (long)row["ToDateD"];
            tb.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            tb.Barcode = (string)row["Barcode"];
            tb.MinQty = decimal.Parse(row["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            tb.EndDate = (bool)row["EndDate"];
            tb.ShowInCash = (bool)row["ShowInCash"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Builds a contains-pattern by removing apostrophes and turning each space into '%'. For
    /// example, "red tea" becomes "%red%tea%", which matches "red green tea". Two spaces give "%%",
    /// which matches the same text as a single '%'. A null keyword throws at Replace.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwMat>();
        dtData = new DataTable();
        // As in the object overload, the column name comes from the caller and only the pattern is
        // a parameter.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT * FROM vwMat WHERE {dbcolumn} LIKE @keyword", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwMat tb = new vwMat();
            tb.Guid = new Guid(row["Guid"].ToString());
            tb.GroupName = (string)row["GroupName"];
            tb.code = (string)row["code"];
            tb.name = (string)row["name"];
            tb.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            tb.ActivateOffer = (bool)row["ActivateOffer"];
            tb.FromDate = (DateTime)row["FromDate"];
            tb.FromDateD = (long)row["FromDateD"];
            tb.ToDate = (DateTime)row["ToDate"];
            tb.ToDateD = (long)row["ToDateD"];
            tb.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            tb.Barcode = (string)row["Barcode"];
            tb.MinQty = decimal.Parse(row["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            tb.EndDate = (bool)row["EndDate"];
            tb.ShowInCash = (bool)row["ShowInCash"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Searches three ways at once: name contains the keyword, or code or barcode equals it
    /// exactly. The space-to-'%' step runs first, so "AB 12" is compared to code and barcode as
    /// "AB%12" and cannot equal a value that contains a space.
    /// </summary>
    public static void Fill(string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwMat WHERE name LIKE @name OR code = @code OR barcode = @barcode", DBConnectSqlite.DBConnection);
        // An empty keyword gives "%%", which matches every non-NULL name and so returns nearly the
        // whole view.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", "%" + keyword + "%");
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", keyword);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@barcode", keyword);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwMat tb = new vwMat();
            tb.Guid = new Guid(row["Guid"].ToString());
            tb.GroupName = (string)row["GroupName"];
            tb.code = (string)row["code"];
            tb.name = (string)row["name"];
            tb.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            tb.ActivateOffer = (bool)row["ActivateOffer"];
            tb.FromDate = (DateTime)row["FromDate"];
            tb.FromDateD = (long)row["FromDateD"];
            tb.ToDate = (DateTime)row["ToDate"];
            tb.ToDateD = (long)row["ToDateD"];
            tb.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            tb.Barcode = (string)row["Barcode"];
            tb.MinQty = decimal.Parse(row["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            tb.EndDate = (bool)row["EndDate"];
            tb.ShowInCash = (bool)row["ShowInCash"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static vwMat FindBy(string dbcolumn, object val)
    {
        vwMat tb = new vwMat();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT * FROM vwMat WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        // The reader goes into the shared DBReader field and must be closed before the connection
        // can run another reader.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            tb.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            tb.GroupName = (string)DBConnectSqlite.DBReader["GroupName"];
            tb.code = (string)DBConnectSqlite.DBReader["code"];
            tb.name = (string)DBConnectSqlite.DBReader["name"];
            tb.BuyPrice = decimal.Parse(DBConnectSqlite.DBReader["BuyPrice"].ToString());
            tb.SellPrice = decimal.Parse(DBConnectSqlite.DBReader["SellPrice"].ToString());
            tb.DiscountVal = decimal.Parse(DBConnectSqlite.DBReader["DiscountVal"].ToString());
            tb.DiscountPercent = decimal.Parse(DBConnectSqlite.DBReader["DiscountPercent"].ToString());
            tb.ActivateOffer = (bool)DBConnectSqlite.DBReader["ActivateOffer"];
            tb.FromDate = (DateTime)DBConnectSqlite.DBReader["FromDate"];
            // Parses the text form here, where the Fill overloads unbox directly.
            tb.FromDateD = long.Parse(DBConnectSqlite.DBReader["FromDateD"].ToString());
            tb.ToDate = (DateTime)DBConnectSqlite.DBReader["ToDate"];
            tb.ToDateD = long.Parse(DBConnectSqlite.DBReader["ToDateD"].ToString());
            tb.FeePercent = decimal.Parse(DBConnectSqlite.DBReader["FeePercent"].ToString());
            tb.Barcode = (string)DBConnectSqlite.DBReader["Barcode"];
            tb.MinQty = decimal.Parse(DBConnectSqlite.DBReader["MinQty"].ToString());
            tb.MinPrice = decimal.Parse(DBConnectSqlite.DBReader["MinPrice"].ToString());
            tb.CurrentQty = decimal.Parse(DBConnectSqlite.DBReader["CurrentQty"].ToString());
            tb.EndDate = (bool)DBConnectSqlite.DBReader["EndDate"];
            tb.ShowInCash = (bool)DBConnectSqlite.DBReader["ShowInCash"];
        }
        // Closes the reader before clearing parameters and returning, so the next query on the
        // connection can open its own reader.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return tb;
    }
    /// <summary>
    /// Uses the same column-named parameter as FindBy and reports whether count(*) is above zero.
    /// The scalar is read through its text form, so any numeric type the provider returns parses
    /// into int.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool r = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT count(*) FROM vwMat WHERE {dbcolumn} = {"@" + dbcolumn}", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        int n = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        r = n > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return r;
    }
    /// <summary>
    /// Returns each distinct value of one column, in the order the reader yields them. Every value
    /// is cast to string, so the column must hold text, and a NULL among the distinct values throws
    /// InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> item = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT DISTINCT {dbcolumn} FROM vwMat", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // Calling ToString on a string gives back the same string. The reader is indexed by
            // that name, which matches the result column for a plain column name.
            item.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return item;
    }
    /// <summary>
    /// Counts rows first because MAX over an empty view yields NULL, whose text form is empty and
    /// would make int.Parse throw. For an empty view the count itself, 0, is returned. For example,
    /// values 3, 7 and 12 return 12. The dbcolumn argument is used only in the second query.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwMat", DBConnectSqlite.DBConnection);
        int r = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (r >= 1)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT MAX({dbcolumn}) FROM vwMat", DBConnectSqlite.DBConnection);
            // MAX over a text column returns text, which parses only if it is a plain integer. A
            // column that holds only NULLs also yields NULL here, even when rows exist.
            int n = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return n;
        }
        else
            return r;
    }
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand($"SELECT COUNT(*) FROM vwMat WHERE {dbcolumn} = @val", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int r = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return r;
    }
    /// <summary>
    /// Counts every row in the view. No parameters are bound, so there is nothing to clear.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwMat", DBConnectSqlite.DBConnection);
        int r = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return r;
    }
}
}
