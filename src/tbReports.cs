/*
 * Maps rows of the SQLite table tbReports to objects with a Guid key, a name and a data string,
 * and runs insert, update, delete, lookup and count queries on it. Every method goes through the
 * static command, adapter and reader fields of DBConnectSqlite. The static methods replace
 * DBCommand with a new command on DBConnection. The instance methods only change the CommandText
 * of whatever command is current, so one of the static methods must have run first. The Fill
 * overloads replace lstData and dtData, which other code then reads.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

public class tbReports
{
	/// <summary>
	/// Rebuilt by every Fill overload with one object per row of dtData, in the same order.
	/// </summary>
	public static List<tbReports> lstData;
	/// <summary>
	/// Rebuilt by every Fill overload with the raw query result, so it holds the same rows as
	/// lstData.
	/// </summary>
	public static DataTable dtData;
	#region Columns
	[DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
	public Guid Guid { get; set; }
	[DataGUI(GUIName = "اسم الملف", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtReportName")]
    public string ReportName { get; set; }
	[DataGUI(GUIName = "ReportData", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtReportData")]
    public string ReportData { get; set; }


    #endregion Columns

    #region Methods
    public void Insert()
	{
		// The VALUES list is positional, so the table's columns must be in the order Guid,
		// ReportName, ReportData.
		DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbReports VALUES (@Guid, @ReportName, @ReportData)";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ReportName", ReportName);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ReportData", ReportData);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		// Clearing here keeps these parameters from carrying over into the next statement that
		// reuses the shared command.
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void Update()
	{
		// Only the row whose Guid matches is changed. If no row matches, nothing is changed and no
		// error is raised.
		DBConnectSqlite.DBCommand.CommandText = "UPDATE tbReports SET ReportName = @ReportName, ReportData = @ReportData WHERE Guid = @Guid";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ReportName", ReportName);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ReportData", ReportData);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void Delete()
	{
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbReports WHERE Guid = @Guid";
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteBy(string dbcolumn, object val)
	{
		// The parameter is named after the column. For example, ReportName gives "DELETE FROM
		// tbReports WHERE ReportName = @ReportName".
		DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbReports  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public void DeleteALL()
	{
		DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbReports";
		DBConnectSqlite.DBCommand.ExecuteNonQuery();
		// No parameters are added here, but leftovers from an earlier call are still cleared.
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public static void Fill()
	{
		lstData = new List<tbReports>();
		dtData = new DataTable();
		// This command has no parameters, so there is nothing to clear at the end.
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbReports", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow dr in dtData.Rows)
		{
			tbReports temp = new tbReports();
			temp.Guid = new Guid(dr["Guid"].ToString());
			// A DBNull value in ReportName or ReportData makes this cast throw
			// InvalidCastException.
			temp.ReportName = (string) dr["ReportName"];
			temp.ReportData = (string) dr["ReportData"];
			lstData.Add(temp);
		}
	}

	public static void Fill(Guid guid)
	{
		lstData = new List<tbReports>();
		dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbReports WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow dr in dtData.Rows)
		{
			tbReports temp = new tbReports();
			temp.Guid = new Guid(dr["Guid"].ToString());
			temp.ReportName = (string) dr["ReportName"];
			temp.ReportData = (string) dr["ReportData"];
			lstData.Add(temp);
		}
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	/// <summary>
	/// A call whose second argument has the static type string binds to the LIKE overload below,
	/// not to this one.
	/// </summary>
	public static void Fill(string dbcolumn, object val)
	{
		lstData = new List<tbReports>();
		dtData = new DataTable();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbReports WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow dr in dtData.Rows)
		{
			tbReports temp = new tbReports();
			temp.Guid = new Guid(dr["Guid"].ToString());
			temp.ReportName = (string) dr["ReportName"];
			temp.ReportData = (string) dr["ReportData"];
			lstData.Add(temp);
		}
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public static void Fill(string dbcolumn, string keyword)
	{
		// Apostrophes are removed and each space becomes a wildcard. For example, "monthly sales"
		// is sent as "%monthly%sales%" and matches any value containing both words in that order.
		// A null keyword throws before any query runs.
		keyword = keyword.Replace("'", "");
		keyword = keyword.Replace(" ", "%");
		lstData = new List<tbReports>();
		dtData = new DataTable();

		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbReports WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
		DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
		DBConnectSqlite.DBAdapter.Fill(dtData);
		foreach (DataRow dr in dtData.Rows)
		{
			tbReports temp = new tbReports();
			temp.Guid = new Guid(dr["Guid"].ToString());
			temp.ReportName = (string) dr["ReportName"];
			temp.ReportData = (string) dr["ReportData"];
			lstData.Add(temp);
		}
		DBConnectSqlite.DBCommand.Parameters.Clear();
	}

	public static tbReports FindBy(string dbcolumn, object val)
	{
		// If no row matches, the new object is returned unchanged: Guid.Empty and two null
		// strings.
		tbReports temp = new tbReports();
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbReports WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
		// The loop overwrites the same object for each row, so when several rows match, the last
		// row read wins.
		while (DBConnectSqlite.DBReader.Read())
		{
			temp.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
			temp.ReportName = (string) DBConnectSqlite.DBReader["ReportName"];
			temp.ReportData = (string) DBConnectSqlite.DBReader["ReportData"];
		}
		// Closing the reader before returning frees the shared DBReader field for the next query.
		DBConnectSqlite.DBReader.Close();
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return temp;
	}

	public static bool IsExist(string dbcolumn, object val)
	{
		bool result = false;
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbReports WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
		// ExecuteScalar returns a number, which is parsed through its string form.
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		result = (count > 0) ? true : false;
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return result;
	}

	public static List<string> GetUniqueList(string dbcolumn)
	{
		List<string> temp = new List<string>();
		// Each DISTINCT value is cast to string, so a numeric or NULL value in the chosen column
		// throws InvalidCastException.
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbReports", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
		while (DBConnectSqlite.DBReader.Read())
		{
			temp.Add((string) DBConnectSqlite.DBReader[dbcolumn.ToString()]);
		}
		DBConnectSqlite.DBReader.Close();
		return temp;
	}

	public static int GetMaxNumber(string dbcolumn)
	{
		// The table is counted first so that an empty table returns 0 without ever running MAX.
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbReports", DBConnectSqlite.DBConnection);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		if (count >= 1)
		{
			DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbReports", dbcolumn), DBConnectSqlite.DBConnection);
			// This parses MAX as text. For example, MAX of 3, 7 and 12 gives "12", which parses to
			// 12. A value that is not an integer throws FormatException.
			int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
			DBConnectSqlite.DBCommand.Parameters.Clear();
			return result;
		}
		else
			return count;
	}

	public static int GetCount(string dbcolumn, object val)
	{
		// The column name is inserted into the SQL text, while the value is passed as the @val
		// parameter.
		DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbReports WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
		DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		DBConnectSqlite.DBCommand.Parameters.Clear();
		return count;
	}

	public static int GetCount()
	{
		// This counts every row and takes no filter.
		DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbReports", DBConnectSqlite.DBConnection);
		int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
		return count;
	}

    #endregion Methods
}
