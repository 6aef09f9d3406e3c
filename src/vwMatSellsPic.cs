/*
 * Maps rows of the SQLite table or view vwMatSellsPic to objects of this class and back: it
 * inserts, updates and deletes rows, loads them through filters, looks one up, and counts them.
 * Every method goes through the shared DBConnectSqlite command, connection, adapter and reader, so
 * calls have to run one at a time, and each call leaves that command holding whatever text it last
 * set. The Fill overloads replace the static lstData and dtData with the rows of the latest query,
 * holding the same rows twice: raw in the DataTable and converted in the list. Insert, Update and
 * Delete use one instance's property values and key on guid, while the static helpers take a
 * column name that is spliced into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Each instance holds the fields of one vwMatSellsPic row. The DataGUI attributes carry display
/// metadata for code outside this file: a caption, a .NET format string, visibility, column width
/// and a control name.
/// </summary>
public class vwMatSellsPic
{

	/// <summary>
	/// Result of the most recent Fill call, one object per row in query order. Every Fill assigns a
	/// new list here, so a reference held from an earlier call keeps the old rows.
	/// </summary>
	public static List<vwMatSellsPic> lstData;
	/// <summary>
	/// The same rows as lstData in their raw DataTable form, also replaced by every Fill.
	/// </summary>
	public static DataTable dtData;

	/// <summary>
	/// Row key. Update, Delete and Fill(Guid) select by it, and the loaders rebuild it from the
	/// column's text form, so the stored value must convert to text that the Guid constructor can
	/// parse.
	/// </summary>
	[DataGUI(GUIName = "guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
	public System.Guid guid { get; set; }

	/// <summary>
	/// Sort key for the Fill overloads that order by it descending, so the highest number comes
	/// first. N0 shows group separators and no decimals, e.g. 12345 as 12,345.
	/// </summary>
	[DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
	public int number { get; set; }

	[DataGUI(GUIName = "نوع الفاتورة", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbilltype")]
	public string billtype { get; set; }

	[DataGUI(GUIName = "رمز العميل", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtaccountcode")]
	public int accountcode { get; set; }

	[DataGUI(GUIName = "اسم العميل", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtaccountname")]
	public string accountname { get; set; }

	[DataGUI(GUIName = "طريقة الدفع", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtpaytype")]
	public string paytype { get; set; }

	/// <summary>
	/// The format hh:mm tt shows only the time of day on a 12-hour clock, e.g. 14:05 as 02:05 PM.
	/// The date-range filters use billdated, not this field.
	/// </summary>
	[DataGUI(GUIName = "وقت البدء", Formatting = "hh:mm tt", Visibility = true, Width = 100, ControlName = "dtbilldate")]
	public DateTime billdate { get; set; }

	/// <summary>
	/// Both range overloads of Fill compare this value with DateTime.Ticks, so it holds a tick
	/// count. A row falls inside a range when dtFrom.Ticks &lt;= billdated &lt;= dtEnd.Ticks, with
	/// both ends included.
	/// </summary>
	[DataGUI(GUIName = "billdated", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtbilldated")]
	public long billdated { get; set; }

	[DataGUI(GUIName = "البيان", Formatting = "", Visibility = false, Width = 100, ControlName = "Txtnote")]
	public string note { get; set; }

	/// <summary>
	/// N2 keeps two decimals, e.g. 3.5 shows as 3.50. The money fields are float, which holds about
	/// seven significant digits.
	/// </summary>
	[DataGUI(GUIName = "الإجمالي", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txttotal")]
	public float total { get; set; }

	[DataGUI(GUIName = "الصافي", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txttotalnet")]
	public float totalnet { get; set; }

	[DataGUI(GUIName = "الإضافي", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txtextra")]
	public float extra { get; set; }

	[DataGUI(GUIName = "الخصم", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txtdiscount")]
	public float discount { get; set; }

	[DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmatcode")]
	public string groupname { get; set; }

	[DataGUI(GUIName = "رمز الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmatcode")]
	public string matcode { get; set; }

	[DataGUI(GUIName = "اسم الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtmatname")]
	public string matname { get; set; }

	[DataGUI(GUIName = "الكمية", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txtqty")]
	public float qty { get; set; }

	[DataGUI(GUIName = "السعر", Formatting = "N2", Visibility = false, Width = 100, ControlName = "Txtprice")]
	public float price { get; set; }

	[DataGUI(GUIName = "السعر الإجمالي", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtbodytotal")]
	public float bodytotal { get; set; }

	[DataGUI(GUIName = "وقت الانتهاء", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbodynote")]
	public string bodynote { get; set; }

	/// <summary>
	/// Read back with a direct byte[] cast, so a NULL or non-blob value in this column makes every
	/// Fill and FindBy throw.
	/// </summary>
	[DataGUI(GUIName = "الصورة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPic")]
	public byte[] Pic { get; set; }

    #region Database Connection Methods

    /// <summary>
    /// Binds every property by name and runs an INSERT with no column list. The table's columns
    /// must therefore match the order of the VALUES list, guid first and Pic twenty-first. It
    /// reuses the shared DBCommand left by the previous call and changes only its text, then clears
    /// the parameters so they do not carry over to the next command.
    /// </summary>
    public void Insert()
	{

		DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwMatSellsPic VALUES (@guid, @number, @billtype, @accountcode, @accountname, @paytype, @billdate, @billdated, @note, @total, @totalnet, @extra, @discount, @GroupName, @matcode, @matname, @qty, @price, @bodytotal, @bodynote, @Pic)";

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountcode", accountcode);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountname", accountname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", billdate);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", totalnet);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", extra);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", discount);

		// The parameter is spelled @GroupName while the property is groupname; the name only has
		// to match the placeholder in the SQL text.
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", groupname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matcode", matcode);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matname", matname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodytotal", bodytotal);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodynote", bodynote);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", Pic);

		DBConnectSqlite.DBCommand.ExecuteNonQuery();

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Writes every non-key property onto the row whose guid matches this instance. The parameters
	/// are named, so adding guid last still fills the WHERE clause. If no row matches, nothing
	/// changes and ExecuteNonQuery simply affects zero rows.
	/// </summary>
	public void Update()
	{

		DBConnectSqlite.DBCommand.CommandText = "UPDATE vwMatSellsPic SET number = @number, billtype = @billtype, accountcode = @accountcode, accountname = @accountname, paytype = @paytype, billdate = @billdate, billdated = @billdated, note = @note, total = @total, totalnet = @totalnet, extra = @extra, discount = @discount, GroupName = @GroupName, matcode = @matcode, matname = @matname, qty = @qty, price = @price, bodytotal = @bodytotal, bodynote = @bodynote, Pic = @Pic WHERE guid = @guid";

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountcode", accountcode);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountname", accountname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdate", billdate);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billdated", billdated);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@total", total);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@totalnet", totalnet);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra", extra);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@discount", discount);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", groupname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matcode", matcode);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matname", matname);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodytotal", bodytotal);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bodynote", bodynote);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", Pic);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

		DBConnectSqlite.DBCommand.ExecuteNonQuery();

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Removes the rows matching this instance's guid; only guid needs to be set, and the other
	/// properties are ignored.
	/// </summary>
	public void Delete()
	{

		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatSellsPic WHERE guid = @guid";

		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

		DBConnectSqlite.DBCommand.ExecuteNonQuery();

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	public void DeleteBy(string dbcolumn, object val)
	{

		DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwMatSellsPic  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);

		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

		DBConnectSqlite.DBCommand.ExecuteNonQuery();

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Removes every row, since there is no WHERE clause. The command has no parameters of its own,
	/// so the Clear only empties whatever an earlier caller left.
	/// </summary>
	public void DeleteALL()
	{

		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatSellsPic";

		DBConnectSqlite.DBCommand.ExecuteNonQuery();

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}


	/// <summary>
	/// Loads the whole table ordered by number, highest first. It assigns fresh DBCommand and
	/// DBAdapter objects, so later Insert, Update or Delete calls reuse this new command.
	/// </summary>
	public static void Fill()
	{

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatSellsPic ORDER BY number DESC", DBConnectSqlite.DBConnection);

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		// The adapter opens the connection for the query if it is closed and returns it to its
		// earlier state afterwards.
		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			// Direct casts such as (int) and (string) succeed only when the stored value has
			// exactly that runtime type, and a NULL column arrives as DBNull and throws. The float
			// and long fields go through ToString and Parse instead, which accepts any numeric
			// type whose text parses in the current culture.
			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			_DataGUI.billtype = ((string)dr["billtype"]);

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];


			lstData.Add(_DataGUI);

		}

	}

	/// <summary>
	/// Same loading as Fill() but limited to one guid. When nothing matches, lstData is left as an
	/// empty list, not null.
	/// </summary>
	public static void Fill(Guid guid)
	{

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatSellsPic WHERE guid = @guid ORDER BY number DESC", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			_DataGUI.billtype = ((string)dr["billtype"]);

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];

			lstData.Add(_DataGUI);

		}

		// Removes the bound guid, so a later Insert or Update that reuses this command does not
		// find a leftover parameter.
		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Loads the rows whose billdated lies between the two instants, both ends included. The SQL
	/// uses unnamed ? placeholders, so values bind in the order they are added: dtFrom first, then
	/// dtEnd. Example: a range from midnight to 23:59:59 of one day matches the rows whose stored
	/// ticks fall within that day.
	/// </summary>
	public static void Fill(DateTime dtFrom, DateTime dtEnd)
	{

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatSellsPic WHERE billdated >= ? AND billdated <= ? ORDER BY number DESC", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			// Only billtype is guarded here. When its cast fails, e.g. for a NULL value, the
			// exception is swallowed, the property stays null and the row is still added. The
			// other casts in this loop are not guarded.
			try
			{
				_DataGUI.billtype = ((string)dr["billtype"]);
			}
			catch (Exception)
			{

			}

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];

			lstData.Add(_DataGUI);

		}

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Adds an exact billtype match to the date range. The three ? marks bind in the order the
	/// values are added, so billtype must come before dtFrom and dtEnd; swapping them would compare
	/// billtype with a tick count.
	/// </summary>
	public static void Fill(DateTime dtFrom, DateTime dtEnd, string billtype)
	{

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatSellsPic WHERE billtype = ? AND (billdated >= ? AND billdated <= ?) ORDER BY number DESC", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@billtype", billtype);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			_DataGUI.billtype = ((string)dr["billtype"]);

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];

			lstData.Add(_DataGUI);

		}

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}



	public static void Fill(string dbcolumn, object val)
	{

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatSellsPic WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			_DataGUI.billtype = ((string)dr["billtype"]);

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];

			lstData.Add(_DataGUI);

		}

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

	/// <summary>
	/// Substring search on one column. Single quotes are removed, each space becomes a % wildcard,
	/// and the whole keyword is wrapped in %. So "red car" becomes %red%car% and matches "red
	/// sports car". An empty keyword becomes %% and matches every non-NULL value, while a null
	/// keyword throws at the first Replace.
	/// </summary>
	public static void Fill(string dbcolumn, string keyword)
	{
		keyword = keyword.Replace("'", "");
		keyword = keyword.Replace(" ", "%");

		lstData = new List<vwMatSellsPic>();

		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatSellsPic WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
		// The wildcards are part of the bound value rather than the SQL text, so LIKE applies them
		// while the keyword itself stays a parameter.
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

		DBConnectSqlite.DBAdapter.Fill(dtData);

		foreach (DataRow dr in dtData.Rows)

		{

			vwMatSellsPic _DataGUI = new vwMatSellsPic();

			_DataGUI.guid = new Guid(dr["guid"].ToString());

			_DataGUI.number = ((int)dr["number"]);

			_DataGUI.billtype = ((string)dr["billtype"]);

			_DataGUI.accountcode = ((int)dr["accountcode"]);

			_DataGUI.accountname = ((string)dr["accountname"]);

			_DataGUI.paytype = ((string)dr["paytype"]);

			_DataGUI.billdate = ((DateTime)dr["billdate"]);

			_DataGUI.billdated = long.Parse(dr["billdated"].ToString());

			_DataGUI.note = ((string)dr["note"]);

			_DataGUI.total = float.Parse(dr["total"].ToString());

			_DataGUI.totalnet = float.Parse(dr["totalnet"].ToString());

			_DataGUI.extra = float.Parse(dr["extra"].ToString());

			_DataGUI.discount = float.Parse(dr["discount"].ToString());

			_DataGUI.groupname = ((string)dr["GroupName"]);

			_DataGUI.matcode = ((string)dr["matcode"]);

			_DataGUI.matname = ((string)dr["matname"]);

			_DataGUI.qty = float.Parse(dr["qty"].ToString());

			_DataGUI.price = float.Parse(dr["price"].ToString());

			_DataGUI.bodytotal = float.Parse(dr["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)dr["bodynote"]);

			_DataGUI.Pic = (byte[])dr["Pic"];

			lstData.Add(_DataGUI);

		}

		DBConnectSqlite.DBCommand.Parameters.Clear();

	}



	/// <summary>
	/// Returns one object filled from the matching row. With several matches each row overwrites
	/// the previous one, so the last row read wins. With no match the returned object keeps its
	/// default property values and is never null, so IsExist is the way to detect a miss.
	/// </summary>
	public static vwMatSellsPic FindBy(string dbcolumn, object val)
	{

		vwMatSellsPic _DataGUI = new vwMatSellsPic();

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatSellsPic WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

		// Assigns the shared DBReader, which is closed after the loop so the connection is free
		// for the next reader or command.
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

		while (DBConnectSqlite.DBReader.Read())

		{

			_DataGUI.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());

			_DataGUI.number = ((int)DBConnectSqlite.DBReader["number"]);

			_DataGUI.billtype = ((string)DBConnectSqlite.DBReader["billtype"]);

			_DataGUI.accountcode = ((int)DBConnectSqlite.DBReader["accountcode"]);

			_DataGUI.accountname = ((string)DBConnectSqlite.DBReader["accountname"]);

			_DataGUI.paytype = ((string)DBConnectSqlite.DBReader["paytype"]);

			_DataGUI.billdate = ((DateTime)DBConnectSqlite.DBReader["billdate"]);

			_DataGUI.billdated = long.Parse(DBConnectSqlite.DBReader["billdated"].ToString());

			_DataGUI.note = ((string)DBConnectSqlite.DBReader["note"]);

			_DataGUI.total = float.Parse(DBConnectSqlite.DBReader["total"].ToString());

			_DataGUI.totalnet = float.Parse(DBConnectSqlite.DBReader["totalnet"].ToString());

			_DataGUI.extra = float.Parse(DBConnectSqlite.DBReader["extra"].ToString());

			_DataGUI.discount = float.Parse(DBConnectSqlite.DBReader["discount"].ToString());

			_DataGUI.groupname = ((string)DBConnectSqlite.DBReader["GroupName"]);

			_DataGUI.matcode = ((string)DBConnectSqlite.DBReader["matcode"]);

			_DataGUI.matname = ((string)DBConnectSqlite.DBReader["matname"]);

			_DataGUI.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());

			_DataGUI.price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());

			_DataGUI.bodytotal = float.Parse(DBConnectSqlite.DBReader["bodytotal"].ToString());

			_DataGUI.bodynote = ((string)DBConnectSqlite.DBReader["bodynote"]);

			_DataGUI.Pic = (byte[])DBConnectSqlite.DBReader["Pic"];

		}

		DBConnectSqlite.DBReader.Close();

		DBConnectSqlite.DBCommand.Parameters.Clear();

		return _DataGUI;

	}

	/// <summary>
	/// Counts matches using the same column-named parameter as FindBy and reports whether the count
	/// is above zero: a count of 0 gives false and 3 gives true.
	/// </summary>
	public static bool IsExist(string dbcolumn, object val)
	{

		bool b = false;

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMatSellsPic WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

		// ExecuteScalar yields the single COUNT value, and going through ToString and int.Parse
		// accepts whichever integer type the provider returns.
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

		b = count > 0 ? true : false;

		DBConnectSqlite.DBCommand.Parameters.Clear();

		return b;

	}

	/// <summary>
	/// Returns each distinct value of one column, in the order SQLite yields them. Each value is
	/// cast to string, so the column must hold text; a NULL or numeric value throws.
	/// </summary>
	public static List<string> GetUniqueList(string dbcolumn)
	{

		List<string> l = new List<string>();

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMatSellsPic", dbcolumn), DBConnectSqlite.DBConnection);

		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

		while (DBConnectSqlite.DBReader.Read())
		{

			l.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);

		}

		DBConnectSqlite.DBReader.Close();

		return l;

	}

	/// <summary>
	/// Returns the largest value of the given column, or 0 when the table is empty. The row count
	/// is checked first because MAX over no rows yields NULL, whose empty text would not parse as
	/// int. Example: values 3, 7 and 5 give 7. The column's maximum must fit in an int.
	/// </summary>
	public static int GetMaxNumber(string dbcolumn)
	{

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatSellsPic", DBConnectSqlite.DBConnection);

		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

		if (count >= 1)
		{

			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMatSellsPic", dbcolumn), DBConnectSqlite.DBConnection);

			int mx = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

			DBConnectSqlite.DBCommand.Parameters.Clear();

			return mx;

		}

		else return count;

	}


	public static int GetCount(string dbcolumn, object val)
	{

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwMatSellsPic WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

		DBConnectSqlite.DBCommand.Parameters.Clear();

		return count;

	}

	/// <summary>
	/// Counts all rows in vwMatSellsPic; there are no parameters, so there is nothing to clear.
	/// </summary>
	public static int GetCount()
	{

		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatSellsPic", DBConnectSqlite.DBConnection);

		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

		return count;

	}
	#endregion
}
