/*
 * Drives the program's forms as a user would: password dialogs, the session report, mail sending
 * and a resource check. Modal dialogs go through Dialogs.Answer, which is given the call that
 * shows the dialog and handlers for the forms it opens. Each test first calls TestDb.Open; the
 * session and mail tests also seed rows or run a local SMTP listener.
 */
using DataBaseTemplate;
using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class DialogTests
{
    [Fact]
    public void PasswordDialogAcceptsOnlyThePasswordKeptInAppInfo()
    {
        TestDb.Open();
        TestDb.Scalar("UPDATE tbAppInfo SET pass = 'kept7'");
        // After the update the stored password is "kept7", so "admin" is not the kept one and must
        // give Cancel.
        Assert.Equal(DialogResult.OK, TypePassword(new FrmPasswordDesignnew(), "kept7"));
        Assert.Equal(DialogResult.Cancel, TypePassword(new FrmPasswordDesign(), "admin"));
    }

    /// <summary>
    /// Controls are found by name with a recursive search, so only their names TxtPassword and
    /// BtnOK matter. The result is set inside the closure when ShowDialog returns.
    /// </summary>
    static DialogResult TypePassword(Form dialog, string password)
    {
        DialogResult result = DialogResult.None;
        Dialogs.Answer(() => result = dialog.ShowDialog(), form =>
        {
            form.Controls.Find("TxtPassword", true)[0].Text = password;
            ((Button)form.Controls.Find("BtnOK", true)[0]).PerformClick();
        });
        return result;
    }

    [Fact]
    public void SessionReportListsTheItemsSoldInThatSessionOnly()
    {
        TestDb.Open();
        int session = SellInNewSession("admin", "قلم", 3, 10);
        // This other user's sale gives the report a row it must leave out; the expected total of
        // 30 is 3 × 10 from the first sale.
        SellInNewSession("other", "دفتر", 1, 5);

        using (FrmSession report = new FrmSession())
        {
            report.LoadSessionReport(session.ToString());
            report.Show();
            DataGridView grid = (DataGridView)report.Controls.Find("DataGridMain", true)[0];
            Assert.Single(grid.Rows);
            Assert.Equal("قلم", grid.Rows[0].Cells["colProductName"].Value);
            Assert.Equal(30.0, Convert.ToDouble(grid.Rows[0].Cells["colTotalPrice"].Value));
        }
    }

    /// <summary>
    /// Opens a cash session for the user and records in it a bill of one line, as the POS does.
    /// </summary>
    static int SellInNewSession(string user, string item, double qty, double price)
    {
        tbBillHeader bill = new tbBillHeader { guid = Guid.NewGuid(), number = 1 };
        Guid mat = Guid.NewGuid();
        Sql("INSERT INTO tbMat (Guid, name) VALUES (@p0, @p1)", mat, item);
        Sql("INSERT INTO tbBillBodyNew (guid, parentguid, number, matguid, qty, price) VALUES (@p0, @p1, 1, @p2, @p3, @p4)", Guid.NewGuid(), bill.guid, mat, qty, price);
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        bill.insert(0, user, "start", "-", "open", "0.0");
        // The value setnewtotal returns is used as the session number, both for insert_report and
        // by the caller; the total is passed as text, e.g. 3 × 10 gives "30".
        int uid = bill.setnewtotal((qty * price).ToString(), user);
        bill.insert_report(uid, bill.guid, user, "1", (qty * price).ToString());
        return uid;
    }

    static void Sql(string sql, params object[] values)
    {
        SQLiteCommand command = new SQLiteCommand(sql, DBConnectSqlite.DBConnection);
        // Parameters are named @p0, @p1 and so on by position, matching the placeholders in the
        // SQL.
        for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
        command.ExecuteNonQuery();
    }

    [Fact]
    public void SendMailSendsTheAttachmentWithTheAccountInCopy()
    {
        TestDb.Open();
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for the
        // settings.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string mail = null;
        // The listener is served on its own thread because ShowDialog holds the test thread until
        // the form closes.
        Thread sink = new Thread(() => mail = Ui.SmtpSink(listener));
        sink.Start();
        tbEmailSettings settings = new tbEmailSettings { Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, EnableSsl = false, Email = "shop@example.com", Password = "", CCEmail = "client@example.com" };
        // Left at its end, as the PDF export leaves it.
        DynamicAttachement attachment = new DynamicAttachement { attachFileName = "attach.pdf", attachData = new MemoryStream() };
        // These eight ASCII bytes are what the last assertion looks for in the mail, in Base64.
        attachment.attachData.Write(Encoding.ASCII.GetBytes("%PDF-1.4"), 0, 8);

        Dialogs.Answer(() => new FrmSendMail(settings, attachment).ShowDialog(),
            form => form.BeginInvoke((Action)(() =>
            {
                form.Controls.Find("TxtTo", true)[0].Text = "owner@example.com";
                ((Button)form.Controls.Find("BtnSend", true)[0]).PerformClick();
            })),
            Dialogs.Press(DialogResult.OK));
        // The five-second bound makes a send that never arrives fail the test instead of hanging
        // it.
        Assert.True(sink.Join(5000));
        listener.Stop();

        Assert.Equal("تم إرسال البريد بنجاح", Dialogs.Seen[1]);
        // The copy address must be both an envelope recipient and in the Cc header.
        Assert.Matches(new Regex("^RCPT TO:<client@example.com>", RegexOptions.Multiline), mail);
        Assert.Matches(new Regex("^Cc:.*client@example.com", RegexOptions.Multiline), mail);
        Assert.Contains("attach.pdf", mail);
        Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4")), mail);
    }

    [Fact]
    public void ImageResourcesAreInTheProgram()
    {
        Assert.NotNull(accountant.Properties.Resources.save);
    }
}
