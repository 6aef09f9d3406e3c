/*
 * Maps two SQLite tables to classes keyed by a Guid: instance methods write the current object's
 * row, and static methods read rows back or answer counts. Every method goes through the shared
 * DBConnectSqlite members. The static readers build a new command on DBConnectSqlite.DBConnection,
 * while Insert, Update and the delete methods only change the text of the command already held in
 * DBConnectSqlite.DBCommand, so that command must exist before they run. Each Fill overload
 * replaces the static lstData and dtData of its class. Most statements clear their parameters
 * afterwards so the next call on the shared command starts with none.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One instance stands for one row of tbCashSettings, with its Guid key and ShowCash flag; the
/// static members work on the whole table.
/// </summary>
public class tbCashSettings
{
    /// <summary>
    /// Each Fill overload replaces this list rather than appending to it, so it holds one object
    /// per row of the last Fill, in the order the adapter returned them.
    /// </summary>
    public static List<tbCashSettings> lstData;
    /// <summary>
    /// Raw rows of the last Fill, kept beside lstData; a caller still holding an earlier reference
    /// keeps the old table after the next Fill.
    /// </summary>
    public static System.Data.DataTable dtData;

    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "ShowCash", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkShowCash")]
    public bool ShowCash { get; set; }

    /// <summary>
    /// Reuses DBConnectSqlite.DBCommand as it stands and changes only its text, so the insert runs
    /// on whatever connection that command was built with.
    /// </summary>
    public void Insert()

    {

        // VALUES has no column list, so the placeholders bind to the table's columns in declared
        // order, Guid then ShowCash; a new column in the table needs a matching placeholder in the
        // same position.
        DBConnectSqlite.DBCommand.CommandText = @"INSERT INTO tbCashSettings VALUES (@Guid, @ShowCash)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowCash", this.ShowCash);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clear is reached only after a successful execute; if ExecuteNonQuery throws, these
        // parameters stay on the shared command and the next call adds more with the same names.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Writes ShowCash to the row whose Guid matches this object; when no row matches,
    /// ExecuteNonQuery changes nothing and raises no error.
    /// </summary>
    public void Update()

    {

        DBConnectSqlite.DBCommand.CommandText = @"UPDATE tbCashSettings SET ShowCash = @ShowCash WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowCash", this.ShowCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Delete()

    {

        // Every row carrying this Guid is removed, so duplicate keys all go at once.
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM tbCashSettings WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)

    {

        // The column name is formatted into the SQL text and the placeholder reuses it with an @
        // prefix: dbcolumn ShowCash gives WHERE ShowCash = @ShowCash bound to val. dbcolumn must
        // therefore be a plain column name that also works as a parameter name.
        DBConnectSqlite.DBCommand.CommandText = string.Format(@"DELETE FROM tbCashSettings  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()

    {

        // Removes every row but keeps the table itself.
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM tbCashSettings";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads the whole table. The command built here has no parameters, so unlike the filtered
    /// overloads there is nothing to clear afterwards.
    /// </summary>
    public static void Fill()

    {

        lstData = new List<tbCashSettings>();
        dtData = new System.Data.DataTable();
        // Replaces the shared command and adapter, so later Insert, Update or Delete calls run on
        // this new command object.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT * FROM tbCashSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbCashSettings data = new tbCashSettings();
            // Going through ToString lets the key be read whether the cell arrives as a Guid or as
            // its text form; text that is not a Guid throws FormatException.
            data.Guid = new Guid(dataRow["Guid"].ToString());
            // The unboxing cast needs the adapter to have typed the column as Boolean; a DBNull
            // cell throws InvalidCastException.
            data.ShowCash = (bool)dataRow["ShowCash"];
            lstData.Add(data);
        }

    }

    /// <summary>
    /// Same as Fill but limited to one key, so lstData ends with zero entries when the key is
    /// absent.
    /// </summary>
    public static void Fill(Guid guid)

    {

        lstData = new List<tbCashSettings>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT * FROM tbCashSettings WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbCashSettings data = new tbCashSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.ShowCash = (bool)dataRow["ShowCash"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)

    {

        lstData = new List<tbCashSettings>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbCashSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbCashSettings data = new tbCashSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.ShowCash = (bool)dataRow["ShowCash"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, string keyword)

    {

        // A null keyword throws NullReferenceException here. Apostrophes are dropped and spaces
        // become wildcards, then the whole is wrapped in %: ab c'd becomes ab%cd and is sent as
        // %ab%cd%, matching any value containing ab followed somewhere later by cd.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbCashSettings>();
        dtData = new System.Data.DataTable();
        // Only the search text is a parameter; dbcolumn goes straight into the SQL and must name a
        // column.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbCashSettings WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbCashSettings data = new tbCashSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.ShowCash = (bool)dataRow["ShowCash"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a fresh object even when nothing matches, with its properties left at their
    /// defaults, so a caller that must know whether the row exists checks IsExist first.
    /// </summary>
    public static tbCashSettings FindBy(string dbcolumn, object val)

    {

        tbCashSettings data = new tbCashSettings();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbCashSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        // Each row read overwrites the same object, so with several matches the last row the
        // reader returns wins.
        while (DBConnectSqlite.DBReader.Read())

        {
            data.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            data.ShowCash = (bool)DBConnectSqlite.DBReader["ShowCash"];
        }

        // If Read or a cast throws, Close is not reached and DBReader keeps the open reader.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return data;
    }

    public static bool IsExist(string dbcolumn, object val)

    {

        bool res = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT count(*) FROM tbCashSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT comes back boxed; going through ToString and int.Parse yields an int whatever
        // integer type the provider boxes. Any count above zero gives true.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        res = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;
    }

    public static List<string> GetUniqueList(string dbcolumn)

    {

        List<string> list = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT DISTINCT {0} FROM tbCashSettings", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())

        {
            // The cast needs text values: a numeric column or a NULL cell (DBNull) throws
            // InvalidCastException. The reader column is looked up by dbcolumn, so it must be a
            // plain column name, not an expression.
            list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }

        DBConnectSqlite.DBReader.Close();
        return list;
    }

    public static int GetMaxNumber(string dbcolumn)

    {

        // The row count is checked first because MAX over an empty table yields NULL, whose DBNull
        // text int.Parse cannot read; an empty table therefore returns 0. With values 4, 7 and 9
        // in the column the result is 9.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT COUNT(*) FROM tbCashSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)

        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT MAX({0}) FROM tbCashSettings", dbcolumn), DBConnectSqlite.DBConnection);
            // The maximum must be a whole number within int range: a fractional or text maximum
            // makes int.Parse throw FormatException, a larger integer OverflowException.
            int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return res;
        } else
            return count;
    }

    public static int GetCount(string dbcolumn, object val)

    {

        // Counts rows whose column equals val and gives 0 when none match; as in Fill, dbcolumn is
        // placed into the SQL text unparameterised.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT COUNT(*) FROM tbCashSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;
    }

    public static int GetCount()

    {

        // Counts all rows, with no filter and no parameters to clear.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT COUNT(*) FROM tbCashSettings", DBConnectSqlite.DBConnection);
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return res;
    }
}

/// <summary>
/// One instance stands for one row of tbMatOffersSettings: a Guid key, FromDate and ToDate each
/// paired with a long column, and an ActivateOffer flag. The methods follow the tbCashSettings
/// pattern with six columns instead of two.
/// </summary>
public class tbMatOffersSettings
{
    public static List<tbMatOffersSettings> lstData;
    public static System.Data.DataTable dtData;

    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "FromDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtFromDate")]
    public DateTime FromDate { get; set; }

    [DataGUI(GUIName = "FromDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long FromDateD { get; set; }

    [DataGUI(GUIName = "ToDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtToDate")]
    public DateTime ToDate { get; set; }

    [DataGUI(GUIName = "ToDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long ToDateD { get; set; }

    [DataGUI(GUIName = "ActivateOffer", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkActivateOffer")]
    public bool ActivateOffer { get; set; }

    public void Insert()

    {

        // Without a column list the placeholders must follow the table's column order: Guid,
        // FromDate, FromDateD, ToDate, ToDateD, ActivateOffer.
        DBConnectSqlite.DBCommand.CommandText = @"INSERT INTO tbMatOffersSettings VALUES (@Guid, @FromDate, @FromDateD, @ToDate, @ToDateD, @ActivateOffer)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDate", this.FromDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDateD", this.FromDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDate", this.ToDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDateD", this.ToDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ActivateOffer", this.ActivateOffer);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Update()

    {

        // Overwrites all five non-key columns at once, so properties left unset on a new object
        // are written as their default values; load the row through Fill or FindBy first to change
        // a single field.
        DBConnectSqlite.DBCommand.CommandText = @"UPDATE tbMatOffersSettings SET FromDate = @FromDate, FromDateD = @FromDateD, ToDate = @ToDate, ToDateD = @ToDateD, ActivateOffer = @ActivateOffer WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDate", this.FromDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDateD", this.FromDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDate", this.ToDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDateD", this.ToDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ActivateOffer", this.ActivateOffer);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Delete()

    {

        // Removes every row with this Guid, duplicates included.
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM tbMatOffersSettings WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)

    {

        // Same naming rule as the other DeleteBy: the placeholder is dbcolumn with an @ prefix, so
        // dbcolumn must be a plain column name.
        DBConnectSqlite.DBCommand.CommandText = string.Format(@"DELETE FROM tbMatOffersSettings  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()

    {

        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM tbMatOffersSettings";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill()

    {

        lstData = new List<tbMatOffersSettings>();
        dtData = new System.Data.DataTable();
        // Replaces the shared command and adapter that later Insert, Update and Delete calls
        // reuse.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT * FROM tbMatOffersSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbMatOffersSettings data = new tbMatOffersSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            // DateTime and long values are unboxed directly, so the adapter must type FromDate and
            // ToDate as DateTime and FromDateD and ToDateD as Int64; a DBNull in any of them
            // throws InvalidCastException.
            data.FromDate = (System.DateTime)dataRow["FromDate"];
            data.FromDateD = (long)dataRow["FromDateD"];
            data.ToDate = (System.DateTime)dataRow["ToDate"];
            data.ToDateD = (long)dataRow["ToDateD"];
            data.ActivateOffer = (bool)dataRow["ActivateOffer"];
            lstData.Add(data);
        }

    }

    /// <summary>
    /// Key-restricted load; lstData ends empty when the Guid is absent.
    /// </summary>
    public static void Fill(Guid guid)

    {

        lstData = new List<tbMatOffersSettings>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT * FROM tbMatOffersSettings WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbMatOffersSettings data = new tbMatOffersSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.FromDate = (System.DateTime)dataRow["FromDate"];
            data.FromDateD = (long)dataRow["FromDateD"];
            data.ToDate = (System.DateTime)dataRow["ToDate"];
            data.ToDateD = (long)dataRow["ToDateD"];
            data.ActivateOffer = (bool)dataRow["ActivateOffer"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// A string value picks the LIKE overload below instead of this one; cast it to object for an
    /// equality match.
    /// </summary>
    public static void Fill(string dbcolumn, object val)

    {

        lstData = new List<tbMatOffersSettings>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbMatOffersSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbMatOffersSettings data = new tbMatOffersSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.FromDate = (System.DateTime)dataRow["FromDate"];
            data.FromDateD = (long)dataRow["FromDateD"];
            data.ToDate = (System.DateTime)dataRow["ToDate"];
            data.ToDateD = (long)dataRow["ToDateD"];
            data.ActivateOffer = (bool)dataRow["ActivateOffer"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, string keyword)

    {

        // Same keyword handling as in tbCashSettings: a null keyword throws, apostrophes are
        // dropped and spaces become % before the whole is wrapped in %.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbMatOffersSettings>();
        dtData = new System.Data.DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbMatOffersSettings WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (System.Data.DataRow dataRow in dtData.Rows)

        {
            tbMatOffersSettings data = new tbMatOffersSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.FromDate = (System.DateTime)dataRow["FromDate"];
            data.FromDateD = (long)dataRow["FromDateD"];
            data.ToDate = (System.DateTime)dataRow["ToDate"];
            data.ToDateD = (long)dataRow["ToDateD"];
            data.ActivateOffer = (bool)dataRow["ActivateOffer"];
            lstData.Add(data);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a default-valued object when no row matches; use IsExist when absence must be told
    /// apart.
    /// </summary>
    public static tbMatOffersSettings FindBy(string dbcolumn, object val)

    {

        tbMatOffersSettings data = new tbMatOffersSettings();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT * FROM tbMatOffersSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        // Several matching rows overwrite one another, leaving the last one read.
        while (DBConnectSqlite.DBReader.Read())

        {
            data.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            data.FromDate = (System.DateTime)DBConnectSqlite.DBReader["FromDate"];
            // Here the long columns are parsed from their text rather than unboxed as in Fill, so
            // any integer type the reader returns is accepted; the DateTime and bool casts still
            // need exact types.
            data.FromDateD = long.Parse(DBConnectSqlite.DBReader["FromDateD"].ToString());
            data.ToDate = (System.DateTime)DBConnectSqlite.DBReader["ToDate"];
            data.ToDateD = long.Parse(DBConnectSqlite.DBReader["ToDateD"].ToString());
            data.ActivateOffer = (bool)DBConnectSqlite.DBReader["ActivateOffer"];
        }

        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return data;
    }

    public static bool IsExist(string dbcolumn, object val)

    {

        bool res = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT count(*) FROM tbMatOffersSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // Any count above zero gives true, whatever integer type ExecuteScalar boxes the count in.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        res = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;
    }

    public static List<string> GetUniqueList(string dbcolumn)

    {

        List<string> list = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT DISTINCT {0} FROM tbMatOffersSettings", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())

        {
            // Only text columns work here; a column the reader returns as non-text, such as
            // FromDateD, or a NULL cell throws InvalidCastException.
            list.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }

        DBConnectSqlite.DBReader.Close();
        return list;
    }

    public static int GetMaxNumber(string dbcolumn)

    {

        // Checked first because MAX over an empty table yields NULL, which int.Parse cannot read;
        // an empty table returns 0.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT COUNT(*) FROM tbMatOffersSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)

        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT MAX({0}) FROM tbMatOffersSettings", dbcolumn), DBConnectSqlite.DBConnection);
            // A maximum from FromDateD or ToDateD must still fit in int, or int.Parse throws
            // OverflowException.
            int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return res;
        } else
            return count;
    }

    public static int GetCount(string dbcolumn, object val)

    {

        // Counts rows whose column equals val, giving 0 when none match.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format(@"SELECT COUNT(*) FROM tbMatOffersSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;
    }

    public static int GetCount()

    {

        // Counts every row, with no filter and no parameters.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(@"SELECT COUNT(*) FROM tbMatOffersSettings", DBConnectSqlite.DBConnection);
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return res;
    }
}
