/*
 * Runs the gateways program under mono once per test class, on a loopback port found free by
 * briefly binding port 0, and points the application's SMS gateway URL and first SMS account at
 * it. Each test then sends through SendSMS and checks three things: the returned status, the
 * message TestResult gives for it, and what the program records over HTTP and in its output
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Runs the gateways stand-in (stubs/Gateways) under mono on a free port for the tests of a class.
/// </summary>
public class GatewayServer : IDisposable
{
    /// <summary>
    /// The credentials are passed to the program on its command line, and SetAccount stores the
    /// same ones so that SendMessage authenticates.
    /// </summary>
    public const string User = "966500000000", Password = "secret";
    public readonly string Url, OutDir;
    readonly Process process;

    public GatewayServer()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory, exe = null;
        // Each pass moves up one folder until the executable is found or the root is passed;
        // TrimEnd stops the first step from yielding the same folder again.
        for (; dir != null && exe == null; dir = Path.GetDirectoryName(dir.TrimEnd('/')))
            if (File.Exists(Path.Combine(dir, "stubs/Gateways/bin/Gateways.exe")))
                exe = Path.Combine(dir, "stubs/Gateways/bin/Gateways.exe");
        Assert.NotNull(exe);
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // A fresh folder for each fixture keeps the recorded messages of separate runs apart;
        // Dispose deletes it.
        OutDir = Path.Combine(Path.GetTempPath(), "gateways-" + Guid.NewGuid().ToString("N"));
        process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port} --sms-user {User} --sms-pass {Password} --out \"{OutDir}\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        // Startup is confirmed by the program's first stdout line, so a failed start fails here
        // within 30 seconds rather than later on a refused connection.
        Task<string> ready = process.StandardOutput.ReadLineAsync();
        Assert.True(ready.Wait(30000), "the gateways stand-in did not start");
        Assert.StartsWith("Gateways listening", ready.Result);
        Url = "http://127.0.0.1:" + port + "/";
    }

    public string Get(string path)
    {
        // UTF-8 decoding lets the Arabic text in the listing compare equal to what was sent.
        using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            return client.DownloadString(Url + path);
    }

    public void Dispose()
    {
        if (!process.HasExited) process.Kill();
        process.WaitForExit(5000);
        process.Dispose();
        if (Directory.Exists(OutDir)) Directory.Delete(OutDir, true);
    }
}

public class GatewayTests : IClassFixture<GatewayServer>
{
    readonly GatewayServer server;

    public GatewayTests(GatewayServer server)
    {
        this.server = server;
        // xUnit builds a new instance for each test while sharing the fixture, so each test resets
        // the URL and account here and undoes the wrong password set by an earlier test.
        TestDb.Open();
        accountant.Properties.Settings.Default.SmsGatewayUrl = server.Url + "api/msgSend.php";
        SetAccount(GatewayServer.User, GatewayServer.Password);
    }

    static void SetAccount(string user, string password)
    {
        tbSMSSettings.Fill();
        tbSMSSettings account = tbSMSSettings.lstData[0];
        account.Username = user;
        account.password = password;
        account.Sender = "MyShop";
        account.Update();
    }

    [Fact]
    public void SendMessageWithTheAccountIsSentAndKept()
    {
        string text = "جهازك جاهز رقم 7";
        string status = SendSMS.SendMessage("966512345678", text);
        Assert.Equal("لقد تمت العملية بنجاح", SendSMS.TestResult(status));
        string line = "966512345678\tMyShop\t" + text;
        // The number, sender and text, joined by tabs, must appear both in the HTTP listing and in
        // sms-messages.txt.
        Assert.Contains(line, server.Get("sms/messages").Split('\n'));
        Assert.Contains(line, File.ReadAllLines(Path.Combine(server.OutDir, "sms-messages.txt"), Encoding.UTF8));
    }

    [Fact]
    public void SendMessageWithWrongPasswordGivesThePasswordCode()
    {
        SetAccount(GatewayServer.User, "wrong");
        string status = SendSMS.SendMessage("966512345678", "نص");
        Assert.Equal("5", status);
        Assert.StartsWith("هناك خطأ في كلمة المرور", SendSMS.TestResult(status));
    }

    [Fact]
    public void SendMessageWithoutNumberOrTextGivesTheirCodes()
    {
        string noNumber = SendSMS.SendMessage("", "نص");
        Assert.StartsWith("يوجد رقم جوال خاطئ", SendSMS.TestResult(noNumber));
        string noText = SendSMS.SendMessage("966512345678", "");
        Assert.StartsWith("لم يتم ارسال نص الرسالة", SendSMS.TestResult(noText));
    }
}
