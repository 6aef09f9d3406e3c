/*
 * Maps rows of the SQLite table or view vwBarCodeRpt to objects and back, with statements to
 * insert, update, delete, load filtered sets, look up single rows, test existence and count. Every
 * method goes through the static command, adapter, reader and connection held by DBConnectSqlite,
 * so calls share that state and run one after another. The Fill, FindBy and count methods assign a
 * new command there, and Insert, Update and the delete methods then reuse whichever command was
 * assigned last. Fill overloads replace the shared static dtData and lstData, and methods taking
 * dbcolumn put that name directly into the SQL text.
 */
using DgvFilterPopup;
using System;
using System.Collections.Generic;
using System.Data;

public class vwBarCodeRpt
{
    /// <summary>
    /// Guid is the row key: Update, Delete and Fill(Guid) all select the row by it, and every
    /// loader rebuilds it from the column text with new Guid, which throws if the stored text is
    /// not a GUID.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtGroupName")]
    public string GroupName { get; set; }

    [DataGUI(GUIName = "الرمز", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtcode")]
    public string code { get; set; }

    [DataGUI(GUIName = "اسم الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtname")]
    public string name { get; set; }

    [DataGUI(GUIName = "سعر الشراء", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtBuyPrice")]
    public float BuyPrice { get; set; }

    [DataGUI(GUIName = "سعر المبيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtSellPrice")]
    public float SellPrice { get; set; }

    [DataGUI(GUIName = "الكمية الداخلة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqtyin")]
    public float qtyin { get; set; }

    [DataGUI(GUIName = "الكمية الخارجة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqtyout")]
    public float qtyout { get; set; }

    [DataGUI(GUIName = "الكمية الحالية", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtCurrentQty")]
    public float CurrentQty { get; set; }

    [DataGUI(GUIName = "الباركود", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtBarcode")]
    public string Barcode { get; set; }

    /// <summary>
    /// Unlike the other numeric fields, Qty is a long and is read back with long.Parse, so the
    /// stored value must be written as a whole number.
    /// </summary>
    [DataGUI(GUIName = "عدد اللصاقات", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtQty")]
    public long Qty { get; set; }

    /// <summary>
    /// Holds the typed rows from the latest Fill call, in the same order as dtData; every Fill
    /// overload replaces it with a new list rather than appending, so a reference kept from an
    /// earlier call keeps its old rows.
    /// </summary>
    public static List<vwBarCodeRpt> lstData = new List<vwBarCodeRpt>();
    /// <summary>
    /// Raw result of the latest Fill call, replaced by a new DataTable on every Fill before the
    /// adapter loads into it.
    /// </summary>
    public static DataTable dtData = new DataTable();

    public vwBarCodeRpt()
    {
    }

    public void Insert()
    {
        // VALUES is positional with no column list, so the table's columns must be in exactly this
        // order: Guid, GroupName, code, name, BuyPrice, SellPrice, qtyin, qtyout, CurrentQty,
        // Barcode, Qty.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwBarCodeRpt VALUES (@Guid, @GroupName, @code, @name, @BuyPrice, @SellPrice, @qtyin, @qtyout, @CurrentQty, @Barcode, @Qty)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", this.GroupName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", this.code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", this.name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BuyPrice", this.BuyPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SellPrice", this.SellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyin", this.qtyin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyout", this.qtyout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CurrentQty", this.CurrentQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Barcode", this.Barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Qty", this.Qty);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing after execution leaves the shared command with no parameters, so the next
        // statement that reuses it does not carry these values along.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Update()
    {
        // Every column except Guid is rewritten from this object; if no row has this Guid the
        // statement changes nothing and raises no error.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwBarCodeRpt SET GroupName = @GroupName, code = @code, name = @name, BuyPrice = @BuyPrice, SellPrice = @SellPrice, qtyin = @qtyin, qtyout = @qtyout, CurrentQty = @CurrentQty, Barcode = @Barcode, Qty = @Qty WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", this.GroupName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", this.code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", this.name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BuyPrice", this.BuyPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SellPrice", this.SellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyin", this.qtyin);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyout", this.qtyout);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CurrentQty", this.CurrentQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Barcode", this.Barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Qty", this.Qty);
        // @Guid is added last, but parameters bind by name, so the order of the AddWithValue calls
        // does not matter.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBarCodeRpt WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name serves both as the SQL identifier and as the parameter name, so
        // DeleteBy("code", "A1") runs DELETE FROM vwBarCodeRpt WHERE code = @code with @code set
        // to "A1"; dbcolumn must be a bare column name that can also form a parameter name.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwBarCodeRpt  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()
    {
        // Removes every row in one statement; the later Clear only empties any parameters left on
        // the reused command.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBarCodeRpt";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string v)
    {
        lstData = new List<vwBarCodeRpt>();
        dtData = new DataTable();
        // v names the table or view to read: null becomes an empty string and each single quote is
        // doubled before the name is wrapped in single quotes, so v = "vwBarCodeRpt" gives SELECT
        // * FROM 'vwBarCodeRpt'. The source must have the same column names as this class.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM '" + (v ?? "").Replace("'", "''") + "'", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow item in dtData.Rows)
        {
            vwBarCodeRpt r = new vwBarCodeRpt();
            // String columns are cast directly, so a NULL in GroupName, code, name or Barcode
            // throws InvalidCastException; numbers go through ToString and float.Parse, which
            // reads them with the current culture's number format.
            r.Guid = new Guid(item["Guid"].ToString());
            r.GroupName = (string)item["GroupName"];
            r.code = (string)item["code"];
            r.name = (string)item["name"];
            r.BuyPrice = float.Parse(item["BuyPrice"].ToString());
            r.SellPrice = float.Parse(item["SellPrice"].ToString());
            r.qtyin = float.Parse(item["qtyin"].ToString());
            r.qtyout = float.Parse(item["qtyout"].ToString());
            r.CurrentQty = float.Parse(item["CurrentQty"].ToString());
            r.Barcode = (string)item["Barcode"];
            r.Qty = long.Parse(item["Qty"].ToString());

            lstData.Add(r);
        }
    }

    /// <summary>
    /// The Guid overload loads at most the rows whose key equals guid, typically zero or one, into
    /// lstData.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwBarCodeRpt>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM vwBarCodeRpt WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow item in dtData.Rows)
        {
            vwBarCodeRpt r = new vwBarCodeRpt();
            r.Guid = new Guid(item["Guid"].ToString());
            r.GroupName = (string)item["GroupName"];
            r.code = (string)item["code"];
            r.name = (string)item["name"];
            r.BuyPrice = float.Parse(item["BuyPrice"].ToString());
            r.SellPrice = float.Parse(item["SellPrice"].ToString());
            r.qtyin = float.Parse(item["qtyin"].ToString());
            r.qtyout = float.Parse(item["qtyout"].ToString());
            r.CurrentQty = float.Parse(item["CurrentQty"].ToString());
            r.Barcode = (string)item["Barcode"];
            r.Qty = long.Parse(item["Qty"].ToString());

            lstData.Add(r);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Overload resolution decides between this and the LIKE search below: Fill("code", "A1") with
    /// a string argument binds to the LIKE overload, while a non-string value such as Fill("Qty",
    /// 5L) binds here and matches by equality.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwBarCodeRpt>();
        dtData = new DataTable();
        // The value goes in through the fixed parameter name @val, so unlike DeleteBy, FindBy and
        // IsExist the parameter name does not depend on dbcolumn.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBarCodeRpt WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow item in dtData.Rows)
        {
            vwBarCodeRpt r = new vwBarCodeRpt();
            r.Guid = new Guid(item["Guid"].ToString());
            r.GroupName = (string)item["GroupName"];
            r.code = (string)item["code"];
            r.name = (string)item["name"];
            r.BuyPrice = float.Parse(item["BuyPrice"].ToString());
            r.SellPrice = float.Parse(item["SellPrice"].ToString());
            r.qtyin = float.Parse(item["qtyin"].ToString());
            r.qtyout = float.Parse(item["qtyout"].ToString());
            r.CurrentQty = float.Parse(item["CurrentQty"].ToString());
            r.Barcode = (string)item["Barcode"];
            r.Qty = long.Parse(item["Qty"].ToString());

            lstData.Add(r);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, string keyword)
    {
        // Single quotes are removed and each space becomes a wildcard, and the whole keyword is
        // then wrapped in %, so "red box" becomes %red%box% and matches "red big box". A null
        // keyword throws before any query runs.
        keyword = keyword.Replace("\'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwBarCodeRpt>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBarCodeRpt WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow item in dtData.Rows)
        {
            vwBarCodeRpt r = new vwBarCodeRpt();
            r.Guid = new Guid(item["Guid"].ToString());
            r.GroupName = (string)item["GroupName"];
            r.code = (string)item["code"];
            r.name = (string)item["name"];
            r.BuyPrice = float.Parse(item["BuyPrice"].ToString());
            r.SellPrice = float.Parse(item["SellPrice"].ToString());
            r.qtyin = float.Parse(item["qtyin"].ToString());
            r.qtyout = float.Parse(item["qtyout"].ToString());
            r.CurrentQty = float.Parse(item["CurrentQty"].ToString());
            r.Barcode = (string)item["Barcode"];
            r.Qty = long.Parse(item["Qty"].ToString());

            lstData.Add(r);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a new object in every case: with no match it keeps its defaults (Guid.Empty, null
    /// strings, zeros), and when several rows match each one overwrites the fields, so the last row
    /// read is returned.
    /// </summary>
    public static vwBarCodeRpt FindBy(string dbcolumn, object val)
    {
        vwBarCodeRpt c = new vwBarCodeRpt();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM vwBarCodeRpt WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            c.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            c.GroupName = (string)DBConnectSqlite.DBReader["GroupName"];
            c.code = (string)DBConnectSqlite.DBReader["code"];
            c.name = (string)DBConnectSqlite.DBReader["name"];
            c.BuyPrice = float.Parse(DBConnectSqlite.DBReader["BuyPrice"].ToString());
            c.SellPrice = float.Parse(DBConnectSqlite.DBReader["SellPrice"].ToString());
            c.qtyin = float.Parse(DBConnectSqlite.DBReader["qtyin"].ToString());
            c.qtyout = float.Parse(DBConnectSqlite.DBReader["qtyout"].ToString());
            c.CurrentQty = float.Parse(DBConnectSqlite.DBReader["CurrentQty"].ToString());
            c.Barcode = (string)DBConnectSqlite.DBReader["Barcode"];
            c.Qty = long.Parse(DBConnectSqlite.DBReader["Qty"].ToString());
        }
        // The shared reader is closed before returning, so the shared connection is free for the
        // next command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    public static bool IsExist(string dbcolumn, object val)
    {
        bool c = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT count(*) FROM vwBarCodeRpt WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // ExecuteScalar returns the row count, which goes through ToString and int.Parse, and any
        // count above zero means the value exists.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        c = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> L = new List<string>();
        // Values are read back by the same column name and cast to string, so a NULL or non-text
        // value in the column throws during the loop; DISTINCT keeps one entry per value in the
        // order SQLite returns them.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBarCodeRpt", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            L.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return L;
    }

    public static int GetMaxNumber(string dbcolumn)
    {
        // Rows are counted first so an empty table returns 0 without running MAX, which gives NULL
        // on no rows, and NULL would make int.Parse throw.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwBarCodeRpt", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBarCodeRpt", dbcolumn), DBConnectSqlite.DBConnection);
            // The maximum must parse as an integer; for values 3 and 7 in the column the result is
            // 7, while a stored fraction such as 2.5 fails int.Parse.
            int r = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return r;
        }
        else
            return count;
    }

    public static int GetCount(string dbcolumn, object val)
    {
        // Counts rows where the column equals val exactly; with no match the result is 0.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBarCodeRpt WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }

    public static int GetCount()
    {
        // Counts every row with no filter; since no parameters are added, the shared command needs
        // no Clear afterwards.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwBarCodeRpt", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
