/// <summary>
/// Loads rows of the vwBillProfitsBills SQLite view into objects that each hold one bill's number,
/// type, date, sell cost, buy cost and profit, and answers lookup, existence, distinct-value,
/// maximum and count queries against that view. Each Fill overload rebuilds the shared static
/// lstData and dtData from a fresh query, so every Fill call discards what the previous one loaded.
/// All methods create a new command on DBConnectSqlite.DBCommand and run it over
/// DBConnectSqlite.DBConnection, so these calls share that state and must not overlap. Column names
/// passed as dbcolumn are placed straight into the SQL text, while values are bound as parameters.
/// </summary>
public class vwBillProfitsBills {
    /// <summary>
    /// Typed results of the most recent Fill call, one item per row of dtData in the same order.
    /// </summary>
    public static System.Collections.Generic.List<vwBillProfitsBills> lstData;
    /// <summary>
    /// Raw table filled by the adapter in the most recent Fill call; lstData is built by walking
    /// its rows.
    /// </summary>
    public static System.Data.DataTable dtData;
    /// <summary>
    /// Visibility = false keeps this key out of the displayed columns, like BillDateD; the other
    /// properties are shown with their header, format string and width.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public System.Guid Guid {
        get;
        set;
    }
    [DataGUI(GUIName = "رقم الفاتورة", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number {
        get;
        set;
    }
    [DataGUI(GUIName = "النوع", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
    public string billtype {
        get;
        set;
    }
    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtBilLDate")]
    public System.DateTime BilLDate {
        get;
        set;
    }
    [DataGUI(GUIName = "BillDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtBillDateD")]
    public long BillDateD {
        get;
        set;
    }
    [DataGUI(GUIName = "صافي البيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalSellCost")]
    public float TotalSellCost {
        get;
        set;
    }
    [DataGUI(GUIName = "كلفة البيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalBuyCost")]
    public float TotalBuyCost {
        get;
        set;
    }
    [DataGUI(GUIName = "صافي الربح", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalProfits")]
    public float TotalProfits {
        get;
        set;
    }
    /// <summary>
    /// Loads every row of the view with no filter; an empty view leaves lstData and dtData empty
    /// but newly created.
    /// </summary>
    public static void Fill() {
        lstData = new System.Collections.Generic.List<vwBillProfitsBills>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwBillProfitsBills", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow row in dtData.Rows) {
            vwBillProfitsBills item = new vwBillProfitsBills();
            // The Guid is rebuilt from the column's text, so the stored value must be a parseable
            // GUID string.
            item.Guid = new System.Guid(row["Guid"].ToString());
            // An unboxing cast from object succeeds only if the provider returned exactly an
            // Int32; any other numeric type or DBNull throws InvalidCastException.
            item.number = (int)row["number"];
            item.billtype = (string)row["billtype"];
            item.BilLDate = (System.DateTime)row["BilLDate"];
            item.BillDateD = long.Parse(row["BillDateD"].ToString());
            // Parsing the text form with float.Parse uses the current culture, so the decimal
            // separator in the value's string must match it.
            item.TotalSellCost = float.Parse(row["TotalSellCost"].ToString());
            item.TotalBuyCost = float.Parse(row["TotalBuyCost"].ToString());
            item.TotalProfits = float.Parse(row["TotalProfits"].ToString());
            lstData.Add(item);
        }
    }
    public static void Fill(System.Guid guid) {
        lstData = new System.Collections.Generic.List<vwBillProfitsBills>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwBillProfitsBills WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow row in dtData.Rows) {
            vwBillProfitsBills item = new vwBillProfitsBills();
            item.Guid = new System.Guid(row["Guid"].ToString());
            item.number = (int)row["number"];
            item.billtype = (string)row["billtype"];
            item.BilLDate = (System.DateTime)row["BilLDate"];
            item.BillDateD = long.Parse(row["BillDateD"].ToString());
            item.TotalSellCost = float.Parse(row["TotalSellCost"].ToString());
            item.TotalBuyCost = float.Parse(row["TotalBuyCost"].ToString());
            item.TotalProfits = float.Parse(row["TotalProfits"].ToString());
            lstData.Add(item);
        }
        // Clears the bound parameter once the query has run, leaving the shared command free of
        // stale values.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns only rows whose billtype equals the fixed literal in the query and whose BillDateD
    /// lies between the two dates, both ends included.
    /// </summary>
    public static void Fill(System.DateTime dtFrom, System.DateTime dtEnd) {
        lstData = new System.Collections.Generic.List<vwBillProfitsBills>();
        dtData = new System.Data.DataTable();
        // The two positional placeholders are filled in the order the parameters are added below:
        // first dtFrom, then dtEnd.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwBillProfitsBills WHERE billtype = 'مبيعات' AND BillDateD >= ? AND BillDateD <= ?", DBConnectSqlite.DBConnection);
        // .Date drops the time of day, so any dtFrom on a given day gives the tick count of that
        // day's midnight.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Date.Ticks);
        // dtEnd is also cut to midnight, so a row matches only if its BillDateD is no greater than
        // that midnight tick count.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow row in dtData.Rows) {
            vwBillProfitsBills item = new vwBillProfitsBills();
            item.Guid = new System.Guid(row["Guid"].ToString());
            item.number = (int)row["number"];
            item.billtype = (string)row["billtype"];
            item.BilLDate = (System.DateTime)row["BilLDate"];
            item.BillDateD = long.Parse(row["BillDateD"].ToString());
            item.TotalSellCost = float.Parse(row["TotalSellCost"].ToString());
            item.TotalBuyCost = float.Parse(row["TotalBuyCost"].ToString());
            item.TotalProfits = float.Parse(row["TotalProfits"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Exact-match filter on any column; a string argument binds to the LIKE overload below
    /// instead, so a caller wanting equality on text must pass it typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val) {
        lstData = new System.Collections.Generic.List<vwBillProfitsBills>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBillProfitsBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow row in dtData.Rows) {
            vwBillProfitsBills item = new vwBillProfitsBills();
            item.Guid = new System.Guid(row["Guid"].ToString());
            item.number = (int)row["number"];
            item.billtype = (string)row["billtype"];
            item.BilLDate = (System.DateTime)row["BilLDate"];
            item.BillDateD = long.Parse(row["BillDateD"].ToString());
            item.TotalSellCost = float.Parse(row["TotalSellCost"].ToString());
            item.TotalBuyCost = float.Parse(row["TotalBuyCost"].ToString());
            item.TotalProfits = float.Parse(row["TotalProfits"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Substring search: single quotes are removed and each space becomes %, so "ab c" is sent as
    /// "%ab%c%" and matches any value with "ab" followed later by "c".
    /// </summary>
    public static void Fill(string dbcolumn, string keyword) {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new System.Collections.Generic.List<vwBillProfitsBills>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBillProfitsBills WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow row in dtData.Rows) {
            vwBillProfitsBills item = new vwBillProfitsBills();
            item.Guid = new System.Guid(row["Guid"].ToString());
            item.number = (int)row["number"];
            item.billtype = (string)row["billtype"];
            item.BilLDate = (System.DateTime)row["BilLDate"];
            item.BillDateD = long.Parse(row["BillDateD"].ToString());
            item.TotalSellCost = float.Parse(row["TotalSellCost"].ToString());
            item.TotalBuyCost = float.Parse(row["TotalBuyCost"].ToString());
            item.TotalProfits = float.Parse(row["TotalProfits"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns a new default instance (Guid.Empty, 0, null, default dates and zeros) when nothing
    /// matches; when several rows match, each overwrites the last, so the last row read wins.
    /// </summary>
    public static vwBillProfitsBills FindBy(string dbcolumn, object val) {
        vwBillProfitsBills result = new vwBillProfitsBills();
        // The parameter is named after the column, so dbcolumn must also form a valid parameter
        // name.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBillProfitsBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read()) {
            result.Guid = new System.Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            result.number = (int)DBConnectSqlite.DBReader["number"];
            result.billtype = (string)DBConnectSqlite.DBReader["billtype"];
            result.BilLDate = (System.DateTime)DBConnectSqlite.DBReader["BilLDate"];
            result.BillDateD = long.Parse(DBConnectSqlite.DBReader["BillDateD"].ToString());
            result.TotalSellCost = float.Parse(DBConnectSqlite.DBReader["TotalSellCost"].ToString());
            result.TotalBuyCost = float.Parse(DBConnectSqlite.DBReader["TotalBuyCost"].ToString());
            result.TotalProfits = float.Parse(DBConnectSqlite.DBReader["TotalProfits"].ToString());
        }
        // The reader is closed before the parameters are cleared and the result returned, so the
        // shared reader holds no open result set after this call.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    /// <summary>
    /// Counts the matching rows instead of loading them and reports true when there is at least
    /// one.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val) {
        bool result = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT count(*) FROM vwBillProfitsBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    /// <summary>
    /// Reads each distinct value back by the column's own name and casts it to string, so the
    /// column must hold text; a DBNull or non-string value throws InvalidCastException.
    /// </summary>
    public static System.Collections.Generic.List<string> GetUniqueList(string dbcolumn) {
        System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillProfitsBills", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read()) {
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }
    /// <summary>
    /// Counts all rows first: an empty view returns 0 at once, because MAX over no rows yields
    /// NULL, which would not parse as an int.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn) {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwBillProfitsBills", DBConnectSqlite.DBConnection);
        int count1 = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count1 >= 1) {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillProfitsBills", dbcolumn), DBConnectSqlite.DBConnection);
            // The maximum is parsed from its text form, so the column must hold whole numbers that
            // fit in an int.
            int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return count;
        } else
            return count1;
    }
    public static int GetCount(string dbcolumn, object val) {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBillProfitsBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }
    /// <summary>
    /// Counts every row in the view with no filter.
    /// </summary>
    public static int GetCount() {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwBillProfitsBills", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
