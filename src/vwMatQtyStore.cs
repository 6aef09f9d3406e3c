/*
 * Maps rows of the SQLite source vwMatQtyStore to objects holding mat, storeguid and the start,
 * in, out and remaining quantities with their values, and loads, searches, counts and edits those
 * rows. Every query goes through the static DBConnectSqlite.DBCommand, DBReader and DBAdapter, so
 * calls share one command and must not interleave. The read methods create a new command, while
 * Insert, Update and the deletes only set the text of the current one, so a command with an open
 * connection must already exist. Each Fill overload replaces both lstData and dtData and computes
 * QtyPrice per row from tbMat's BuyPrice.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

public class vwMatQtyStore
{
    /// <summary>
    /// Objects built by the most recent Fill call; each Fill replaces the list rather than
    /// appending, and FindBy leaves it untouched.
    /// </summary>
    public static List<vwMatQtyStore> lstData;
    /// <summary>
    /// The table from the most recent Fill: the stored columns plus a computed QtyPrice column,
    /// with rows in the same order as lstData.
    /// </summary>
    public static DataTable dtData;
    /// <summary>
    /// GUIName is the grid column name that clsDataGUI.Show looks up; with Visibility false, as for
    /// the two GUID properties, Show leaves that column's format and width alone.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    [DataGUI(GUIName = "storeguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid storeguid { get; set; }
    /// <summary>
    /// GroupName has a grid column setting, but no method here reads or writes it, so it stays null
    /// on loaded objects.
    /// </summary>
    [DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtGroupName")]
    public string GroupName { get; set; }
    [DataGUI(GUIName = "الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmat")]
    public string mat { get; set; }
    [DataGUI(GUIName = "بضاعة أول المدة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtStartQty")]
    public long StartQty { get; set; }
    [DataGUI(GUIName = "قيمة الإبتدائية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtStartQtyPrice")]
    public float StartQtyPrice { get; set; }
    [DataGUI(GUIName = "الكمية الداخلة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqtyin")]
    public float qtyin { get; set; }
    [DataGUI(GUIName = "قيمة الداخلة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtQtyInPrice")]
    public float QtyInPrice { get; set; }
    [DataGUI(GUIName = "الكمية الخارجة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqtyout")]
    public float qtyout { get; set; }
    [DataGUI(GUIName = "قيمة الخارجة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtQtyOutPrice")]
    public float QtyOutPrice { get; set; }
    [DataGUI(GUIName = "الكمية المتبقية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get; set; }
    /// <summary>
    /// Insert and Update never write QtyPrice; Fill and FindBy compute it as qty times the BuyPrice
    /// of the tbMat record whose guid equals this Guid.
    /// </summary>
    [DataGUI(GUIName = "قيمة الكمية الحالية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtQtyPrice")]
    public float QtyPrice { get; set; }
    public void Insert()
    {
        // The VALUES list is positional with no column names, so the table must have exactly these
        // ten columns in this order; QtyPrice and GroupName are not saved.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwMatQtyStore VALUES (@Guid, @storeguid, @mat, @StartQty, @StartQtyPrice, @qtyin, @QtyInPrice, @qtyout, @QtyOutPrice, @qty)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@storeguid", storeguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQty", StartQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQtyPrice", StartQtyPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyin", qtyin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyInPrice", QtyInPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyout", qtyout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyOutPrice", QtyOutPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing leaves the shared command empty for the next call; if ExecuteNonQuery throws,
        // this line is skipped and the parameters stay attached.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Update()
    {
        // Updates the row whose Guid matches and leaves StartQty and StartQtyPrice as stored; a
        // Guid with no row changes nothing and raises no error.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwMatQtyStore SET storeguid = @storeguid, mat = @mat, qtyin = @qtyin, QtyInPrice = @QtyInPrice, qtyout = @qtyout, QtyOutPrice = @QtyOutPrice, qty = @qty WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@storeguid", storeguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyin", qtyin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyInPrice", QtyInPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyout", qtyout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyOutPrice", QtyOutPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatQtyStore WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(String dbcolumn, object val)
    {
        // dbcolumn goes into the SQL text as-is and also names the parameter, so it must be a
        // plain column name; e.g. "storeguid" gives "WHERE storeguid = @storeguid".
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwMatQtyStore  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteALL()
    {
        // Removes every row; the Clear drops any parameters left on the shared command by an
        // earlier call.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatQtyStore";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill()
    {
        lstData = new List<vwMatQtyStore>();
        dtData = new DataTable();
        // A fresh command replaces the shared one, so later Insert, Update or Delete calls run on
        // this command object with its connection.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatQtyStore", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        // Added after the adapter fills, as an untyped column, which DataTable makes a string
        // column, so the float written below is stored as text.
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow r in dtData.Rows)
        {
            vwMatQtyStore x = new vwMatQtyStore();
            // new Guid needs the stored value's text in a GUID format; a NULL or malformed value
            // throws FormatException and stops the load partway, with lstData holding only the
            // rows done so far.
            x.Guid = new Guid(r["Guid"].ToString());
            x.storeguid = new Guid(r["storeguid"].ToString());
            // A direct cast, so a NULL mat throws InvalidCastException; the float fields go
            // through ToString and float.Parse, which accept integer or real storage alike.
            x.mat = (string)r["mat"];
            x.StartQty = (Int64)r["StartQty"];
            x.StartQtyPrice = float.Parse(r["StartQtyPrice"].ToString());
            x.qtyin = float.Parse(r["qtyin"].ToString());
            x.QtyInPrice = float.Parse(r["QtyInPrice"].ToString());
            x.qtyout = float.Parse(r["qtyout"].ToString());
            x.QtyOutPrice = float.Parse(r["QtyOutPrice"].ToString());
            x.qty = float.Parse(r["qty"].ToString());
            // One tbMat lookup per row, keyed by this record's own Guid; e.g. qty 4 and BuyPrice
            // 2.5 give QtyPrice 10.
            x.QtyPrice = x.qty * (float)tbMat.FindBy("guid", x.Guid).BuyPrice;
            r["QtyPrice"] = x.QtyPrice;
            lstData.Add(x);
        }
    }
    /// <summary>
    /// Same mapping as Fill(), limited to rows whose Guid equals guid.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwMatQtyStore>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatQtyStore WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow r in dtData.Rows)
        {
            vwMatQtyStore x = new vwMatQtyStore();
            x.Guid = new Guid(r["Guid"].ToString());
            x.storeguid = new Guid(r["storeguid"].ToString());
            x.mat = (string)r["mat"];
            x.StartQty = (Int64)r["StartQty"];
            x.StartQtyPrice = float.Parse(r["StartQtyPrice"].ToString());
            x.qtyin = float.Parse(r["qtyin"].ToString());
            x.QtyInPrice = float.Parse(r["QtyInPrice"].ToString());
            x.qtyout = float.Parse(r["qtyout"].ToString());
            x.QtyOutPrice = float.Parse(r["QtyOutPrice"].ToString());
            x.qty = float.Parse(r["qty"].ToString());
            x.QtyPrice = x.qty * (float)tbMat.FindBy("guid", x.Guid).BuyPrice;
            r["QtyPrice"] = x.QtyPrice;
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwMatQtyStore>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQtyStore WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow r in dtData.Rows)
        {
            vwMatQtyStore x = new vwMatQtyStore();
            x.Guid = new Guid(r["Guid"].ToString());
            x.storeguid = new Guid(r["storeguid"].ToString());
            x.mat = (string)r["mat"];
            x.StartQty = (Int64)r["StartQty"];
            x.StartQtyPrice = float.Parse(r["StartQtyPrice"].ToString());
            x.qtyin = float.Parse(r["qtyin"].ToString());
            x.QtyInPrice = float.Parse(r["QtyInPrice"].ToString());
            x.qtyout = float.Parse(r["qtyout"].ToString());
            x.QtyOutPrice = float.Parse(r["QtyOutPrice"].ToString());
            x.qty = float.Parse(r["qty"].ToString());
            x.QtyPrice = x.qty * (float)tbMat.FindBy("guid", x.Guid).BuyPrice;
            r["QtyPrice"] = x.QtyPrice;
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, string keyword)
    {
        // Quotes are stripped and spaces become % wildcards before the whole keyword is wrapped in
        // %, e.g. "red box" becomes "%red%box%" and matches "red big box"; a null keyword throws
        // here.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwMatQtyStore>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQtyStore WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow r in dtData.Rows)
        {
            vwMatQtyStore x = new vwMatQtyStore();
            x.Guid = new Guid(r["Guid"].ToString());
            x.storeguid = new Guid(r["storeguid"].ToString());
            x.mat = (string)r["mat"];
            x.StartQty = (Int64)r["StartQty"];
            x.StartQtyPrice = float.Parse(r["StartQtyPrice"].ToString());
            x.qtyin = float.Parse(r["qtyin"].ToString());
            x.QtyInPrice = float.Parse(r["QtyInPrice"].ToString());
            x.qtyout = float.Parse(r["qtyout"].ToString());
            x.QtyOutPrice = float.Parse(r["QtyOutPrice"].ToString());
            x.qty = float.Parse(r["qty"].ToString());
            x.QtyPrice = x.qty * (float)tbMat.FindBy("guid", x.Guid).BuyPrice;
            r["QtyPrice"] = x.QtyPrice;
            lstData.Add(x);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns a new object even when no row matches, with default fields such as Guid.Empty; when
    /// several rows match, each pass overwrites x, so the last row read wins.
    /// </summary>
    public static vwMatQtyStore FindBy(string dbcolumn, object val)
    {
        vwMatQtyStore x = new vwMatQtyStore();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQtyStore WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            x.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            x.storeguid = new Guid(DBConnectSqlite.DBReader["storeguid"].ToString());
            x.mat = (string)DBConnectSqlite.DBReader["mat"];
            x.StartQty = Int64.Parse(DBConnectSqlite.DBReader["StartQty"].ToString());
            x.StartQtyPrice = float.Parse(DBConnectSqlite.DBReader["StartQtyPrice"].ToString());
            x.qtyin = float.Parse(DBConnectSqlite.DBReader["qtyin"].ToString());
            x.QtyInPrice = float.Parse(DBConnectSqlite.DBReader["QtyInPrice"].ToString());
            x.qtyout = float.Parse(DBConnectSqlite.DBReader["qtyout"].ToString());
            x.QtyOutPrice = float.Parse(DBConnectSqlite.DBReader["QtyOutPrice"].ToString());
            x.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
        }
        // Runs once after the loop, so it also runs when no row was found, looking up tbMat by
        // whatever Guid x holds.
        x.QtyPrice = x.qty * (float)tbMat.FindBy("guid", x.Guid).BuyPrice;
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return x;
    }
    public static bool IsExist(string dbcolumn, object val)
    {
        bool FlagExist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMatQtyStore WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // ExecuteScalar returns the count as a number, which is converted to Int32 through its
        // text.
        Int32 count = Int32.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        FlagExist = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return FlagExist;
    }
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> list = new List<string>();
        // DISTINCT removes repeats, and each value is read back by dbcolumn's own name, so
        // dbcolumn must be a plain column; each value is cast to string, so a number or NULL in
        // that column throws InvalidCastException.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMatQtyStore", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return list;
    }
    public static int GetMaxNumber(string dbcolumn)
    {
        // Counting first avoids parsing MAX over an empty table, where SQLite returns NULL; with
        // no rows the method returns 0.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatQtyStore", DBConnectSqlite.DBConnection);
        int total = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (total >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMatQtyStore", dbcolumn), DBConnectSqlite.DBConnection);
            // int.Parse means the maximum must be a whole number in int range, e.g. values 3, 7
            // and 5 return 7.
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        else
            return total;
    }
    public static int GetCount(string dbcolumn, object val)
    {
        // Counts rows where dbcolumn equals val; the column name is spliced into the SQL text and
        // the value is bound as a parameter.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwMatQtyStore WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int total = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return total;
    }
    public static int GetCount()
    {
        // Counts all rows; no parameters are added, so none are cleared.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatQtyStore", DBConnectSqlite.DBConnection);
        int total = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return total;
    }
}
