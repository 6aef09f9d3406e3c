using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// The database file beside the program; it is made from schema.sql when missing.
    /// </summary>
    public const string DatabaseFile = "App.db";

    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        OpenDatabase(DatabaseFile);
        new Lang().FillWords();
        // There is no login screen: the start logs in the first administrator.
        FrmMain.currentuser = tbUsers.FindBy("IsAdmin", true);
        Application.Run(new FrmMain());
    }

    /// <summary>
    /// Opens the shared connection on a file relative to the program's folder, creating it from
    /// schema.sql first when it does not exist, then runs the code's own upgrade, tblogs.Create().
    /// </summary>
    public static void OpenDatabase(string name)
    {
        string path = Settings.GetAppPath();
        if (!File.Exists(path + name))
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + name))
            {
                connection.Open();
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(path + "schema.sql");
                    command.ExecuteNonQuery();
                }
            }
        }
        new DBConnectSqlite(path, name, string.Empty);
        DBConnectSqlite.DatabaseName = name;
        DBConnectSqlite.DBConnection.Open();
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        new tblogs().Create();
    }
}
