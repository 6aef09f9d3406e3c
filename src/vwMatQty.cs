/*
 * Maps rows of vwMatQty in a SQLite database to objects with a group name, a mat name, and
 * opening, incoming, outgoing and remaining quantities with their values. Every method goes
 * through the static command, adapter and reader held by DBConnectSqlite, so all calls share that
 * state. The static methods each build a new command on DBConnectSqlite.DBConnection. Insert,
 * Update, Delete, DeleteBy and DeleteALL only replace the text of the command already there, so a
 * static method must have run first. Each Fill overload replaces lstData and dtData, and every
 * Fill and FindBy derives QtyPrice from qty and the BuyPrice that tbMat.FindBy returns for the
 * same Guid.
 */
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;


public class vwMatQty
{

	/// <summary>
	/// Result of the last Fill call, one object per row in the same order as dtData.Rows; each Fill
	/// builds a new list rather than appending.
	/// </summary>
	public static List<vwMatQty> lstData;
    /// <summary>
    /// Raw rows from the adapter plus the extra QtyPrice column, which Fill sets on each row to
    /// match the object in lstData.
    /// </summary>
    public static DataTable dtData;

	/// <summary>
	/// Row key used by Update, Delete and Fill(Guid); the read paths also pass it to tbMat.FindBy
	/// to get the buy price. It is the only property marked with Visibility false.
	/// </summary>
	[DataGUI(
		GUIName="Guid",
		Formatting= "",
		Visibility = false,
		Width = 100,
		ControlName= "")]
	 public System.Guid Guid {set;get;}

	[DataGUI(
		GUIName="الفئة",
		Formatting= "",
		Visibility = true,
		Width = 100,
		ControlName= "TxtGroupName")]
	 public string GroupName {set;get;}

	[DataGUI(
		GUIName="الصنف",
		Formatting= "",
		Visibility = true,
		Width = 100,
		ControlName= "Txtmat")]
	 public string mat {set;get;}

	[DataGUI(
		GUIName="بضاعة أول المدة",
		Formatting= "",
		Visibility = true,
		Width = 100,
		ControlName= "TxtStartQty")]
	 public float StartQty {set;get;}

	/// <summary>
	/// N2 is the standard .NET numeric format with two decimals, so 1234.5 is shown as 1,234.50
	/// under a culture that uses commas for grouping.
	/// </summary>
	[DataGUI(
		GUIName="قيمة بضاعة أول المدة",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "TxtStartQtyPrice")]
	 public float StartQtyPrice {set;get;}

	[DataGUI(
		GUIName="الكمية الداخلة",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "Txtqtyin")]
	 public float qtyin {set;get;}

	[DataGUI(
		GUIName="قيمة الداخلة",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "TxtQtyInPrice")]
	 public float QtyInPrice {set;get;}

	[DataGUI(
		GUIName="الكمية الخارجة",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "Txtqtyout")]
	 public float qtyout {set;get;}

	[DataGUI(
		GUIName="قيمة الخارجة",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "TxtQtyOutPrice")]
	 public float QtyOutPrice {set;get;}

	[DataGUI(
		GUIName="الكمية المتبقية",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "Txtqty")]
	 public float qty {set;get;}

	/// <summary>
	/// Not stored by Insert or Update; the read paths compute it as qty times the BuyPrice from
	/// tbMat. For example, qty 12 and BuyPrice 2.5 give 30.
	/// </summary>
	[DataGUI(
		GUIName="قيمة الكمية الحالية",
		Formatting= "N2",
		Visibility = true,
		Width = 100,
		ControlName= "TxtQtyPrice")]
	 public float QtyPrice {set;get;}

	/// <summary>
	/// The VALUES list has no column names, so the ten placeholders must follow the table's column
	/// order; QtyPrice is not written. Parameters are cleared after executing so the next command
	/// on the shared DBCommand starts with no leftover bindings.
	/// </summary>
	public void Insert()
	{
		DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwMatQty VALUES (@Guid, @GroupName, @mat, @StartQty, @StartQtyPrice, @qtyin, @QtyInPrice, @qtyout, @QtyOutPrice, @qty)";
		
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@mat", mat);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQty", StartQty);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQtyPrice", StartQtyPrice);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyin", qtyin);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyInPrice", QtyInPrice);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qtyout", qtyout);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@QtyOutPrice", QtyOutPrice);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}
	public void Update()
	{
		DBConnectSqlite.DBCommand.CommandText = "UPDATE vwMatQty SET GroupName = @GroupName, mat = @mat, qtyin = @qtyin, QtyInPrice = @QtyInPrice, qtyout = @qtyout, QtyOutPrice = @QtyOutPrice, qty = @qty WHERE Guid = @Guid";
		
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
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
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatQty WHERE Guid = @Guid";
		
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteBy(string dbcolumn,object val)
	{
		DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwMatQty  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
		
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}
	/// <summary>
	/// Removes every row with no filter. No parameters are bound here, so clearing them only
	/// empties what an earlier call left.
	/// </summary>
	public void DeleteALL()
	{
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatQty";
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();

	}

    /// <summary>
    /// Loads all rows. Each numeric cell is turned to text with ToString and parsed with
    /// float.Parse, so any stored numeric type becomes a float as long as its text parses.
    /// </summary>
    public static void Fill()
	{
		
		lstData = new List<vwMatQty>();
        dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatQty", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        // The column is added after the adapter fills the table and has no type, so DataTable
        // makes it a string column. The float assigned below is therefore kept as text.
        dtData.Columns.Add("QtyPrice");
		foreach (DataRow row in dtData.Rows)
		{
            vwMatQty read_row = new vwMatQty();
            read_row.Guid = new System.Guid(row["Guid"].ToString());
            read_row.GroupName = (string)row["GroupName"];
            read_row.mat = (string)row["mat"];
            read_row.StartQty = float.Parse(row["StartQty"].ToString());
            read_row.StartQtyPrice = float.Parse(row["StartQtyPrice"].ToString());
            read_row.qtyin = float.Parse(row["qtyin"].ToString());
            read_row.QtyInPrice = float.Parse(row["QtyInPrice"].ToString());
            read_row.qtyout = float.Parse(row["qtyout"].ToString());
            read_row.QtyOutPrice = float.Parse(row["QtyOutPrice"].ToString());
            read_row.qty = float.Parse(row["qty"].ToString());


            // Runs one tbMat lookup per row, keyed by that row's own Guid. For example, qty 4 and
            // BuyPrice 10 give QtyPrice 40.
            read_row.QtyPrice = read_row.qty * (float)tbMat.FindBy("guid", read_row.Guid).BuyPrice;
            row["QtyPrice"] = read_row.QtyPrice;
            lstData.Add(read_row);
        }

    }
	/// <summary>
	/// Same mapping as Fill(), limited to rows whose Guid equals the argument. The parameter is
	/// cleared at the end.
	/// </summary>
	public static void Fill(System.Guid guid)
	{
		
		lstData = new List<vwMatQty>();
        dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatQty WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow row in dtData.Rows)
        {
            vwMatQty read_row = new vwMatQty();
            read_row.Guid = new System.Guid(row["Guid"].ToString());
            read_row.GroupName = (string)row["GroupName"];
            read_row.mat = (string)row["mat"];
            read_row.StartQty = float.Parse(row["StartQty"].ToString());
            read_row.StartQtyPrice = float.Parse(row["StartQtyPrice"].ToString());
            read_row.qtyin = float.Parse(row["qtyin"].ToString());
            read_row.QtyInPrice = float.Parse(row["QtyInPrice"].ToString());
            read_row.qtyout = float.Parse(row["qtyout"].ToString());
            read_row.QtyOutPrice = float.Parse(row["QtyOutPrice"].ToString());
            read_row.qty = float.Parse(row["qty"].ToString());


            read_row.QtyPrice = read_row.qty * (float)tbMat.FindBy("guid", read_row.Guid).BuyPrice;
            row["QtyPrice"] = read_row.QtyPrice;
            lstData.Add(read_row);
        }

		DBConnectSqlite.DBCommand.Parameters.Clear();
	}
    /// <summary>
    /// Exact-match filter on one column. A call whose value has static type string binds to the
    /// LIKE overload below instead, because C# prefers the string parameter over object.
    /// </summary>
    public static void Fill(string dbcolumn,object val)
	{
		
		lstData = new List<vwMatQty>();
        dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQty WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow row in dtData.Rows)
        {
            vwMatQty read_row = new vwMatQty();
            read_row.Guid = new System.Guid(row["Guid"].ToString());
            read_row.GroupName = (string)row["GroupName"];
            read_row.mat = (string)row["mat"];
            read_row.StartQty = float.Parse(row["StartQty"].ToString());
            read_row.StartQtyPrice = float.Parse(row["StartQtyPrice"].ToString());
            read_row.qtyin = float.Parse(row["qtyin"].ToString());
            read_row.QtyInPrice = float.Parse(row["QtyInPrice"].ToString());
            read_row.qtyout = float.Parse(row["qtyout"].ToString());
            read_row.QtyOutPrice = float.Parse(row["QtyOutPrice"].ToString());
            read_row.qty = float.Parse(row["qty"].ToString());


            read_row.QtyPrice = read_row.qty * (float)tbMat.FindBy("guid", read_row.Guid).BuyPrice;
            row["QtyPrice"] = read_row.QtyPrice;
            lstData.Add(read_row);
        }
		DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, string keyword)
    {
        // Single quotes are removed, spaces become wildcards, and the whole term is wrapped in
        // wildcards. For example, "red box" becomes "%red%box%", which also matches "red big box"
        // because the words only have to appear in that order.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<vwMatQty>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQty WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        dtData.Columns.Add("QtyPrice");
        foreach (DataRow row in dtData.Rows)
        {
            vwMatQty read_row = new vwMatQty();
            read_row.Guid = new System.Guid(row["Guid"].ToString());
            read_row.GroupName = (string)row["GroupName"];
            read_row.mat = (string)row["mat"];
            read_row.StartQty = float.Parse(row["StartQty"].ToString());
            read_row.StartQtyPrice = float.Parse(row["StartQtyPrice"].ToString());
            read_row.qtyin = float.Parse(row["qtyin"].ToString());
            read_row.QtyInPrice = float.Parse(row["QtyInPrice"].ToString());
            read_row.qtyout = float.Parse(row["qtyout"].ToString());
            read_row.QtyOutPrice = float.Parse(row["QtyOutPrice"].ToString());
            read_row.qty = float.Parse(row["qty"].ToString());


            read_row.QtyPrice = read_row.qty * (float)tbMat.FindBy("guid", read_row.Guid).BuyPrice;
            row["QtyPrice"] = read_row.QtyPrice;
            lstData.Add(read_row);
        }
		DBConnectSqlite.DBCommand.Parameters.Clear();
    }

	/// <summary>
	/// Copies every matching row into the same object, so with several matches the last row read
	/// wins; with none, the fields keep their defaults. QtyPrice is computed after the loop in both
	/// cases, and the reader is closed before the parameters are cleared.
	/// </summary>
	public static vwMatQty FindBy(string dbcolumn,object val)
	{
		var cur_row = new vwMatQty();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatQty WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
		while (DBConnectSqlite.DBReader.Read())
		{
			cur_row.Guid = new System.Guid(DBConnectSqlite.DBReader["Guid"].ToString());
			cur_row.GroupName = (string)DBConnectSqlite.DBReader["GroupName"];
			cur_row.mat = (string)DBConnectSqlite.DBReader["mat"];
			cur_row.StartQty = float.Parse(DBConnectSqlite.DBReader["StartQty"].ToString());
			cur_row.StartQtyPrice = float.Parse(DBConnectSqlite.DBReader["StartQtyPrice"].ToString());
			cur_row.qtyin = float.Parse(DBConnectSqlite.DBReader["qtyin"].ToString());
			cur_row.QtyInPrice = float.Parse(DBConnectSqlite.DBReader["QtyInPrice"].ToString());
			cur_row.qtyout = float.Parse(DBConnectSqlite.DBReader["qtyout"].ToString());
			cur_row.QtyOutPrice = float.Parse(DBConnectSqlite.DBReader["QtyOutPrice"].ToString());
			cur_row.qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());

		}
		cur_row.QtyPrice = cur_row.qty * (float)tbMat.FindBy("guid",cur_row.Guid).BuyPrice;
		DBConnectSqlite.DBReader.Close();
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return cur_row;
	}

	/// <summary>
	/// Counts the matching rows and returns true when the count is above zero; for example, two
	/// matches give true and none give false.
	/// </summary>
	public static bool IsExist(string dbcolumn, object val)
	{
		bool cur_status = false;
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMatQty WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		var ret = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		if(ret > 0)
			cur_status = true;
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return cur_status;
	}

    /// <summary>
    /// Returns one entry per distinct value of the column. Each value is cast to string, and the
    /// list keeps the order the reader returns.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        var cur_list = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMatQty", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
            cur_list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        DBConnectSqlite.DBReader.Close();
        return cur_list;
    }

    /// <summary>
    /// Counts rows first, so an empty table returns 0 without running MAX. Otherwise the maximum is
    /// parsed as an int; for example, values 3, 7 and 5 give 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatQty", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMatQty", dbcolumn), DBConnectSqlite.DBConnection);
            int max_number = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max_number;
        }
        else
            return count;

    }
	public static int GetCount(string dbcolumn,object val)
	{
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwMatQty WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return count;
	}
	/// <summary>
	/// Total row count with no filter, so no parameters are bound or cleared.
	/// </summary>
	public static int GetCount()
	{
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatQty", DBConnectSqlite.DBConnection);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		return count;
	}
}
