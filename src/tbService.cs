/*
 * Maps rows of the SQLite table tbService to objects of this class and writes them back. The
 * instance methods send one object's properties through the shared static
 * DBConnectSqlite.DBCommand. The static Fill overloads load matching rows into dtData and build
 * lstData from them, and the other static helpers return one object, a count, distinct values or a
 * maximum. Query methods replace DBCommand with a new command on DBConnectSqlite.DBConnection,
 * while Insert, Update and the Delete methods reuse whatever command is current and only set its
 * text. Every method that adds parameters clears them after executing, so the next call starts
 * with an empty parameter list on the shared command.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
 


public class tbService
{
    /// <summary>
    /// Result of the most recent Fill call, holding one object per row of dtData and in the same
    /// order; each Fill replaces both fields with new instances rather than adding to them.
    /// </summary>
    public static List<tbService> lstData;
    public static DataTable dtData;


    /// <summary>
    /// Each DataGUI attribute attaches a display name, format string, visibility, width and a
    /// control name to its property; Guid, ServiceDateD, AgentGuid and EndDateD have an empty
    /// ControlName.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "Number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNumber")]
    public int Number { get; set; }

    [DataGUI(GUIName = "ServiceDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtServiceDate")]
    public DateTime ServiceDate { get; set; }

    /// <summary>
    /// Stored as its own column next to ServiceDate; nothing in this class derives one from the
    /// other, so callers must keep both set.
    /// </summary>
    [DataGUI(GUIName = "ServiceDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long ServiceDateD { get; set; }

    [DataGUI(GUIName = "AgentGuid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid AgentGuid { get; set; }

    [DataGUI(GUIName = "ServiceType", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbServiceType")]
    public string ServiceType { get; set; }

    [DataGUI(GUIName = "Description", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtDescription")]
    public string Description { get; set; }

    [DataGUI(GUIName = "EndDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtEndDate")]
    public DateTime EndDate { get; set; }

    /// <summary>
    /// Like ServiceDateD, this is written and read independently of EndDate.
    /// </summary>
    [DataGUI(GUIName = "EndDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long EndDateD { get; set; }

    [DataGUI(GUIName = "NotifyBefore", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNotifyBefore")]
    public int NotifyBefore { get; set; }

    [DataGUI(GUIName = "State", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbState")]
    public string State { get; set; }



    /// <summary>
    /// Requires DBConnectSqlite.DBCommand to already hold a command bound to the connection, since
    /// only its text and parameters are set here.
    /// </summary>
    public void Insert()
    {
        // VALUES is positional, so the parameter order in this string must match the column order
        // of tbService exactly.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbService VALUES (@Guid, @Number, @ServiceDate, @ServiceDateD, @AgentGuid, @ServiceType, @Description, @EndDate, @EndDateD, @NotifyBefore, @State)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", State);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing after execution leaves the shared command with no stale parameters for the next
        // statement that reuses it.
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Matches the row by Guid, so the key itself is never changed; if no row has this Guid the
    /// statement affects nothing and no error is raised.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbService SET Number = @Number, ServiceDate = @ServiceDate, ServiceDateD = @ServiceDateD, AgentGuid = @AgentGuid, ServiceType = @ServiceType, Description = @Description, EndDate = @EndDate, EndDateD = @EndDateD, NotifyBefore = @NotifyBefore, State = @State WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", State);
        // Parameters are bound by name, so adding @Guid last does not conflict with its position
        // at the end of the WHERE clause.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbService WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbService  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Removes every row of the table, with no condition.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbService";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }






    /// <summary>
    /// Loads the whole table, first into dtData through a data adapter and then into lstData. It
    /// assigns a new DBCommand and DBAdapter, which later Insert, Update or Delete calls will
    /// reuse.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbService>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbService", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        // Each cast below unboxes, so the DataTable column types must match exactly (Int32 for
        // Number, Int64 for the D fields, DateTime, String); a NULL cell arrives as DBNull and
        // makes the cast throw.
        foreach (DataRow r in dtData.Rows)
        {
            tbService obj = new tbService();

            // The Guid is rebuilt from its string form, so the cell only needs a text
            // representation that the Guid constructor accepts.
            obj.Guid = new Guid(r["Guid"].ToString());
            obj.Number = (int)r["Number"];
            obj.ServiceDate = (DateTime)r["ServiceDate"];
            obj.ServiceDateD = (long)r["ServiceDateD"];
            obj.AgentGuid = new Guid(r["AgentGuid"].ToString());
            obj.ServiceType = (string)r["ServiceType"];
            obj.Description = (string)r["Description"];
            obj.EndDate = (DateTime)r["EndDate"];
            obj.EndDateD = (long)r["EndDateD"];
            obj.NotifyBefore = (int)r["NotifyBefore"];
            obj.State = (string)r["State"];

            lstData.Add(obj);
        }

    }

    /// <summary>
    /// Same mapping as the parameterless Fill, restricted to rows whose Guid equals the argument;
    /// the result is normally zero or one item in lstData.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbService>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbService WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow r in dtData.Rows)
        {
            tbService obj = new tbService();

            obj.Guid = new Guid(r["Guid"].ToString());
            obj.Number = (int)r["Number"];
            obj.ServiceDate = (DateTime)r["ServiceDate"];
            obj.ServiceDateD = (long)r["ServiceDateD"];
            obj.AgentGuid = new Guid(r["AgentGuid"].ToString());
            obj.ServiceType = (string)r["ServiceType"];
            obj.Description = (string)r["Description"];
            obj.EndDate = (DateTime)r["EndDate"];
            obj.EndDateD = (long)r["EndDateD"];
            obj.NotifyBefore = (int)r["NotifyBefore"];
            obj.State = (string)r["State"];

            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbService>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbService WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow r in dtData.Rows)
        {
            tbService obj = new tbService();

            obj.Guid = new Guid(r["Guid"].ToString());
            obj.Number = (int)r["Number"];
            obj.ServiceDate = (DateTime)r["ServiceDate"];
            obj.ServiceDateD = (long)r["ServiceDateD"];
            obj.AgentGuid = new Guid(r["AgentGuid"].ToString());
            obj.ServiceType = (string)r["ServiceType"];
            obj.Description = (string)r["Description"];
            obj.EndDate = (DateTime)r["EndDate"];
            obj.EndDateD = (long)r["EndDateD"];
            obj.NotifyBefore = (int)r["NotifyBefore"];
            obj.State = (string)r["State"];

            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search: quotes are removed and spaces become wildcards, so "oil change" becomes
    /// the pattern "%oil%change%", which matches any value containing "oil" followed later by
    /// "change". keyword must not be null, since Replace is called on it.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<tbService>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbService WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow r in dtData.Rows)
        {
            tbService obj = new tbService();

            obj.Guid = new Guid(r["Guid"].ToString());
            obj.Number = (int)r["Number"];
            obj.ServiceDate = (DateTime)r["ServiceDate"];
            obj.ServiceDateD = (long)r["ServiceDateD"];
            obj.AgentGuid = new Guid(r["AgentGuid"].ToString());
            obj.ServiceType = (string)r["ServiceType"];
            obj.Description = (string)r["Description"];
            obj.EndDate = (DateTime)r["EndDate"];
            obj.EndDateD = (long)r["EndDateD"];
            obj.NotifyBefore = (int)r["NotifyBefore"];
            obj.State = (string)r["State"];

            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }


    /// <summary>
    /// Returns a new object even when nothing matches, in which case every property keeps its
    /// default (empty Guid, 0, DateTime.MinValue, null strings). If several rows match, each
    /// overwrites the previous one, so the last row read wins.
    /// </summary>
    public static tbService FindBy(string dbcolumn, object val)
    {
        tbService obj = new tbService();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbService WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            obj.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            obj.Number = (int)DBConnectSqlite.DBReader["Number"];
            obj.ServiceDate = (DateTime)DBConnectSqlite.DBReader["ServiceDate"];
            // The D fields go through ToString and long.Parse here rather than a direct cast, so
            // any integer type the reader returns is accepted.
            obj.ServiceDateD = long.Parse(DBConnectSqlite.DBReader["ServiceDateD"].ToString());
            obj.AgentGuid = new Guid(DBConnectSqlite.DBReader["AgentGuid"].ToString());
            obj.ServiceType = (string)DBConnectSqlite.DBReader["ServiceType"];
            obj.Description = (string)DBConnectSqlite.DBReader["Description"];
            obj.EndDate = (DateTime)DBConnectSqlite.DBReader["EndDate"];
            obj.EndDateD = long.Parse(DBConnectSqlite.DBReader["EndDateD"].ToString());
            obj.NotifyBefore = (int)DBConnectSqlite.DBReader["NotifyBefore"];
            obj.State = (string)DBConnectSqlite.DBReader["State"];

        }
        // The reader is closed before returning because it holds the shared connection busy until
        // then.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return obj;
    }

    /// <summary>
    /// Counts rows where the column equals the value and reports whether there is at least one;
    /// e.g. a count of 3 gives true and 0 gives false.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool r = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbService WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        r = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return r;
    }

    /// <summary>
    /// Returns one entry per distinct value of the column, in the order the query yields them. The
    /// cast requires text values, so a NULL or non-text value in that column throws.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbService", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();

        return lst;
    }

    /// <summary>
    /// Returns 0 for an empty table without running MAX. Otherwise it returns the largest value of
    /// the column, e.g. Number values 3, 7 and 12 give 12. The COUNT check runs first because MAX
    /// over no rows returns NULL, and its text would not parse as an int.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbService", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbService", dbcolumn), DBConnectSqlite.DBConnection);
            int number = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return number;
        }
        return count;
    }

    /// <summary>
    /// Same filter as the equality Fill overload, but only the number of matching rows is returned.
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbService WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return count;
    }

    /// <summary>
    /// Counts all rows of the table with no filter; no parameters are added, so none are cleared.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbService", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return count;
    }
}
