/*
 * Maps rows of the SQLite table or view vwBillProfits to objects that hold quantity, cost and
 * profit totals, and runs inserts, updates, deletes, filtered loads and simple aggregate queries
 * against it. Every method goes through the shared static DBConnectSqlite.DBCommand. The static
 * query methods replace it with a new command on DBConnectSqlite.DBConnection. Insert, Update and
 * the delete methods only change the text and parameters of whichever command is current, so
 * DBCommand must already exist when they run. Each Fill overload replaces the static dtData and
 * lstData with the rows it loads. The DataGUI attributes give display code a caption, format
 * string, visibility, width and control name for each property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
namespace DalviRix
{
	public class vwBillProfits
	{
		[DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
		public Guid Guid {set; get;}
		/// <summary>
		/// The "dd/MM/yyyy" format shows the date as day, month and year with no time part, for
		/// example 05/03/2024.
		/// </summary>
		[DataGUI(GUIName = "التاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtBilLDate")]
		public DateTime BilLDate {set; get;}
		/// <summary>
		/// Holds a tick count: Fill(DateTime, DateTime) compares it with DateTime.Ticks values.
		/// </summary>
		[DataGUI(GUIName = "BillDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtBillDateD")]
		public long BillDateD {set; get;}
		[DataGUI(GUIName = "MatGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
		public Guid MatGuid {set; get;}
		[DataGUI(GUIName = "رمز الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtcode")]
		public string code {set; get;}
		[DataGUI(GUIName = "الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtname")]
		public string name {set; get;}
		[DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
		public string GroupName {set; get;}
		/// <summary>
		/// "N2" formats with two decimals and group separators, so 1234.5 shows as 1,234.50 in a
		/// culture that uses a comma for grouping; the other totals below use the same format.
		/// </summary>
		[DataGUI(GUIName = "إجمالي كمية البيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalSellQty")]
		public decimal TotalSellQty {set; get;}
		[DataGUI(GUIName = "إجمالي كمية الشراء", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalBuyQty")]
		public decimal TotalBuyQty {set; get;}
		[DataGUI(GUIName = "صافي البيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalSellCost")]
		public decimal TotalSellCost {set; get;}
		[DataGUI(GUIName = "كلفة البيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalBuyCost")]
		public decimal TotalBuyCost {set; get;}
		[DataGUI(GUIName = "صافي الربح", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtTotalProfits")]
		public decimal TotalProfits {set; get;}
		/// <summary>
		/// Shared by all instances and replaced by every Fill overload; holds one object per row of
		/// dtData, in the same order.
		/// </summary>
		public static List<vwBillProfits> lstData;
		/// <summary>
		/// Raw rows loaded by the last Fill call, kept beside lstData for display code that binds
		/// to a DataTable.
		/// </summary>
		public static DataTable dtData;
		/// <summary>
		/// Writes this object as a new row using the current shared command.
		/// </summary>
		public void Insert()
		{
			// The VALUES list has no column names, so the placeholders must stay in the table's
			// column order. The parameters are bound by name, so the order of the AddWithValue
			// calls below does not matter.
			DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwBillProfits VALUES (@Guid, @BilLDate, @BillDateD, @MatGuid, @code, @name, @GroupName, @TotalSellQty, @TotalBuyQty, @TotalSellCost, @TotalBuyCost, @TotalProfits)";
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BilLDate", BilLDate);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BillDateD", BillDateD);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MatGuid", MatGuid);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellQty", TotalSellQty);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalBuyQty", TotalBuyQty);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellCost", TotalSellCost);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalBuyCost", TotalBuyCost);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalProfits", TotalProfits);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
			DBConnectSqlite.DBCommand.ExecuteNonQuery();
			// Clearing the parameters keeps them from carrying over into the next statement that
			// reuses the shared command.
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Rewrites every column of the row whose Guid matches this object; if no row matches,
		/// nothing changes and no error is raised.
		/// </summary>
		public void Update()
		{
			DBConnectSqlite.DBCommand.CommandText = "UPDATE vwBillProfits SET BilLDate = @BilLDate, BillDateD = @BillDateD, MatGuid = @MatGuid, code = @code, name = @name,GroupName = @GroupName, TotalSellQty = @TotalSellQty, TotalBuyQty = @TotalBuyQty, TotalSellCost = @TotalSellCost, TotalBuyCost = @TotalBuyCost, TotalProfits = @TotalProfits WHERE Guid = @Guid";
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BilLDate", BilLDate);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BillDateD", BillDateD);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MatGuid", MatGuid);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellQty", TotalSellQty);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalBuyQty", TotalBuyQty);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalSellCost", TotalSellCost);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalBuyCost", TotalBuyCost);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TotalProfits", TotalProfits);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
			DBConnectSqlite.DBCommand.ExecuteNonQuery();
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Removes the row whose Guid equals this object's Guid.
		/// </summary>
		public void Delete()
		{
			DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillProfits WHERE Guid = @Guid";
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
			DBConnectSqlite.DBCommand.ExecuteNonQuery();
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// dbcolumn is written verbatim into the SQL text and also names the parameter, so it must
		/// be an exact column name of vwBillProfits.
		/// </summary>
		public void DeleteBy(string dbcolumn, object val)
		{
			// For dbcolumn "code" this produces "DELETE FROM vwBillProfits  WHERE code = @code".
			DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwBillProfits  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
			DBConnectSqlite.DBCommand.ExecuteNonQuery();
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Removes every row; no parameters are bound, and the Clear only resets the shared
		/// command.
		/// </summary>
		public void DeleteALL()
		{
			DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwBillProfits";
			DBConnectSqlite.DBCommand.ExecuteNonQuery();
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Loads all rows into dtData and lstData.
		/// </summary>
		public static void Fill()
		{
			lstData = new List<vwBillProfits>();
			dtData = new DataTable();
			// A new command and adapter replace the shared ones, so any parameters bound earlier
			// are dropped.
			DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillProfits", DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
			DBConnectSqlite.DBAdapter.Fill(dtData);
			foreach(DataRow r in dtData.Rows)
			{
				vwBillProfits c = new vwBillProfits();
				// Guid columns are read through ToString, so they must hold a GUID text form.
				// BilLDate must come back from the provider as a DateTime, or the cast throws.
				c.Guid = new Guid(r["Guid"].ToString());
				c.BilLDate = (DateTime)r["BilLDate"];
				c.BillDateD = long.Parse(r["BillDateD"].ToString());
				c.MatGuid = new Guid(r["MatGuid"].ToString());
				c.code = (string)r["code"];
				c.name = (string)r["name"];
				c.GroupName = (string)r["GroupName"];
				c.TotalSellQty = decimal.Parse(r["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(r["TotalBuyQty"].ToString());
				c.TotalSellCost = decimal.Parse(r["TotalSellCost"].ToString());
				c.TotalBuyCost = decimal.Parse(r["TotalBuyCost"].ToString());
				c.TotalProfits = decimal.Parse(r["TotalProfits"].ToString());
				lstData.Add(c);
			}
		}
		/// <summary>
		/// Loads rows whose BillDateD lies between the tick counts of both arguments, inclusive.
		/// Because raw ticks are compared, the time-of-day part of each argument counts.
		/// </summary>
		public static void Fill(DateTime dtFrom, DateTime dtEnd)
		{
			lstData = new List<vwBillProfits>();
			dtData = new DataTable();
			// The two "?" placeholders are unnamed, so they take the parameters in the order they
			// are added: dtFrom first, then dtEnd.
			DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillProfits WHERE BillDateD >= ? AND BillDateD <= ?", DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Ticks);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Ticks);
			DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
			DBConnectSqlite.DBAdapter.Fill(dtData);
			foreach(DataRow r in dtData.Rows)
			{
				vwBillProfits c = new vwBillProfits();
				c.Guid = new Guid(r["Guid"].ToString());
				c.BilLDate = (DateTime)r["BilLDate"];
				c.BillDateD = long.Parse(r["BillDateD"].ToString());
				c.MatGuid = new Guid(r["MatGuid"].ToString());
				c.code = (string)r["code"];
				c.name = (string)r["name"];
				c.GroupName = (string)r["GroupName"];
				c.TotalSellQty = decimal.Parse(r["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(r["TotalBuyQty"].ToString());
				// If a cost or profit column is empty or null, ToString yields text that
				// decimal.Parse rejects, and the value falls back to zero here. The other Fill
				// overloads throw in that case.
				try
				{
					c.TotalSellCost = decimal.Parse(r["TotalSellCost"].ToString());
				}
				catch{
					c.TotalSellCost = decimal.Zero;
				}
				try
				{
					c.TotalBuyCost = decimal.Parse(r["TotalBuyCost"].ToString());
				}
				catch{
					c.TotalBuyCost = decimal.Zero;
				}
				try
				{
					c.TotalProfits = decimal.Parse(r["TotalProfits"].ToString());
				}
				catch{
					c.TotalProfits = decimal.Zero;
				}
				lstData.Add(c);
			}
		}
		/// <summary>
		/// Loads the rows whose Guid matches into dtData and lstData; the result is an empty list
		/// if none match.
		/// </summary>
		public static void Fill(Guid guid)
		{
			lstData = new List<vwBillProfits>();
			dtData = new DataTable();
			DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwBillProfits WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
			DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
			DBConnectSqlite.DBAdapter.Fill(dtData);
			foreach(DataRow r in dtData.Rows)
			{
				vwBillProfits c = new vwBillProfits();
				c.Guid = new Guid(r["Guid"].ToString());
				c.BilLDate = (DateTime)r["BilLDate"];
				c.BillDateD = long.Parse(r["BillDateD"].ToString());
				c.MatGuid = new Guid(r["MatGuid"].ToString());
				c.code = (string)r["code"];
				c.name = (string)r["name"];
				c.GroupName = (string)r["GroupName"];
				c.TotalSellQty = decimal.Parse(r["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(r["TotalBuyQty"].ToString());
				c.TotalSellCost = decimal.Parse(r["TotalSellCost"].ToString());
				c.TotalBuyCost = decimal.Parse(r["TotalBuyCost"].ToString());
				c.TotalProfits = decimal.Parse(r["TotalProfits"].ToString());
				lstData.Add(c);
			}
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Exact-match load on any column. A string argument binds to the LIKE overload below, so
		/// to get an exact match on a text value, cast it to object.
		/// </summary>
		public static void Fill(string dbcolumn, object val)
		{
			lstData = new List<vwBillProfits>();
			dtData = new DataTable();
			// Only the column name is formatted into the text; the value is bound as @val.
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillProfits WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
			DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
			DBConnectSqlite.DBAdapter.Fill(dtData);
			foreach(DataRow r in dtData.Rows)
			{
				vwBillProfits c = new vwBillProfits();
				c.Guid = new Guid(r["Guid"].ToString());
				c.BilLDate = (DateTime)r["BilLDate"];
				c.BillDateD = long.Parse(r["BillDateD"].ToString());
				c.MatGuid = new Guid(r["MatGuid"].ToString());
				c.code = (string)r["code"];
				c.name = (string)r["name"];
				c.GroupName = (string)r["GroupName"];
				c.TotalSellQty = decimal.Parse(r["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(r["TotalBuyQty"].ToString());
				c.TotalSellCost = decimal.Parse(r["TotalSellCost"].ToString());
				c.TotalBuyCost = decimal.Parse(r["TotalBuyCost"].ToString());
				c.TotalProfits = decimal.Parse(r["TotalProfits"].ToString());
				lstData.Add(c);
			}
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Substring search on a text column: the keyword is wrapped in % wildcards and matched
		/// with LIKE.
		/// </summary>
		public static void Fill(string dbcolumn, string keyword)
		{
			// Single quotes are removed and spaces become %, so "red box" becomes the pattern
			// "%red%box%" and matches "red big box".
			keyword = keyword.Replace("'", "");
			keyword = keyword.Replace(" ", "%");
			lstData = new List<vwBillProfits>();
			dtData = new DataTable();
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillProfits WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
			// An empty keyword becomes "%%", which matches every non-null value in the column.
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
			DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
			DBConnectSqlite.DBAdapter.Fill(dtData);
			foreach(DataRow r in dtData.Rows)
			{
				vwBillProfits c = new vwBillProfits();
				c.Guid = new Guid(r["Guid"].ToString());
				c.BilLDate = (DateTime)r["BilLDate"];
				c.BillDateD = long.Parse(r["BillDateD"].ToString());
				c.MatGuid = new Guid(r["MatGuid"].ToString());
				c.code = (string)r["code"];
				c.name = (string)r["name"];
				c.GroupName = (string)r["GroupName"];
				c.TotalSellQty = decimal.Parse(r["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(r["TotalBuyQty"].ToString());
				c.TotalSellCost = decimal.Parse(r["TotalSellCost"].ToString());
				c.TotalBuyCost = decimal.Parse(r["TotalBuyCost"].ToString());
				c.TotalProfits = decimal.Parse(r["TotalProfits"].ToString());
				lstData.Add(c);
			}
			DBConnectSqlite.DBCommand.Parameters.Clear();
		}
		/// <summary>
		/// Returns a new object filled from the matching row. If no row matches, every property
		/// keeps its default value (empty Guids, null strings, zero totals). If several rows match,
		/// the last one read wins.
		/// </summary>
		public static vwBillProfits FindBy(string dbcolumn, object val)
		{
			vwBillProfits c = new vwBillProfits();
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwBillProfits WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
			DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
			// Each row overwrites the same object, so only the final row's values remain.
			while(DBConnectSqlite.DBReader.Read())
			{
				c.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
				c.BilLDate = (DateTime)DBConnectSqlite.DBReader["BilLDate"];
				c.BillDateD = long.Parse(DBConnectSqlite.DBReader["BillDateD"].ToString());
				c.MatGuid = new Guid(DBConnectSqlite.DBReader["MatGuid"].ToString());
				c.code = (string)DBConnectSqlite.DBReader["code"];
				c.name = (string)DBConnectSqlite.DBReader["name"];
				c.GroupName = (string)DBConnectSqlite.DBReader["GroupName"];
				c.TotalSellQty = decimal.Parse(DBConnectSqlite.DBReader["TotalSellQty"].ToString());
				c.TotalBuyQty = decimal.Parse(DBConnectSqlite.DBReader["TotalBuyQty"].ToString());
				c.TotalSellCost = decimal.Parse(DBConnectSqlite.DBReader["TotalSellCost"].ToString());
				c.TotalBuyCost = decimal.Parse(DBConnectSqlite.DBReader["TotalBuyCost"].ToString());
				c.TotalProfits = decimal.Parse(DBConnectSqlite.DBReader["TotalProfits"].ToString());
			}
			// The reader must be closed before the shared command and connection are used for
			// another query.
			DBConnectSqlite.DBReader.Close();
			DBConnectSqlite.DBCommand.Parameters.Clear();
			return c;
		}
		/// <summary>
		/// True when at least one row has the given value in dbcolumn; the parameter is named after
		/// the column, as in DeleteBy.
		/// </summary>
		public static bool IsExist(string dbcolumn, object val)
		{
			bool result = false;
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwBillProfits WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
			int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			result = count > 0 ? true: false;
			DBConnectSqlite.DBCommand.Parameters.Clear();
			return result;
		}
		/// <summary>
		/// Returns the distinct values of one column. The (string) cast requires every value to be
		/// text, so a null or numeric value throws.
		/// </summary>
		public static List<string> GetUniqueList(string dbcolumn)
		{
			List<string>list = new List<string>();
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwBillProfits", dbcolumn), DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
			while(DBConnectSqlite.DBReader.Read()){
				list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
			}
			DBConnectSqlite.DBReader.Close();
			return list;
		}
		/// <summary>
		/// Returns the largest value in dbcolumn, or 0 when the table is empty.
		/// </summary>
		public static int GetMaxNumber(string dbcolumn)
		{
			// Counting first avoids parsing MAX on an empty table, which gives NULL; its empty
			// text would make int.Parse throw.
			DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillProfits", DBConnectSqlite.DBConnection);
			int maxQua = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			if(maxQua>0){
				DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwBillProfits", dbcolumn), DBConnectSqlite.DBConnection);
				// The maximum must be a whole number that fits in an int, or int.Parse throws. For
				// example, values 3, 7 and 12 give 12.
				int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
				DBConnectSqlite.DBCommand.Parameters.Clear();
				return count;
			}
			else return maxQua;
		}
		public static int GetCount(string dbcolumn, object val)
		{
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwBillProfits WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
			DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
			int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			DBConnectSqlite.DBCommand.Parameters.Clear();
			return count;
		}
		/// <summary>
		/// Counts all rows; no parameters are bound, so there is nothing to clear.
		/// </summary>
		public static int GetCount()
		{
			DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwBillProfits", DBConnectSqlite.DBConnection);
			int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			return count;
		}
	}
}
