/*
 * Checks start-up, backup and restore, the user log, the archiving of staged bill lines and
 * language switching. Each test runs on a fresh database that TestDb.Open builds through
 * Program.OpenDatabase, with an admin as the current user. Static state such as
 * FrmMain.currentuser, the shared DBConnectSqlite command and Lang.CurrentLang carries over
 * between tests, so tests that change it set it back in finally blocks. Dialogs.Answer answers
 * modal dialogs in the order they open.
 */
using DalviRix.Data;
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartMakesDatabaseThatTheDataClassesRead()
    {
        string name = TestDb.Open();
        Assert.True(File.Exists(Settings.GetAppPath() + name));
        Assert.NotNull(FrmMain.currentuser);
        Assert.True(FrmMain.currentuser.IsAdmin);
        Assert.NotEqual("SUPPORT_PASSWORD_PLACEHOLDER", FrmMain.currentuser.password);
        tbBillSettings.Fill();
        Assert.Single(tbBillSettings.lstData);
        tbStore.Fill();
        Assert.Contains(tbStore.lstData, s => s.Guid == new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
        // Four payment methods after the first start; getting the same count after the second
        // start shows the upgrade adds no duplicates.
        Assert.Equal(4L, TestDb.Scalar("SELECT COUNT(*) FROM PaymentMethods"));
        // A second start on the same file keeps it and runs the upgrade again without harm.
        Program.OpenDatabase(name);
        Assert.Equal(4L, TestDb.Scalar("SELECT COUNT(*) FROM PaymentMethods"));
    }

    [Fact]
    public void MainWindowOpensWithItsMenu()
    {
        TestDb.Open();
        using (FrmMain main = new FrmMain())
        {
            main.Show();
            var items = Lang.GetAllMenuStripItems.GetItems(main.MainMenuStrip).Select(i => i.Text).ToList();
            Assert.Contains("نسخة إحتياطية", items);
            Assert.Contains("سجل حركة المستخدم", items);
        }
    }

    [Fact]
    public void BackupIsACopyThatRestoreBringsBack()
    {
        string name = TestDb.Open();
        // The backup goes in the test's own database folder, so each run gets its own copy.
        string backup = Path.Combine(Path.GetDirectoryName(Settings.GetAppPath() + name), "copy.bak");
        Assert.True(DBConnectSqlite.BackupToFile(backup));
        // A log row written after the backup tests the restore, because the row must be gone
        // afterwards.
        new tblogs { username = "admin", date = "now", action = "after backup" }.Insert();

        // The answers go in order: two confirmations, the file dialog given the backup path, then
        // the closing message.
        Dialogs.Answer(() => Assert.True(DBConnectSqlite.RestoreFromFile()),
            Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.Yes), Dialogs.ChooseFile(backup), Dialogs.Press(DialogResult.OK));
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM logs WHERE action = 'after backup'"));

        // Work after the restore lands in the program's own database, not in the backup file.
        new tblogs { username = "admin", date = "now", action = "after restore" }.Insert();
        // Reopening by name reads the program's database file, so a count of 1 means the insert
        // went there.
        Program.OpenDatabase(name);
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM logs WHERE action = 'after restore'"));
    }

    [Fact]
    public void BackupFromTheMenuReplacesAnExistingFile()
    {
        string name = TestDb.Open();
        string backup = Path.Combine(Path.GetDirectoryName(Settings.GetAppPath() + name), "menu.bak");
        // An existing file makes the save dialog ask whether to replace it, and the first Yes
        // answers that question.
        File.WriteAllText(backup, "an older backup");
        using (FrmMain main = new FrmMain())
        {
            main.Show();
            // The file is chosen once the answering tick is over, so that the dialog's own
            // question (replace the file?) can be answered.
            Dialogs.Answer(() => Ui.ClickMenu(main, "نسخة إحتياطية"), dialog => dialog.BeginInvoke(new Action(() => Dialogs.ChooseFile(backup)(dialog))),
                Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        }
        Assert.Equal("إنتهت عملية النسخ الإحتياطي", Dialogs.Seen.Last());
        // Byte equality shows the backup is a full copy of the live database file.
        Assert.Equal(File.ReadAllBytes(Settings.GetAppPath() + name), File.ReadAllBytes(backup));
    }

    [Fact]
    public void UserLogListsWhatWasLogged()
    {
        TestDb.Open();
        new tblogs { username = FrmMain.currentuser.name, date = "2026-12-13", action = "حفظ فاتورة" }.Insert();
        // GetDBs must filter out another user's row, which leaves one grid row.
        new tblogs { username = "someone else", date = "2026-12-13", action = "x" }.Insert();
        using (var frm = new accountant.Forms.FrmUserHistory())
        {
            frm.GetDBs(FrmMain.currentuser.name);
            var grid = Dialogs.All(frm).OfType<DataGridView>().Single();
            Assert.Equal(1, ((System.Data.DataTable)grid.DataSource).Rows.Count);
            Assert.Equal("حفظ فاتورة", ((System.Data.DataTable)grid.DataSource).Rows[0]["action"]);
        }
    }

    [Fact]
    public void ArchivingMovesStagedLinesIntoTheBillLines()
    {
        TestDb.Open();
        // The row is inserted straight into tbBillBody, so only the form's own load work can move
        // it.
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillBody (guid, parentguid, number, matguid, qty, price, TaxValue, note, disVal) VALUES (@g, @p, 1, @m, 2, 5, 15, '', 0)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@g", Guid.NewGuid());
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@p", Guid.NewGuid());
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@m", Guid.NewGuid());
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clears the parameters on the shared static command so the next code that uses it does
        // not inherit @g, @p and @m.
        DBConnectSqlite.DBCommand.Parameters.Clear();

        // Constructing the form is enough to run the archiving, so it is never shown.
        new accountant.Forms.FrmUserCashLoad().Dispose();

        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBody"));
        // The moved line keeps its qty of 2 and gains the unit 'Pc'.
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBodyNew WHERE qty = 2 AND unite = 'Pc'"));
    }

    [Fact]
    public void LanguageLookupsFollowTheChosenLanguage()
    {
        TestDb.Open();
        Lang.Translate = true;
        // FillWords loads the word table that GetTranslate and GetOriginal look up.
        new Lang().FillWords();
        try
        {
            using (FrmMain main = new FrmMain())
            {
                // 1 selects English and 2 French, as the expected words below show, and 0 returns
                // the menu to its Arabic texts.
                main.SetLanguage(1);
                Assert.Equal("Backup", Lang.GetTranslate("نسخة إحتياطية"));
                Assert.Equal("نسخة إحتياطية", Lang.GetOriginal("Backup"));
                Assert.Contains("User activity log", Lang.GetAllMenuStripItems.GetItems(main.MainMenuStrip).Select(i => i.Text));
                using (var history = new accountant.Forms.FrmUserHistory())
                    Assert.Equal("User activity log", history.Text);
                main.SetLanguage(2);
                Assert.Equal("Sauvegarde", Lang.GetTranslate("نسخة إحتياطية"));
                main.SetLanguage(0);
                Assert.Contains("نسخة إحتياطية", Lang.GetAllMenuStripItems.GetItems(main.MainMenuStrip).Select(i => i.Text));
            }
            // Unknown text comes back cleaned but otherwise unchanged.
            Assert.Equal("غير موجود", Lang.GetTranslate(" غير موجود\r\n"));
        }
        finally
        {
            // CurrentLang is static, so it is reset for the tests that follow even when an
            // assertion fails.
            Lang.CurrentLang = 0;
        }
    }

    [Fact]
    public void WithoutLangFileTextStaysArabic()
    {
        string file = Settings.GetAppPath() + "lang.xlsx";
        // Moving the file aside instead of deleting it lets finally put it back for other tests.
        File.Move(file, file + ".off");
        try
        {
            new Lang().FillWords();
            Lang.CurrentLang = 1;
            Assert.Equal("نسخة إحتياطية", Lang.GetTranslate("نسخة إحتياطية"));
        }
        finally
        {
            File.Move(file + ".off", file);
            Lang.CurrentLang = 0;
            // Translate is static too, so it is set back to true as the other tests expect.
            Lang.Translate = true;
        }
    }
}
