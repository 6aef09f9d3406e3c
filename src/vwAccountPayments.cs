/*
 * Loads rows of the vwAccountPayments source into instances of this class, one instance per row,
 * and answers lookup, existence, count, distinct-value and maximum queries against it. Every query
 * goes through the static DBConnectSqlite members. Each method replaces DBConnectSqlite.DBCommand,
 * and most methods clear its parameters afterwards. The Fill overloads and FillNoDate return
 * nothing. Instead they replace the static lstData list and dtData table, which callers read after
 * the call. Date filters compare the billdated column with the tick count of midnight at the start
 * of each given day.
 */
using System;
using SQLite = System.Data.SQLite;
using System.Data;
 
using System.Windows.Forms;

/// <summary>
/// Each instance holds one row of vwAccountPayments. Every property carries a DataGUI attribute
/// holding a caption, a format string, a visibility flag, a width and a control name. The static
/// methods do all the database work.
/// </summary>
public class vwAccountPayments
{
/// <summary>
/// Every Fill overload and FillNoDate sets this to a new list before querying. A list reference
/// taken before a later call keeps the older rows, and the field stays null until the first call.
/// </summary>
public static System.Collections.Generic.List<vwAccountPayments> lstData;

/// <summary>
/// This holds the raw table the adapter filled, with the same rows in the same order as lstData.
/// Each Fill call replaces it.
/// </summary>
public static System.Data.DataTable dtData;

/// <summary>
/// The attribute marks this key as hidden (Visibility false), and it has no control name.
/// </summary>
[DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
public System.Guid guid { get; set; }

[DataGUI(GUIName = "رقم المستند", Formatting = "", Visibility = true, Width = 100, ControlName = "number")]
public decimal number { get; set; }

[DataGUI(GUIName = "نوع العملية", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
public string billtype { get; set; }

[DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
public string paytype { get; set; }

/// <summary>
/// The format string dd/MM/yyyy shows a two-digit day, then a two-digit month, then a four-digit
/// year, separated by slashes.
/// </summary>
[DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
public System.DateTime billdate { get; set; }

/// <summary>
/// This is the value the date-range filters compare against DateTime.Date.Ticks, so range queries
/// filter on this hidden column rather than on billdate.
/// </summary>
[DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
public decimal billdated { get; set; }

[DataGUI(GUIName = "accountguid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
public System.Guid accountguid { get; set; }

[DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtName")]
public string Name { get; set; }

[DataGUI(GUIName = "نوع الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAccType")]
public string AccType { get; set; }

/// <summary>
/// The format string N2 shows two decimals with group separators. For example, 1234.5 appears as
/// 1,234.50 in a culture that uses comma grouping and a dot decimal.
/// </summary>
[DataGUI(GUIName = "الإيرادات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtamountin")]
public decimal amountin { get; set; }

[DataGUI(GUIName = "المصروفات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtamountout")]
public decimal amountout { get; set; }

[DataGUI(GUIName = "البيان", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
public string note { get; set; }

//*********************************************************************
public static void Fill()
{
// The list and table are reset before the query runs. If the query or a row conversion throws,
// lstData is left empty or partly filled rather than holding the previous results.
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
// If the connection is closed, a data adapter opens it for the fill and closes it again. This lets
// Fill run whatever the connection state, unlike the reader and scalar methods below.
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
// The number goes through its text form and decimal.Parse, which uses the current culture's
// decimal separator.
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
// new Guid(string) needs text in a GUID format; any other stored text makes it throw
// FormatException.
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
// Direct string casts need a non-null value. A NULL column arrives as DBNull, and the cast then
// throws InvalidCastException.
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
// The cast only succeeds if the provider returns this column as a DateTime.
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}

}
//*********************************************************************
public static void Fill(System.Guid guid)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// This overload filters on the row's own guid column, not accountguid, so it returns at most the
// rows sharing that key.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE guid = @guid " , DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid",guid);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
// Clearing empties the parameter list of the shared command once the rows are read. The command
// object itself remains in DBConnectSqlite.DBCommand.
DBConnectSqlite.DBCommand.Parameters.Clear();

}
//*********************************************************************
public static void Fill(System.Guid guid, System.DateTime dtFrom, System.DateTime dtTo)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// This selects one account's rows, by accountguid, within an inclusive day range. The ?
// placeholders are positional, so the AddWithValue calls must stay in the same order as the ?
// marks. The names given to them do not appear in the SQL text.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE accountguid = ? AND billdated >= ? AND billdated <= ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid",guid);
// .Date drops the time of day before .Ticks is taken. A dtTo carrying an afternoon time therefore
// becomes the tick count of that day's midnight, and the upper bound only admits billdated values
// up to that midnight.
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

//*********************************************************************
public static void Fill(System.DateTime dtFrom, System.DateTime dtTo)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// This overload has no account or pay-type filter, so it returns every row whose billdated falls
// between the two midnights, inclusive.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE   billdated >= ? AND billdated <= ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
// This overload alone guards the amounts. A NULL amountin reaches decimal.Parse as the empty
// string from DBNull.ToString(), which throws, and the catch stores 0 instead. The other overloads
// let that exception leave Fill.
try
{
    lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
}
catch (Exception ex)
{
    lclvwAccountPayments.amountin = 0;
    
}

// This does the same for amountout: unparsable or NULL text becomes 0 rather than stopping the
// loop.
try
{
    lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
}
catch (Exception ex)
{
    lclvwAccountPayments.amountout = 0;
}
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

public static void Fill(System.DateTime dtFrom, System.DateTime dtTo, string paytype)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// paytype comes first in the WHERE clause, so its parameter is added first, followed by the two
// day bounds.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE paytype = ? AND  (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype",paytype);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}


//*********************************************************************
public static void Fill(string AccType, System.DateTime dtFrom, System.DateTime dtTo, string paytype)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// The query tests paytype before accType, which is why the paytype parameter is added ahead of
// AccType even though the method takes AccType first. SQLite matches the column name accType
// regardless of case.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE paytype = ? AND accType = ? AND (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype",paytype);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accType",AccType);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

//*********************************************************************
public static void Fill(string AccType, System.DateTime dtFrom, System.DateTime dtTo)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// This filters by account type and the inclusive day range only, across every pay type.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE  accType = ? AND (billdated >= ? AND billdated <= ?)", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accType",AccType);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

//*********************************************************************
public static void FillNoDate(System.Guid guid, string paytype)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// This filters by account and pay type with no date bounds. The two parameters follow the order of
// the ? marks.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE accountguid = ?  AND PayType = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid",guid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype",paytype);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

//*********************************************************************
public static void Fill(System.Guid guid, System.DateTime dtFrom, System.DateTime dtTo, string paytype)
{
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// The four parameters below are added as account, from-day, to-day, pay type, matching the order
// of the four ? marks.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT * FROM vwAccountPayments WHERE accountguid = ? AND (billdated >= ? AND billdated <= ?) AND PayType = ?", DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid",guid);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom",dtFrom.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtTo",dtTo.Date.Ticks);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype",paytype);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}

//*********************************************************************
public static void Fill(string dbcolumn,object val)
{
// A call such as Fill("Name", "x") binds to the string overload below and runs a LIKE search,
// because C# prefers the exact string match. Passing the value typed as object selects this
// equality filter instead.
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
// The column name is placed into the SQL text as given, so it must name a column of
// vwAccountPayments. Only the value is bound as a parameter.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT * FROM vwAccountPayments WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val",val);
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}
//*********************************************************************
public static void Fill(string dbcolumn, string keyword)
{
//clear apostrophe
keyword = keyword.Replace("'", "");
//apply sqlite search pattern
keyword = keyword.Replace(" ", "%");

// By this point the keyword is already rewritten. A null keyword would have thrown at the first
// Replace, before any query runs.
lstData = new System.Collections.Generic.List<vwAccountPayments>();
dtData = new System.Data.DataTable();
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT * FROM vwAccountPayments WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
// The rewritten keyword is wrapped in % on both sides. For example, "ab c" becomes "ab%c" and then
// "%ab%c%", which matches any text containing ab followed later by c. An empty keyword gives "%%",
// matching every non-null value.
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
DBConnectSqlite.DBAdapter = new SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
DBConnectSqlite.DBAdapter.Fill(dtData);

foreach (DataRow row in dtData.Rows)
{
var lclvwAccountPayments = new vwAccountPayments();
lclvwAccountPayments.number = decimal.Parse(row["number"].ToString());
lclvwAccountPayments.guid = new Guid(row["guid"].ToString());
lclvwAccountPayments.billtype = (string)row["billtype"];
lclvwAccountPayments.paytype = (string)row["paytype"];
lclvwAccountPayments.billdate = (DateTime)row["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(row["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(row["accountguid"].ToString());
lclvwAccountPayments.Name = (string)row["Name"];
lclvwAccountPayments.AccType = (string)row["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(row["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(row["amountout"].ToString());
lclvwAccountPayments.note = (string)row["note"];
 
lstData.Add(lclvwAccountPayments);
}
DBConnectSqlite.DBCommand.Parameters.Clear();

}
//*********************************************************************
public static vwAccountPayments FindBy(string dbcolumn, object val)
{
// This instance is returned even when no row matches. In that case it keeps the defaults:
// Guid.Empty, zero amounts and null strings.
vwAccountPayments lclvwAccountPayments = new vwAccountPayments();
// The parameter name is built from the column name. For "number" the SQL reads number = @number,
// and the AddWithValue call below uses that same name.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT * FROM vwAccountPayments WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
// Unlike an adapter fill, ExecuteReader does not open the connection, so DBConnection must already
// be open here.
DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

// Each row read overwrites the same instance, so when several rows match, the values of the last
// row read are returned.
while (DBConnectSqlite.DBReader.Read())
{
lclvwAccountPayments.number = decimal.Parse(DBConnectSqlite.DBReader["number"].ToString());
lclvwAccountPayments.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
lclvwAccountPayments.billtype = (string)DBConnectSqlite.DBReader["billtype"];
lclvwAccountPayments.paytype = (string)DBConnectSqlite.DBReader["paytype"];
lclvwAccountPayments.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
lclvwAccountPayments.billdated = decimal.Parse(DBConnectSqlite.DBReader["billdated"].ToString());
lclvwAccountPayments.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
lclvwAccountPayments.Name = (string)DBConnectSqlite.DBReader["Name"];
lclvwAccountPayments.AccType = (string)DBConnectSqlite.DBReader["AccType"];
lclvwAccountPayments.amountin = decimal.Parse(DBConnectSqlite.DBReader["amountin"].ToString());
lclvwAccountPayments.amountout = decimal.Parse(DBConnectSqlite.DBReader["amountout"].ToString());
lclvwAccountPayments.note = (string)DBConnectSqlite.DBReader["note"];
}
// The shared reader is closed before returning so that later commands on the same connection can
// run. Parameters are cleared on the line after.
DBConnectSqlite.DBReader.Close();
DBConnectSqlite.DBCommand.Parameters.Clear();
return lclvwAccountPayments;

}

//*********************************************************************
public static bool IsExist(string dbcolumn,object val)
{
bool result = false;
// This counts matching rows rather than fetching them. The parameter is named after the column, as
// in FindBy.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT count(*) FROM vwAccountPayments WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
// The count comes back through ExecuteScalar, then its text is parsed into an int.
int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
// Any count of one or more gives true; zero gives false.
result = (count > 0);
DBConnectSqlite.DBCommand.Parameters.Clear();
return result;


}
//*********************************************************************
public static System.Collections.Generic.List<string> GetUniqueList(string dbcolumn)
{
System.Collections.Generic.List<string> lclList = new System.Collections.Generic.List<string>();
// DISTINCT returns each value of the column once. The column name goes into the SQL text directly,
// and there is no WHERE clause.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwAccountPayments", dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

while (DBConnectSqlite.DBReader.Read())
{
// The reader is indexed by the same column name, and every value is cast to string. A NULL or
// non-text value in that column throws here and leaves the reader open.
lclList.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
}
DBConnectSqlite.DBReader.Close();
return lclList;
}


//*********************************************************************
public static int GetMaxNumber(string dbcolumn)
{
// Rows are counted first because MAX over an empty source yields NULL. Its empty text would make
// int.Parse throw, so the count check avoids that.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwAccountPayments", DBConnectSqlite.DBConnection);
int RecCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

// With at least one row, the maximum is returned. Otherwise RecCount, which is 0 here, is
// returned. For example, rows whose largest value is 57 give 57, and an empty source gives 0.
if (RecCount >= 1)
{
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwAccountPayments",dbcolumn), DBConnectSqlite.DBConnection);
// int.Parse needs the maximum's text to be a whole number. A value such as 12.5 in that column
// would throw.
int lclResult = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
DBConnectSqlite.DBCommand.Parameters.Clear();
return lclResult;
}
else{ return RecCount; }


}
//*********************************************************************
public static int GetCount(string dbcolumn, object val)
{
// This counts rows where the named column equals the bound value. The column name is written into
// the SQL text, and the value uses the fixed parameter name @val.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwAccountPayments WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
DBConnectSqlite.DBCommand.Parameters.Clear();
return result;

}
//*********************************************************************
public static int GetCount()
{
// This counts every row of vwAccountPayments with no filter. It adds no parameters, so it clears
// none.
DBConnectSqlite.DBCommand = new SQLite.SQLiteCommand("SELECT COUNT(*) FROM vwAccountPayments", DBConnectSqlite.DBConnection);
int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
return result;

}

}
