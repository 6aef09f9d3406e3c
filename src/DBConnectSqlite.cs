/*
 * Wraps one SQLite database through static fields that the whole program shares. The constructor
 * rebuilds the connection string and the connection, and the static methods then use whichever
 * connection was built last. Transactions go through StartTransAction and then CommitTransAction,
 * which rolls back and returns false if the commit throws. Backups copy the file named by
 * DatabaseName under the application path. A restore first checks the chosen file by opening it
 * and committing an empty transaction, then reopens the program's own database before passing a
 * copy of the backup to an external tool.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

 internal class DBConnectSqlite
{
    /// <summary>
    /// Each constructor call replaces this connection, so an earlier connection object is no longer
    /// reachable through these fields.
    /// </summary>
    public static SQLiteConnection DBConnection;
    public static SQLiteConnectionStringBuilder DBConnectionStringBuilder;
    public static SQLiteCommand DBCommand;
    public static SQLiteDataAdapter DBAdapter;
    public static SQLiteDataReader DBReader;
    public static SQLiteTransaction DBTrans;
    /// <summary>
    /// Backup, restore and the reopen in CheckBkFile append this file name to
    /// Settings.GetAppPath(); it stays empty until it is set elsewhere.
    /// </summary>
    public static string DatabaseName = string.Empty;
    public static bool IsDemo = false;

    /// <summary>
    /// path must already end with a separator because it is joined directly to DataBaseName, for
    /// example "C:\\app\\" + "data.db".
    /// </summary>
    public DBConnectSqlite(string path, string DataBaseName, string Password)
    {
        DBConnectionStringBuilder = new SQLiteConnectionStringBuilder();
        DBConnectionStringBuilder.DataSource = path + DataBaseName;
        // With this set, opening a file that does not exist throws instead of creating an empty
        // database, and CheckBkFile depends on that.
        DBConnectionStringBuilder.FailIfMissing = true;
        // An empty Password leaves the builder without a password entry.
        if (!Password.Equals(string.Empty))
            DBConnectionStringBuilder.Password = Password;
        DBConnection = new SQLiteConnection(DBConnectionStringBuilder.ToString());
    }

    /// <summary>
    /// Needs DBConnection to be open already; the new DBCommand is bound to the transaction so the
    /// statements it runs join it.
    /// </summary>
    public static void StartTransAction()
    {
        DBTrans = DBConnection.BeginTransaction();
        DBCommand = DBConnection.CreateCommand();
        DBCommand.Transaction = DBTrans;
    }

    /// <summary>
    /// Returns false after rolling back if the commit throws; an exception thrown by Rollback
    /// itself is not caught here.
    /// </summary>
    public static bool CommitTransAction()
    {
        try
        {
            DBTrans.Commit();
            return true;
        }
        catch
        {
            DBTrans.Rollback();
            return false;
        }
    }

    public static bool BackupToFile()
    {
        SaveFileDialog bif = new SaveFileDialog();
        bif.RestoreDirectory = true;
        bif.Title = Lang.GetTranslate("مسار النسخ الإحتياطي");
        bif.Filter = "(Backup files)|*.bak";
        if (bif.ShowDialog() == DialogResult.OK)
        {
            // Overwrites the chosen target file if it already exists.
            File.Copy(Settings.GetAppPath() + DatabaseName, bif.FileName, true);
            MessageBox.Show(Lang.GetTranslate("إنتهت عملية النسخ الإحتياطي"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
        return false;
    }
    public static bool BackupToFile(string filename)
    {
        try
        {
            // Deleting first lets Copy succeed without an overwrite flag when a backup of that
            // name already exists; any exception shows a warning and returns false.
            File.Delete(filename);
            File.Copy(Settings.GetAppPath() + DatabaseName, filename);
             return true;
        }
        catch
        {
            MessageBox.Show(Lang.GetTranslate("حدث خطأ أثناء عمل نسخة إحتياطية، يرجى التأكد من إعدادات النسخ الإحتياطي ضمن خيارات البرنامج"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    public static bool RestoreFromFile()
    {
        // Two confirmations, both defaulting to No; answering No to either returns false before
        // any dialog or file work.
        if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من إسترجاع نسخة إحتياطية ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return false;
        if (MessageBox.Show(Lang.GetTranslate("كافة البيانات المسجلة حاليا على البرنامج سوف يتم إستبدالها , هذه آخر فرصة للتراجع , هل أنت متأكد من إسترجاع النسخة الإحتياطية "), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return false;
        OpenFileDialog bif = new OpenFileDialog();
        bif.RestoreDirectory = true;
        bif.Title = Lang.GetTranslate("مسار النسخ الإحتياطي");
        bif.Filter = "(Backup files)|*.bak";
        if (bif.ShowDialog() == DialogResult.OK)
        { 
            if (CheckBkFile(bif.FileName))
            {
                if (!Directory.Exists(Settings.GetAppPath() + "olddata\\"))
                    Directory.CreateDirectory(Settings.GetAppPath() + "olddata\\");
                // Saves a copy of the current database under olddata with a fresh GUID name before
                // it is replaced.
                File.Copy(Settings.GetAppPath() + DatabaseName, Settings.GetAppPath() + "olddata\\" + Guid.NewGuid().ToString());
                 Guid gd = Guid.NewGuid();
                // Copies the selected backup into the application folder under a second GUID name
                // and passes that path to db.dll below; the copy is deleted only when the call
                // succeeds.
                File.Copy(bif.FileName, Settings.GetAppPath() +gd.ToString() );
                try
                {
                    // The arguments are the quoted database path and a quoted ".restore '<temp
                    // copy>'" command.
                    RunCMD.ReturnCMDOutPut(Settings.GetAppPath() + "db.dll", "\"" + Settings.GetAppPath() + DatabaseName + "\" \".restore '" + Settings.GetAppPath() + gd.ToString() + "'\"");
                    MessageBox.Show(Lang.GetTranslate("إنتهت عملية استرجاع النسخ الإحتياطي"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    File.Delete(Settings.GetAppPath() + gd.ToString());
                    return true;
                }
                catch
                {
                    MessageBox.Show(Lang.GetTranslate("حدث خطأ أثناء عملية إسترجاع النسخة الإحتياطية") + "\r\n" +
                        Lang.GetTranslate("يجب إغلاق البرنامج و ثم إستعادة النسخة , قبل فتح أي بطاقة."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else 
            {
                MessageBox.Show(Lang.GetTranslate("ملف النسخة الإحتياطية معطوب، أو أنه ليس ملف نسخة إحتياطية."),
                   Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
             }
        }
        return false;
    }

    /// <summary>
    /// Returns whether bkfile opens as a database with no password and accepts an empty
    /// transaction. Both outcomes leave the static fields pointing at a newly opened connection to
    /// the program's own database, so callers can keep using DBCommand.
    /// </summary>
    private static bool CheckBkFile(string bkfile)
    {
        string filename = Path.GetFileName(bkfile);
        string path = Path.GetDirectoryName(bkfile);
        // Adds the trailing separator the constructor expects, because GetDirectoryName normally
        // returns the folder without one.
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            path += Path.DirectorySeparatorChar;
        DBConnectSqlite obj;
        try
        {
            obj = new DBConnectSqlite(path, filename, string.Empty);
            DBConnection.Open();
            StartTransAction();
            CommitTransAction();
            // New work goes on in the program's own database, not in the checked file.
            DBConnection.Close();
            obj = new DBConnectSqlite(Settings.GetAppPath(), DatabaseName, string.Empty);
            DBConnection.Open();
            DBCommand = DBConnection.CreateCommand();
            return true;
        }
        catch
        {
            // If reopening the program's database throws here, the exception leaves this method.
            obj = new DBConnectSqlite(Settings.GetAppPath(), DatabaseName, string.Empty);
            DBConnection.Open();
            DBCommand = DBConnection.CreateCommand();
            return false;
        }
    }

}
