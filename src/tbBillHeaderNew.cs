/*
 * Maps rows of the SQLite table tbBillHeaderNew to and from instances of this class, and also
 * keeps a counter in tbPointOfSellSettings and per-user rows in cash_drawer. Every method works
 * through the static DBConnectSqlite.DBCommand. The query methods and GetCounter build a fresh
 * SQLiteCommand on DBConnectSqlite.DBConnection. Insert, Update, the delete methods, clearCounter
 * and insert only replace CommandText, so DBCommand must already exist and be bound to that
 * connection. The Fill overloads load matching rows into the shared static dtData and lstData,
 * replacing their previous contents, while FindBy, IsExist and the count and max helpers return
 * their result directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

/// <summary>
/// An instance holds one row of tbBillHeaderNew, with one property per column. Update and Delete
/// find that row through the instance's guid, and Insert writes it as a new row; the static members
/// query the table and either return values or fill the shared collections.
/// </summary>
public class tbBillHeaderNew{

    /// <summary>
    /// Every Fill overload rebuilds this list from scratch, so a reference kept from an earlier
    /// call still points to the old list. Its entries follow the same order as the rows of dtData.
    /// </summary>
    public static List<tbBillHeaderNew> lstData;
    /// <summary>
    /// Raw query result behind lstData, replaced together with it by each Fill call; FindBy and the
    /// count helpers leave both untouched.
    /// </summary>
    public static DataTable dtData;

    /// <summary>
    /// The Formatting values on these attributes are standard .NET format strings: N0 shows a whole
    /// number with group separators, N2 shows two decimals, and dd/MM/yyyy puts the day before the
    /// month.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    [DataGUI(GUIName = "number", Formatting = "N0" , Visibility = true, Width = 100, ControlName = "")]
    public int number { get; set; }

    [DataGUI(GUIName = "storeguid", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public Guid storeguid { get; set; }

    /// <summary>
    /// The readers unbox the stored value straight to this enum, so the column must come back as
    /// the enum's underlying integer type, otherwise the cast throws InvalidCastException.
    /// </summary>
    [DataGUI(GUIName = "billtype", Formatting = "N0" , Visibility = true, Width = 100, ControlName = "")]
    public types.bills billtype { get; set; }

    [DataGUI(GUIName = "paytype", Formatting = "N0" , Visibility = true, Width = 100, ControlName = "Cmbpaytype")]
    public string paytype { get; set; }

    /// <summary>
    /// The readers cast this column directly to DateTime, so the provider must return it as a
    /// DateTime value rather than as text.
    /// </summary>
    [DataGUI(GUIName = "billdate", Formatting = "dd/MM/yyyy" , Visibility = true, Width = 100, ControlName = "dtbilldate")]
    public DateTime billdate { get; set; }

    [DataGUI(GUIName = "billdated", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public long billdated { get; set; }

    [DataGUI(GUIName = "accountguid", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public Guid accountguid { get; set; }

    [DataGUI(GUIName = "total", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "lbltotal")]
    public float total { get; set; }

    [DataGUI(GUIName = "discount", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "Txtdiscount")]
    public float discount { get; set; }

    [DataGUI(GUIName = "extra", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "Txtextra")]
    public float extra { get; set; }

    [DataGUI(GUIName = "discountval", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "Txtdiscountval")]
    public float discountval { get; set; }

    [DataGUI(GUIName = "ExtraVal", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "TxtExtraVal")]
    public float ExtraVal { get; set; }

    [DataGUI(GUIName = "MatFee", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "TxtMatFee")]
    public float MatFee { get; set; }

    [DataGUI(GUIName = "totalnet", Formatting = "N2" , Visibility = true, Width = 100, ControlName = "lbltotalnet")]
    public float totalnet { get; set; }

    [DataGUI(GUIName = "userguid", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public Guid userguid { get; set; }

    [DataGUI(GUIName = "note", Formatting = "" , Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    [DataGUI(GUIName = "IsDelay", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public bool IsDelay { get; set; }
    
    [DataGUI(GUIName = "amountst", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public string amountst { get; set; }

    [DataGUI(GUIName = "cash", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public string cash { get; set; }

    [DataGUI(GUIName = "mode", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public string mode { get; set; }

    [DataGUI(GUIName = "counter", Formatting = "" , Visibility = true, Width = 100, ControlName = "")]
    public string counter { get; set; }
            



    /// <summary>
    /// Writes every property as a new row. Only CommandText is replaced here, so the shared command
    /// must already exist on an open connection.
    /// </summary>
    public void Insert()
    {
       
        // VALUES is positional, so these 22 placeholders must stay in the table's column order.
        // The AddWithValue calls below are matched by name, so their order does not matter.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillHeaderNew VALUES (@guid, @number, @storeguid, @billtype, @paytype, @billdate, @billdated, @accountguid, @total, @discount, @extra, @discountval, @ExtraVal, @MatFee, @totalnet, @userguid, @note, @IsDelay, @amountst, @cash,@mode,@counter)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@storeguid", storeguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", billdate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", discount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", extra);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discountval", discountval);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", ExtraVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MatFee", MatFee);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", totalnet);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IsDelay", IsDelay);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountst", amountst);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@cash", cash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mode", mode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", counter);
        // If ExecuteNonQuery throws, the Clear call below is skipped and these 22 parameters stay
        // on the shared command.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing is needed because the next statement that reuses the shared command would
        // otherwise carry these parameters along.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

     /// <summary>
     /// Rewrites every column of the row whose guid matches this instance. The guid serves only as
     /// the key and is never changed, and a guid with no matching row updates nothing without
     /// raising an error.
     /// </summary>
     public void Update()
    {
        // Assigns the same 21 columns as Insert minus guid. @guid is added in the middle of the
        // list below, which works because parameters bind by name.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbBillHeaderNew SET number = @number, storeguid = @storeguid, billtype = @billtype, paytype = @paytype, billdate = @billdate, billdated = @billdated, accountguid = @accountguid, total = @total, discount = @discount, extra = @extra, discountval = @discountval, ExtraVal = @ExtraVal, MatFee = @MatFee, totalnet = @totalnet, userguid = @userguid, note = @note, IsDelay = @IsDelay,amountst = @amountst,cash = @cash,mode = @mode,counter = @counter  WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@storeguid", storeguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", billdate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", discount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", extra);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discountval", discountval);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", ExtraVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MatFee", MatFee);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", totalnet);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IsDelay", IsDelay);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amountst", amountst);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@cash", cash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mode", mode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", counter);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes only rows whose guid equals this instance's guid; no other property is read.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillHeaderNew WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbBillHeaderNew  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Empties the whole table. The Clear call also drops any parameters an earlier statement left
    /// on the shared command.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillHeaderNew";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads every row of the table into dtData and lstData, replacing what they held. The new
    /// command has no parameters, so nothing is cleared afterwards.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbBillHeaderNew>();
        dtData = new DataTable();
        // A fresh command and adapter replace the shared ones. Later calls that only change
        // CommandText therefore run on this command.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillHeaderNew", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach(DataRow dr in dtData.Rows)
        {
            tbBillHeaderNew tb = new tbBillHeaderNew();
            // Guid columns are read through ToString and then parsed, so the provider may return
            // either a Guid or its text form. A NULL becomes an empty string, and new Guid then
            // throws FormatException.
            tb.guid = new Guid(dr["guid"].ToString());
            // Any NULL column makes the mapping of its row throw and stops the whole Fill: DBNull
            // fails the direct casts, and its empty ToString fails the parses. This unboxing also
            // needs number to come back as a boxed Int32.
            tb.number = (int)dr["number"];
            tb.storeguid = new Guid(dr["storeguid"].ToString());
            tb.billtype = (types.bills)dr["billtype"];
            // Text columns are cast straight to string, so they must be stored as text.
            tb.paytype = (string)dr["paytype"];
            tb.billdate = (DateTime)dr["billdate"];
            tb.billdated = long.Parse(dr["billdated"].ToString());
            tb.accountguid = new Guid(dr["accountguid"].ToString());
            // Both ToString and float.Parse use the current culture, so the text round-trips
            // consistently. The value is narrowed to single precision.
            tb.total = float.Parse(dr["total"].ToString());
            tb.discount = float.Parse(dr["discount"].ToString());
            tb.extra = float.Parse(dr["extra"].ToString());
            tb.discountval = float.Parse(dr["discountval"].ToString());
            tb.ExtraVal = float.Parse(dr["ExtraVal"].ToString());
            tb.MatFee = float.Parse(dr["MatFee"].ToString());
            tb.totalnet = float.Parse(dr["totalnet"].ToString());
            tb.userguid = new Guid(dr["userguid"].ToString());
            tb.note = (string)dr["note"];
            // IsDelay is unboxed directly, so the provider must return it as a Boolean.
            tb.IsDelay = (bool)dr["IsDelay"];
            tb.amountst = (string)dr["amountst"];
            tb.cash = (string)dr["cash"];
            tb.mode = (string)dr["mode"];
            tb.counter = (string)dr["counter"];
            lstData.Add(tb);
        }
    }

    /// <summary>
    /// Uses the same mapping as Fill(), restricted to rows with the given guid. lstData ends empty
    /// when no row has that guid.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbBillHeaderNew>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillHeaderNew WHERE guid = @guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach(DataRow dr in dtData.Rows)
        {
            tbBillHeaderNew tb = new tbBillHeaderNew();
            tb.guid = new Guid(dr["guid"].ToString());
            tb.number = (int)dr["number"];
            tb.storeguid = new Guid(dr["storeguid"].ToString());
            tb.billtype = (types.bills)dr["billtype"];
            tb.paytype = (string)dr["paytype"];
            tb.billdate = (DateTime)dr["billdate"];
            tb.billdated = long.Parse(dr["billdated"].ToString());
            tb.accountguid = new Guid(dr["accountguid"].ToString());
            tb.total = float.Parse(dr["total"].ToString());
            tb.discount = float.Parse(dr["discount"].ToString());
            tb.extra = float.Parse(dr["extra"].ToString());
            tb.discountval = float.Parse(dr["discountval"].ToString());
            tb.ExtraVal = float.Parse(dr["ExtraVal"].ToString());
            tb.MatFee = float.Parse(dr["MatFee"].ToString());
            tb.totalnet = float.Parse(dr["totalnet"].ToString());
            tb.userguid = new Guid(dr["userguid"].ToString());
            tb.note = (string)dr["note"];
            tb.IsDelay = (bool)dr["IsDelay"];
            tb.amountst = (string)dr["amountst"];
            tb.cash = (string)dr["cash"];
            tb.mode = (string)dr["mode"];
            tb.counter = (string)dr["counter"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbBillHeaderNew>();
        dtData = new DataTable();
        // Only dbcolumn is spliced into the SQL text, so it must be a valid column name. The value
        // is always passed as a parameter.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillHeaderNew WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach(DataRow dr in dtData.Rows)
        {
            tbBillHeaderNew tb = new tbBillHeaderNew();
            tb.guid = new Guid(dr["guid"].ToString());
            tb.number = (int)dr["number"];
            tb.storeguid = new Guid(dr["storeguid"].ToString());
            tb.billtype = (types.bills)dr["billtype"];
            tb.paytype = (string)dr["paytype"];
            tb.billdate = (DateTime)dr["billdate"];
            tb.billdated = long.Parse(dr["billdated"].ToString());
            tb.accountguid = new Guid(dr["accountguid"].ToString());
            tb.total = float.Parse(dr["total"].ToString());
            tb.discount = float.Parse(dr["discount"].ToString());
            tb.extra = float.Parse(dr["extra"].ToString());
            tb.discountval = float.Parse(dr["discountval"].ToString());
            tb.ExtraVal = float.Parse(dr["ExtraVal"].ToString());
            tb.MatFee = float.Parse(dr["MatFee"].ToString());
            tb.totalnet = float.Parse(dr["totalnet"].ToString());
            tb.userguid = new Guid(dr["userguid"].ToString());
            tb.note = (string)dr["note"];
            tb.IsDelay = (bool)dr["IsDelay"];
            tb.amountst = (string)dr["amountst"];
            tb.cash = (string)dr["cash"];
            tb.mode = (string)dr["mode"];
            tb.counter = (string)dr["counter"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search on a text column. Worked example: keyword "ab c'd" loses its quote and
    /// becomes "ab cd", the space turns into % to give "ab%cd", and the bound pattern "%ab%cd%"
    /// matches any value containing ab followed later by cd.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<tbBillHeaderNew>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillHeaderNew WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        // An empty keyword becomes the pattern "%%", which matches every non-NULL value in the
        // column.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach(DataRow dr in dtData.Rows)
        {
            tbBillHeaderNew tb = new tbBillHeaderNew();
            tb.guid = new Guid(dr["guid"].ToString());
            tb.number = (int)dr["number"];
            tb.storeguid = new Guid(dr["storeguid"].ToString());
            tb.billtype = (types.bills)dr["billtype"];
            tb.paytype = (string)dr["paytype"];
            tb.billdate = (DateTime)dr["billdate"];
            tb.billdated = long.Parse(dr["billdated"].ToString());
            tb.accountguid = new Guid(dr["accountguid"].ToString());
            tb.total = float.Parse(dr["total"].ToString());
            tb.discount = float.Parse(dr["discount"].ToString());
            tb.extra = float.Parse(dr["extra"].ToString());
            tb.discountval = float.Parse(dr["discountval"].ToString());
            tb.ExtraVal = float.Parse(dr["ExtraVal"].ToString());
            tb.MatFee = float.Parse(dr["MatFee"].ToString());
            tb.totalnet = float.Parse(dr["totalnet"].ToString());
            tb.userguid = new Guid(dr["userguid"].ToString());
            tb.note = (string)dr["note"];
            tb.IsDelay = (bool)dr["IsDelay"];
            tb.amountst = (string)dr["amountst"];
            tb.cash = (string)dr["cash"];
            tb.mode = (string)dr["mode"];
            tb.counter = (string)dr["counter"];
            lstData.Add(tb);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a new instance filled from the matching row. With no match, the instance keeps its
    /// default property values. With several matches, each row overwrites the previous one, so the
    /// last row read wins. The column name sets both the WHERE column and the parameter name, as in
    /// DeleteBy.
    /// </summary>
    public static tbBillHeaderNew FindBy(string dbcolumn, object val)
    {
        tbBillHeaderNew tb = new tbBillHeaderNew();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillHeaderNew WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            tb.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            tb.number = (int)DBConnectSqlite.DBReader["number"];
            tb.storeguid = new Guid(DBConnectSqlite.DBReader["storeguid"].ToString());
            tb.billtype = (types.bills)DBConnectSqlite.DBReader["billtype"];
            tb.paytype = (string)DBConnectSqlite.DBReader["paytype"];
            tb.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
            tb.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            tb.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            tb.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
            tb.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());
            tb.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());
            tb.discountval = float.Parse(DBConnectSqlite.DBReader["discountval"].ToString());
            tb.ExtraVal = float.Parse(DBConnectSqlite.DBReader["ExtraVal"].ToString());
            tb.MatFee = float.Parse(DBConnectSqlite.DBReader["MatFee"].ToString());
            tb.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
            tb.userguid = new Guid(DBConnectSqlite.DBReader["userguid"].ToString());
            tb.note = (string)DBConnectSqlite.DBReader["note"];
            tb.IsDelay = (bool)DBConnectSqlite.DBReader["IsDelay"];
            tb.amountst = (string)DBConnectSqlite.DBReader["amountst"];
            tb.cash = (string)DBConnectSqlite.DBReader["cash"];
            tb.mode = (string)DBConnectSqlite.DBReader["mode"];
            tb.counter = (string)DBConnectSqlite.DBReader["counter"];
        }

        // The reader is closed before returning, so the caller gets a plain object with no open
        // reader behind it.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return tb;
    }
    
    /// <summary>
    /// Counts the matching rows and reports whether there is at least one; for example,
    /// IsExist("number", 7) is true when one or more rows have number 7.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool exist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbBillHeaderNew WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        exist = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return exist;
    }

    /// <summary>
    /// Returns each distinct value of a column once, in the order SQLite yields them. Each value is
    /// cast to string, so the column must hold text, and a NULL among the distinct values throws
    /// InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> items = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbBillHeaderNew", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            // Reading by column name works because SELECT DISTINCT on a bare column keeps that
            // column's name in the result.
            items.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return items;
    }

     /// <summary>
     /// Returns the largest value in the given column, or 0 when the table is empty. For example,
     /// with numbers 3, 7 and 5 stored, it returns 7.
     /// </summary>
     public static int GetMaxNumber( string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeaderNew", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        // The count check comes first because MAX over an empty table yields NULL. Its text is
        // empty, and int.Parse would throw on it.
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbBillHeaderNew", dbcolumn), DBConnectSqlite.DBConnection);
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        else return count;
    }

    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbBillHeaderNew WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }

    /// <summary>
    /// Works like GetMaxNumber(dbcolumn) but is limited to rows of one bill type, so each type is
    /// numbered separately. It returns 0 when that type has no rows yet. For example, if type A
    /// rows hold numbers 1 to 4 and type B rows hold 1 to 9, asking for A returns 4.
    /// </summary>
    public static int GetMaxNumber( string dbcolumn ,types.bills billtype)
    {
        // The count query and the max query each use a single ? placeholder and add one parameter
        // for it.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeaderNew WHERE billtype = ? ", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            // If rows of the type exist but all hold NULL in dbcolumn, they pass the count check
            // yet give a NULL maximum, and int.Parse then throws.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbBillHeaderNew WHERE billtype = ?", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        else return count;
    }

    /// <summary>
    /// Total row count with no filter. No parameters are added, so nothing needs clearing.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeaderNew", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }


    /// <summary>
    /// Advances a counter kept in tbPointOfSellSettings and returns the new value: a stored 41 is
    /// read, becomes 42, is written back, and 42 is returned. The read and the write are two
    /// separate statements with no transaction around them.
    /// </summary>
    public int GetCounter()
    {
        // ExecuteScalar returns the first column of the first row, so only one settings row is
        // read. If the table has no rows, ExecuteScalar returns null and the ToString call throws.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT counter FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        count++;
        // Reuses the command just created by swapping its text. The UPDATE has no WHERE clause, so
        // every settings row receives the new value.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbPointOfSellSettings SET counter = @counter";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", count);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }

    /// <summary>
    /// Resets the counter, so the next GetCounter reads 0 and returns 1. It reuses the current
    /// shared command instead of building one, so that command must already be bound to the
    /// connection.
    /// </summary>
    public void clearCounter()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbPointOfSellSettings SET counter = @counter";
        // Zero is bound as the string "0". GetCounter reads it back through ToString and
        // int.Parse, which accept it either way.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", "0");
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    // بداية الصندوق
    public void insert(int uid, string user, string start, string end, string state, string total)
    {
        // Adds one cash_drawer row from the six arguments, in positional column order. Like
        // Insert, it only swaps CommandText on the existing shared command.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO cash_drawer VALUES (@uid,@user, @start, @end,@state, @total)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@uid", uid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@start", start);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@end", end);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", state);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    //اغلاق الصندوق 
    public double closecash(string user, string end)
    {
        // This value is spliced into the UPDATE below as the literal 'open'. The update therefore
        // targets the same user's open rows that the SELECT reads through @state.
        string text = "open";
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT total FROM cash_drawer WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        // The returned value is the total of the user's open row as it stood before the update.
        // With no open row, ExecuteScalar returns null and ToString throws; with several open
        // rows, only the first row's total is read.
        double i = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        DBConnectSqlite.DBCommand.CommandText = "UPDATE cash_drawer SET end = @end , state = @state WHERE user = @user AND state ='" + text + "'";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@end", end);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "closed");

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return i;
    }



    /// <summary>
    /// Adds an amount to the running total of the user's open cash_drawer row. For example, a
    /// stored total of 150 and total "25.5" give 175.5, which is written back. Both values are
    /// parsed with the current culture.
    /// </summary>
    public void setnewtotal(string total, string user)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT total FROM cash_drawer WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        double i = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        // A total argument that is not a number in the current culture makes double.Parse throw
        // before anything is written.
        i = i + double.Parse(total.ToString());

        // The UPDATE repeats the user and open-state filter, so it writes to the row the SELECT
        // read, or to every open row of that user if there are several.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE cash_drawer SET total = @total WHERE user = @user AND state= @state";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", i);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        DBConnectSqlite.DBCommand.ExecuteNonQuery();


        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns how many open cash_drawer rows the user has, where 0 means none. A value above 0
    /// means the SELECT in closecash and setnewtotal will find a total to parse.
    /// </summary>
    public int check(string user)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT count(*) FROM cash_drawer WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        int i = 0;
        i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return i;
    }


}
