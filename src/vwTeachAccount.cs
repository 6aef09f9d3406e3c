/*
 * Maps rows of the SQLite table or view vwTeachAccount to vwTeachAccount objects and writes them
 * back through static command, adapter, reader and connection objects shared on DBConnectSqlite.
 * Instance methods insert, update or delete the current object's row, and static methods query the
 * table. The Fill overloads load results into the shared static cache, with raw rows in dtData and
 * mapped objects in lstData. FindBy returns a single object, and the remaining methods return
 * scalars or lists. All methods share the same command slot, so each one clears its parameters
 * after executing so the next call does not inherit them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


public class vwTeachAccount
{
    #region Public Properties

    /// <summary>
    /// Mapped objects from the last Fill call, in the same order as the rows of dtData; each Fill
    /// replaces this list with a new one rather than clearing it, so any earlier reference keeps
    /// the old results.
    /// </summary>
    public static List<vwTeachAccount> lstData;
    /// <summary>
    /// Raw rows from the last Fill call, replaced by a new DataTable on every Fill.
    /// </summary>
    public static DataTable dtData;

    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public System.Guid Guid { get; set; }

    [DataGUI(GUIName = "AccountGuid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public System.Guid AccountGuid { get; set; }

    /// <summary>
    /// The Formatting values are standard .NET format strings: N0 shows a number grouped with no
    /// decimals (1234 shows as 1,234 under an English culture), and N2 shows two decimals.
    /// </summary>
    [DataGUI(GUIName = "Number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNumber")]
    public Int32 Number { get; set; }

    [DataGUI(GUIName = "accnumber", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtaccnumber")]
    public Int32 accnumber { get; set; }

    [DataGUI(GUIName = "Name", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtName")]
    public String Name { get; set; }

    [DataGUI(GUIName = "AccType", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAccType")]
    public String AccType { get; set; }

    [DataGUI(GUIName = "Mobile", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
    public String Mobile { get; set; }

    [DataGUI(GUIName = "Note", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNote")]
    public String Note { get; set; }

    /// <summary>
    /// dd/MM/yyyy puts the day first, so 5 March shows as 05/03/yyyy.
    /// </summary>
    [DataGUI(GUIName = "EntryDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtEntryDate")]
    public DateTime EntryDate { get; set; }

    /// <summary>
    /// The date-range Fill compares this column with DateTime.Ticks values, so it must hold a tick
    /// count for range filtering to work.
    /// </summary>
    [DataGUI(GUIName = "EntryDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtEntryDateD")]
    public Int64 EntryDateD { get; set; }

    [DataGUI(GUIName = "Debit", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDebit")]
    public Decimal Debit { get; set; }

    [DataGUI(GUIName = "Credit", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtCredit")]
    public Decimal Credit { get; set; }

    /// <summary>
    /// Stored as a whole number, unlike Debit and Credit, which are decimals.
    /// </summary>
    [DataGUI(GUIName = "balance", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtbalance")]
    public Int64 balance { get; set; }

    [DataGUI(GUIName = "BodyNote", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtBodyNote")]
    public String BodyNote { get; set; }


    #endregion
    
    #region CRUD
    /// <summary>
    /// Reuses whatever command object DBConnectSqlite.DBCommand already holds and replaces only its
    /// text and parameters. VALUES lists no column names, so the table's column order must match
    /// the fourteen parameters here exactly.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwTeachAccount VALUES (@Guid, @AccountGuid, @Number, @accnumber, @Name, @AccType, @Mobile, @Note, @EntryDate, @EntryDateD, @Debit, @Credit, @balance, @BodyNote)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccountGuid", this.AccountGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", this.Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accnumber", this.accnumber);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", this.Name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccType", this.AccType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", this.Mobile);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", this.Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EntryDate", this.EntryDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EntryDateD", this.EntryDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Debit", this.Debit);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Credit", this.Credit);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@balance", this.balance);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BodyNote", this.BodyNote);

        // If this throws, the Clear below is skipped and the parameters stay on the shared
        // command.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Updates every column except Guid, which only selects the row. If no row has this Guid,
    /// nothing changes and no error is raised, because the affected-row count is ignored.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwTeachAccount SET AccountGuid = @AccountGuid, Number = @Number, accnumber = @accnumber, Name = @Name, AccType = @AccType, Mobile = @Mobile, Note = @Note, EntryDate = @EntryDate, EntryDateD = @EntryDateD, Debit = @Debit, Credit = @Credit, balance = @balance, BodyNote = @BodyNote WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccountGuid", this.AccountGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", this.Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@accnumber", this.accnumber);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", this.Name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccType", this.AccType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", this.Mobile);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", this.Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EntryDate", this.EntryDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EntryDateD", this.EntryDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Debit", this.Debit);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Credit", this.Credit);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@balance", this.balance);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BodyNote", this.BodyNote);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }
    /// <summary>
    /// Removes only the row whose Guid equals this object's Guid; the object's fields are left as
    /// they are.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwTeachAccount WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, Object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwTeachAccount  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Deletes every row without any filter; the Clear is there only to leave the shared command
    /// with an empty parameter list.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwTeachAccount";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    #endregion

    #region FIND BY

    /// <summary>
    /// Loads every row, replacing both static caches with new instances before the query runs.
    /// </summary>
    public static void Fill()
    {
        vwTeachAccount.lstData = new List<vwTeachAccount>();
        vwTeachAccount.dtData = new DataTable();

        // Builds a new command and adapter on the shared connection, replacing the ones left by
        // any earlier call.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwTeachAccount", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(vwTeachAccount.dtData);

        foreach (DataRow data in vwTeachAccount.dtData.Rows)
        {
        vwTeachAccount c = new vwTeachAccount();
        // Guid columns are rebuilt from their string form; a NULL becomes an empty string, and the
        // Guid constructor then throws FormatException.
        c.Guid = new System.Guid(data["Guid"].ToString());
        c.AccountGuid = new System.Guid(data["AccountGuid"].ToString());
        // These direct casts need the provider to return exactly Int32, String, DateTime and
        // Int64; any other boxed type, or DBNull, throws InvalidCastException.
        c.Number = (int)data["Number"];
        c.accnumber = (int)data["accnumber"];
        c.Name = (string)data["Name"];
        c.AccType = (string)data["AccType"];
        c.Mobile = (string)data["Mobile"];
        c.Note = (string)data["Note"];
        c.EntryDate = (System.DateTime)data["EntryDate"];
        c.EntryDateD = (long)data["EntryDateD"];
        // Debit and Credit go through ToString and decimal.Parse, which accepts any numeric
        // storage type but parses with the current culture.
        c.Debit = decimal.Parse(data[ "Debit"].ToString());
        c.Credit = decimal.Parse(data[ "Credit"].ToString());
        c.balance = (long)data["balance"];
        c.BodyNote = (string)data["BodyNote"];
            vwTeachAccount.lstData.Add(c);
        }
    }
    /// <summary>
    /// Only the Date part of each bound is used. For a dtEnd of 10 June at 15:30, the upper bound
    /// is the tick count of 10 June at midnight, so a row counts on the end day only if its
    /// EntryDateD is no later than that midnight value.
    /// </summary>
    public static void Fill(System.DateTime dtFrom, System.DateTime dtEnd)
    {
        vwTeachAccount.lstData = new List<vwTeachAccount>();
        vwTeachAccount.dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwTeachAccount WHERE  (EntryDateD >= ? AND EntryDateD <= ?)", DBConnectSqlite.DBConnection);
        // The two values are added in the same order as the two ? placeholders they fill: start
        // first, then end.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtFrom", dtFrom.Date.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@dtEnd", dtEnd.Date.Ticks);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(vwTeachAccount.dtData);

        foreach (DataRow data in vwTeachAccount.dtData.Rows)
        {
        vwTeachAccount c = new vwTeachAccount();
        c.Guid = new System.Guid(data["Guid"].ToString());
        c.AccountGuid = new System.Guid(data["AccountGuid"].ToString());
        c.Number = (int)data["Number"];
        c.accnumber = (int)data["accnumber"];
        c.Name = (string)data["Name"];
        c.AccType = (string)data["AccType"];
        c.Mobile = (string)data["Mobile"];
        c.Note = (string)data["Note"];
        c.EntryDate = (System.DateTime)data["EntryDate"];
        c.EntryDateD = (long)data["EntryDateD"];
        c.Debit = decimal.Parse(data[ "Debit"].ToString());
        c.Credit = decimal.Parse(data[ "Credit"].ToString());
        c.balance = (long)data["balance"];
        c.BodyNote = (string)data["BodyNote"];
            vwTeachAccount.lstData.Add(c);
        }
    }
    /// <summary>
    /// Loads the rows whose Guid equals the given value; normally that is zero or one row, and
    /// lstData is left empty when nothing matches.
    /// </summary>
    public static void Fill(System.Guid guid)
    {
        vwTeachAccount.lstData = new List<vwTeachAccount>();
        vwTeachAccount.dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwTeachAccount WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(vwTeachAccount.dtData);

        foreach (DataRow data in vwTeachAccount.dtData.Rows)
        {
        vwTeachAccount c = new vwTeachAccount();
        c.Guid = new System.Guid(data["Guid"].ToString());
        c.AccountGuid = new System.Guid(data["AccountGuid"].ToString());
        c.Number = (int)data["Number"];
        c.accnumber = (int)data["accnumber"];
        c.Name = (string)data["Name"];
        c.AccType = (string)data["AccType"];
        c.Mobile = (string)data["Mobile"];
        c.Note = (string)data["Note"];
        c.EntryDate = (System.DateTime)data["EntryDate"];
        c.EntryDateD = (long)data["EntryDateD"];
        c.Debit = decimal.Parse(data[ "Debit"].ToString());
        c.Credit = decimal.Parse(data[ "Credit"].ToString());
        c.balance = (long)data["balance"];
        c.BodyNote = (string)data["BodyNote"];
            vwTeachAccount.lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        vwTeachAccount.lstData = new List<vwTeachAccount>();
        vwTeachAccount.dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwTeachAccount WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(vwTeachAccount.dtData);

        foreach (DataRow data in vwTeachAccount.dtData.Rows)
        {
        vwTeachAccount c = new vwTeachAccount();
        c.Guid = new System.Guid(data["Guid"].ToString());
        c.AccountGuid = new System.Guid(data["AccountGuid"].ToString());
        c.Number = (int)data["Number"];
        c.accnumber = (int)data["accnumber"];
        c.Name = (string)data["Name"];
        c.AccType = (string)data["AccType"];
        c.Mobile = (string)data["Mobile"];
        c.Note = (string)data["Note"];
        c.EntryDate = (System.DateTime)data["EntryDate"];
        c.EntryDateD = (long)data["EntryDateD"];
        c.Debit = decimal.Parse(data[ "Debit"].ToString());
        c.Credit = decimal.Parse(data[ "Credit"].ToString());
        c.balance = (long)data["balance"];
        c.BodyNote = (string)data["BodyNote"];
            vwTeachAccount.lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search with LIKE. Apostrophes are dropped and spaces become wildcards, so "ali
    /// khan" becomes %ali%khan% and also matches "Ali M Khan", since SQLite's LIKE ignores case for
    /// ASCII letters. A null keyword throws NullReferenceException at the first Replace.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        vwTeachAccount.lstData = new List<vwTeachAccount>();
        vwTeachAccount.dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwTeachAccount WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(vwTeachAccount.dtData);

        foreach (DataRow data in vwTeachAccount.dtData.Rows)
        {
        vwTeachAccount c = new vwTeachAccount();
        c.Guid = new System.Guid(data["Guid"].ToString());
        c.AccountGuid = new System.Guid(data["AccountGuid"].ToString());
        c.Number = (int)data["Number"];
        c.accnumber = (int)data["accnumber"];
        c.Name = (string)data["Name"];
        c.AccType = (string)data["AccType"];
        c.Mobile = (string)data["Mobile"];
        c.Note = (string)data["Note"];
        c.EntryDate = (System.DateTime)data["EntryDate"];
        c.EntryDateD = (long)data["EntryDateD"];
        c.Debit = decimal.Parse(data[ "Debit"].ToString());
        c.Credit = decimal.Parse(data[ "Credit"].ToString());
        c.balance = (long)data["balance"];
        c.BodyNote = (string)data["BodyNote"];
            vwTeachAccount.lstData.Add(c);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Always returns a new object. When no row matches, it keeps default values (Guid.Empty,
    /// zeros, null strings). When several rows match, each one overwrites the fields, so the last
    /// row read wins.
    /// </summary>
    public static vwTeachAccount FindBy(string dbcolumn, Object val)
    {
        vwTeachAccount c = new vwTeachAccount();

        // The parameter is named after the column, as in DeleteBy, so dbcolumn must be a plain
        // column name that is also valid in a parameter name.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwTeachAccount WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
        c.Guid = new System.Guid(DBConnectSqlite.DBReader["Guid"].ToString());
        c.AccountGuid = new System.Guid(DBConnectSqlite.DBReader["AccountGuid"].ToString());
        c.Number = (int)DBConnectSqlite.DBReader["Number"];
        c.accnumber = (int)DBConnectSqlite.DBReader["accnumber"];
        c.Name = (string)DBConnectSqlite.DBReader["Name"];
        c.AccType = (string)DBConnectSqlite.DBReader["AccType"];
        c.Mobile = (string)DBConnectSqlite.DBReader["Mobile"];
        c.Note = (string)DBConnectSqlite.DBReader["Note"];
        c.EntryDate = (System.DateTime)DBConnectSqlite.DBReader["EntryDate"];
        // Unlike Fill, EntryDateD and balance are parsed from their string form here, so an Int32
        // or Int64 value from the reader both work.
        c.EntryDateD = long.Parse(DBConnectSqlite.DBReader["EntryDateD"].ToString());
        c.Debit = decimal.Parse(DBConnectSqlite.DBReader["Debit"].ToString());
        c.Credit = decimal.Parse(DBConnectSqlite.DBReader["Credit"].ToString());
        c.balance = long.Parse(DBConnectSqlite.DBReader["balance"].ToString());
        c.BodyNote = (string)DBConnectSqlite.DBReader["BodyNote"];
        }
        // Reached only if the loop completes; an exception during mapping leaves the shared reader
        // open.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return c;
    }

    /// <summary>
    /// Counts the matching rows instead of fetching them, and reports true for any count of one or
    /// more.
    /// </summary>
    public static bool IsExist(string dbcolumn, Object val)
    {
        bool found = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwTeachAccount WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        found = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return found;
    }

    /// <summary>
    /// Returns each distinct value of one column, in the order SQLite returns them. Each value is
    /// cast to string, so a numeric column or a NULL value throws InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> _lst = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwTeachAccount",dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
        _lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return _lst;
    }
    #endregion

    #region GET RECORDS COUNT AVG MAX NEXTID
    /// <summary>
    /// Counts rows first, so an empty table returns 0 instead of trying to parse the NULL that MAX
    /// gives over no rows. For stored values 3 and 7 the result is 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwTeachAccount", DBConnectSqlite.DBConnection);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (Count >= 1)
        {

            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwTeachAccount", dbcolumn), DBConnectSqlite.DBConnection);
            // int.Parse needs the maximum to print as a whole number; a value such as 12.5 throws
            // FormatException.
            int maxval = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return maxval;
        }
        else return Count;
    }
    public static int GetCount(string dbcolumn, Object val)
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwTeachAccount WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return Count;
    }
    /// <summary>
    /// Counts all rows, with no filter and no parameters.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwTeachAccount", DBConnectSqlite.DBConnection);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return Count;
    }
    #endregion 
}
