/*
 * Reads cash totals from SQLite into a static list, with a DataTable copy kept beside it. Each
 * Fill overload replaces lstData and dtData, builds a fresh command on the shared DBConnectSqlite
 * connection, lets the adapter fill the table, then turns every row into a vwCash by parsing its
 * text form. FindBy, IsExist, GetUniqueList, GetMaxNumber and GetCount each run one query on the
 * same shared DBCommand, so calls must not overlap. Every query skips rows whose billtype equals
 * one fixed literal.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

public class vwCash
{
    #region Properties

    /// <summary>
    /// Replaced, not appended to, by each Fill call; it holds one entry per row of dtData, in the
    /// same order.
    /// </summary>
    public static List<vwCash> lstData;
    
    /// <summary>
    /// Holds the raw result of the last Fill; FindBy and the count helpers leave both this and
    /// lstData untouched.
    /// </summary>
    public static System.Data.DataTable dtData;


    [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName =  "")]
    public Guid guid { get; set; }

    /// <summary>
    /// Typed Object, though every reader here stores a string cast from the row, so a NULL billtype
    /// throws InvalidCastException.
    /// </summary>
    [DataGUI(GUIName = "العملية", Formatting = "", Visibility = true, Width = 100, ControlName =  "Txtbilltype")]
    public Object billtype { get; set; }

    /// <summary>
    /// Parsed from the column's text as Int64; Fill(DateTime, DateTime) compares it with
    /// DateTime.Ticks, so it holds tick counts.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName =  "Txtbilldated")]
    public Int64 billdated { get; set; }

    [DataGUI(GUIName = "الإيرادات", Formatting = "N2", Visibility = true, Width = 100, ControlName =  "Txtamountin")]
    public Decimal amountin { get; set; }

    [DataGUI(GUIName = "المصروفات", Formatting = "N2", Visibility = true, Width = 100, ControlName =  "Txtamountout")]
    public Decimal amountout { get; set; }

    #endregion

    #region Select

    /// <summary>
    /// Sums amountin and amountout per billtype over vwCashRAW, giving one row per billtype. guid
    /// and billdated are neither grouped nor aggregated, so SQLite takes them from one row of each
    /// group and they do not identify the whole total. If every amount in a group is NULL, SUM
    /// yields NULL, its text is empty, and Decimal.Parse throws FormatException.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwCash>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid, billtype ,billdated, SUM(amountin) AS amountin, SUM(amountout) AS amountout   FROM vwCashRAW WHERE billtype <> 'رصيد إبتدائي'  GROUP BY billtype", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwCash newData = new vwCash();

            newData.guid = new Guid(item["guid"].ToString());
            newData.billtype =  (string)item["billtype"];
            newData.billdated =  Int64.Parse(item["billdated"].ToString());
            newData.amountin =  Decimal.Parse(item["amountin"].ToString());
            newData.amountout =  Decimal.Parse(item["amountout"].ToString());

            lstData.Add(newData);
        }
    }

    /// <summary>
    /// Gives the same per-billtype totals as Fill(), limited to billdated between the two days
    /// inclusive. Only the date parts of the arguments count: a start at any hour becomes 00:00:00
    /// of its day and an end becomes 23:59:59 of its day, and both pass through
    /// DateTimeHelper.GetPureTime before Ticks is taken. Passing the same day twice covers that one
    /// day.
    /// </summary>
    public static void Fill(DateTime StartDate , DateTime EndDate)
    {
        lstData = new List<vwCash>();

        dtData = new System.Data.DataTable();

        // The two ? marks have no names, so System.Data.SQLite binds them by the order in which
        // parameters are added below; the names given to AddWithValue play no part, and swapping
        // the two calls would swap the bounds.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid, billtype ,billdated, SUM(amountin) AS amountin, SUM(amountout) AS amountout   FROM vwCashRAW WHERE (billdated >= ? AND billdated <= ?) AND billtype <> 'رصيد إبتدائي'   GROUP BY billtype", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate" ,DateTimeHelper.GetPureTime(new DateTime( StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0)).Ticks);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", DateTimeHelper.GetPureTime(new DateTime( EndDate.Year, EndDate.Month, EndDate.Day, 23, 59, 59)).Ticks);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwCash newData = new vwCash();

            newData.guid = new Guid(item["guid"].ToString());
            newData.billtype =  (string)item["billtype"];
            newData.billdated =  Int64.Parse(item["billdated"].ToString());
            newData.amountin =  Decimal.Parse(item["amountin"].ToString());
            newData.amountout =  Decimal.Parse(item["amountout"].ToString());

            lstData.Add(newData);
        }
    }


    /// <summary>
    /// Reads ungrouped rows from vwCash rather than the summed vwCashRAW query, so each matching
    /// row comes back with its own amounts; a guid with no rows leaves lstData and dtData empty.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwCash>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwCash WHERE guid = @guid AND billtype <> 'رصيد إبتدائي' ", DBConnectSqlite.DBConnection);

        // SQLite parameter names are matched with regard to case, so the name here is spelled
        // "@guid" as in the text.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwCash newData = new vwCash();

            newData.guid = new Guid(item["guid"].ToString());
            newData.billtype =  (string)item["billtype"];
            newData.billdated =  Int64.Parse(item["billdated"].ToString());
            newData.amountin =  Decimal.Parse(item["amountin"].ToString());
            newData.amountout =  Decimal.Parse(item["amountout"].ToString());

            lstData.Add(newData);
        }

        // vwDailySellsRAW's Insert, Update and Delete reuse the shared DBCommand and add their own
        // parameters, so bound values are removed here.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Places dbcolumn into the SQL text as given, so it must name a column of vwCash; only val is
    /// bound. A string argument for val resolves to the LIKE overload below instead, so exact text
    /// matching needs the value passed typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwCash>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwCash WHERE {0} = @val AND billtype <> 'رصيد إبتدائي' ", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwCash newData = new vwCash();
            newData.guid = new Guid( item["guid"].ToString( ) );
            newData.billtype =  (string)item["billtype"];
            newData.billdated =  Int64.Parse(item["billdated"].ToString());
            newData.amountin =  Decimal.Parse(item["amountin"].ToString());
            newData.amountout =  Decimal.Parse(item["amountout"].ToString());

            lstData.Add(newData);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Turns the keyword into a LIKE pattern: apostrophes are dropped, each space becomes a
    /// wildcard and the whole is wrapped in %, so "red pen" becomes %red%pen% and also matches "red
    /// ink pen". An empty keyword becomes %% and matches every non-NULL value. SQLite's LIKE
    /// ignores case only for ASCII letters.
    /// </summary>
    public static void Fill(string dbcolumn, String keyword)
    {
        //Sanitize string
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwCash>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwCash WHERE {0} LIKE @keyword AND billtype <> 'رصيد إبتدائي' ", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwCash newData = new vwCash();

            newData.guid = new Guid(item["guid"].ToString());
            newData.billtype =  (string)item["billtype"];
            newData.billdated =  Int64.Parse(item["billdated"].ToString());
            newData.amountin =  Decimal.Parse(item["amountin"].ToString());
            newData.amountout =  Decimal.Parse(item["amountout"].ToString());

            lstData.Add(newData);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Names the parameter after the column, so dbcolumn must also form a valid parameter name.
    /// Each row read overwrites RD, so with several matches the last one wins; with none, the new
    /// object comes back with an empty Guid, a null billtype and zero amounts.
    /// </summary>
    public static vwCash FindBy(string dbcolumn , object val)
    {
        vwCash RD = new vwCash();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwCash WHERE {0} = {1} AND billtype <> 'رصيد إبتدائي' ", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            RD.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            RD.billtype =  (string)DBConnectSqlite.DBReader["billtype"];
            RD.billdated =  Int64.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            RD.amountin =  Decimal.Parse(DBConnectSqlite.DBReader["amountin"].ToString());
            RD.amountout =  Decimal.Parse(DBConnectSqlite.DBReader["amountout"].ToString());
        }

        DBConnectSqlite.DBReader.Close();

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return RD;
    }

    #endregion

    #region Functions


    /// <summary>
    /// Counts matches instead of reading them and returns true for one or more.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool Exist = false;

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwCash WHERE {0} = {1} AND billtype <> 'رصيد إبتدائي' ", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int existance = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        Exist = (existance > 0) ? true : false;

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return Exist;
    }

    /// <summary>
    /// Each value is cast to string, so the column must hold text; a number or NULL in it throws
    /// InvalidCastException. The order is whatever DISTINCT returns, not a sorted one.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> UniqueList = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwCash WHERE billtype <> 'رصيد إبتدائي' ", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            UniqueList.Add((string)DBConnectSqlite.DBReader[dbcolumn]);
        }

        DBConnectSqlite.DBReader.Close();

        return UniqueList;
    }

    /// <summary>
    /// Counts rows first because MAX over no rows gives NULL, whose empty text int.Parse cannot
    /// read; with no rows it returns that count of 0. The maximum itself must be a whole number
    /// within Int32 range or int.Parse throws.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwCash WHERE billtype <> 'رصيد إبتدائي' ", DBConnectSqlite.DBConnection);

        int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (!(max < 1))
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwCash WHERE billtype <> 'رصيد إبتدائي' ", dbcolumn), DBConnectSqlite.DBConnection);

            max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

            DBConnectSqlite.DBCommand.Parameters.Clear();

            return max;
        }
        else
        {
            return max;
        }
    }

    public static int GetCount(string dbcolumn , object val)
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwCash WHERE {0} = @val AND billtype <> 'رصيد إبتدائي' ", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val" , val);

        int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return max;
    }


    /// <summary>
    /// Counts every row not excluded by billtype; it is 0 exactly when GetMaxNumber skips its MAX
    /// query.
    /// </summary>
    public static int GetCount()
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwCash WHERE billtype <> 'رصيد إبتدائي' ", DBConnectSqlite.DBConnection);

        int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return max;
    }

    #endregion
}
