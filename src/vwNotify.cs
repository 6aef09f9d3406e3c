/*
 * Maps rows of the SQLite vwNotify table to objects of this class and back. Writes are instance
 * methods that reuse the shared DBConnectSqlite.DBCommand: each sets its text, binds the object's
 * properties as named parameters, executes it, then clears the parameters. Reads are static and
 * replace DBConnectSqlite.DBCommand, and the adapter or reader, with new ones on DBConnection. The
 * Fill overloads store their result in the static lstData and dtData, overwriting the previous
 * result, while the lookup and count helpers return theirs directly. Instance writes need
 * DBCommand to be non-null already, and every static query here leaves it set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Data.SQLite;

#pragma warning disable

public class vwNotify
{
    /// <summary>
    /// Typed rows from the most recent Fill call; each Fill overload replaces this list instead of
    /// appending to it.
    /// </summary>
    public static List<vwNotify> lstData = null;
    /// <summary>
    /// Raw table from the most recent Fill call, filled from the same query as lstData, so the two
    /// describe the same rows.
    /// </summary>
    public static DataTable dtData = null;

    /// <summary>
    /// Properties are declared in the same order as the INSERT value list below. Each DateTime has
    /// a long "D" partner, and Fill() filters on EndDateD rather than EndDate.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }
    [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNumber")]
    public int Number { get; set; }
    [DataGUI(GUIName = "التاريخ و الوقت", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtServiceDate")]
    public DateTime ServiceDate { get; set; }
    [DataGUI(GUIName = "ServiceDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtServiceDateD")]
    public long ServiceDateD { get; set; }
    [DataGUI(GUIName = "AgentGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid AgentGuid { get; set; }
    [DataGUI(GUIName = "الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAgent")]
    public string Agent { get; set; }
    [DataGUI(GUIName = "نوع الخدمة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtServiceType")]
    public string ServiceType { get; set; }
    [DataGUI(GUIName = "الوصف", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtDescription")]
    public string Description { get; set; }
    [DataGUI(GUIName = "تاريخ ووقت الإنتهاء", Formatting = "dd/MM/yyyy HH:mm", Visibility = true, Width = 100, ControlName = "dtEndDate")]
    public DateTime EndDate { get; set; }
    [DataGUI(GUIName = "EndDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "TxtEndDateD")]
    public long EndDateD { get; set; }
    [DataGUI(GUIName = "تنبيه قبل", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNotifyBefore")]
    public int NotifyBefore { get; set; }
    [DataGUI(GUIName = "الحالة", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtState")]
    public string State { get; set; }

    /// <summary>
    /// Writes this object as a new row. Insert does not derive ServiceDateD or EndDateD from their
    /// dates, so the caller must set each pair to match.
    /// </summary>
    public void Insert()
    {
        // The statement has no column list, so values bind by position: the twelve parameters must
        // follow the table's column order exactly.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwNotify VALUES (@Guid, @Number, @ServiceDate, @ServiceDateD, @AgentGuid, @Agent, @ServiceType, @Description, @EndDate, @EndDateD, @NotifyBefore, @State)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Agent", Agent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", State);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing the parameters lets the next method that reuses this shared command start with
        // no bound values.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Rewrites every column except Guid on the row whose Guid equals this object's Guid. If no row
    /// has that Guid, nothing changes.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE vwNotify SET Number = @Number, ServiceDate = @ServiceDate, ServiceDateD = @ServiceDateD, AgentGuid = @AgentGuid, Agent = @Agent, ServiceType = @ServiceType, Description = @Description, EndDate = @EndDate, EndDateD = @EndDateD, NotifyBefore = @NotifyBefore, State = @State WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDate", ServiceDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceDateD", ServiceDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AgentGuid", AgentGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Agent", Agent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ServiceType", ServiceType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Description", Description);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDateD", EndDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@NotifyBefore", NotifyBefore);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@State", State);
        // The parameters are named, so adding @Guid last does not matter. It is the key in the
        // WHERE clause, not a column being set.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes only the row whose Guid equals this object's Guid. The other properties play no
    /// part.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwNotify WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwNotify  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}",dbcolumn), val);
        
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Empties the table. Clearing the parameters here still resets any that earlier code left on
    /// the shared command.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwNotify";
        
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads rows in the fixed in-progress State whose notification time has arrived. A row matches
    /// once now &gt;= EndDateD minus NotifyBefore hours, both measured in ticks. For example, with
    /// NotifyBefore = 2, one hour = 36,000,000,000 ticks, so a row is returned from 72,000,000,000
    /// ticks before EndDateD onward.
    /// </summary>
    public static void Fill()
    {
        TimeSpan cl_Timespan = new TimeSpan(days: 0, hours: 1, minutes: 0, seconds: 0, milliseconds: 0);
        lstData = new List<vwNotify>();
        dtData = new DataTable();
        // The two ? placeholders are positional: they take the parameters in the order they are
        // added, current ticks first and one hour second. Their names do not affect binding.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwNotify WHERE (? >= EndDateD - (notifybefore * ?)) AND State = 'قيد التنفيذ'", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@currenttime", DateTime.Now.Ticks);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@onehour", cl_Timespan.Ticks);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwNotify cl_vwNotify = new vwNotify();
            // Guid is read through its string form, so a stored value must parse as a Guid or this
            // line throws.
            cl_vwNotify.Guid = (Guid)Guid.Parse(dr["Guid"].ToString());
            // These direct casts need the DataTable column types to be exactly int, long, DateTime
            // and string, and a NULL cell cannot be cast. FindBy reads the D columns with
            // long.Parse instead.
            cl_vwNotify.Number = (int)dr["Number"];
            cl_vwNotify.ServiceDate = (DateTime)dr["ServiceDate"];
            cl_vwNotify.ServiceDateD = (long)dr["ServiceDateD"];
            cl_vwNotify.AgentGuid = (Guid)Guid.Parse(dr["AgentGuid"].ToString());
            cl_vwNotify.Agent = (string)dr["Agent"];
            cl_vwNotify.ServiceType = (string)dr["ServiceType"];
            cl_vwNotify.Description = (string)dr["Description"];
            cl_vwNotify.EndDate = (DateTime)dr["EndDate"];
            cl_vwNotify.EndDateD = (long)dr["EndDateD"];
            cl_vwNotify.NotifyBefore = (int)dr["NotifyBefore"];
            cl_vwNotify.State = (string)dr["State"];
            lstData.Add(cl_vwNotify);
        }
    }

    /// <summary>
    /// Loads the row or rows whose Guid equals the argument. If none match, lstData and dtData come
    /// back empty.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<vwNotify>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwNotify WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwNotify cl_vwNotify = new vwNotify();
            cl_vwNotify.Guid = (Guid)Guid.Parse(dr["Guid"].ToString());
            cl_vwNotify.Number = (int)dr["Number"];
            cl_vwNotify.ServiceDate = (DateTime)dr["ServiceDate"];
            cl_vwNotify.ServiceDateD = (long)dr["ServiceDateD"];
            cl_vwNotify.AgentGuid = (Guid)Guid.Parse(dr["AgentGuid"].ToString());
            cl_vwNotify.Agent = (string)dr["Agent"];
            cl_vwNotify.ServiceType = (string)dr["ServiceType"];
            cl_vwNotify.Description = (string)dr["Description"];
            cl_vwNotify.EndDate = (DateTime)dr["EndDate"];
            cl_vwNotify.EndDateD = (long)dr["EndDateD"];
            cl_vwNotify.NotifyBefore = (int)dr["NotifyBefore"];
            cl_vwNotify.State = (string)dr["State"];
            lstData.Add(cl_vwNotify);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Equality filter on any column. A caller passing a string value reaches the LIKE overload
    /// below instead, because overload resolution prefers the string parameter, so the value must
    /// be typed as object to get this one.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<vwNotify>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwNotify WHERE {0} = @val",dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwNotify cl_vwNotify = new vwNotify();
            cl_vwNotify.Guid = (Guid)Guid.Parse(dr["Guid"].ToString());
            cl_vwNotify.Number = (int)dr["Number"];
            cl_vwNotify.ServiceDate = (DateTime)dr["ServiceDate"];
            cl_vwNotify.ServiceDateD = (long)dr["ServiceDateD"];
            cl_vwNotify.AgentGuid = (Guid)Guid.Parse(dr["AgentGuid"].ToString());
            cl_vwNotify.Agent = (string)dr["Agent"];
            cl_vwNotify.ServiceType = (string)dr["ServiceType"];
            cl_vwNotify.Description = (string)dr["Description"];
            cl_vwNotify.EndDate = (DateTime)dr["EndDate"];
            cl_vwNotify.EndDateD = (long)dr["EndDateD"];
            cl_vwNotify.NotifyBefore = (int)dr["NotifyBefore"];
            cl_vwNotify.State = (string)dr["State"];
            lstData.Add(cl_vwNotify);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search. The keyword loses its apostrophes, each space becomes a wildcard, and the
    /// result is wrapped in %. For example, "ab cd" becomes "%ab%cd%" and matches "ab x cd". A null
    /// keyword throws at the first Replace.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<vwNotify>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwNotify WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            vwNotify cl_vwNotify = new vwNotify();
            cl_vwNotify.Guid = (Guid)Guid.Parse(dr["Guid"].ToString());
            cl_vwNotify.Number = (int)dr["Number"];
            cl_vwNotify.ServiceDate = (DateTime)dr["ServiceDate"];
            cl_vwNotify.ServiceDateD = (long)dr["ServiceDateD"];
            cl_vwNotify.AgentGuid = (Guid)Guid.Parse(dr["AgentGuid"].ToString());
            cl_vwNotify.Agent = (string)dr["Agent"];
            cl_vwNotify.ServiceType = (string)dr["ServiceType"];
            cl_vwNotify.Description = (string)dr["Description"];
            cl_vwNotify.EndDate = (DateTime)dr["EndDate"];
            cl_vwNotify.EndDateD = (long)dr["EndDateD"];
            cl_vwNotify.NotifyBefore = (int)dr["NotifyBefore"];
            cl_vwNotify.State = (string)dr["State"];
            lstData.Add(cl_vwNotify);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a new object filled from the matching row. If no row matches, all fields keep their
    /// defaults, such as Guid.Empty, 0 and null strings. If several rows match, each read
    /// overwrites the last, so the last row returned wins.
    /// </summary>
    public static vwNotify FindBy(string dbcolumn, object val)
    {
        vwNotify cl_vwNotify = new vwNotify();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwNotify WHERE {0} = {1}", dbcolumn,"@"+dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            cl_vwNotify.Guid = (Guid)Guid.Parse(DBConnectSqlite.DBReader["Guid"].ToString());
            cl_vwNotify.Number = (int)DBConnectSqlite.DBReader["Number"];
            cl_vwNotify.ServiceDate = (DateTime)DBConnectSqlite.DBReader["ServiceDate"];
            cl_vwNotify.ServiceDateD = long.Parse(DBConnectSqlite.DBReader["ServiceDateD"].ToString());
            cl_vwNotify.AgentGuid = (Guid)Guid.Parse(DBConnectSqlite.DBReader["AgentGuid"].ToString());
            cl_vwNotify.Agent = (string)DBConnectSqlite.DBReader["Agent"];
            cl_vwNotify.ServiceType = (string)DBConnectSqlite.DBReader["ServiceType"];
            cl_vwNotify.Description = (string)DBConnectSqlite.DBReader["Description"];
            cl_vwNotify.EndDate = (DateTime)DBConnectSqlite.DBReader["EndDate"];
            cl_vwNotify.EndDateD = long.Parse(DBConnectSqlite.DBReader["EndDateD"].ToString());
            cl_vwNotify.NotifyBefore = (int)DBConnectSqlite.DBReader["NotifyBefore"];
            cl_vwNotify.State = (string)DBConnectSqlite.DBReader["State"];
        }
        // The reader must be closed before the shared connection can run another reader or
        // command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return cl_vwNotify;
    }

    /// <summary>
    /// Counts the matching rows and reports true for any count above zero. It uses the same
    /// column-named parameter as DeleteBy and FindBy.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool isExist = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwNotify WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        isExist = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return isExist;
    }
         
    /// <summary>
    /// Returns each distinct value of the column, read back by the same name. The string cast
    /// requires a text column, and a NULL value fails the cast.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwNotify", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lst;
    }

    /// <summary>
    /// Returns the column's maximum, or 0 when the table has no rows. The row count is checked
    /// first so that an empty table gives 0 without running MAX.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwNotify", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwNotify", dbcolumn), DBConnectSqlite.DBConnection);
            // MAX comes back as an object and is parsed through its text, so the result must fit
            // in an int.
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        else
        {
            return count;
        }
    }

    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwNotify WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }

    /// <summary>
    /// Counts every row with no filter. Unlike the other helpers, it adds no parameters and so
    /// clears none.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwNotify", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
