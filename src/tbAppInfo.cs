using System.Data.SQLite;

/// <summary>
/// The program's own flags, one row of BOOL columns (lastbuyprice, withouttax, zact) and the
/// design password (pass), added by tblogs.Create().
/// </summary>
public class tbAppInfo
{
    /// <summary>
    /// True when the row's flag column holds the given value.
    /// </summary>
    public static bool IsExist(string dbcolumn, bool val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbAppInfo WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count > 0;
    }

    /// <summary>
    /// The password that the design and delete dialogs ask for.
    /// </summary>
    public static string GetPass()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT pass FROM tbAppInfo", DBConnectSqlite.DBConnection);
        object result = DBConnectSqlite.DBCommand.ExecuteScalar();
        return result == null ? string.Empty : result.ToString();
    }
}
