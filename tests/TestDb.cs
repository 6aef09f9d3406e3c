using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test opens its own database, made by the program's start code from the shipped schema,
/// in a folder of its own under the program's folder.
/// </summary>
static class TestDb
{
    public static string Open()
    {
        string name = "testdb/" + Guid.NewGuid().ToString("N") + "/App.db";
        Directory.CreateDirectory(Path.GetDirectoryName(Settings.GetAppPath() + name));
        Program.OpenDatabase(name);
        FrmMain.currentuser = tbUsers.FindBy("IsAdmin", true);
        return name;
    }

    public static object Scalar(string sql)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        DBConnectSqlite.DBCommand.CommandText = sql;
        object result = DBConnectSqlite.DBCommand.ExecuteScalar();
        return result;
    }
}

/// <summary>
/// Answers the modal dialogs that a job opens, in order, from a timer that runs inside their
/// message loops; each answer gets the dialog's form.
/// </summary>
static class Dialogs
{
    public static List<string> Seen = new List<string>();

    public static void Answer(Action job, params Action<Form>[] answers)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        HashSet<Form> done = new HashSet<Form>();
        Seen.Clear();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
            if (form == null || queue.Count == 0) return;
            done.Add(form);
            Seen.Add(MessageText(form));
            queue.Dequeue()(form);
        };
        timer.Start();
        try { job(); }
        finally { timer.Stop(); timer.Dispose(); }
        Assert.Empty(queue);
    }

    public static Action<Form> Press(DialogResult result)
    {
        return form => form.DialogResult = result;
    }

    /// <summary>
    /// Types a path into a file dialog and confirms it.
    /// </summary>
    public static Action<Form> ChooseFile(string path)
    {
        return form =>
        {
            ComboBox name = All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        };
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control child in All(c)) yield return child;
        }
    }

    static string MessageText(Form form)
    {
        var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        return field != null ? (string)field.GetValue(form) : form.Text;
    }
}

/// <summary>
/// Drives the program's windows the way a user does: menu entries, named controls, clicks.
/// </summary>
static class Ui
{
    public static FrmMain OpenMain()
    {
        TestDb.Open();
        FrmMain main = new FrmMain();
        main.Show();
        return main;
    }

    public static void ClickMenu(FrmMain main, string text)
    {
        Lang.GetAllMenuStripItems.GetItems(main.MainMenuStrip).First(i => i.Text == text).PerformClick();
    }

    public static T Get<T>(Control parent, string name) where T : Control
    {
        return Dialogs.All(parent).OfType<T>().Single(c => c.Name == name);
    }

    public static void Type(Control parent, string name, string text)
    {
        Get<Control>(parent, name).Text = text;
    }

    public static void Click(Control parent, string name)
    {
        Get<Button>(parent, name).PerformClick();
    }

    /// <summary>
    /// Clicks once the answering timer tick is over: a click that opens a dialog of its own must
    /// not run inside the tick, or that dialog is never answered.
    /// </summary>
    public static void ClickLater(Control parent, string name)
    {
        parent.BeginInvoke(new Action(() => Click(parent, name)));
    }

    /// <summary>A key as the keyboard hands it to the control (its KeyDown handlers).</summary>
    public static void Key(Control control, Keys key)
    {
        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        Application.DoEvents();
    }

    /// <summary>A shortcut key as the form's ProcessCmdKey gets it, before its controls.</summary>
    public static void Press(Form form, Keys key)
    {
        typeof(Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { new Message(), key });
        Application.DoEvents();
    }

    /// <summary>
    /// The files a job prints, in print order: the printer stand-in writes one per print into
    /// printed/, named printer-date-time-counter.
    /// </summary>
    public static string[] Printed(Action job)
    {
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
        Directory.CreateDirectory(folder);
        HashSet<string> before = new HashSet<string>(Directory.GetFiles(folder));
        job();
        return Directory.GetFiles(folder).Where(f => !before.Contains(f))
            .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Split('-').Last())).ToArray();
    }

    /// <summary>A one-mail SMTP server on this machine: answers every command, returns what it got.</summary>
    public static string SmtpSink(System.Net.Sockets.TcpListener listener)
    {
        System.Text.StringBuilder log = new System.Text.StringBuilder();
        using (System.Net.Sockets.TcpClient client = listener.AcceptTcpClient())
        using (System.Net.Sockets.NetworkStream stream = client.GetStream())
        {
            StreamReader reader = new StreamReader(stream, System.Text.Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost");
            bool data = false;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                log.AppendLine(line);
                if (data) { if (line == ".") { data = false; writer.WriteLine("250 OK"); } }
                else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase)) { data = true; writer.WriteLine("354 go on"); }
                else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase)) { writer.WriteLine("221 bye"); break; }
                else writer.WriteLine("250 OK");
            }
        }
        return log.ToString();
    }
}
