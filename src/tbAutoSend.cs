/*
 * Reads and writes rows of the SQLite table tbAutoSend, where each row holds a Guid key, four
 * on/off send flags and a send time kept as text. The instance methods Insert, Update, Delete,
 * DeleteBy and DeleteALL write the object's own property values through the shared
 * DBConnectSqlite.DBCommand. The static Fill overloads load matching rows into the shared dtData
 * table and the shared lstData list, and the other static methods answer single lookups, counts
 * and maxima. Every call reuses the static command, adapter and reader on DBConnectSqlite, so
 * calls must run one at a time and each clears its parameters before the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

public class tbAutoSend
{
    /// <summary>
    /// Holds the objects built by the most recent Fill call. Each Fill replaces it with a new list,
    /// so a saved reference keeps the old results.
    /// </summary>
    public static List<tbAutoSend> lstData;
    /// <summary>
    /// Holds the raw rows behind lstData from the same Fill call and is replaced on each Fill in
    /// the same way.
    /// </summary>
    public static DataTable dtData;

    /// <summary>
    /// Primary key that Update and Delete match in their WHERE clause.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    
    [DataGUI(GUIName = "SendCash", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkSendCash")]
    public bool SendCash { get; set; }
    
    [DataGUI(GUIName = "SendSells", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkSendSells")]
    public bool SendSells { get; set; }
    
    /// <summary>
    /// Stored and read back as plain text and never parsed here, so its format depends on whoever
    /// sets it.
    /// </summary>
    [DataGUI(GUIName = "SendDateTime", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public string SendDateTime { get; set; }
    
    [DataGUI(GUIName = "SendByEmail", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkSendByEmail")]
    public bool SendByEmail { get; set; }
    
    [DataGUI(GUIName = "SendByMobile", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkSendByMobile")]
    public bool SendByMobile { get; set; }

    /// <summary>
    /// Writes the current property values as a new row. The insert names no columns, so the table's
    /// column order must match the parameter order: Guid, SendCash, SendSells, SendDateTime,
    /// SendByEmail, SendByMobile.
    /// </summary>
    public void Insert()
    {
        // Reuses the existing shared command and only swaps its text, so DBConnectSqlite.DBCommand
        // must already be bound to an open connection.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbAutoSend VALUES (@Guid, @SendCash, @SendSells, @SendDateTime, @SendByEmail, @SendByMobile)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendCash", SendCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendSells", SendSells);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendDateTime", SendDateTime);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendByEmail", SendByEmail);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendByMobile", SendByMobile);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing afterwards stops these parameters from being sent with the next statement on
        // the shared command.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Overwrites every non-key column of the row whose Guid equals this object's Guid. If no row
    /// matches, nothing is changed and no error is raised.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbAutoSend SET SendCash = @SendCash, SendSells = @SendSells, SendDateTime = @SendDateTime, SendByEmail = @SendByEmail, SendByMobile = @SendByMobile WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendCash", SendCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendSells", SendSells);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendDateTime", SendDateTime);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendByEmail", SendByEmail);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SendByMobile", SendByMobile);

        // The parameters are named, so adding the key last does not affect how they bind.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAutoSend WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbAutoSend  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Empties the whole table. It works like a static method because it uses no instance state.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAutoSend";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads all rows, turning each DataRow into an object. Each cast throws if a column is NULL or
    /// stored with a different type, and the Guid is rebuilt by parsing the cell's text.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbAutoSend>();
        dtData = new DataTable();

        // A new command replaces the shared one, so later instance writes run on this command with
        // new text.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAutoSend", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            var row = new tbAutoSend();
            row.Guid = new Guid(dr["Guid"].ToString());
            row.SendCash = (Boolean)dr["SendCash"];
            row.SendSells = (Boolean)dr["SendSells"];
            row.SendDateTime = (String)dr["SendDateTime"];
            row.SendByEmail = (Boolean)dr["SendByEmail"];
            row.SendByMobile = (Boolean)dr["SendByMobile"];
            lstData.Add(row);
        }
    }
    /// <summary>
    /// Loads only the rows whose key equals guid. Normally that is zero or one row, and zero leaves
    /// lstData empty.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbAutoSend>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAutoSend WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var row = new tbAutoSend();
            row.Guid = new Guid(dr["Guid"].ToString());
            row.SendCash = (Boolean)dr["SendCash"];
            row.SendSells = (Boolean)dr["SendSells"];
            row.SendDateTime = (String)dr["SendDateTime"];
            row.SendByEmail = (Boolean)dr["SendByEmail"];
            row.SendByMobile = (Boolean)dr["SendByMobile"];
            lstData.Add(row);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Matches rows where the column exactly equals val. A string argument picks the LIKE overload
    /// below, because string is a closer match than object, so exact text matching needs val passed
    /// typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbAutoSend>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAutoSend WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            var row = new tbAutoSend();
            row.Guid = new Guid(dr["Guid"].ToString());
            row.SendCash = (Boolean)dr["SendCash"];
            row.SendSells = (Boolean)dr["SendSells"];
            row.SendDateTime = (String)dr["SendDateTime"];
            row.SendByEmail = (Boolean)dr["SendByEmail"];
            row.SendByMobile = (Boolean)dr["SendByMobile"];
            lstData.Add(row);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Does a substring search. Quotes are removed and spaces become wildcards, so "new york's"
    /// becomes "new%yorks" and the pattern is "%new%yorks%". That matches text containing "new"
    /// followed later by "yorks".
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbAutoSend>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAutoSend WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            var row = new tbAutoSend();
            row.Guid = new Guid(dr["Guid"].ToString());
            row.SendCash = (Boolean)dr["SendCash"];
            row.SendSells = (Boolean)dr["SendSells"];
            row.SendDateTime = (String)dr["SendDateTime"];
            row.SendByEmail = (Boolean)dr["SendByEmail"];
            row.SendByMobile = (Boolean)dr["SendByMobile"];
            lstData.Add(row);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Reads every matching row into the same object, so the values of the last row read are the
    /// ones kept. With no match it returns a blank object with Guid.Empty, all flags false and
    /// SendDateTime null.
    /// </summary>
    public static tbAutoSend FindBy(string dbcolumn, object val)
    {
        var result = new tbAutoSend();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAutoSend WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            result.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            result.SendCash = (Boolean)DBConnectSqlite.DBReader["SendCash"];
            result.SendSells = (Boolean)DBConnectSqlite.DBReader["SendSells"];
            result.SendDateTime = (String)DBConnectSqlite.DBReader["SendDateTime"];
            result.SendByEmail = (Boolean)DBConnectSqlite.DBReader["SendByEmail"];
            result.SendByMobile = (Boolean)DBConnectSqlite.DBReader["SendByMobile"];
        }
        // The reader is closed before returning, so the shared connection can run the next
        // command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }

    /// <summary>
    /// Counts matching rows and returns true when the count is at least one.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        var result = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbAutoSend WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        var count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return result;
    }


    /// <summary>
    /// Returns each distinct value of the column once. The cast to string throws if the column
    /// holds non-text values or NULL.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> result = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbAutoSend", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }

    /// <summary>
    /// Returns the largest value in the column, or 0 when the table is empty.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbAutoSend", DBConnectSqlite.DBConnection);
        int rowCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The row count is checked first because MAX over an empty table yields NULL. Its text
        // would be empty, and int.Parse would throw on that.
        if (rowCount >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbAutoSend", dbcolumn), DBConnectSqlite.DBConnection);
            // The maximum must be stored as a whole number that fits in an int for the parse to
            // succeed.
            int Number = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return Number;
        }
        else
            return rowCount;
    }

    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbAutoSend WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int rowCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return rowCount;
    }

    /// <summary>
    /// Counts every row in the table, with no parameters to clear.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbAutoSend", DBConnectSqlite.DBConnection);
        int rowCount = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return rowCount;
    }
}
