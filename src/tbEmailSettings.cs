/*
 * Loads the e-mail account rows into two shared statics. Fill replaces dtData with the raw table
 * and lstData with one object per row, so both are null until Fill has run. It also replaces the
 * shared command and adapter of DBConnectSqlite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// The SMTP account that bills are e-mailed from (one row).
/// </summary>
public class tbEmailSettings
{
    public static List<tbEmailSettings> lstData;
    public static DataTable dtData;

    public Guid Guid { get; set; }
    public string Host { get; set; }
    public int Port { get; set; }
    public bool EnableSsl { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public string CCEmail { get; set; }

    public static void Fill()
    {
        lstData = new List<tbEmailSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbEmailSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbEmailSettings obj = new tbEmailSettings();
            // Guid is parsed from the column's text. Each direct cast below throws if its column
            // holds DBNull or a value of another type.
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Host = (string)dr["Host"];
            obj.Port = (int)dr["Port"];
            obj.EnableSsl = (bool)dr["EnableSsl"];
            obj.Email = (string)dr["Email"];
            obj.Password = (string)dr["Password"];
            obj.CCEmail = (string)dr["CCEmail"];
            lstData.Add(obj);
        }
    }
}
