/*
 * Loads rows of the SQLite view vwBillsFee into vwBillsFee objects, and answers lookup, existence,
 * distinct-value, count and maximum queries against that view. Every query method puts a new
 * command into the shared DBConnectSqlite.DBCommand over DBConnectSqlite.DBConnection. The Fill,
 * NFill and Fill_Print methods run that command through a data adapter into the static dtData,
 * then copy each DataRow into a new object in the static lstData, replacing both on every call.
 * Most methods keep only rows with TaxNumber>0 or a billtype equal to one of the two literals held
 * in forw and back. The NFill overloads and Fill_Print_sell skip that filter, and Fill_Print_Buy
 * requires both TaxNumber>0 and a caller-given billtype. The command, adapter and reader slots are
 * shared statics, so one call's command and reader are replaced by the next call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


/// <summary>
///vwBillsFee
///</summary>
public class vwBillsFee
{
    /// <summary>
    /// Leaves every property at its default value; FindBy returns such an instance when no row
    /// matches.
    /// </summary>
    public vwBillsFee()
    {
    }

    /// <summary>
    /// Each Fill, NFill and Fill_Print call assigns a new list here, so a caller that kept the old
    /// reference still sees the previous results. The other query methods leave it untouched.
    /// </summary>
    public static List<vwBillsFee> lstData;
    /// <summary>
    /// Raw rows from the most recent Fill-family call. Its column names and types come from the
    /// view through the adapter, and they decide whether the casts in the copy loops succeed.
    /// </summary>
    public static DataTable dtData;

    /// <summary>
    /// Marked not visible, so the identifier is carried along for lookups while staying out of the
    /// displayed columns.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "نوع الفاتورة", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
    public string billtype { get; set; }

    /// <summary>
    /// The displayed date. The date-range queries filter on billdated instead.
    /// </summary>
    [DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
    public DateTime billdate { get; set; }

    /// <summary>
    /// Compared against StartDate.Date.Ticks and EndDate.Date.Ticks by the range queries, so it
    /// holds a tick count on the same scale as DateTime.Ticks.
    /// </summary>
    [DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
    public long billdated { get; set; }

    [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccount")]
    public string account { get; set; }

    [DataGUI(GUIName = "رقم الجوال", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
    public string Mobile { get; set; }

    [DataGUI(GUIName = "الرقم الضريبي", Formatting = "", Visibility = true, Width = 100, ControlName = "TaxNumber")]
    public string TaxNumber { get; set; }

    [DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
    public string paytype { get; set; }

    [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    [DataGUI(GUIName = "الإجمالي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotal")]
    public decimal total { get; set; }

    [DataGUI(GUIName = "الصافي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotalnet")]
    public decimal totalnet { get; set; }

    [DataGUI(GUIName = "نسبة الإضافة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtextra")]
    public decimal extra { get; set; }

    [DataGUI(GUIName = "نسبة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscount")]
    public decimal discount { get; set; }

    [DataGUI(GUIName = "قيمة الإضافة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtextra")]
    public decimal extraval { get; set; }

    [DataGUI(GUIName = "قيمة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscount")]
    public decimal discountval { get; set; }

    [DataGUI(GUIName = "مستحقات مبيعات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtvalin")]
    public decimal valin { get; set; }

    [DataGUI(GUIName = "مدفوعات مشتريات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtvalout")]
    public decimal valout { get; set; }

    /// <summary>
    /// Loads every row of the view, with no bill-type, tax or date filter.
    /// </summary>
    public static void NFill()
    {
        // Both containers are replaced before the query runs. If a conversion throws partway
        // through the loop, lstData keeps only the rows already copied.
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        // SELECT * makes the DataTable columns follow the view. The loop reads those columns by
        // name, and a name missing from the view makes the DataRow indexer throw
        // ArgumentException.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // DbDataAdapter.Fill opens DBConnection itself if it is closed and restores the connection
        // state afterwards. The ExecuteReader calls further down do not do this.
        DBConnectSqlite.DBAdapter.Fill(dtData);
        // Builds one object per DataRow, in the order the view returns the rows; the query has no
        // ORDER BY.
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            // Going through ToString accepts the value whether the provider returns a Guid or its
            // text. A DBNull turns into an empty string, and new Guid then throws FormatException.
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            // This is an unboxing cast, so it works only when the adapter typed the column as
            // Int32. A DBNull or an Int64 value throws InvalidCastException.
            NewRow.number = (int)myRow["number"];
            // The direct string casts on billtype, account, Mobile, TaxNumber, paytype and note
            // throw InvalidCastException on DBNull. Every loaded row must have text in each of
            // these columns.
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            // The (long) cast needs the column typed as Int64. The date-range loaders and FindBy
            // parse the text instead, which also accepts other integer types.
            NewRow.billdated = (long)myRow["billdated"];
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            // The value makes a round trip through text in the current culture. For example, a
            // stored 12.5 becomes "12.5" and then 12.5m, and both steps use the same decimal
            // separator. A DBNull gives an empty string, and Parse throws FormatException.
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            // DataRow lookup by name falls back to a case-insensitive match. So "Extra" here and
            // "extra" in the date-range loaders reach the same column, as long as no two columns
            // differ only by case.
            NewRow.extra = decimal.Parse(myRow["Extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
    }

    /// <summary>
    /// Loads only rows whose TaxNumber is greater than zero or whose billtype equals one of the
    /// literals in forw and back. The results land in lstData and dtData rather than being
    /// returned.
    /// </summary>
    public static void Fill()
    {
        // These literals are spliced into the SQL inside single quotes. They must equal the stored
        // billtype text character for character, and the same pair is repeated in every filtered
        // method below.
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = (long)myRow["billdated"];
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["Extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
    }

    /// <summary>
    /// Applies the same filter as Fill() and adds an inclusive billdated range between the two
    /// dates.
    /// </summary>
    public static void Fill(DateTime StartDate, DateTime EndDate)
    {
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "') and (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
        // Date drops the time of day, so both bounds are midnight ticks. A StartDate at 14:30
        // still starts the range at 00:00 of that day, and the upper bound is 00:00 of EndDate's
        // day, included.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            // Parses the text form, so the value is accepted whatever integer type the adapter
            // gave the column.
            NewRow.billdated = long.Parse(myRow["billdated"].ToString());
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        // Runs only after the loop finishes, so an exception during conversion leaves the bound
        // values on the shared command.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Uses the same inclusive midnight-to-midnight tick range as Fill(StartDate, EndDate), but
    /// without the bill-type and TaxNumber filter.
    /// </summary>
    public static void NFill(DateTime StartDate, DateTime EndDate)
    {
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee where (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = long.Parse(myRow["billdated"].ToString());
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill_Print_Buy(DateTime StartDate, DateTime EndDate, string forw)
    {
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee where (TaxNumber>0 and billtype=@forw) and (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@forw", forw);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = long.Parse(myRow["billdated"].ToString());
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Filters only on billtype equal to forw plus the date range. TaxNumber plays no part, so rows
    /// without a tax number are included.
    /// </summary>
    public static void Fill_Print_sell(DateTime StartDate, DateTime EndDate, string forw)
    {
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee where (billtype=@forw) and (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@forw", forw);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = long.Parse(myRow["billdated"].ToString());
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Matches a single guid within the standard filter. lstData ends up empty when nothing
    /// matches, and callers read the result from lstData because nothing is returned.
    /// </summary>
    public static void Fill(Guid guid)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillsFee WHERE guid = @guid and (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", DBConnectSqlite.DBConnection);
        // The placeholder in the SQL is "@guid" and the parameter here is spelled the same, case
        // included.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = (long)myRow["billdated"];
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["Extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// dbcolumn is written into the SQL as a column name, so it must name a column of the view;
    /// only val is bound. Passing a string for val selects the LIKE overload below, because C#
    /// prefers the string parameter. Cast the value to object to get this equality match.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillsFee WHERE {0} = @val and (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = (long)myRow["billdated"];
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["Extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Substring search within the standard filter. A null keyword throws NullReferenceException at
    /// the first Replace.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are removed, spaces become % wildcards, and % is added at both ends. For
        // example, "ab cd" becomes "%ab%cd%", which matches any value with ab followed later by
        // cd. An empty keyword gives "%%", which matches every non-null value.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        lstData = new List<vwBillsFee>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillsFee WHERE (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "') and {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow myRow in dtData.Rows)
        {
            vwBillsFee NewRow = new vwBillsFee();
            NewRow.guid = new Guid((myRow["guid"].ToString()));
            NewRow.number = (int)myRow["number"];
            NewRow.billtype = (string)(myRow["billtype"]);
            NewRow.billdate = (DateTime)myRow["billdate"];
            NewRow.billdated = (long)myRow["billdated"];
            NewRow.account = (string)(myRow["account"]);
            NewRow.Mobile = (string)(myRow["Mobile"]);
            NewRow.TaxNumber = (string)(myRow["TaxNumber"]);
            NewRow.paytype = (string)(myRow["paytype"]);
            NewRow.note = (string)(myRow["note"]);
            NewRow.total = decimal.Parse(myRow["total"].ToString()); ;
            NewRow.totalnet = decimal.Parse(myRow["totalnet"].ToString()); ;
            NewRow.extra = decimal.Parse(myRow["Extra"].ToString());
            NewRow.discount = decimal.Parse(myRow["discount"].ToString());
            NewRow.extraval = decimal.Parse(myRow["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(myRow["discountval"].ToString());
            NewRow.valin = decimal.Parse(myRow["valin"].ToString());
            NewRow.valout = decimal.Parse(myRow["valout"].ToString());
            lstData.Add(NewRow);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Reads through the shared DBReader instead of the adapter, so DBConnection must already be
    /// open. Each row read overwrites the same object, so with several matches the last row
    /// returned wins. With no match, the default instance comes back, with guid equal to
    /// Guid.Empty, zeros and null strings.
    /// </summary>
    public static vwBillsFee FindBy(string dbcolumn, object val)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        vwBillsFee NewRow = new vwBillsFee();
        // The parameter name is built from the column name. For dbcolumn "number" the SQL reads
        // WHERE number = @number, and the next line adds "@number", so the two stay in step.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillsFee WHERE {0} = {1} and (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            NewRow.guid = new Guid((DBConnectSqlite.DBReader["guid"].ToString()));
            NewRow.number = (int)DBConnectSqlite.DBReader["number"];
            NewRow.billtype = (string)(DBConnectSqlite.DBReader["billtype"]);
            NewRow.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
            NewRow.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
            NewRow.account = (string)(DBConnectSqlite.DBReader["account"]);
            NewRow.Mobile = (string)(DBConnectSqlite.DBReader["Mobile"]);
            NewRow.TaxNumber = (string)(DBConnectSqlite.DBReader["TaxNumber"]);
            NewRow.paytype = (string)(DBConnectSqlite.DBReader["paytype"]);
            NewRow.note = (string)(DBConnectSqlite.DBReader["note"]);
            NewRow.total = decimal.Parse(DBConnectSqlite.DBReader["total"].ToString());
            NewRow.totalnet = decimal.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
            NewRow.extra = decimal.Parse(DBConnectSqlite.DBReader["Extra"].ToString());
            NewRow.discount = decimal.Parse(DBConnectSqlite.DBReader["discount"].ToString());
            NewRow.extraval = decimal.Parse(DBConnectSqlite.DBReader["ExtraVal"].ToString());
            NewRow.discountval = decimal.Parse(DBConnectSqlite.DBReader["discountval"].ToString());
            NewRow.valin = decimal.Parse(DBConnectSqlite.DBReader["valin"].ToString());
            NewRow.valout = decimal.Parse(DBConnectSqlite.DBReader["valout"].ToString());
        }
        // Closing the reader frees the connection for the next command. An exception inside the
        // loop skips both this Close and the Clear below.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return NewRow;

    }

    /// <summary>
    /// Uses the same column and parameter naming as FindBy, but counts the matching rows within the
    /// standard filter. It returns true for one or more matches.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        bool result = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBillsFee WHERE {0} = {1} and (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // count(*) comes back as a 64-bit integer, so it is turned into text and parsed as int.
        var count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }

    /// <summary>
    /// Returns the DISTINCT values of one column within the standard filter, in the order the
    /// reader yields them.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        List<string> result = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillsFee  where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The string cast throws InvalidCastException if any distinct value is NULL or not
            // text, so the column must hold text in every row that passes the filter.
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }

    /// <summary>
    /// Counts the filtered rows first because MAX over no rows returns NULL, whose text is empty
    /// and would make int.Parse throw. With no rows it returns the count, which is 0. For example,
    /// filtered values 3, 7 and 12 return 12.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillsFee where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillsFee where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn), DBConnectSqlite.DBConnection);
            var result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return result;
        }
        else
            return count;

    }

    public static int GetCount(string dbcolumn, object val)
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBillsFee WHERE {0} = @val and (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
    /// <summary>
    /// Counts all rows that pass the standard filter; this is the same count GetMaxNumber checks
    /// before taking MAX.
    /// </summary>
    public static int GetCount()
    {
        var forw = "مبيعات";
        var back = "مرتجع مبيعات";
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillsFee where (TaxNumber>0 or billtype='" + forw + "' or billtype='" + back + "')", DBConnectSqlite.DBConnection);
        int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return result;
    }
}
