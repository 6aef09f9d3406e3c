/*
 * Loads rows of the SQLite view vwBills into vwBills objects and answers lookups, counts and
 * distinct-value queries against it. Each Fill overload builds a command on the shared
 * DBConnectSqlite connection, fills dtData through a data adapter, then copies every row into a
 * new vwBills in lstData. The two static collections are replaced on each Fill call, so callers
 * read them right after the Fill they need. FindBy, IsExist, GetUniqueList, GetMaxNumber and
 * GetCount run their command directly and return a value without touching lstData or dtData. Every
 * method overwrites DBConnectSqlite.DBCommand, so a call replaces whatever command an earlier call
 * left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// One row of vwBills; the DataGUI attributes give each property a heading, display format,
/// visibility, width and input control name for the UI that shows these rows.
/// </summary>
public class vwBills
{
    /// <summary>
    /// Hidden in the UI (Visibility = false) but still filled, so a selected row can be traced back
    /// to its record.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 150, ControlName = "")] public Guid guid { get; set; }
    [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 150, ControlName = "Txtnumber")] public int number { get; set; }
    [DataGUI(GUIName = "نوع الفاتورة", Formatting = "", Visibility = true, Width = 150, ControlName = "Txtbilltype")] public string billtype { get; set; }
    /// <summary>
    /// Shown as a date using the dd/MM/yyyy pattern; the date-range filters do not use this column
    /// but billdated below.
    /// </summary>
    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 150, ControlName = "dtbilldate")] public DateTime billdate { get; set; }
    /// <summary>
    /// Hidden numeric form of the bill date that the date-range Fill overloads compare against
    /// DateTime.Ticks values.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 150, ControlName = "Txtbilldated")] public long billdated { get; set; }
    [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 150, ControlName = "Txtaccount")] public string account { get; set; }
    [DataGUI(GUIName = "رقم الجوال", Formatting = "", Visibility = true, Width = 150, ControlName = "TxtMobile")] public string Mobile { get; set; }
    [DataGUI(GUIName = "الإيميل", Formatting = "", Visibility = true, Width = 150, ControlName = "TxtEmail")] public string Email { get; set; }
    [DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = true, Width = 150, ControlName = "Txtpaytype")] public string paytype { get; set; }
    [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 150, ControlName = "Txtnote")] public string note { get; set; }
    /// <summary>
    /// The N2 format shows two decimal places, e.g. 1234.5 is displayed as 1,234.50 under a culture
    /// that groups thousands with commas.
    /// </summary>
    [DataGUI(GUIName = "الإجمالي", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txttotal")] public float total { get; set; }
    [DataGUI(GUIName = "الصافي", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txttotalnet")] public float totalnet { get; set; }
    [DataGUI(GUIName = "تكلفة البيع", Formatting = "N2", Visibility = true, Width = 150, ControlName = "TxtSellCost")] public float sellcost { get; set; }
    [DataGUI(GUIName = "نسبة الإضافة", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txtextra")] public float extra { get; set; }
    [DataGUI(GUIName = "نسبة الخصم", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txtdiscount")] public float discount { get; set; }
    [DataGUI(GUIName = "قيمة الإضافة", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txtextra")] public float extraval { get; set; }
    [DataGUI(GUIName = "قيمة الخصم", Formatting = "N2", Visibility = true, Width = 150, ControlName = "Txtdiscount")] public float discountval { get; set; }

    /// <summary>
    /// Result list of the most recent Fill call; each overload assigns a new list, so a reference
    /// kept from an earlier call no longer tracks later results.
    /// </summary>
    static public List<vwBills> lstData;
    /// <summary>
    /// Raw table behind lstData from the same Fill call, usable for binding directly to a grid.
    /// </summary>
    static public DataTable dtData;

    /// <summary>
    /// Every row of vwBills.
    /// </summary>
    static public void Fill()
    {
        // Both collections are replaced before the query runs, so if the query throws, the
        // previous results are already gone.
        lstData = new List<vwBills>();
        dtData = new DataTable();
        // The data adapter opens and closes the connection itself if it is closed, so Fill does
        // not need it open beforehand, unlike the methods that call ExecuteReader or
        // ExecuteScalar.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBills", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            // The guid column is read through its text form; a value that is not GUID text makes
            // the Guid constructor throw FormatException.
            temp.guid = new Guid(dr["guid"].ToString());
            // A direct unboxing cast, so it succeeds only when the provider returns the value
            // boxed as an int.
            temp.number = (int)dr["number"];
            // Casting DBNull.Value to string throws InvalidCastException, so a NULL in any text
            // column aborts the whole load.
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            // Parsed from text, so the stored value converts whatever type the provider returns it
            // as.
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            // float.Parse uses the current culture, so the decimal separator produced by ToString
            // and expected by Parse come from the same culture.
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
    }
    static public void Fill(Guid guid)
    {
        lstData = new List<vwBills>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBills WHERE guid = @guid", DBConnectSqlite.DBConnection);
        // The result is still a list; it holds one entry per row whose guid matches, or is empty
        // if none match.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            temp.guid = new Guid(dr["guid"].ToString());
            temp.number = (int)dr["number"];
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
        // Parameters are cleared after use because DBCommand is shared and later code may reuse
        // it.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    static public void Fill(DateTime StartDate, DateTime EndDate)
    {
        lstData = new List<vwBills>();
        dtData = new DataTable();
        // Both bounds are inclusive. The placeholders are positional, and the two parameters are
        // added below in the same order.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBills WHERE (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
        // Using .Date drops the time of day: a StartDate of 10:30 on some day becomes midnight of
        // that day before its Ticks are taken.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        // EndDate is also cut to midnight, so a row is included on the end day only if its
        // billdated is exactly that midnight or earlier.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            temp.guid = new Guid(dr["guid"].ToString());
            temp.number = (int)dr["number"];
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    static public void FillPayType(DateTime StartDate, DateTime EndDate, string PayType)
    {
        lstData = new List<vwBills>();
        dtData = new DataTable();
        // Same date window as the two-date Fill overload, further limited to rows whose PayType
        // equals the given text; the three parameters are added in placeholder order.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBills WHERE (billdated >= ? AND billdated <= ?) AND PayType = ?", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PayType", PayType);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            temp.guid = new Guid(dr["guid"].ToString());
            temp.number = (int)dr["number"];
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    static public void Fill(DateTime StartDate, DateTime EndDate, string BillType)
    {
        lstData = new List<vwBills>();
        dtData = new DataTable();
        // Same shape as the date-range filter, plus an equality test on billtype.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBills WHERE (billdated >= ? AND billdated <= ?) AND billtype = ?", DBConnectSqlite.DBConnection);
        // Unlike the other date filters, the raw Ticks are used here without .Date, so the time of
        // day matters: an EndDate of 00:00 excludes anything stored later that day.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BillType", BillType);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            temp.guid = new Guid(dr["guid"].ToString());
            temp.number = (int)dr["number"];
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Overload resolution picks Fill(string, string) whenever val is statically a string, so a
    /// string argument gets the LIKE search below; it must be passed as object to reach this
    /// equality match.
    /// </summary>
    static public void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwBills>();
        dtData = new DataTable();
        // dbcolumn is placed into the SQL text, not bound, so it must be an existing column name
        // of the view; only the value goes through @val.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwBills temp = new vwBills();
            temp.guid = new Guid(dr["guid"].ToString());
            temp.number = (int)dr["number"];
            temp.billtype = (string)dr["billtype"];
            temp.billdate = (DateTime)dr["billdate"];
            temp.billdated = long.Parse(dr["billdated"].ToString());
            temp.account = (string)dr["account"];
            temp.Mobile = (string)dr["Mobile"];
            temp.Email = (string)dr["Email"];
            temp.paytype = (string)dr["paytype"];
            temp.note = (string)dr["note"];
            temp.total = float.Parse(dr["total"].ToString());
            temp.totalnet = float.Parse(dr["totalnet"].ToString());
            temp.sellcost = float.Parse(dr["SellCost"].ToString());
            temp.extra = float.Parse(dr["extra"].ToString());
            temp.discount = float.Parse(dr["discount"].ToString());
            temp.extraval = float.Parse(dr["extraval"].ToString());
            temp.discountval = float.Parse(dr["discountval"].ToString());
            lstData.Add(temp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
        static public void Fill(string dbcolumn, string keyword)
        {
            // Single quotes are removed and each space becomes a % wildcard; a null keyword throws
            // here before any query runs.
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");
            lstData = new List<vwBills>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBills WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
            // The keyword is wrapped in % on both sides, so "ab c" becomes "%ab%c%" and matches
            // any value containing "ab" followed later by "c", such as "xabyc".
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow dr in dtData.Rows)
            {
                vwBills temp = new vwBills();
                temp.guid = new Guid(dr["guid"].ToString());
                temp.number = (int)dr["number"];
                temp.billtype = (string)dr["billtype"];
                temp.billdate = (DateTime)dr["billdate"];
                temp.billdated = long.Parse(dr["billdated"].ToString());
                temp.account = (string)dr["account"];
                temp.Mobile = (string)dr["Mobile"];
                temp.Email = (string)dr["Email"];
                temp.paytype = (string)dr["paytype"];
                temp.note = (string)dr["note"];
                temp.total = float.Parse(dr["total"].ToString());
                temp.totalnet = float.Parse(dr["totalnet"].ToString());
                temp.sellcost = float.Parse(dr["SellCost"].ToString());
                temp.extra = float.Parse(dr["extra"].ToString());
                temp.discount = float.Parse(dr["discount"].ToString());
                temp.extraval = float.Parse(dr["extraval"].ToString());
                temp.discountval = float.Parse(dr["discountval"].ToString());
                lstData.Add(temp);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
    /// <summary>
    /// Returns one vwBills for the first query's rows, reading through a data reader instead of
    /// filling lstData or dtData.
    /// </summary>
    static public vwBills FindBy(string dbcolumn, object val)
    {
        vwBills temp = new vwBills();
        // The parameter name is built from the column name, e.g. dbcolumn "number" gives the text
        // "WHERE number = @number".
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // ExecuteReader needs DBConnection to be open already, unlike the adapter-based Fill
        // methods.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each matching row overwrites the same object, so when several rows match, the last one
        // read is returned.
        while (DBConnectSqlite.DBReader.Read())
        {
            temp.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            temp.number = (int)DBConnectSqlite.DBReader["number"];
            temp.billtype = (string)DBConnectSqlite.DBReader["billtype"];
            temp.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
            temp.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            temp.account = (string)DBConnectSqlite.DBReader["account"];
            temp.Mobile = (string)DBConnectSqlite.DBReader["Mobile"];
            temp.Email = (string)DBConnectSqlite.DBReader["Email"];
            temp.paytype = (string)DBConnectSqlite.DBReader["paytype"];
            temp.note = (string)DBConnectSqlite.DBReader["note"];
            temp.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
            temp.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
            temp.sellcost = float.Parse(DBConnectSqlite.DBReader["sellcost"].ToString());
            temp.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());
            temp.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());
            temp.extraval = float.Parse(DBConnectSqlite.DBReader["extraval"].ToString());
            temp.discountval = float.Parse(DBConnectSqlite.DBReader["discountval"].ToString());
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        // With no match the object keeps its defaults: Guid.Empty, zeros, null strings and
        // DateTime.MinValue.
        return temp;
    }
    static public bool IsExist(string dbcolumn, object val)
    {
        bool result = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) always yields one value, so ExecuteScalar never returns null here; its text is
        // parsed back to an int.
        int k = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = (k > 0);
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    /// <summary>
    /// Collects the distinct values of one column in reader order.
    /// </summary>
    static public List<string> GetUniqueList(string dbcolumn)
    {
        List<string> result = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBills", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // Each value is cast to string, so the column must hold text; a NULL among the
            // distinct values throws InvalidCastException.
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }
    static public int GetMaxNumber(string dbcolumn)
    {
        // Rows are counted first because MAX over an empty view returns NULL, which would not
        // parse as an int.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBills", DBConnectSqlite.DBConnection);
        int myreader = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // With at least one row the column maximum is returned, e.g. numbers 3, 7 and 42 give 42.
        if (myreader >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBills", dbcolumn), DBConnectSqlite.DBConnection);
            int myreader2 = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return myreader2;
        }
        else
            return myreader;
    }
    /// <summary>
    /// Number of rows whose dbcolumn equals val; dbcolumn goes into the SQL text, so it must be a
    /// column of the view.
    /// </summary>
    static public int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int myreader = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return myreader;
    }
    /// <summary>
    /// Total row count of the view with no filter and no parameters.
    /// </summary>
    static public int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBills", DBConnectSqlite.DBConnection);
        int myreader = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return myreader;
    }
}
