/*
 * Loads rows of the SQLite view vwUserBills into memory and answers lookups against it. Every Fill
 * overload builds a SELECT with its own filter and runs it through a SQLiteDataAdapter into the
 * static dtData table. It then turns each DataRow into a vwUserBills object in the static lstData
 * list, so both hold the same rows in the same order until the next Fill replaces them. FindBy,
 * IsExist, GetUniqueList, GetMaxNumber and GetCount query the view directly with ExecuteReader or
 * ExecuteScalar and leave lstData and dtData untouched. All methods share the static command,
 * adapter and reader fields on DBConnectSqlite, and each call overwrites whichever of those fields
 * it uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// One instance mirrors one row of the view. The static members act as the loader and as a single
/// shared cache for the whole program, so there is one current result set at a time, not one per
/// caller.
/// </summary>
public class vwUserBills
{
    /// <summary>
    /// Each Fill reassigns this field to a new list rather than clearing the old one, so a caller
    /// still holding the previous list keeps the previous rows.
    /// </summary>
    public static List<vwUserBills> lstData;
    /// <summary>
    /// The raw table behind lstData. Row i here becomes element i of lstData, because the loop
    /// walks Rows in order and appends each model.
    /// </summary>
    public static DataTable dtData;
    public vwUserBills() { }
    
    #region Columns
    /// <summary>
    /// Each DataGUI attribute gives the property below it a caption, a .NET format string, a
    /// visibility flag, a width and a control name. Visibility is false on exactly four columns:
    /// guid, billdated, accountguid and userguid.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid guid { set; get; }

    [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { set; get; }

    [DataGUI(GUIName = "نوع العملية", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
    public string billtype { set; get; }

    [DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
    public string paytype { set; get; }

    /// <summary>
    /// dd/MM/yyyy is a custom format that puts the day first, so day 5 of month 3 shows as 05/03
    /// followed by the four-digit year.
    /// </summary>
    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
    public DateTime billdate { set; get; }

    /// <summary>
    /// Every date-range query compares this column with DateTime.Ticks values, so it holds a tick
    /// count in the same unit as DateTime.Ticks, not a formatted date.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
    public long billdated { set; get; }

    /// <summary>
    /// N2 is the standard numeric format with group separators and two decimals. Under a culture
    /// that uses a comma separator and a point decimal, 1234.5 displays as 1,234.50.
    /// </summary>
    [DataGUI(GUIName = "إيرادات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtAmountIn")]
    public double AmountIn { set; get; }

    [DataGUI(GUIName = "مصروفات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtAmountOut")]
    public double AmountOut { set; get; }

    [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid accountguid { set; get; }

    [DataGUI(GUIName = "userguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid userguid { set; get; }
    #endregion

   /// <summary>
   /// Loads the entire view with no filter.
   /// </summary>
   public static void Fill()
   {
       vwUserBills.lstData = new List<vwUserBills>();
       vwUserBills.dtData = new DataTable();
       // The adapter's Fill opens DBConnection itself if it is closed and then returns it to that
       // state. This path therefore does not need an open connection beforehand, unlike the
       // ExecuteReader and ExecuteScalar methods further down.
       DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills", DBConnectSqlite.DBConnection);
       DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
       DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
       // The columns below are converted without any DBNull check, so each row is expected to
       // carry a value in every one of them.
       foreach (DataRow dr in vwUserBills.dtData.Rows)
       {
           vwUserBills model = new vwUserBills();
           // GUID columns go through ToString and the Guid(string) constructor. This works whether
           // the provider returns a Guid or its text form, as long as the text has a valid GUID
           // layout.
           model.guid = new Guid(dr["guid"].ToString());
           // Direct unboxing succeeds only when the provider returns exactly an Int32 for number,
           // and likewise a DateTime for billdate and an Int64 for billdated. A value boxed as any
           // other type throws InvalidCastException.
           model.number = (int)dr["number"];
           model.billtype = (string)dr["billtype"];
           model.paytype = (string)dr["paytype"];
           model.billdate = (DateTime)dr["billdate"];
           model.billdated = (long)dr["billdated"];
           // The amounts round-trip through text, so any numeric type the provider returns is
           // accepted. ToString and double.Parse both use the current culture, which keeps the
           // decimal separator consistent between the two steps.
           model.AmountIn = double.Parse(dr["AmountIn"].ToString());
           model.AmountOut = double.Parse(dr["AmountOut"].ToString());
           model.accountguid = new Guid(dr["accountguid"].ToString());
           model.userguid = new Guid(dr["userguid"].ToString());
           vwUserBills.lstData.Add(model);
       }
   }
   
   /// <summary>
   /// Filters by date range only, inclusive at both ends. Both bounds are cut to midnight with
   /// .Date before Ticks is taken. Example: if dtEnd is 18:30 on some day, the upper bound becomes
   /// that day's 00:00 tick count. A billdated stored later on that day is then excluded, while one
   /// stored exactly at midnight is included.
   /// </summary>
   public static void Fill(DateTime dtStart, DateTime dtEnd)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE billdated >= ? AND billdated <= ?", DBConnectSqlite.DBConnection);
// The placeholders in the text are unnamed ? marks, so each value is tied to a mark by its
// position. The values are added in the same order as the marks appear, and any change to the
// query has to keep the AddWithValue calls in that order.
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtStart", dtStart.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
try
{
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
}
catch (Exception){}
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Combines the date window with an owner filter. A row qualifies when its userguid equals
   /// userguid or its accountguid equals accountGuid, and its billdated also lies inside the
   /// midnight-to-midnight tick range.
   /// </summary>
   public static void Fill(DateTime dtStart, DateTime dtEnd, Guid userguid, Guid accountGuid)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            // The parentheses around the OR are needed. Without them AND binds tighter than OR,
            // and the date range would apply only to the accountGuid branch.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE (userguid = ? Or accountGuid = ?) AND (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountGuid", accountGuid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtStart", dtStart.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Applies the same filter as the four-argument overload plus an exact paytype match. The fifth
   /// ? is paired with the last value added, paytype.
   /// </summary>
   public static void Fill(DateTime dtStart, DateTime dtEnd, Guid userguid, Guid accountGuid, string paytype)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE  (userguid = ? Or accountGuid = ?) AND (billdated >= ? AND billdated <= ?) AND paytype = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountGuid", accountGuid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtStart", dtStart.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Filters by owner only, with no dates: it returns every row that belongs to either the given
   /// user or the given account.
   /// </summary>
   public static void Fill(Guid userguid, Guid accountGuid)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE userguid = ? Or accountGuid = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountGuid", accountGuid);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Filters by payment type within the date window, without any owner filter.
   /// </summary>
   public static void Fill(DateTime dtStart, DateTime dtEnd, string paytype)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            // SQLite compares column names case-insensitively, so PayType in this query and
            // paytype in the row reads below name the same column.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE (PayType = ?) AND (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PayType", paytype);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtStart", dtStart.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Returns every row with the given payment type. The comparison uses =, not LIKE, so no
   /// wildcard matching takes place.
   /// </summary>
   public static void Fill(string paytype)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE PayType = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PayType", paytype);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   /// <summary>
   /// Filters by owner plus an exact payment type. The parentheses keep the OR together, so the
   /// paytype condition applies to both the user branch and the account branch.
   /// </summary>
   public static void Fill(Guid userguid, Guid accountGuid, string paytype)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE (userguid = ? Or accountGuid = ?) AND PayType = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@userguid", userguid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountGuid", accountGuid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PayType", paytype);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
   }
   
   public static void Fill(Guid guid)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwUserBills WHERE guid = @guid", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
            // Empties the parameter collection of the shared command once the adapter has read its
            // rows.
            DBConnectSqlite.DBCommand.Parameters.Clear();
   }
   
   /// <summary>
   /// Generic equality filter on a column chosen by the caller. dbcolumn is written into the SQL
   /// text as given, so it must name a column of the view; only val is bound as a parameter. When
   /// the second argument is a string, the LIKE overload below is chosen instead, because C#
   /// overload resolution prefers string over object.
   /// </summary>
   public static void Fill(string dbcolumn, object val)
   {
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwUserBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
   }


   /// <summary>
   /// Substring search on one column. Example: keyword "cash paid" has its spaces turned into %,
   /// giving the bound pattern %cash%paid%. That pattern matches any value containing "cash"
   /// followed later by "paid", such as "cash was paid".
   /// </summary>
   public static void Fill(string dbcolumn, string keyword)
   {
       // Apostrophes are stripped before the pattern is built, so a search for it's looks for its.
       keyword = keyword.Replace("'", "");
       keyword = keyword.Replace(" ", "%");
                  vwUserBills.lstData = new List<vwUserBills>();
            vwUserBills.dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwUserBills WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
// The leading and trailing % let the match sit anywhere in the value. SQLite's LIKE ignores case
// for ASCII letters by default, so CASH also finds cash.
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(vwUserBills.dtData);
            foreach (DataRow dr in vwUserBills.dtData.Rows)
            {
                vwUserBills model = new vwUserBills();
                model.guid = new Guid(dr["guid"].ToString());
    model.number = (int)dr["number"];
    model.billtype = (string)dr["billtype"];
    model.paytype = (string)dr["paytype"];
    model.billdate = (DateTime)dr["billdate"];
    model.billdated = (long)dr["billdated"];
    model.AmountIn = double.Parse(dr["AmountIn"].ToString());
    model.AmountOut = double.Parse(dr["AmountOut"].ToString());
    model.accountguid = new Guid(dr["accountguid"].ToString());
    model.userguid = new Guid(dr["userguid"].ToString());
                vwUserBills.lstData.Add(model);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
   }
   
   /// <summary>
   /// Returns a single object for a column value. The loop overwrites the same model for each
   /// matching row, so with several matches the last row read wins. With no match the caller gets a
   /// fresh model holding default values, such as a zero number and null strings.
   /// </summary>
   public static vwUserBills FindBy(string dbcolumn, object val)
   {
            vwUserBills model = new vwUserBills();
            // The parameter is named after the column. For dbcolumn "number" the text becomes
            // WHERE number = @number, and the value is added under @number.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwUserBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            // ExecuteReader needs DBConnection to be open already; unlike the adapter in the Fill
            // methods, it does not open the connection itself.
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                model.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
                    model.number = (int)DBConnectSqlite.DBReader["number"];
                    model.billtype = (string)DBConnectSqlite.DBReader["billtype"];
                    model.paytype = (string)DBConnectSqlite.DBReader["paytype"];
                    model.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
                    // Here billdated is converted with long.Parse on its text form instead of the
                    // unboxing cast used in the Fill overloads, so any integer type the reader
                    // returns is accepted.
                    model.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
                    model.AmountIn = double.Parse(DBConnectSqlite.DBReader["AmountIn"].ToString());
                    model.AmountOut = double.Parse(DBConnectSqlite.DBReader["AmountOut"].ToString());
                    model.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
                    model.userguid = new Guid(DBConnectSqlite.DBReader["userguid"].ToString());
            }
            // Closing the reader does not close the connection, which stays open for later calls.
            DBConnectSqlite.DBReader.Close();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return model;
   }
   
   /// <summary>
   /// Returns true when at least one row has dbcolumn equal to val. ExecuteScalar returns the
   /// single COUNT(*) value, which is read through its text form; the parameter naming matches
   /// FindBy.
   /// </summary>
   public static bool IsExist(string dbcolumn, object val)
   {
       bool state = false;
       DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwUserBills WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
       DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
       int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
       state = count > 0 ? true : false;
       DBConnectSqlite.DBCommand.Parameters.Clear();
       return state;
   }
   
   /// <summary>
   /// Lists each distinct value of one column. The query has no ORDER BY, so the order of the list
   /// is whatever SQLite returns. Each value is cast to string, so the column is expected to hold
   /// text.
   /// </summary>
   public static List<string> GetUniqueList(string dbcolumn)
   {
       List<string> lst = new List<string>();
       DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwUserBills", dbcolumn), DBConnectSqlite.DBConnection);
       DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
       while (DBConnectSqlite.DBReader.Read())
       {
                    lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
       }
       DBConnectSqlite.DBReader.Close();
       return lst;
   }   

   /// <summary>
   /// Returns the largest value in dbcolumn. COUNT(*) is checked first because MAX over zero rows
   /// yields NULL, and NULL's empty text form would not parse as an int. Example: numbers 3, 7 and
   /// 41 give 41, and an empty view gives 0.
   /// </summary>
   public static int GetMaxNumber(string dbcolumn)
   {
         DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwUserBills", DBConnectSqlite.DBConnection);
       int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
       if (count >= 1)
       {
       DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwUserBills", dbcolumn), DBConnectSqlite.DBConnection);
       int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
       DBConnectSqlite.DBCommand.Parameters.Clear();
       return max;
       }
       // Reached only when count is 0, so this line always returns 0.
       return count;
   }
   
   /// <summary>
   /// Returns the number of rows whose dbcolumn equals val. As in the generic Fill, dbcolumn goes
   /// into the text and only the value is bound.
   /// </summary>
   public static int GetCount(string dbcolumn, object val)
   {
       DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwUserBills WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
       DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
       int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
       DBConnectSqlite.DBCommand.Parameters.Clear();
       return count;
   }

       /// <summary>
       /// Returns the total number of rows in the view with no filter; like the other ExecuteScalar
       /// calls, it needs the connection open.
       /// </summary>
       public static int GetCount()
   {
       DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwUserBills", DBConnectSqlite.DBConnection);
       int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
       return count;
   }
}
