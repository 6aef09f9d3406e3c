/*
 * Maps rows of the SQLite table tbMaintenance to objects of this class and back. The instance
 * methods Insert, Update and Delete write the current object's property values. The static Fill
 * overloads run a query, keep the raw rows in dtData and typed copies in lstData. Every data
 * method works on the single DBCommand held by DBConnectSqlite: queries replace it with a new
 * command, while the write methods only change its text and parameters. Most methods clear its
 * parameters after executing so the next caller starts empty, and the write methods need that
 * command to already exist on a usable connection.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance holds one row of tbMaintenance with one property per column. The property names
/// are also the column names used in the SQL text and the row indexers, so renaming one means
/// renaming it in every query and mapping below.
/// </summary>
public class tbMaintenance
{
    /// <summary>
    /// Replaced, not appended to, by every Fill overload, and null until the first Fill. It holds
    /// one object per row of the last Fill query, in the order the adapter returned them.
    /// </summary>
    public static List<tbMaintenance> lstData;
    /// <summary>
    /// The raw result of the last Fill query. It is rebuilt together with lstData, so both describe
    /// the same rows.
    /// </summary>
    public static DataTable dtData;


    /// <summary>
    /// The row key that Update, Delete and Fill(Guid) match on. Nothing in this class generates a
    /// value; Insert writes whatever the property holds.
    /// </summary>
    [DataGUI(GUIName = "guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid guid { get; set; }


    /// <summary>
    /// N0 shows the integer with group separators and no decimals, e.g. 12345 as 12,345 under an
    /// en-US culture. GetMaxNumber("OrderNo") returns the largest stored value.
    /// </summary>
    [DataGUI(GUIName = "OrderNo", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtOrderNo")]
    public int OrderNo { get; set; }


    [DataGUI(GUIName = "IMEI", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtIMEI")]
    public string IMEI { get; set; }


    [DataGUI(GUIName = "Company", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbCompany")]
    public string Company { get; set; }


    [DataGUI(GUIName = "Model", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbModel")]
    public string Model { get; set; }


    [DataGUI(GUIName = "accountguid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid accountguid { get; set; }


    [DataGUI(GUIName = "StoreGuid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid StoreGuid { get; set; }


    [DataGUI(GUIName = "Operator", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbOperator")]
    public string Operator { get; set; }


    /// <summary>
    /// Bound and read back as a DateTime. The format puts the day first, then month, then a
    /// four-digit year.
    /// </summary>
    [DataGUI(GUIName = "MainDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtMainDate")]
    public DateTime MainDate { get; set; }


    /// <summary>
    /// Written and read as its own column. Nothing in this class derives it from MainDate, so the
    /// two agree only if the caller sets both.
    /// </summary>
    [DataGUI(GUIName = "MainDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long MainDateD { get; set; }


    [DataGUI(GUIName = "MainEndDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtMainEndDate")]
    public DateTime MainEndDate { get; set; }


    [DataGUI(GUIName = "MainEndDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long MainEndDateD { get; set; }


    [DataGUI(GUIName = "Issue", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtIssue")]
    public string Issue { get; set; }


    /// <summary>
    /// Read back by parsing the cell's text with float.Parse, which follows the current culture's
    /// decimal separator.
    /// </summary>
    [DataGUI(GUIName = "Cost", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtCost")]
    public float Cost { get; set; }


    /// <summary>
    /// Read back with decimal.Parse on the cell's text, so it also depends on the current culture.
    /// </summary>
    [DataGUI(GUIName = "PCCost", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtPCCost")]
    public decimal PCCost { get; set; }


    [DataGUI(GUIName = "ExtraVal", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtExtraVal")]
    public float ExtraVal { get; set; }


    [DataGUI(GUIName = "Payment", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtPayment")]
    public decimal Payment { get; set; }


    [DataGUI(GUIName = "Remain", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtRemain")]
    public decimal Remain { get; set; }


    [DataGUI(GUIName = "Note", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNote")]
    public string Note { get; set; }


    [DataGUI(GUIName = "MainState", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbMainState")]
    public string MainState { get; set; }


    [DataGUI(GUIName = "SecretCode", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtSecretCode")]
    public string SecretCode { get; set; }


    [DataGUI(GUIName = "UserGuid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid UserGuid { get; set; }



    /// <summary>
    /// Adds this object as a new row. The VALUES list is positional, so its 22 entries must follow
    /// the table's column order exactly. Adding or moving a table column means editing this list at
    /// the same position. No existence check happens here; IsExist can be called first.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbMaintenance VALUES (@guid, @OrderNo, @IMEI, @Company, @Model, @accountguid, @StoreGuid,  @Operator, @MainDate, @MainDateD, @MainEndDate, @MainEndDateD, @Issue, @Cost, @PCCost, @ExtraVal, @Payment, @Remain, @Note, @MainState, @SecretCode, @UserGuid)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@OrderNo", OrderNo);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IMEI", IMEI);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Company", Company);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Model", Model);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StoreGuid", StoreGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Operator", Operator);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainDate", MainDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainDateD", MainDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainEndDate", MainEndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainEndDateD", MainEndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Issue", Issue);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Cost", Cost);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PCCost", PCCost);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", ExtraVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Payment", Payment);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Remain", Remain);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainState", MainState);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SecretCode", SecretCode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
        // If execution throws, the Clear below is skipped and these parameters stay on the shared
        // command for the next caller.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Drops the parameters so the next method that reuses this command does not inherit them.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }



    /// <summary>
    /// Overwrites every column except guid in the row whose guid matches, so unchanged properties
    /// must still hold their loaded values. An object built from scratch would replace the other
    /// columns with nulls and zeros. If no row matches, nothing changes and no error is raised,
    /// since the affected-row count is ignored.
    /// </summary>
    public void Update()
    {

        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbMaintenance SET OrderNo = @OrderNo, IMEI = @IMEI, Company = @Company, Model = @Model, accountguid = @accountguid, StoreGuid = @StoreGuid,  Operator = @Operator, MainDate = @MainDate, MainDateD = @MainDateD, MainEndDate = @MainEndDate, MainEndDateD = @MainEndDateD, Issue = @Issue, Cost = @Cost, PCCost = @PCCost, ExtraVal = @ExtraVal, Payment = @Payment, Remain = @Remain, Note = @Note, MainState = @MainState, SecretCode = @SecretCode, UserGuid = @UserGuid WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@OrderNo", OrderNo);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IMEI", IMEI);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Company", Company);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Model", Model);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accountguid", accountguid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StoreGuid", StoreGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Operator", Operator);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainDate", MainDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainDateD", MainDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainEndDate", MainEndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainEndDateD", MainEndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Issue", Issue);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Cost", Cost);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PCCost", PCCost);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ExtraVal", ExtraVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Payment", Payment);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Remain", Remain);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainState", MainState);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SecretCode", SecretCode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
        // Parameters are bound by name, so adding @guid last has no effect on which value goes
        // where.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes the row with this object's guid. Only guid needs to be set for this to work.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbMaintenance WHERE guid = @guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format($"DELETE FROM tbMaintenance  WHERE {dbcolumn} = {"@" + dbcolumn}");
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format($"@{dbcolumn}"), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Empties the table. lstData and dtData are not touched, so they keep showing the deleted rows
    /// until the next Fill.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbMaintenance";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // This statement binds no parameters. The call only drops any left on the shared command.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads every row. The new command and adapter are stored on DBConnectSqlite, replacing
    /// whatever an earlier call left there, so later write methods reuse this command object with
    /// new text.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbMaintenance>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbMaintenance", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // DbDataAdapter.Fill opens the connection itself if it is closed and closes it again
        // afterwards.
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenance record = new tbMaintenance();
            // Guid columns are rebuilt from their text. A null cell becomes an empty string, and
            // new Guid throws FormatException on it or on any text that is not a Guid.
            record.guid = new Guid(row["guid"].ToString());
            // Direct casts unbox the cell as-is. They throw InvalidCastException if the provider
            // returns another type or DBNull for a null cell.
            record.OrderNo = (int)row["OrderNo"];
            record.IMEI = (string)row["IMEI"];
            record.Company = (string)row["Company"];
            record.Model = (string)row["Model"];
            record.accountguid = new Guid(row["accountguid"].ToString());
            record.StoreGuid = new Guid(row["StoreGuid"].ToString());
            record.Operator = (string)row["Operator"];
            record.MainDate = (DateTime)row["MainDate"];
            record.MainDateD = (long)row["MainDateD"];
            record.MainEndDate = (DateTime)row["MainEndDate"];
            record.MainEndDateD = (long)row["MainEndDateD"];
            record.Issue = (string)row["Issue"];
            // Numeric cells go through ToString and Parse under the current culture. A null cell
            // yields an empty string, which makes Parse throw FormatException.
            record.Cost = float.Parse(row["Cost"].ToString());
            record.PCCost = decimal.Parse(row["PCCost"].ToString());
            record.ExtraVal = float.Parse(row["ExtraVal"].ToString());
            record.Payment = decimal.Parse(row["Payment"].ToString());
            record.Remain = decimal.Parse(row["Remain"].ToString());
            record.Note = (string)row["Note"];
            record.MainState = (string)row["MainState"];
            record.SecretCode = (string)row["SecretCode"];
            record.UserGuid = new Guid(row["UserGuid"].ToString());
            lstData.Add(record);
        }
    }
    /// <summary>
    /// Uses the same mapping as Fill() but only for rows with the given guid. lstData ends empty
    /// when none match, and holds one entry when guid values are unique.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbMaintenance>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbMaintenance WHERE guid = @guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenance record = new tbMaintenance();
            record.guid = new Guid(row["guid"].ToString());
            record.OrderNo = (int)row["OrderNo"];
            record.IMEI = (string)row["IMEI"];
            record.Company = (string)row["Company"];
            record.Model = (string)row["Model"];
            record.accountguid = new Guid(row["accountguid"].ToString());
            record.StoreGuid = new Guid(row["StoreGuid"].ToString());
            record.Operator = (string)row["Operator"];
            record.MainDate = (DateTime)row["MainDate"];
            record.MainDateD = (long)row["MainDateD"];
            record.MainEndDate = (DateTime)row["MainEndDate"];
            record.MainEndDateD = (long)row["MainEndDateD"];
            record.Issue = (string)row["Issue"];
            record.Cost = float.Parse(row["Cost"].ToString());
            record.PCCost = decimal.Parse(row["PCCost"].ToString());
            record.ExtraVal = float.Parse(row["ExtraVal"].ToString());
            record.Payment = decimal.Parse(row["Payment"].ToString());
            record.Remain = decimal.Parse(row["Remain"].ToString());
            record.Note = (string)row["Note"];
            record.MainState = (string)row["MainState"];
            record.SecretCode = (string)row["SecretCode"];
            record.UserGuid = new Guid(row["UserGuid"].ToString());
            lstData.Add(record);
        }
        // The adapter has already run the command, so the parameter is no longer needed here.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbMaintenance>();
        dtData = new DataTable();
        // Only the value is a parameter. The column name becomes part of the SQL text, so it must
        // name an existing column.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT * FROM tbMaintenance WHERE {dbcolumn} = @val"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenance record = new tbMaintenance();
            record.guid = new Guid(row["guid"].ToString());
            record.OrderNo = (int)row["OrderNo"];
            record.IMEI = (string)row["IMEI"];
            record.Company = (string)row["Company"];
            record.Model = (string)row["Model"];
            record.accountguid = new Guid(row["accountguid"].ToString());
            record.StoreGuid = new Guid(row["StoreGuid"].ToString());
            record.Operator = (string)row["Operator"];
            record.MainDate = (DateTime)row["MainDate"];
            record.MainDateD = (long)row["MainDateD"];
            record.MainEndDate = (DateTime)row["MainEndDate"];
            record.MainEndDateD = (long)row["MainEndDateD"];
            record.Issue = (string)row["Issue"];
            record.Cost = float.Parse(row["Cost"].ToString());
            record.PCCost = decimal.Parse(row["PCCost"].ToString());
            record.ExtraVal = float.Parse(row["ExtraVal"].ToString());
            record.Payment = decimal.Parse(row["Payment"].ToString());
            record.Remain = decimal.Parse(row["Remain"].ToString());
            record.Note = (string)row["Note"];
            record.MainState = (string)row["MainState"];
            record.SecretCode = (string)row["SecretCode"];
            record.UserGuid = new Guid(row["UserGuid"].ToString());
            lstData.Add(record);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Substring search on one column. The results replace lstData and dtData just as in the other
    /// overloads.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Quotes are stripped, so "O'Neil" is searched as "ONeil" and will not match a stored
        // "O'Neil". A null keyword throws NullReferenceException here.
        keyword = keyword.Replace("'", "");
        // Spaces become wildcards, so the words must appear in the given order with anything
        // between them. For example, "ab cd" becomes %ab%cd%, which matches "xab 12cd" but not "cd
        // ab".
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbMaintenance>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT * FROM tbMaintenance WHERE {dbcolumn} LIKE @keyword"), DBConnectSqlite.DBConnection);
        // The surrounding % signs make the pattern match anywhere in the cell. SQLite's default
        // LIKE ignores case only for ASCII letters.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            tbMaintenance record = new tbMaintenance();
            record.guid = new Guid(row["guid"].ToString());
            record.OrderNo = (int)row["OrderNo"];
            record.IMEI = (string)row["IMEI"];
            record.Company = (string)row["Company"];
            record.Model = (string)row["Model"];
            record.accountguid = new Guid(row["accountguid"].ToString());
            record.StoreGuid = new Guid(row["StoreGuid"].ToString());
            record.Operator = (string)row["Operator"];
            record.MainDate = (DateTime)row["MainDate"];
            record.MainDateD = (long)row["MainDateD"];
            record.MainEndDate = (DateTime)row["MainEndDate"];
            record.MainEndDateD = (long)row["MainEndDateD"];
            record.Issue = (string)row["Issue"];
            record.Cost = float.Parse(row["Cost"].ToString());
            record.PCCost = decimal.Parse(row["PCCost"].ToString());
            record.ExtraVal = float.Parse(row["ExtraVal"].ToString());
            record.Payment = decimal.Parse(row["Payment"].ToString());
            record.Remain = decimal.Parse(row["Remain"].ToString());
            record.Note = (string)row["Note"];
            record.MainState = (string)row["MainState"];
            record.SecretCode = (string)row["SecretCode"];
            record.UserGuid = new Guid(row["UserGuid"].ToString());
            lstData.Add(record);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a single record for rows where the column equals val. Every matching row overwrites
    /// the same object, so with several matches the last row read wins. With no match, the object
    /// keeps its default values (null strings, zero numbers), so callers cannot tell "not found"
    /// from the return value; IsExist answers that.
    /// </summary>
    public static tbMaintenance FindBy(string dbcolumn, object val)
    {
        tbMaintenance record = new tbMaintenance();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT * FROM tbMaintenance WHERE {dbcolumn} = {"@" + dbcolumn}"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format($"@{dbcolumn}"), val);
        // The reader is closed below before returning. An exception while mapping skips that Close
        // and leaves the reader open.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            record.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            record.OrderNo = (int)DBConnectSqlite.DBReader["OrderNo"];
            record.IMEI = (string)DBConnectSqlite.DBReader["IMEI"];
            record.Company = (string)DBConnectSqlite.DBReader["Company"];
            record.Model = (string)DBConnectSqlite.DBReader["Model"];
            record.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            record.StoreGuid = new Guid(DBConnectSqlite.DBReader["StoreGuid"].ToString());
            record.Operator = (string)DBConnectSqlite.DBReader["Operator"];
            record.MainDate = (DateTime)DBConnectSqlite.DBReader["MainDate"];
            // Unlike Fill, the long columns are parsed from text here, so any integer type the
            // provider returns works. A null cell still throws.
            record.MainDateD = long.Parse(DBConnectSqlite.DBReader["MainDateD"].ToString());
            record.MainEndDate = (DateTime)DBConnectSqlite.DBReader["MainEndDate"];
            record.MainEndDateD = long.Parse(DBConnectSqlite.DBReader["MainEndDateD"].ToString());
            record.Issue = (string)DBConnectSqlite.DBReader["Issue"];
            record.Cost = float.Parse(DBConnectSqlite.DBReader["Cost"].ToString());
            record.PCCost = decimal.Parse(DBConnectSqlite.DBReader["PCCost"].ToString());
            record.ExtraVal = float.Parse(DBConnectSqlite.DBReader["ExtraVal"].ToString());
            record.Payment = decimal.Parse(DBConnectSqlite.DBReader["Payment"].ToString());
            record.Remain = decimal.Parse(DBConnectSqlite.DBReader["Remain"].ToString());
            record.Note = (string)DBConnectSqlite.DBReader["Note"];
            record.MainState = (string)DBConnectSqlite.DBReader["MainState"];
            record.SecretCode = (string)DBConnectSqlite.DBReader["SecretCode"];
            record.UserGuid = new Guid(DBConnectSqlite.DBReader["UserGuid"].ToString());
        }
        DBConnectSqlite.DBReader.Close();

        DBConnectSqlite.DBCommand.Parameters.Clear();
        return record;
    }
    /// <summary>
    /// Counts matching rows instead of reading them. For example, two rows holding the value give
    /// Key 2 and true, and none give 0 and false.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool isExist = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT count(*) FROM tbMaintenance WHERE {dbcolumn} = {"@" + dbcolumn}"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format($"@{dbcolumn}"), val);
        int Key = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        isExist = (Key > 0);
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return isExist;
    }
    /// <summary>
    /// Returns the distinct values of one column, in the order SQLite gives them. Each value is
    /// cast to string, so the column must hold text, and a null value throws InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT DISTINCT {dbcolumn} FROM tbMaintenance"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The result column carries the selected column's name, so the same name indexes the
            // reader.
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lst;
    }

    /// <summary>
    /// Returns 0 for an empty table, otherwise the column's MAX. The count comes first because MAX
    /// over no rows yields NULL, whose empty text would make int.Parse throw. For example, OrderNo
    /// values 3, 7 and 5 give 7, and no rows give 0. A column whose values are all null, or whose
    /// maximum is not a whole number within int range, still throws.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbMaintenance", DBConnectSqlite.DBConnection);
        int x = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (x >= 1)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT MAX({dbcolumn}) FROM tbMaintenance"), DBConnectSqlite.DBConnection);
            int Key = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            // No parameters were added to this fresh command, so the clear has nothing to drop.
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return Key;
        }
        else
        {
            return x;
        }
    }
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format($"SELECT COUNT(*) FROM tbMaintenance WHERE {dbcolumn} = @val"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int x = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return x;
    }

    /// <summary>
    /// Total row count, using the same query GetMaxNumber runs for its empty check.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbMaintenance", DBConnectSqlite.DBConnection);
        int x = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return x;
    }
}
