/*
 * Maps the vwDailySellsRAW table, rows of Guid, billdated, mat and three numeric totals, to
 * objects, with reads and writes through the shared DBConnectSqlite command and connection.
 * Insert, Update, Delete, DeleteBy and DeleteALL only swap CommandText on the existing DBCommand,
 * so some earlier call must already have created it on the connection; the static reads build a
 * new command each time. The date-range and unfiltered Fill overloads sum the totals per Guid and
 * mat, while the other reads return stored rows as they are. Results land in lstData and dtData,
 * which each Fill replaces.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

public class vwDailySellsRAW
{
    #region Properties

    /// <summary>
    /// Rebuilt by each Fill; the write methods do not touch it, so after Insert, Update or Delete
    /// it shows old rows until Fill runs again.
    /// </summary>
    public static List<vwDailySellsRAW> lstData;

    /// <summary>
    /// Holds the adapter's result of the last Fill; column names come from the query, so the
    /// grouped fills carry the alias qty and the selected name guid.
    /// </summary>
    public static System.Data.DataTable dtData;


    /// <summary>
    /// Not unique per row: the grouped fills group by Guid and mat, and Update and Delete act on
    /// every row with this value.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    /// <summary>
    /// A tick count; Fill(DateTime, DateTime) compares it with DateTime.Ticks.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
    public Int64 billdated { get; set; }

    [DataGUI(GUIName = "الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")]
    public String mat { get; set; }

    /// <summary>
    /// Sums are read as double, so large totals keep their cents, e.g. 16777217.25 reads back whole.
    /// </summary>
    [DataGUI(GUIName = "إجمالي الكمية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtQty")]
    public double Qty { get; set; }

    [DataGUI(GUIName = "إجمالي المبيعات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalSellPrice")]
    public double TotalSellPrice { get; set; }

    /// <summary>
    /// Hidden in the grid by Visibility = false, yet read, inserted and updated with the other
    /// columns.
    /// </summary>
    [DataGUI(GUIName = "إجمالي الربح", Formatting = "N2", Visibility = false, Width = 100, ControlName = "TxtTotalProfits")]
    public double TotalProfitsOut { get; set; }

    #endregion

    #region Query

    /// <summary>
    /// Uses VALUES without a column list, so the six parameters must follow the table's column
    /// order exactly: Guid, billdated, mat, Qty, TotalSellPrice, TotalProfitsOut. They are bound by
    /// name and cleared afterwards so the next user of DBCommand starts with none.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwDailySellsRAW VALUES (@Guid, @billdated, @mat, @Qty, @TotalSellPrice, @TotalProfitsOut)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Qty", Qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellPrice", TotalSellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalProfitsOut", TotalProfitsOut);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Matches on Guid alone, so every row carrying that Guid takes the new billdated, mat and
    /// totals, rows for other items included. All placeholders are named, so the order of the
    /// AddWithValue calls does not matter here.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwDailySellsRAW SET billdated = @billdated, mat = @mat, Qty = @Qty, TotalSellPrice = @TotalSellPrice, TotalProfitsOut = @TotalProfitsOut WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Qty", Qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellPrice", TotalSellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalProfitsOut", TotalProfitsOut);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes every row with this object's Guid, not only the row for its mat.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwDailySellsRAW WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Uses no instance state. The parameter is named after the column, so dbcolumn must work both
    /// as a column and as a parameter name.
    /// </summary>
    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwDailySellsRAW  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Empties the table. The statement has no placeholders, so Parameters.Clear only drops
    /// whatever a previous caller left on the shared command.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwDailySellsRAW";

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    #endregion

    #region Select

    /// <summary>
    /// Unlike vwCash, the bounds are used as given, time of day included, and both ends are
    /// inclusive. Rows are grouped by Guid and mat, so each result is one item's total within one
    /// Guid; billdated is not aggregated, so SQLite takes it from one row of the group.
    /// </summary>
    public static void Fill(DateTime dtFrom , DateTime dtEnd)
    {
        lstData = new List<vwDailySellsRAW>();

        dtData = new System.Data.DataTable();

        // The two ? marks bind by the order of the parameters added below, not by their names, so
        // dtFrom must be added first to act as the lower bound.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid ,billdated,mat,SUM(qty) as qty , SUM(TotalSellPrice) as TotalSellPrice, SUM(TotalProfitsOut) as TotalProfitsOut FROM vwDailySellsRAW WHERE billdated >= ? AND billdated <= ? GROUP BY guid , mat", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated1", dtFrom.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated2", dtEnd.Ticks);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwDailySellsRAW newData = new vwDailySellsRAW();

            // The query returns guid and qty in lower case; DataRow lookup by name falls back to a
            // case-insensitive match when there is no exact one, which lets "Guid" and "Qty" find
            // them.
            newData.Guid = new Guid(item["Guid"].ToString());
            newData.billdated = Int64.Parse(item["billdated"].ToString());
            newData.mat = (string)item["mat"];
            // double.Parse uses the current culture, so a decimal separator the culture does not
            // expect fails or misreads.
            newData.Qty = double.Parse(item["Qty"].ToString());
            newData.TotalSellPrice = double.Parse(item["TotalSellPrice"].ToString());
            newData.TotalProfitsOut = double.Parse(item["TotalProfitsOut"].ToString());

            lstData.Add(newData);
        }
    }

    /// <summary>
    /// Same grouping and summing as the date-range overload, over the whole table.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<vwDailySellsRAW>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT guid , billdated , mat, SUM(qty) as qty , SUM(TotalSellPrice) as TotalSellPrice, SUM(TotalProfitsOut) as TotalProfitsOut FROM vwDailySellsRAW GROUP BY guid , mat", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwDailySellsRAW newData = new vwDailySellsRAW();

            newData.Guid = new Guid(item["Guid"].ToString());
            newData.billdated = Int64.Parse(item["billdated"].ToString());
            newData.mat = (string)item["mat"];
            newData.Qty = double.Parse(item["Qty"].ToString());
            newData.TotalSellPrice = double.Parse(item["TotalSellPrice"].ToString());
            newData.TotalProfitsOut = double.Parse(item["TotalProfitsOut"].ToString());

            lstData.Add(newData);
        }
    }

    /// <summary>
    /// Returns the stored rows for the Guid ungrouped, so an item appearing twice under it is
    /// listed twice rather than summed.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwDailySellsRAW>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwDailySellsRAW WHERE Guid = @Guid", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwDailySellsRAW newData = new vwDailySellsRAW();

            newData.Guid = new Guid(item["Guid"].ToString());
            newData.billdated = Int64.Parse(item["billdated"].ToString());
            newData.mat = (string)item["mat"];
            newData.Qty = double.Parse(item["Qty"].ToString());
            newData.TotalSellPrice = double.Parse(item["TotalSellPrice"].ToString());
            newData.TotalProfitsOut = double.Parse(item["TotalProfitsOut"].ToString());

            lstData.Add(newData);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Only val is bound; dbcolumn goes into the SQL text as given. A string argument for val picks
    /// the LIKE overload below instead of this exact match.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwDailySellsRAW>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwDailySellsRAW WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwDailySellsRAW newData = new vwDailySellsRAW();
            newData.Guid = new Guid(item["Guid"].ToString());
            newData.billdated = Int64.Parse(item["billdated"].ToString());
            newData.mat = (string)item["mat"];
            newData.Qty = double.Parse(item["Qty"].ToString());
            newData.TotalSellPrice = double.Parse(item["TotalSellPrice"].ToString());
            newData.TotalProfitsOut = double.Parse(item["TotalProfitsOut"].ToString());

            lstData.Add(newData);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Builds the same kind of pattern as vwCash's keyword search: "a b" becomes %a%b%, which also
    /// matches "a to b".
    /// </summary>
    public static void Fill(string dbcolumn, String keyword)
    {
        //Sanitize string
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwDailySellsRAW>();

        dtData = new System.Data.DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwDailySellsRAW WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow item in dtData.Rows)
        {
            vwDailySellsRAW newData = new vwDailySellsRAW();

            newData.Guid = new Guid(item["Guid"].ToString());
            newData.billdated = Int64.Parse(item["billdated"].ToString());
            newData.mat = (string)item["mat"];
            newData.Qty = double.Parse(item["Qty"].ToString());
            newData.TotalSellPrice = double.Parse(item["TotalSellPrice"].ToString());
            newData.TotalProfitsOut = double.Parse(item["TotalProfitsOut"].ToString());

            lstData.Add(newData);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Each row read overwrites RD, so the last match wins; with no match the result keeps an empty
    /// Guid, a null mat and zero totals.
    /// </summary>
    public static vwDailySellsRAW FindBy(string dbcolumn , object val)
    {
        vwDailySellsRAW RD = new vwDailySellsRAW();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwDailySellsRAW WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            RD.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            RD.billdated = Int64.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            RD.mat = (string)DBConnectSqlite.DBReader["mat"];
            RD.Qty = double.Parse(DBConnectSqlite.DBReader["Qty"].ToString());
            RD.TotalSellPrice = double.Parse(DBConnectSqlite.DBReader["TotalSellPrice"].ToString());
            RD.TotalProfitsOut = double.Parse(DBConnectSqlite.DBReader["TotalProfitsOut"].ToString());
        }

        DBConnectSqlite.DBReader.Close();

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return RD;
    }

    #endregion

    #region Functions

    /// <summary>
    /// Counts matches instead of reading them and returns true for one or more; the parameter is
    /// named after the column as in FindBy.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool Exist = false;

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwDailySellsRAW WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int existance = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        Exist = (existance > 0) ? true : false;

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return Exist;
    }

    /// <summary>
    /// Each value is cast to string, so the column must hold text; a numeric or NULL value throws
    /// InvalidCastException. The list follows DISTINCT's order, which is not sorted.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> UniqueList = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwDailySellsRAW", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            UniqueList.Add((string)DBConnectSqlite.DBReader[dbcolumn]);
        }

        DBConnectSqlite.DBReader.Close();

        return UniqueList;
    }

    /// <summary>
    /// Returns zero for an empty view, since MAX there gives NULL, which double.Parse cannot read.
    /// A double holds the tick dates and the real-valued sums alike.
    /// </summary>
    public static double GetMaxNumber(string dbcolumn)
    {
        // Counting first decides whether MAX runs at all; the parsed count doubles as the return
        // value when it is 0.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwDailySellsRAW", DBConnectSqlite.DBConnection);

        double max = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (!(max < 1))
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwDailySellsRAW", dbcolumn), DBConnectSqlite.DBConnection);

            // double.Parse reads the MAX text in the current culture; a text column whose maximum
            // is not numeric throws FormatException.
            max = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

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

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwDailySellsRAW WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val" , val);

        int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return max;
    }


    /// <summary>
    /// Counts every row in the table; it is 0 exactly when GetMaxNumber skips its MAX query.
    /// </summary>
    public static int GetCount()
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwDailySellsRAW", DBConnectSqlite.DBConnection);

        int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return max;
    }

    #endregion
}
