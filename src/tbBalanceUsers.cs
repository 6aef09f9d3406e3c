/*
 * Maps rows of the SQLite table tbBalanceUsers to objects of this class and back. Each row holds a
 * GUID key, a number, a pay date with a companion long, an amount and a user GUID. Instance
 * methods write the current object's values through the shared DBConnectSqlite.DBCommand. Static
 * methods query the table and either return a result or reload the shared lstData and dtData.
 * Every query assigns a fresh SQLiteCommand to that shared field, so the write methods reuse
 * whichever command was set last and replace only its text and parameters. Methods that bind
 * parameters clear them after executing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

public class tbBalanceUsers
{
    /// <summary>
    /// Holds the result of the last Fill call. Each Fill replaces it with a new list, so references
    /// taken earlier keep the old rows.
    /// </summary>
    public static List<tbBalanceUsers> lstData;
    /// <summary>
    /// Raw table from the last Fill, with the same rows as lstData in the same order.
    /// </summary>
    public static DataTable dtData;

    [DataGUI(GUIName = "GUID", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid GUID { get; set; }

    /// <summary>
    /// The Formatting values are .NET format strings: N0 is a whole number with group separators,
    /// N2 has two decimals, and dd/MM/yyyy puts the day first.
    /// </summary>
    [DataGUI(GUIName = "number", Formatting = "N0", Visibility = true, Width = 100, ControlName = "Txtnumber")]
    public int number { get; set; }

    [DataGUI(GUIName = "paydate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtpaydate")]
    public DateTime paydate { get; set; }

    [DataGUI(GUIName = "paydated", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long paydated { get; set; }

    [DataGUI(GUIName = "amount", Formatting = "N2", Visibility = true, Width = 100, ControlName = "Txtamount")]
    public float amount { get; set; }

    [DataGUI(GUIName = "UserGuid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid UserGuid { get; set; }

    /// <summary>
    /// VALUES is positional, so the parameter order must match the table's column order: GUID,
    /// number, paydate, paydated, amount, UserGuid. Adding or reordering a column shifts every
    /// value after it.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBalanceUsers VALUES (@GUID, @number, @paydate, @paydated, @amount, @UserGuid)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydated", paydated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amount", amount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Parameters bind by name, so the order they are added in does not matter. GUID only selects
    /// the row and is never changed. If no row has this GUID, nothing changes and no error is
    /// raised.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbBalanceUsers SET number = @number, paydate = @paydate, paydated = @paydated, amount = @amount, UserGuid = @UserGuid WHERE GUID = @GUID";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydate", paydate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paydated", paydated);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@amount", amount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Only GUID is used; the object's other fields play no part in choosing the rows to delete.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBalanceUsers WHERE GUID = @GUID";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", GUID);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteBy(String dbcolumn, object val)
    {
        // The parameter name is built from the column name. DeleteBy("UserGuid", id) gives "DELETE
        // FROM tbBalanceUsers  WHERE UserGuid = @UserGuid" and removes every row of that user.
        DBConnectSqlite.DBCommand.CommandText = String.Format("DELETE FROM tbBalanceUsers  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(String.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()
    {
        // With no WHERE clause, every row in the table is removed.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBalanceUsers";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads every row. The casts need exact stored types: number unboxes only as int, paydated
    /// only as long, and paydate only as DateTime. The amount and both GUIDs are converted through
    /// their string form.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbBalanceUsers>();
        dtData = new DataTable();
        // Replacing the shared command here means later Insert, Update and Delete calls reuse this
        // command object.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBalanceUsers", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow drow in dtData.Rows)
        {
            tbBalanceUsers ltemp = new tbBalanceUsers();
            ltemp.GUID = new Guid(drow["GUID"].ToString());
            ltemp.number = (int)drow["number"];
            ltemp.paydate = (DateTime)drow["paydate"];
            ltemp.paydated = (long)drow["paydated"];
            ltemp.amount = float.Parse(drow["amount"].ToString());
            ltemp.UserGuid = new Guid(drow["UserGuid"].ToString());
            lstData.Add(ltemp);
        }
    }

    /// <summary>
    /// Does the same conversion as Fill(), restricted to rows whose GUID matches. lstData ends up
    /// empty, not null, when nothing matches.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbBalanceUsers>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBalanceUsers WHERE GUID = @GUID", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow drow in dtData.Rows)
        {
            tbBalanceUsers ltemp = new tbBalanceUsers();
            ltemp.GUID = new Guid(drow["GUID"].ToString());
            ltemp.number = (int)drow["number"];
            ltemp.paydate = (DateTime)drow["paydate"];
            ltemp.paydated = (long)drow["paydated"];
            ltemp.amount = float.Parse(drow["amount"].ToString());
            ltemp.UserGuid = new Guid(drow["UserGuid"].ToString());
            lstData.Add(ltemp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Equality filter on any column. A string argument selects the LIKE overload below instead, so
    /// an exact match on text needs the value typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbBalanceUsers>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBalanceUsers WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow drow in dtData.Rows)
        {
            tbBalanceUsers ltemp = new tbBalanceUsers();
            ltemp.GUID = new Guid(drow["GUID"].ToString());
            ltemp.number = (int)drow["number"];
            ltemp.paydate = (DateTime)drow["paydate"];
            ltemp.paydated = (long)drow["paydated"];
            ltemp.amount = float.Parse(drow["amount"].ToString());
            ltemp.UserGuid = new Guid(drow["UserGuid"].ToString());
            lstData.Add(ltemp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are dropped before anything else. A null keyword throws here, before lstData
        // and dtData are reset, so they keep their previous contents.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbBalanceUsers>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM tbBalanceUsers WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        // "john smith" becomes "john%smith" and is bound as "%john%smith%". This matches any text
        // with "john" followed later by "smith". SQLite's LIKE ignores ASCII case by default.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow drow in dtData.Rows)
        {
            tbBalanceUsers ltemp = new tbBalanceUsers();
            ltemp.GUID = new Guid(drow["GUID"].ToString());
            ltemp.number = (int)drow["number"];
            ltemp.paydate = (DateTime)drow["paydate"];
            ltemp.paydated = (long)drow["paydated"];
            ltemp.amount = float.Parse(drow["amount"].ToString());
            ltemp.UserGuid = new Guid(drow["UserGuid"].ToString());
            lstData.Add(ltemp);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Always returns an object. When nothing matches, its fields keep their defaults: Guid.Empty,
    /// 0, DateTime.MinValue and 0. When several rows match, each pass of the loop overwrites the
    /// fields, so the last row read wins.
    /// </summary>
    public static tbBalanceUsers FindBy(string dbcolumn, object val)
    {
        tbBalanceUsers obj = new tbBalanceUsers();
        DBConnectSqlite.DBCommand = new SQLiteCommand(String.Format(@"SELECT * FROM tbBalanceUsers WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(String.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            obj.GUID = new Guid(DBConnectSqlite.DBReader["GUID"].ToString());
            obj.number = (int)DBConnectSqlite.DBReader["number"];
            obj.paydate = (DateTime)DBConnectSqlite.DBReader["paydate"];
            // Unlike the cast in Fill, paydated goes through its string form here, so any stored
            // value that parses as a long is accepted.
            obj.paydated = long.Parse(DBConnectSqlite.DBReader["paydated"].ToString());
            obj.amount = float.Parse(DBConnectSqlite.DBReader["amount"].ToString());
            obj.UserGuid = new Guid(DBConnectSqlite.DBReader["UserGuid"].ToString());
        }
        // Closing the reader before returning keeps DBReader from staying open for the next
        // command run on the shared connection.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return obj;
    }

    public static bool IsExist(String dbcolumn, object val)
    {
        bool flag = false;
        // Counts the matches instead of fetching rows and returns true for one or more. It uses
        // the same parameter naming as DeleteBy.
        DBConnectSqlite.DBCommand = new SQLiteCommand(String.Format(@"SELECT count(*) FROM tbBalanceUsers WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(String.Format("@{0}", dbcolumn), val);
        var count = Int32.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        flag = count > 0;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return flag;
    }

    public static List<string> GetUniqueList(String dbcolumn)
    {
        List<string> lstData = new List<string>();
        // DISTINCT collapses duplicates. With no ORDER BY, the order of the returned values is not
        // fixed. The local lstData hides the static field, which stays untouched.
        DBConnectSqlite.DBCommand = new SQLiteCommand(String.Format("SELECT DISTINCT {0} FROM tbBalanceUsers", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // The value is read through its string form, so numeric values load too and a NULL
            // becomes an empty string.
            lstData.Add(DBConnectSqlite.DBReader[dbcolumn.ToString()].ToString());
        }
        DBConnectSqlite.DBReader.Close();
        return lstData;
    }

    public static int GetMaxNumber(String dbcolumn)
    {
        // dbcolumn is not used in this first query. On an empty table, MAX gives NULL, whose
        // string form is empty and cannot be converted, so the count check returns 0 instead. If
        // the column holds 3, 7 and 5, the result is 7.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBalanceUsers", DBConnectSqlite.DBConnection);
        int count = Convert.ToInt32(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(String.Format("SELECT MAX({0}) FROM tbBalanceUsers", dbcolumn), DBConnectSqlite.DBConnection);
            int num = Convert.ToInt32(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return num;
        }
        else
        {
            return count;
        }
    }

    public static int GetCount(string dbcolumn, object val)
    {
        // Unlike IsExist, the parameter always has the fixed name @val, whatever the column.
        DBConnectSqlite.DBCommand = new SQLiteCommand(String.Format("SELECT COUNT(*) FROM tbBalanceUsers WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = Convert.ToInt32(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }

    public static int GetCount()
    {
        // Counts all rows, whatever their values.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBalanceUsers", DBConnectSqlite.DBConnection);
        int count = Convert.ToInt32(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
}
