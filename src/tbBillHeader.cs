/*
 * Maps rows of the SQLite table tbBillHeader to and from instances of this class, and also keeps a
 * per-user cash drawer and a point-of-sale counter in other tables. Every method runs its SQL
 * through the single shared DBConnectSqlite.DBCommand. Static queries build a new SQLiteCommand on
 * DBConnectSqlite.DBConnection and store it there. Instance writes only change CommandText on
 * whichever command is stored, so some command must already exist before they run. Each Fill
 * overload replaces the static lstData and dtData with the latest result set.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

/// <summary>
/// One instance is one bill header row, and each property matches a table column of the same name.
/// The static members act as a table gateway that uses the same connection objects.
/// </summary>
public class tbBillHeader
{

    /// <summary>
    /// Typed copy of the rows from the most recent Fill call. Each Fill builds a new list, so a
    /// reference kept from an earlier call still holds the old rows. Insert, Update and the deletes
    /// never touch it, so it goes stale until Fill runs again.
    /// </summary>
    public static List<tbBillHeader> lstData;
    /// <summary>
    /// Untyped rows from the same most recent Fill, filled by the data adapter before the typed
    /// list is built from it. Its columns follow the table's own columns, not these properties.
    /// </summary>
    public static System.Data.DataTable dtData;
    
    /// <summary>
    /// Every property carries a DataGUI attribute giving a display name, a .NET format string, a
    /// visibility flag, a width and a control name; this class itself never reads them.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }


    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public int number { get; set; }


    [DataGUI(GUIName = "storeguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid storeguid { get; set; }


    [DataGUI(GUIName = "billtype", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public types.bills billtype { get; set; }


    [DataGUI(GUIName = "paytype", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Cmbpaytype")]
    public string paytype { get; set; }


    /// <summary>
    /// "dd/MM/yyyy" is a custom DateTime format, so a date is shown as day, month and four-digit
    /// year, e.g. 05/03/2024; it only affects formatting, not what is stored.
    /// </summary>
    [DataGUI(GUIName = "billdate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
    public DateTime billdate { get; set; }


    /// <summary>
    /// A separate long column next to billdate; Fill and FindBy read it back with long.Parse on its
    /// text form.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long billdated { get; set; }


    [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid accountguid { get; set; }


    /// <summary>
    /// "N2" is the standard numeric format with group separators and two decimals, so 1234.5 shows
    /// as 1,234.50 in an invariant-style culture.
    /// </summary>
    [DataGUI(GUIName = "total", Formatting = "N2", Visibility = true, Width = 100, ControlName = "lbltotal")]
    public float total { get; set; }


    [DataGUI(GUIName = "discount", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscount")]
    public float discount { get; set; }


    [DataGUI(GUIName = "extra", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtextra")]
    public float extra { get; set; }


    [DataGUI(GUIName = "discountval", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscountval")]
    public float discountval { get; set; }


    [DataGUI(GUIName = "ExtraVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtExtraVal")]
    public float ExtraVal { get; set; }


    [DataGUI(GUIName = "MatFee", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtMatFee")]
    public float MatFee { get; set; }


    [DataGUI(GUIName = "totalnet", Formatting = "N2", Visibility = true, Width = 100, ControlName = "lbltotalnet")]
    public float totalnet { get; set; }


    [DataGUI(GUIName = "userguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid userguid { get; set; }


    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }


    [DataGUI(GUIName = "IsDelay", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public bool IsDelay { get; set; }


    [DataGUI(GUIName = "amountst", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string amountst { get; set; }


    [DataGUI(GUIName = "cash", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string cash { get; set; }


    [DataGUI(GUIName = "mode", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string mode { get; set; }
    
    
    [DataGUI(GUIName = "counter", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string counter { get; set; }
    
    
    /// <summary>
    /// hash, sync and qr_code are the only properties whose attribute sets Visibility to false;
    /// they are still written by Insert and Update like any other column.
    /// </summary>
    [DataGUI(GUIName = "hash", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public string hash { get; set; }
    
    [DataGUI(GUIName = "sync", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public string sync { get; set; }
    
    
    [DataGUI(GUIName = "qr_code", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public string qr_code { get; set; }
    
    /// <summary>
    /// Adds this object as a new row by binding all 25 properties as named parameters on the shared
    /// command. No command object is created here, so DBConnectSqlite.DBCommand must already be set
    /// and bound to the open connection.
    /// </summary>
    public void Insert()
    {
        // The VALUES list has no column names, so its 25 entries must stay in the same order as
        // the table's columns; adding a column to the table without adding it here makes the
        // insert fail.
        DBConnectSqlite.DBCommand.CommandText = @"INSERT INTO tbBillHeader VALUES 
                                (@guid, @number, @storeguid, @billtype, @paytype, @billdate, @billdated, @accountguid, @total, @discount,
                                 @extra, @discountval, @ExtraVal, @MatFee, @totalnet, @userguid, @note, @IsDelay, @amountst, @cash,@mode,@counter,@hash,@sync,@qr_code)";
        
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
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@hash", hash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@sync", sync);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qr_code", qr_code);
        // If this call throws, the Clear below is skipped and the parameters stay on the shared
        // command for its next user.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing leaves the shared command empty, so the next method that reuses it does not
        // carry over these 25 values.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Overwrites every column except guid on the row whose guid equals this object's guid. If no
    /// row matches, ExecuteNonQuery affects zero rows, and its result is not checked, so nothing
    /// signals it.
    /// </summary>
    public void Update()
    {
        // The key column guid is not in the SET list, so this method cannot change a bill's key;
        // Delete and Insert would be needed for that.
        DBConnectSqlite.DBCommand.CommandText = @"UPDATE tbBillHeader SET number = @number, storeguid = @storeguid, billtype = @billtype,
                                paytype = @paytype, billdate = @billdate, billdated = @billdated, accountguid = @accountguid, total = @total,
                                discount = @discount, extra = @extra, discountval = @discountval, ExtraVal = @ExtraVal, MatFee = @MatFee,
                                totalnet = @totalnet, userguid = @userguid, note = @note, IsDelay = @IsDelay,amountst = @amountst,cash = @cash,
                                mode = @mode,counter = @counter,hash = @hash,sync = @sync,qr_code = @qr_code
                                 WHERE guid = @guid";
        
        // Parameters are matched by name, so the order they are added in, with @guid in the
        // middle, does not need to follow the SQL text.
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
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@hash", hash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@sync", sync);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qr_code", qr_code);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Removes only the row whose guid matches this object's guid; the object itself and the static
    /// lists are left as they were.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillHeader WHERE guid = @guid";
        
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Deletes every row where the given column equals val. Like Insert, it reuses the stored
    /// command, so one must already exist.
    /// </summary>
    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name is placed into the SQL text as-is and also names the parameter, so it
        // must be an exact column of tbBillHeader; only val is passed as a parameter. For dbcolumn
        // "storeguid" the text becomes "DELETE FROM tbBillHeader WHERE storeguid = @storeguid".
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbBillHeader " +
                                                " WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Empties the whole table with no condition. The Clear afterwards also drops any parameters a
    /// previous caller left on the shared command.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillHeader";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Loads every row into dtData first, then converts each DataRow into an object in lstData.
    /// Both statics are replaced at the start, so a failure part-way leaves them holding only the
    /// rows converted so far.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbBillHeader>();
        dtData = new System.Data.DataTable();
        // Replaces the shared command and adapter, so any instance method called next reuses this
        // SELECT command object with new CommandText.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillHeader", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow RowItem in dtData.Rows)
        {
            tbBillHeader c = new tbBillHeader();
            // Guid columns are turned into text and parsed, so any value that is not in a Guid
            // text form, including a NULL read as empty text, throws a FormatException and stops
            // the load.
            c.guid = new Guid(RowItem["guid"].ToString());
            // Direct casts such as this (int), and the (string), (bool) and (DateTime) casts
            // below, are unboxing or reference casts. A NULL column arrives as DBNull and throws
            // InvalidCastException, as does a stored value of a different .NET type.
            c.number = (int)RowItem["number"];
            c.storeguid = new Guid(RowItem["storeguid"].ToString());
            c.billtype = (types.bills)RowItem["billtype"];
            c.paytype = (string)RowItem["paytype"];
            c.billdate = (DateTime)RowItem["billdate"];
            c.billdated = long.Parse(RowItem["billdated"].ToString());
            c.accountguid = new Guid(RowItem["accountguid"].ToString());
            // The float columns go through text and float.Parse, which uses the current culture,
            // so the decimal separator in the text must match the machine's culture.
            c.total = float.Parse(RowItem["total"].ToString());
            c.discount = float.Parse(RowItem["discount"].ToString());
            c.extra = float.Parse(RowItem["extra"].ToString());
            c.discountval = float.Parse(RowItem["discountval"].ToString());
            c.ExtraVal = float.Parse(RowItem["ExtraVal"].ToString());
            c.MatFee = float.Parse(RowItem["MatFee"].ToString());
            c.totalnet = float.Parse(RowItem["totalnet"].ToString());
            c.userguid = new Guid(RowItem["userguid"].ToString());
            c.note = (string)RowItem["note"];
            c.IsDelay = (bool)RowItem["IsDelay"];
            c.amountst = (string)RowItem["amountst"];
            c.cash = (string)RowItem["cash"];
            c.mode = (string)RowItem["mode"];
            c.counter = (string)RowItem["counter"];
            c.hash = (string)RowItem["hash"];
            c.sync = (string)RowItem["sync"];
            c.qr_code = (string)RowItem["qr_code"];
            lstData.Add(c);
        }
    }


    /// <summary>
    /// Same conversion as the parameterless Fill, but limited to the row or rows whose guid equals
    /// the argument. No match leaves lstData and dtData empty rather than null.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbBillHeader>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillHeader WHERE guid = @guid", DBConnectSqlite.DBConnection);
        // This binds the key as a parameter, so the same command text is used for any guid.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow RowItem in dtData.Rows)
        {
            tbBillHeader c = new tbBillHeader();
            c.guid = new Guid(RowItem["guid"].ToString());
            c.number = (int)RowItem["number"];
            c.storeguid = new Guid(RowItem["storeguid"].ToString());
            c.billtype = (types.bills)RowItem["billtype"];
            c.paytype = (string)RowItem["paytype"];
            c.billdate = (DateTime)RowItem["billdate"];
            c.billdated = long.Parse(RowItem["billdated"].ToString());
            c.accountguid = new Guid(RowItem["accountguid"].ToString());
            c.total = float.Parse(RowItem["total"].ToString());
            c.discount = float.Parse(RowItem["discount"].ToString());
            c.extra = float.Parse(RowItem["extra"].ToString());
            c.discountval = float.Parse(RowItem["discountval"].ToString());
            c.ExtraVal = float.Parse(RowItem["ExtraVal"].ToString());
            c.MatFee = float.Parse(RowItem["MatFee"].ToString());
            c.totalnet = float.Parse(RowItem["totalnet"].ToString());
            c.userguid = new Guid(RowItem["userguid"].ToString());
            c.note = (string)RowItem["note"];
            c.IsDelay = (bool)RowItem["IsDelay"];
            c.amountst = (string)RowItem["amountst"];
            c.cash = (string)RowItem["cash"];
            c.mode = (string)RowItem["mode"];
            c.counter = (string)RowItem["counter"];
            c.hash = (string)RowItem["hash"];
            c.sync = (string)RowItem["sync"];
            c.qr_code = (string)RowItem["qr_code"];
            lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }


    /// <summary>
    /// Equality filter on any single column; only val is a parameter, and dbcolumn goes into the
    /// SQL text and must name a real column. A call passing a string value resolves to the string
    /// overload below instead, because string is a closer match than object, so the value must be
    /// typed as object to reach this method.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbBillHeader>();
        dtData = new System.Data.DataTable();
        // Unlike FindBy and DeleteBy, the parameter here is always named @val whatever the column
        // is.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM tbBillHeader 
                                         WHERE {0} = @val  "
                                            , dbcolumn)
            ,DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow RowItem in dtData.Rows)
        {
            tbBillHeader c = new tbBillHeader();
            c.guid = new Guid(RowItem["guid"].ToString());
            c.number = (int)RowItem["number"];
            c.storeguid = new Guid(RowItem["storeguid"].ToString());
            c.billtype = (types.bills)RowItem["billtype"];
            c.paytype = (string)RowItem["paytype"];
            c.billdate = (DateTime)RowItem["billdate"];
            c.billdated = long.Parse(RowItem["billdated"].ToString());
            c.accountguid = new Guid(RowItem["accountguid"].ToString());
            c.total = float.Parse(RowItem["total"].ToString());
            c.discount = float.Parse(RowItem["discount"].ToString());
            c.extra = float.Parse(RowItem["extra"].ToString());
            c.discountval = float.Parse(RowItem["discountval"].ToString());
            c.ExtraVal = float.Parse(RowItem["ExtraVal"].ToString());
            c.MatFee = float.Parse(RowItem["MatFee"].ToString());
            c.totalnet = float.Parse(RowItem["totalnet"].ToString());
            c.userguid = new Guid(RowItem["userguid"].ToString());
            c.note = (string)RowItem["note"];
            c.IsDelay = (bool)RowItem["IsDelay"];
            c.amountst = (string)RowItem["amountst"];
            c.cash = (string)RowItem["cash"];
            c.mode = (string)RowItem["mode"];
            c.counter = (string)RowItem["counter"];
            c.hash = (string)RowItem["hash"];
            c.sync = (string)RowItem["sync"];
            c.qr_code = (string)RowItem["qr_code"];
            lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    
    /// <summary>
    /// Substring search on one column using SQL LIKE, then the same row conversion as the other
    /// Fill overloads.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are removed from the search text before it is used, so "O'Neil" searches as
        // "ONeil".
        keyword = keyword.Replace("'", "");
        // Each space becomes a % wildcard, so "ab cd" ends up as the pattern "%ab%cd%" and matches
        // "ab 12 cd" as well as "abcd". An empty keyword gives "%%", which matches every non-NULL
        // value in the column.
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbBillHeader>();
        dtData = new System.Data.DataTable();
        
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM tbBillHeader 
                                         WHERE {0} LIKE @keyword"
            ,dbcolumn)
            ,DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (System.Data.DataRow RowItem in dtData.Rows)
        {
            tbBillHeader c = new tbBillHeader();
            c.guid = new Guid(RowItem["guid"].ToString());
            c.number = (int)RowItem["number"];
            c.storeguid = new Guid(RowItem["storeguid"].ToString());
            c.billtype = (types.bills)RowItem["billtype"];
            c.paytype = (string)RowItem["paytype"];
            c.billdate = (DateTime)RowItem["billdate"];
            c.billdated = long.Parse(RowItem["billdated"].ToString());
            c.accountguid = new Guid(RowItem["accountguid"].ToString());
            c.total = float.Parse(RowItem["total"].ToString());
            c.discount = float.Parse(RowItem["discount"].ToString());
            c.extra = float.Parse(RowItem["extra"].ToString());
            c.discountval = float.Parse(RowItem["discountval"].ToString());
            c.ExtraVal = float.Parse(RowItem["ExtraVal"].ToString());
            c.MatFee = float.Parse(RowItem["MatFee"].ToString());
            c.totalnet = float.Parse(RowItem["totalnet"].ToString());
            c.userguid = new Guid(RowItem["userguid"].ToString());
            c.note = (string)RowItem["note"];
            c.IsDelay = (bool)RowItem["IsDelay"];
            c.amountst = (string)RowItem["amountst"];
            c.cash = (string)RowItem["cash"];
            c.mode = (string)RowItem["mode"];
            c.counter = (string)RowItem["counter"];
            c.hash = (string)RowItem["hash"];
            c.sync = (string)RowItem["sync"];
            c.qr_code = (string)RowItem["qr_code"];
            lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    

    /// <summary>
    /// Returns one bill built from the rows where dbcolumn equals val. With no match it returns a
    /// new object with default fields, such as Guid.Empty and a null note, never null. With several
    /// matches each row overwrites the same object, so the last row read wins.
    /// </summary>
    public static tbBillHeader FindBy(string dbcolumn, object val)
    {
        // The object is created before the query so it can be returned unchanged when the reader
        // yields no rows.
        tbBillHeader c = new tbBillHeader();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillHeader " +
                                                    " WHERE {0} = {1}", dbcolumn, "@" + dbcolumn)
            ,DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Reads through a live data reader instead of a DataTable, and the reader is kept in the
        // shared DBConnectSqlite.DBReader field.
        while (DBConnectSqlite.DBReader.Read())
        {
            // Uses the same per-column conversions and the same NULL and type rules as Fill.
            c.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            c.number = (int)DBConnectSqlite.DBReader["number"];
            c.storeguid = new Guid(DBConnectSqlite.DBReader["storeguid"].ToString());
            c.billtype = (types.bills)DBConnectSqlite.DBReader["billtype"];
            c.paytype = (string)DBConnectSqlite.DBReader["paytype"];
            c.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
            c.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            c.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            c.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
            c.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());
            c.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());
            c.discountval = float.Parse(DBConnectSqlite.DBReader["discountval"].ToString());
            c.ExtraVal = float.Parse(DBConnectSqlite.DBReader["ExtraVal"].ToString());
            c.MatFee = float.Parse(DBConnectSqlite.DBReader["MatFee"].ToString());
            c.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
            c.userguid = new Guid(DBConnectSqlite.DBReader["userguid"].ToString());
            c.note = (string)DBConnectSqlite.DBReader["note"];
            c.IsDelay = (bool)DBConnectSqlite.DBReader["IsDelay"];
            c.amountst = (string)DBConnectSqlite.DBReader["amountst"];
            c.cash = (string)DBConnectSqlite.DBReader["cash"];
            c.mode = (string)DBConnectSqlite.DBReader["mode"];
            c.counter = (string)DBConnectSqlite.DBReader["counter"];
            c.hash = (string)DBConnectSqlite.DBReader["hash"];
            c.sync = (string)DBConnectSqlite.DBReader["sync"];
            c.qr_code = (string)DBConnectSqlite.DBReader["qr_code"];
        }
        // Closing the reader before returning matters because it holds the shared command's
        // results. If a conversion above throws, this line is skipped and the reader stays open.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }


    /// <summary>
    /// Returns true when at least one row has dbcolumn equal to val, by counting the matches. The
    /// column name rules of FindBy apply here too.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool result = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbBillHeader " +
                                                          "WHERE {0} = {1}", dbcolumn
            , "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) always returns one row, so ExecuteScalar has a value to parse even when nothing
        // matches, giving 0 and so false.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }


    /// <summary>
    /// Returns each distinct value of one column as a string, in the order SQLite returns them. A
    /// NULL or a non-text value in that column throws on the (string) cast below.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbBillHeader", dbcolumn),DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The reader is indexed by the same name that was put into the SELECT, so dbcolumn
            // must be a plain column name and not an expression.
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lst;
    }


    /// <summary>
    /// Returns the largest value of the given column over the whole table, or 0 when the table has
    /// no rows.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        // Rows are counted first because MAX over an empty table is NULL. That would reach
        // int.Parse as empty text and throw, so the count check avoids the second query in that
        // case.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeader", DBConnectSqlite.DBConnection);
        int cn = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (cn >= 1)
        {
            // For rows where number holds 3, 7 and 5, GetMaxNumber("number") returns 7. The result
            // must fit an int, or int.Parse throws.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbBillHeader", dbcolumn), DBConnectSqlite.DBConnection);
            int n = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return n;
        }
        else return cn;
    }
    
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT COUNT(*) FROM tbBillHeader WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }
    
    /// <summary>
    /// Same as GetMaxNumber(string) but limited to bills of the given billtype: it returns the
    /// largest value of the column among those rows, or 0 when that type has no rows yet.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn, types.bills billtype)
    {
        // The SQL uses a positional ? placeholder, and one parameter is added for it on this
        // command.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeader WHERE billtype = ? ", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The count check here follows the same reasoning as the whole-table version: with no rows
        // of this type, MAX would be NULL and not parse.
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(
                string.Format("SELECT MAX({0}) FROM tbBillHeader WHERE billtype = ?", dbcolumn)
                , DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
            int n = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return n;
        }
        else return count;
    }

    /// <summary>
    /// Total number of rows in tbBillHeader with no filter; this command has no parameters, so
    /// there is nothing to clear.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillHeader", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
    
    
    /// <summary>
    /// Reads the counter from tbPointOfSellSettings, adds one, writes it back and returns the new
    /// value. A stored 41 is read, 42 is written and 42 is returned, so each call hands out the
    /// next number.
    /// </summary>
    public int GetCounter()
    {
        {
            // ExecuteScalar takes the first column of the first row. If the table has no rows, it
            // returns null and the parse step throws.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT counter FROM tbPointOfSellSettings", DBConnectSqlite.DBConnection);
            int c = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            c++;
            // The UPDATE has no WHERE clause, so it sets the counter on every row of
            // tbPointOfSellSettings. The read above only looks at the first row.
            DBConnectSqlite.DBCommand.CommandText = "UPDATE tbPointOfSellSettings SET counter = @counter";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", c);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return c;
        }
    }
    
    /// <summary>
    /// Resets the settings counter to 0 on every row, so the next GetCounter call returns 1. It
    /// reuses the stored command, so one must already exist.
    /// </summary>
    public void clearCounter()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbPointOfSellSettings SET counter = @counter";
        // The value is bound as the text "0", while GetCounter binds an int, and GetCounter's
        // int.Parse accepts either form.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@counter", "0");
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Adds one row to cash_drawer_new, with user, start, end, state and total all passed as
    /// strings; the uid column is not listed, so its value comes from the table.
    /// </summary>
    public void insert(int uid, string user, string start, string end, string state , string total )
    {
        // The column names are quoted with backticks, which SQLite accepts as identifier quotes.
        // This matters for end, which is an SQL keyword.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO cash_drawer_new (`user`, `start`, `end`, `state`, `total`) VALUES (@user, @start, @end, @state, @total)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@start", start);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@end", end);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", state);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total",total);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    
    
    /// <summary>
    /// Adds one row to cash_drawer_report_new with uid, guid, user, invoice number and total, all
    /// as parameters on the shared command.
    /// </summary>
    public void insert_report( int uid,Guid guid, string user, string invoice_num, string total)
    {
        // No column list is given, so the five values must match the table's column order exactly.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO cash_drawer_report_new VALUES (@uid,@guid,@user,@invoice_num, @total)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@uid", uid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@invoice_num", invoice_num);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Adds one line to cash_drawer_details with an int uid, a product Guid and unit and total as
    /// text. As above, the VALUES order must match the table's columns.
    /// </summary>
    public void insert_report_details(int uid, Guid product, string unit ,string total)
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO cash_drawer_details VALUES (@uid,@product,@unit, @total)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@uid", uid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@product", product);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unit", unit);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    
    /// <summary>
    /// Closes the user's open drawer and returns its total as it was before closing. For an open
    /// row with total 150.5, it returns 150.5, and the row gets the given end text and state
    /// "closed".
    /// </summary>
    public double closecash(string user, string end)
    {
        // This local holds the state being searched for and is written straight into the UPDATE's
        // WHERE text, while @state carries the new value. That is how one statement can match
        // "open" rows and set them to "closed".
        string state = "open";
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT total FROM cash_drawer_new WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");

        // When the user has no open drawer, ExecuteScalar returns null and the ToString call
        // throws, so the update below never runs.
        double total = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.CommandText = "UPDATE cash_drawer_new SET end = @end , state = @state WHERE user = @user AND state ='"+ state+"'";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@end", end);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "closed");
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        // The returned value is the one read before the update; the UPDATE itself does not change
        // total.
        return total;
    }
    
    /// <summary>
    /// Adds an amount to the total of the user's open drawer and returns that drawer's uid.
    /// insert_report and insert_report_details each take an int uid as their first value.
    /// </summary>
    public int setnewtotal(string total, string user)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT total FROM cash_drawer_new WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");

        // As in closecash, a user with no open drawer makes ExecuteScalar return null and this
        // line throws before anything is written.
        double tot = double.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The amount comes in as text and is parsed with the current culture's rules. With a
        // stored 100 and an amount "25.5", the new total is 125.5.
        tot = tot + double.Parse(total.ToString());
        DBConnectSqlite.DBCommand.CommandText = "UPDATE cash_drawer_new SET total = @total WHERE user = @user AND state= @state";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", tot);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        
        // The uid is read in a separate query after the update, under the same user-and-open
        // condition. If several open rows exist for one user, ExecuteScalar returns the first
        // one's uid.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT uid FROM cash_drawer_new WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        int uid = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return uid;
    }

    /// <summary>
    /// Returns how many drawers for this user are still in the "open" state, despite the local's
    /// name. So 0 means none is open, and anything above 0 means closecash and setnewtotal will
    /// find a row.
    /// </summary>
    public int check(string user)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT count(*) FROM cash_drawer_new WHERE user = @user AND state= @state", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@state", "open");
        int uid = 0 ;
        // COUNT(*) always yields one value, so, unlike closecash, this parse does not fail when
        // the user has no rows.
        uid = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return uid;
    }
    
}
