/*
 * Maps rows of the vwBillPrint table in a SQLite database to objects of this class, one object per
 * row, each holding bill-level fields (number, account, pay type, totals) and line-level fields
 * (material, quantity, price, line total). Instance methods write the object's own values through
 * the shared command in DBConnectSqlite.DBCommand, and only set its text. Static methods build a
 * new shared command, run it, and either load every matching row into the static lstData and
 * dtData or return one object, a flag, a list or a count. Because all methods share that one
 * command, most of them clear its parameters after running so the next call starts without
 * leftovers. The DataGUI attributes carry a display name, format string, width and control name
 * for each property.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Each instance is one row of vwBillPrint, while the static lstData and dtData hold whatever
/// result set the last Fill overload loaded.
/// </summary>
public class vwBillPrint
{

    /// <summary>
    /// Key column that Update, Delete and Fill(Guid) match on.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }

    /// <summary>
    /// N0 shows the integer with group separators and no decimals, e.g. 1234 as "1,234" under an
    /// English culture.
    /// </summary>
    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "billtype", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
    public string billtype { get; set; }

    [DataGUI(GUIName = "accountcode", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtaccountcode")]
    public int accountcode { get; set; }

    [DataGUI(GUIName = "accountname", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtaccountname")]
    public string accountname { get; set; }

    [DataGUI(GUIName = "paytype", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpaytype")]
    public string paytype { get; set; }

    /// <summary>
    /// The format pads day and month to two digits and shows a four-digit year.
    /// </summary>
    [DataGUI(GUIName = "billdate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtbilldate")]
    public DateTime billdate { get; set; }

    [DataGUI(GUIName = "note", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtnote")]
    public string note { get; set; }

    /// <summary>
    /// N2 shows two decimals, e.g. 12.5 as "12.50".
    /// </summary>
    [DataGUI(GUIName = "total", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotal")]
    public float total { get; set; }

    [DataGUI(GUIName = "totalnet", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txttotalnet")]
    public float totalnet { get; set; }

    [DataGUI(GUIName = "extra", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtextra")]
    public float extra { get; set; }

    [DataGUI(GUIName = "discount", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscount")]
    public float discount { get; set; }

    [DataGUI(GUIName = "ExtraVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtExtraVal")]
    public float ExtraVal { get; set; }

    [DataGUI(GUIName = "discountval", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtdiscountval")]
    public float discountval { get; set; }

    [DataGUI(GUIName = "matcode", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmatcode")]
    public string matcode { get; set; }

    [DataGUI(GUIName = "matname", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmatname")]
    public string matname { get; set; }

    [DataGUI(GUIName = "qty", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtqty")]
    public float qty { get; set; }

    [DataGUI(GUIName = "price", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtprice")]
    public float price { get; set; }

    [DataGUI(GUIName = "bodytotal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtbodytotal")]
    public float bodytotal { get; set; }

    [DataGUI(GUIName = "bodynote", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbodynote")]
    public string bodynote { get; set; }


	public void Insert()
	{
		// VALUES has no column list, so the placeholders must follow the table's column order
		// exactly, and the table must have these twenty columns and no more.
		DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwBillPrint VALUES (@guid, @number, @billtype, @accountcode, @accountname, @paytype, @billdate, @note, @total, @totalnet, @extra, @discount, @ExtraVal, @discountval, @matcode, @matname, @qty, @price, @bodytotal, @bodynote)";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", this.billtype);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountcode", this.accountcode);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountname", this.accountname);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", this.paytype);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", this.billdate);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", this.total);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", this.totalnet);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", this.extra);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", this.discount);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", this.ExtraVal);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discountval", this.discountval);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matcode", this.matcode);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matname", this.matname);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", this.qty);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", this.price);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodytotal", this.bodytotal);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodynote", this.bodynote);
		// Insert never creates a command; DBConnectSqlite.DBCommand must already exist with an
		// open connection, usually one left by a static method.
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		// Clearing stops these twenty parameters from being carried into the next statement run on
		// the same shared command.
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void Update()
	{
		// Every row whose guid equals this object's guid gets all nineteen other columns
		// overwritten; if no row matches, nothing changes and the affected-row count from
		// ExecuteNonQuery is ignored.
		DBConnectSqlite.DBCommand.CommandText = "UPDATE vwBillPrint SET number = @number, billtype = @billtype, accountcode = @accountcode, accountname = @accountname, paytype = @paytype, billdate = @billdate, note = @note, total = @total, totalnet = @totalnet, extra = @extra, discount = @discount, ExtraVal = @ExtraVal, discountval = @discountval, matcode = @matcode, matname = @matname, qty = @qty, price = @price, bodytotal = @bodytotal, bodynote = @bodynote WHERE guid = @guid";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", this.number);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", this.billtype);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountcode", this.accountcode);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountname", this.accountname);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", this.paytype);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", this.billdate);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", this.note);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", this.total);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", this.totalnet);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", this.extra);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", this.discount);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", this.ExtraVal);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discountval", this.discountval);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matcode", this.matcode);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matname", this.matname);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", this.qty);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", this.price);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodytotal", this.bodytotal);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodynote", this.bodynote);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void Delete()
	{
		// Removes every row whose guid matches this object's guid, however many there are.
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillPrint WHERE guid = @guid";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", this.guid);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteBy(string dbcolumn, object val)
	{
		// dbcolumn is used both as the column name and as the parameter name, e.g. "matcode" gives
		// "WHERE matcode = @matcode". It must therefore be a plain column name that is also valid
		// after the @ sign.
		DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwBillPrint  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteALL()
	{
		// Removes all rows in the table. The Clear below also drops parameters left by any earlier
		// call.
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillPrint";
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// Loads the whole table. New list and table objects are assigned first, so callers holding the
	/// old lstData or dtData keep the previous results unchanged.
	/// </summary>
	public static void Fill()
	{
		lstData = new List<vwBillPrint>();
		dtData = new DataTable();
		// Replaces the shared command, so later instance calls such as Insert reuse this command
		// object and its connection.
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillPrint", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow row in dtData.Rows)
		{
			vwBillPrint view = new vwBillPrint();
			// The guid goes through ToString and the Guid constructor, so the stored text must be
			// in a GUID format or a FormatException is thrown.
			view.guid = new Guid(row["guid"].ToString());
			// A direct cast succeeds only when the cell holds a boxed int; a DBNull or another
			// numeric type throws InvalidCastException.
			view.number = (int)row["number"];
			// The string cast throws on DBNull, so text columns must hold a value in every row
			// read here.
			view.billtype = (string)row["billtype"];
			view.accountcode = (int)row["accountcode"];
			view.accountname = (string)row["accountname"];
			view.paytype = (string)row["paytype"];
			view.billdate = (DateTime)row["billdate"];
			view.note = (string)row["note"];
			// Each numeric value is converted to text and parsed back under the current culture,
			// e.g. 12.5 becomes "12.5" and then 12.5f. A DBNull gives an empty string, which
			// float.Parse rejects.
			view.total = float.Parse(row["total"].ToString());
			view.totalnet = float.Parse(row["totalnet"].ToString());
			view.extra = float.Parse(row["extra"].ToString());
			view.discount = float.Parse(row["discount"].ToString());
			view.ExtraVal = float.Parse(row["ExtraVal"].ToString());
			view.discountval = float.Parse(row["discountval"].ToString());
			view.matcode = (string)row["matcode"];
			view.matname = (string)row["matname"];
			view.qty = float.Parse(row["qty"].ToString());
			view.price = float.Parse(row["price"].ToString());
			view.bodytotal = float.Parse(row["bodytotal"].ToString());
			view.bodynote = (string)row["bodynote"];
			// Rows are added in dtData.Rows order, so lstData[i] and dtData.Rows[i] describe the
			// same row.
			lstData.Add(view);
		}
	}

	/// <summary>
	/// Same loading as Fill() but limited to one guid. When nothing matches, lstData ends up empty
	/// rather than null.
	/// </summary>
	public static void Fill(Guid guid)
	{
		lstData = new List<vwBillPrint>();
		dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillPrint WHERE guid = @guid", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow row in dtData.Rows)
		{
			vwBillPrint view = new vwBillPrint();
			view.guid = new Guid(row["guid"].ToString());
			view.number = (int)row["number"];
			view.billtype = (string)row["billtype"];
			view.accountcode = (int)row["accountcode"];
			view.accountname = (string)row["accountname"];
			view.paytype = (string)row["paytype"];
			view.billdate = (DateTime)row["billdate"];
			view.note = (string)row["note"];
			view.total = float.Parse(row["total"].ToString());
			view.totalnet = float.Parse(row["totalnet"].ToString());
			view.extra = float.Parse(row["extra"].ToString());
			view.discount = float.Parse(row["discount"].ToString());
			view.ExtraVal = float.Parse(row["ExtraVal"].ToString());
			view.discountval = float.Parse(row["discountval"].ToString());
			view.matcode = (string)row["matcode"];
			view.matname = (string)row["matname"];
			view.qty = float.Parse(row["qty"].ToString());
			view.price = float.Parse(row["price"].ToString());
			view.bodytotal = float.Parse(row["bodytotal"].ToString());
			view.bodynote = (string)row["bodynote"];
			lstData.Add(view);
		}
		// This command carried @guid, so it is cleared before another caller reuses the shared
		// command.
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public static void Fill(string dbcolumn, object val)
	{
		lstData = new List<vwBillPrint>();
		dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillPrint WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow row in dtData.Rows)
		{
			vwBillPrint view = new vwBillPrint();
			view.guid = new Guid(row["guid"].ToString());
			view.number = (int)row["number"];
			view.billtype = (string)row["billtype"];
			view.accountcode = (int)row["accountcode"];
			view.accountname = (string)row["accountname"];
			view.paytype = (string)row["paytype"];
			view.billdate = (DateTime)row["billdate"];
			view.note = (string)row["note"];
			view.total = float.Parse(row["total"].ToString());
			view.totalnet = float.Parse(row["totalnet"].ToString());
			view.extra = float.Parse(row["extra"].ToString());
			view.discount = float.Parse(row["discount"].ToString());
			view.ExtraVal = float.Parse(row["ExtraVal"].ToString());
			view.discountval = float.Parse(row["discountval"].ToString());
			view.matcode = (string)row["matcode"];
			view.matname = (string)row["matname"];
			view.qty = float.Parse(row["qty"].ToString());
			view.price = float.Parse(row["price"].ToString());
			view.bodytotal = float.Parse(row["bodytotal"].ToString());
			view.bodynote = (string)row["bodynote"];
			lstData.Add(view);
		}
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// When the second argument is typed as string, C# overload resolution picks this LIKE search
	/// over the object overload. Passing (object)"x" reaches the equality filter instead.
	/// </summary>
	public static void Fill(string dbcolumn, string keyword)
	{
		// Quotes are removed and spaces become wildcards, so "red box" becomes the pattern
		// "%red%box%": both words in that order with anything between. A null keyword throws at
		// Replace.
		keyword = keyword.Replace("'", "");
		keyword = keyword.Replace(" ", "%");
		lstData = new List<vwBillPrint>();
		dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillPrint WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
		// The surrounding % signs make the match a contains-search rather than a prefix or exact
		// match.
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow row in dtData.Rows)
		{
			vwBillPrint view = new vwBillPrint();
			view.guid = new Guid(row["guid"].ToString());
			view.number = (int)row["number"];
			view.billtype = (string)row["billtype"];
			view.accountcode = (int)row["accountcode"];
			view.accountname = (string)row["accountname"];
			view.paytype = (string)row["paytype"];
			view.billdate = (DateTime)row["billdate"];
			view.note = (string)row["note"];
			view.total = float.Parse(row["total"].ToString());
			view.totalnet = float.Parse(row["totalnet"].ToString());
			view.extra = float.Parse(row["extra"].ToString());
			view.discount = float.Parse(row["discount"].ToString());
			view.ExtraVal = float.Parse(row["ExtraVal"].ToString());
			view.discountval = float.Parse(row["discountval"].ToString());
			view.matcode = (string)row["matcode"];
			view.matname = (string)row["matname"];
			view.qty = float.Parse(row["qty"].ToString());
			view.price = float.Parse(row["price"].ToString());
			view.bodytotal = float.Parse(row["bodytotal"].ToString());
			view.bodynote = (string)row["bodynote"];
			lstData.Add(view);
		}
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// Always returns a new object. With no match it keeps every property at its type default; with
	/// several matches each row overwrites the last, so the last row read wins.
	/// </summary>
	public static vwBillPrint FindBy(string dbcolumn, object val)
	{
		vwBillPrint view = new vwBillPrint();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillPrint WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
		while (DBConnectSqlite.DBReader.Read())
		{
			view.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
			view.number = (int)DBConnectSqlite.DBReader["number"];
			view.billtype = (string)DBConnectSqlite.DBReader["billtype"];
			view.accountcode = (int)DBConnectSqlite.DBReader["accountcode"];
			view.accountname = (string)DBConnectSqlite.DBReader["accountname"];
			view.paytype = (string)DBConnectSqlite.DBReader["paytype"];
			view.billdate = (DateTime)DBConnectSqlite.DBReader["billdate"];
			view.note = (string)DBConnectSqlite.DBReader["note"];
			view.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());
			view.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());
			view.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());
			view.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());
			view.ExtraVal = float.Parse(DBConnectSqlite.DBReader["ExtraVal"].ToString());
			view.discountval = float.Parse(DBConnectSqlite.DBReader["discountval"].ToString());
			view.matcode = (string)DBConnectSqlite.DBReader["matcode"];
			view.matname = (string)DBConnectSqlite.DBReader["matname"];
			view.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());
			view.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
			view.bodytotal = float.Parse(DBConnectSqlite.DBReader["bodytotal"].ToString());
			view.bodynote = (string)DBConnectSqlite.DBReader["bodynote"];
		}
		// Closing the shared reader before returning lets the connection run the next command that
		// reuses DBConnectSqlite.DBReader.
		DBConnectSqlite.DBReader.Close();
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return view;
	}

	/// <summary>
	/// Returns true for one or more matching rows. The parameter is named after the column, as in
	/// DeleteBy.
	/// </summary>
	public static bool IsExist(string dbcolumn, object val)
	{
		bool Result = false;
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBillPrint WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		// ExecuteScalar returns the count as a boxed value; converting it to text and then
		// int.Parse gives an int whatever numeric type the provider boxed.
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		Result = count > 0;
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return Result;
	}

	/// <summary>
	/// Returns each distinct value of the column once, in whatever order SQLite yields without
	/// ORDER BY.
	/// </summary>
	public static List<string> GetUniqueList(string dbcolumn)
	{
		List<string> lst = new List<string>();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillPrint", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
		while (DBConnectSqlite.DBReader.Read())
		{
			// The reader can be indexed by dbcolumn because the single result column takes the
			// selected column's name. The cast requires text values and no DBNull.
			lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
		}
		DBConnectSqlite.DBReader.Close();
		return lst;
	}

	/// <summary>
	/// Returns the largest value of dbcolumn, e.g. 7 for values 3, 7 and 5, or 0 when the table is
	/// empty.
	/// </summary>
	public static int GetMaxNumber(string dbcolumn)
	{
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillPrint", DBConnectSqlite.DBConnection);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		// The count check comes first because MAX over no rows yields NULL. Its text is empty,
		// which int.Parse would reject, so an empty table returns the count, 0, instead.
		if (count >= 1)
		{
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillPrint", dbcolumn), DBConnectSqlite.DBConnection);
			// The maximum must print as an integer; a column whose largest value is 12.5 would
			// make int.Parse throw.
			int MaxValue = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			DBConnectSqlite.DBCommand.Parameters.Clear();
			return MaxValue;
		}
		else
		{
			return count;
		}
	}

	public static int GetCount(string dbcolumn, object val)
	{
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBillPrint WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return count;
	}

	/// <summary>
	/// Counts every row in the table; no parameters are involved, so none are cleared.
	/// </summary>
	public static int GetCount()
	{
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillPrint", DBConnectSqlite.DBConnection);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		return count;
	}

	/// <summary>
	/// Null until the first Fill call, then replaced by a new list on each Fill.
	/// </summary>
	public static List<vwBillPrint> lstData;

	/// <summary>
	/// Raw rows from the last Fill, in the same order as lstData.
	/// </summary>
	public static DataTable dtData;

}
