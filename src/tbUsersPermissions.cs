using System;
using System.Data.SQLite;

/// <summary>
/// One named permission of one user, read from tbUsersPermissions.
/// </summary>
public class tbUsersPermissions
{
    public Guid guid { get; set; }
    public Guid UserGuid { get; set; }
    public string PermissionName { get; set; }
    public bool PermissionValue { get; set; }

    /// <summary>
    /// With no row for the user and name, a default object is returned whose PermissionValue is false.
    /// </summary>
    public static tbUsersPermissions FindBy(string dbcolumn, Guid val, string permissionName)
    {
        tbUsersPermissions result = new tbUsersPermissions();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbUsersPermissions WHERE {0} = @val AND PermissionName = @PermissionName", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@PermissionName", permissionName);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            result.guid = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            result.UserGuid = new Guid(DBConnectSqlite.DBReader["UserGuid"].ToString());
            result.PermissionName = (string)DBConnectSqlite.DBReader["PermissionName"];
            result.PermissionValue = (bool)DBConnectSqlite.DBReader["PermissionValue"];
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }
}
