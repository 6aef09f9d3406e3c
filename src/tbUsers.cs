/*
 * Reads one row of tbUsers into an object whose permission flags the screens check. FindBy builds
 * its SQL on DBConnectSqlite's shared command and reads through its shared reader. It takes only
 * the first row and closes the reader and clears the parameters before returning. Program.Main
 * calls it with IsAdmin = true to choose the starting user.
 */
using System;
using System.Data.SQLite;

/// <summary>
/// One row of the tbUsers table: the logged-in user and its permissions.
/// </summary>
public class tbUsers
{
    public Guid guid { get; set; }
    public string name { get; set; }
    public string password { get; set; }
    public bool IsAdmin { get; set; }
    public bool CanAdd { get; set; }
    public bool CanEdit { get; set; }
    public bool CanDelete { get; set; }
    public bool CanPrint { get; set; }
    public bool CanMinusSell { get; set; }
    public bool CanMinusPrice { get; set; }

    /// <summary>
    /// If several rows match, the first one read wins; with no match the result is null.
    /// </summary>
    public static tbUsers FindBy(string dbcolumn, object val)
    {
        tbUsers result = null;

        // dbcolumn is formatted into the statement text, so it must name a real column; only val
        // is bound. For example, FindBy("IsAdmin", true) gives WHERE IsAdmin = @val.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbUsers WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        if (DBConnectSqlite.DBReader.Read())
        {
            result = new tbUsers();
            result.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            result.name = (string)DBConnectSqlite.DBReader["name"];
            result.password = (string)DBConnectSqlite.DBReader["password"];
            result.IsAdmin = (bool)DBConnectSqlite.DBReader["IsAdmin"];
            result.CanAdd = (bool)DBConnectSqlite.DBReader["CanAdd"];
            result.CanEdit = (bool)DBConnectSqlite.DBReader["CanEdit"];
            result.CanDelete = (bool)DBConnectSqlite.DBReader["CanDelete"];
            result.CanPrint = (bool)DBConnectSqlite.DBReader["CanPrint"];
            result.CanMinusSell = (bool)DBConnectSqlite.DBReader["CanMinusSell"];
            result.CanMinusPrice = (bool)DBConnectSqlite.DBReader["CanMinusPrice"];
        }
        // Closes the reader even when no row matched, so the shared connection can run the next
        // command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
}
