/*
 * Reads and writes rows of the SQLite table vwService through the command, adapter, reader and
 * connection held in static members of DBConnectSqlite. The static Fill overloads run a SELECT,
 * keep the raw rows in dtData and a typed vwService copy of each row in lstData. FindBy, IsExist,
 * GetUniqueList, GetMaxNumber and GetCount each put a new command into DBConnectSqlite.DBCommand
 * before running it. Insert, Update, Delete, DeleteBy and DeleteALL only change the text of
 * whatever command is already there, so DBCommand must already hold a command bound to a
 * connection when they are called. Because that command is shared, most methods clear its
 * parameters after executing so the next call starts without leftovers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Each property's DataGUI attribute carries a caption, a format string, a visibility flag, a width
/// and a control name; Guid, ServiceDateD, AgentGuid and EndDateD are the ones marked not visible.
/// </summary>
public class vwService
{
    /// <summary>
    /// Every Fill overload replaces this with a new list, so a reference kept from an earlier call
    /// still holds the old results; entries follow the row order of dtData.
    /// </summary>
    public static List<vwService> lstData;
    /// <summary>
    /// Holds the untyped rows of the latest Fill, replaced on every Fill call just like lstData.
    /// </summary>
    public static DataTable dtData;
    [DataGUI(GUIName= "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    [DataGUI(GUIName= "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNumber")]
    public int Number { get; set; }
    [DataGUI(GUIName= "التاريخ و الوقت", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtServiceDate")]
    public DateTime ServiceDate { get; set; }
    /// <summary>
    /// Nothing in this class derives this value from ServiceDate; it is stored and read as a
    /// separate column, and EndDateD is handled the same way.
    /// </summary>
    [DataGUI(GUIName= "ServiceDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtServiceDateD")]
    public long ServiceDateD { get; set; }
    [DataGUI(GUIName= "AgentGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid AgentGuid { get; set; }
    [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAgent")]
    public string Agent { get; set; }
    [DataGUI(GUIName= "نوع الخدمة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtServiceType")]
    public string ServiceType { get; set; }
    [DataGUI(GUIName= "الوصف", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtDescription")]
    public string Description { get; set; }
    [DataGUI(GUIName= "تاريخ ووقت الإنتهاء", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtEndDate")]
    public DateTime EndDate { get; set; }
    [DataGUI(GUIName= "EndDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtEndDateD")]
    public long EndDateD { get; set; }
    [DataGUI(GUIName= "تنبيه قبل", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNotifyBefore")]
    public int NotifyBefore { get; set; }
    [DataGUI(GUIName = "الحالة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtState")]
    public string State { get; set; } 

    public void Insert()
    {
        // VALUES is positional with no column list, so the twelve parameters must follow the
        // table's column order exactly.
        DBConnectSqlite.DBCommand.CommandText = @"INSERT INTO vwService VALUES (@Guid, @Number, @ServiceDate, @ServiceDateD, @AgentGuid, @Agent, @ServiceType, @Description, @EndDate, @EndDateD, @NotifyBefore, @State)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", this.Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", this.ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", this.ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", this.AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Agent", this.Agent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", this.ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", this.Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", this.EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", this.EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", this.NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", this.State);
        // If execution throws, the Clear below is not reached and these parameters stay on the
        // shared command.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Empties the shared command's parameter list so a later statement does not carry these
        // twelve values.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Update()
    {
        // Every column except Guid is overwritten, so any property left at its default is written
        // back as that default.
        DBConnectSqlite.DBCommand.CommandText = @"UPDATE vwService SET Number = @Number, ServiceDate = @ServiceDate, ServiceDateD = @ServiceDateD, AgentGuid = @AgentGuid, Agent = @Agent, ServiceType = @ServiceType, Description = @Description, EndDate = @EndDate, EndDateD = @EndDateD, NotifyBefore = @NotifyBefore, State = @State WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", this.Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", this.ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", this.ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", this.AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Agent", this.Agent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", this.ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", this.Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", this.EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", this.EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", this.NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", this.State);
        // Guid is added last, but the parameters are matched by name, so the order of the
        // AddWithValue calls does not matter here.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM vwService WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", this.Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name goes into the SQL text and also names the parameter: dbcolumn
        // "AgentGuid" gives "WHERE AgentGuid = @AgentGuid" bound to val.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwService  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteALL()
    {
        // Removes every row; the Clear after it drops any parameters a previous call left on the
        // shared command.
        DBConnectSqlite.DBCommand.CommandText = @"DELETE FROM vwService";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill()
    {
        lstData = new List<vwService>();
        dtData = new DataTable();
        // A new command is stored in the shared member, and later instance calls such as Insert
        // reuse this same object.
        DBConnectSqlite.DBCommand = new SQLiteCommand(@"SELECT * FROM vwService", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwService rec = new vwService();
            // The Guid is rebuilt from the column's text form, so the stored value must be text
            // the Guid constructor can parse.
            rec.Guid = new Guid(row["Guid"].ToString());
            // These direct casts need the provider to return exactly int, long, DateTime or
            // string; a NULL column comes back as DBNull and the cast throws.
            rec.Number = (int)row["Number"];
            rec.ServiceDate = (DateTime)row["ServiceDate"];
            rec.ServiceDateD = (long)row["ServiceDateD"];
            rec.AgentGuid = new Guid(row["AgentGuid"].ToString());
            rec.Agent = (string)row["Agent"];
            rec.ServiceType = (string)row["ServiceType"];
            rec.Description = (string)row["Description"];
            rec.EndDate = (DateTime)row["EndDate"];
            rec.EndDateD = (long)row["EndDateD"];
            rec.NotifyBefore = (int)row["NotifyBefore"];
            rec.State = (string)row["State"];

            lstData.Add(rec);
        }
    }
    public static void Fill(Guid guid)
    {
        lstData = new List<vwService>();
        dtData = new DataTable();
        // Same mapping as Fill(), limited to the one row whose Guid equals the argument.
        DBConnectSqlite.DBCommand = new SQLiteCommand(@"SELECT * FROM vwService WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwService rec = new vwService();
            rec.Guid = new Guid(row["Guid"].ToString());
            rec.Number = (int)row["Number"];
            rec.ServiceDate = (DateTime)row["ServiceDate"];
            rec.ServiceDateD = (long)row["ServiceDateD"];
            rec.AgentGuid = new Guid(row["AgentGuid"].ToString());
            rec.Agent = (string)row["Agent"];
            rec.ServiceType = (string)row["ServiceType"];
            rec.Description = (string)row["Description"];
            rec.EndDate = (DateTime)row["EndDate"];
            rec.EndDateD = (long)row["EndDateD"];
            rec.NotifyBefore = (int)row["NotifyBefore"];
            rec.State = (string)row["State"];

            lstData.Add(rec);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwService>();
        dtData = new DataTable();
        // Only the value is a parameter; the column name is placed into the SQL text, so it must
        // name an existing column.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM vwService WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwService rec = new vwService();
            rec.Guid = new Guid(row["Guid"].ToString());
            rec.Number = (int)row["Number"];
            rec.ServiceDate = (DateTime)row["ServiceDate"];
            rec.ServiceDateD = (long)row["ServiceDateD"];
            rec.AgentGuid = new Guid(row["AgentGuid"].ToString());
            rec.Agent = (string)row["Agent"];
            rec.ServiceType = (string)row["ServiceType"];
            rec.Description = (string)row["Description"];
            rec.EndDate = (DateTime)row["EndDate"];
            rec.EndDateD = (long)row["EndDateD"];
            rec.NotifyBefore = (int)row["NotifyBefore"];
            rec.State = (string)row["State"];

            lstData.Add(rec);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val, string servicestate)
    {
        lstData = new List<vwService>();
        dtData = new DataTable();
        // The two ? placeholders are positional, and the values are added in that order: val
        // first, then servicestate.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM vwService WHERE {0} = ? AND State = ?", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@servicestate", servicestate);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwService rec = new vwService();
            rec.Guid = new Guid(row["Guid"].ToString());
            rec.Number = (int)row["Number"];
            rec.ServiceDate = (DateTime)row["ServiceDate"];
            rec.ServiceDateD = (long)row["ServiceDateD"];
            rec.AgentGuid = new Guid(row["AgentGuid"].ToString());
            rec.Agent = (string)row["Agent"];
            rec.ServiceType = (string)row["ServiceType"];
            rec.Description = (string)row["Description"];
            rec.EndDate = (DateTime)row["EndDate"];
            rec.EndDateD = (long)row["EndDateD"];
            rec.NotifyBefore = (int)row["NotifyBefore"];
            rec.State = (string)row["State"];

            lstData.Add(rec);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, string keyword)
    {
        // Quotes are removed and spaces become % wildcards, so "ab c'd" becomes "ab%cd" and, once
        // wrapped below, "%ab%cd%" matches any value containing "ab" followed later by "cd".
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwService>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwService WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        // The surrounding % signs make this a contains match rather than a prefix match.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);     
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow row in dtData.Rows)
        {
            vwService rec = new vwService();
            rec.Guid = new Guid(row["Guid"].ToString());
            rec.Number = (int)row["Number"];
            rec.ServiceDate = (DateTime)row["ServiceDate"];
            rec.ServiceDateD = (long)row["ServiceDateD"];
            rec.AgentGuid = new Guid(row["AgentGuid"].ToString());
            rec.Agent = (string)row["Agent"];
            rec.ServiceType = (string)row["ServiceType"];
            rec.Description = (string)row["Description"];
            rec.EndDate = (DateTime)row["EndDate"];
            rec.EndDateD = (long)row["EndDateD"];
            rec.NotifyBefore = (int)row["NotifyBefore"];
            rec.State = (string)row["State"];

            lstData.Add(rec);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static vwService FindBy(string dbcolumn, object val)
    {
        vwService rec = new vwService();
        // Unlike Fill, this uses a reader on the shared connection, and the parameter is named
        // after the column, as in DeleteBy.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM vwService WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each row overwrites the same object, so when several rows match, the values of the last
        // row read are returned.
        while (DBConnectSqlite.DBReader.Read())
        {
            rec.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            rec.Number = (int)DBConnectSqlite.DBReader["Number"];
            rec.ServiceDate = (DateTime)DBConnectSqlite.DBReader["ServiceDate"];
            // The D columns go through long.Parse on their text, so any stored value whose text is
            // an integer is accepted, where Fill requires a real long.
            rec.ServiceDateD = long.Parse(DBConnectSqlite.DBReader["ServiceDateD"].ToString());
            rec.AgentGuid = new Guid(DBConnectSqlite.DBReader["AgentGuid"].ToString());
            rec.Agent = (string)DBConnectSqlite.DBReader["Agent"];
            rec.ServiceType = (string)DBConnectSqlite.DBReader["ServiceType"];
            rec.Description = (string)DBConnectSqlite.DBReader["Description"];
            rec.EndDate = (DateTime)DBConnectSqlite.DBReader["EndDate"];
            rec.EndDateD = long.Parse(DBConnectSqlite.DBReader["EndDateD"].ToString());
            rec.NotifyBefore = (int)DBConnectSqlite.DBReader["NotifyBefore"];
            rec.State = (string)DBConnectSqlite.DBReader["State"];
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        // With no matching row this is a fresh vwService: an empty Guid, zero numbers,
        // DateTime.MinValue dates and null strings.
        return rec;
    }
    public static bool IsExist(string dbcolumn, object val)
    {
        bool res = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT count(*) FROM vwService WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) comes back as an object; going through ToString and int.Parse avoids depending
        // on its exact numeric type.
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        res = (count > 0);
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;
    }
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> res = new List<string>();
        // Only the column name is formatted in; no parameters are added, so nothing needs clearing
        // afterwards.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT DISTINCT {0} FROM vwService", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // Each distinct value is cast to string, so the column must be text; a NULL or numeric
            // value throws here.
            res.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return res;
    }
    public static int GetMaxNumber(string dbcolumn)
    {
        // The row count is checked first because MAX over an empty table returns NULL, whose text
        // is empty and would make int.Parse throw.
        DBConnectSqlite.DBCommand = new SQLiteCommand(@"SELECT COUNT(*) FROM vwService", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        { 
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT MAX({0}) FROM vwService", dbcolumn), DBConnectSqlite.DBConnection);
            // With Number values 3 and 7 this returns 7; with an empty table the method returns
            // the count instead, which is 0.
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        return count;
    }
    public static int GetCount(string dbcolumn, object val)
    {
        // Counts rows where the given column equals val; as in Fill, only the value is a
        // parameter.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT COUNT(*) FROM vwService WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }
    public static int GetCount()
    {
        // Counts every row in vwService with no filter; no parameters are added, so none are
        // cleared.
        DBConnectSqlite.DBCommand = new SQLiteCommand(@"SELECT COUNT(*) FROM vwService", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }

}
