using DataBaseTemplate;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Sharing sales bills with the tax authority from the bill screen, through the e-invoicing
/// gateway stand-in, and the SDK's compliance test. (The point of sale's sharing after a save is
/// in PosTests' PosZatcaTests.)
/// </summary>
public class ZatcaTests : IClassFixture<GatewayServer>, IDisposable
{
    readonly GatewayServer server;
    static readonly Action<Form> Yes = Dialogs.Press(DialogResult.Yes);
    static readonly Action<Form> Ok = Dialogs.Press(DialogResult.OK);
    const string Ask = "هل أنت متأكد من مشاركة الفواتير للهيئة ؟";
    const string Shared = "تم مشاركة الفاتورة المحددة بنجاح";
    const string Vat = "300000000000003";

    public ZatcaTests(GatewayServer server)
    {
        this.server = server;
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
    }

    /// <summary>
    /// The main window on a new database with sharing turned on as the README says (the zact
    /// flag, the share_zatca mode, the company's name, VAT and CR numbers), the gateway setting
    /// pointed at the stand-in, and two items: 10 and 100, 15% tax included.
    /// </summary>
    FrmMain Open(int mode, string vat = Vat)
    {
        FrmMain main = Ui.OpenMain();
        accountant.Properties.Settings.Default.ZatcaGatewayUrl = server.Url + "generate_invoice_api";
        TestDb.Scalar("UPDATE tbAppInfo SET zact = 1");
        TestDb.Scalar("UPDATE tbBillSettings SET share_zatca = " + mode);
        TestDb.Scalar("UPDATE tbSMSSettings SET Sender = 'متجر', ShopName = '" + vat + "', crn = '1010101010'");
        BillTests.AddItem("شاي", "111", 10, 5, 15);
        BillTests.AddItem("طابعة", "222", 100, 60, 15);
        return main;
    }

    /// <summary>Shows the bill by its number and presses «مشاركة الفاتورة مع الهيئة».</summary>
    static void Share(FrmBill bill, int number, params Action<Form>[] answers)
    {
        BillTests.ShowBill(bill, number);
        Dialogs.Answer(() => Ui.Click(bill, "share_invoice"), answers);
    }

    static string Column(string column, int number)
    {
        return TestDb.Scalar("SELECT " + column + " FROM tbBillHeader WHERE billtype = 1 AND number = " + number).ToString();
    }

    /// <summary>The VAT number, total with VAT and VAT in a bill's stored QR.</summary>
    static string[] Qr(int number)
    {
        string[] tlv = BillTests.Tlv(Column("qr_code", number));
        return new[] { tlv[2], tlv[4], tlv[5] };
    }

    [Fact]
    public void SelectedSaleIsSharedAndItsQrAndHashStored()
    {
        using (FrmMain main = Open(0))
        {
            BillTests.Sell(main, "111");
            FrmBill bill = BillTests.Sell(main, "222");
            Share(bill, 1, Yes, Ok, Ok);
            Assert.Equal(new[] { Ask, "0 سيتم مشاركة الفاتورة المحددة فقط ", Shared }, Dialogs.Seen);
            Assert.Equal(new[] { Vat, "11.5", "1.5" }, Qr(1));
            Assert.Equal(32, Convert.FromBase64String(Column("hash", 1)).Length);
            Assert.Equal("0", Column("qr_code", 2));
        }
    }

    [Fact]
    public void SharedSaleIsNotSentAgain()
    {
        using (FrmMain main = Open(0))
        {
            BillTests.Sell(main, "111");
            FrmBill bill = BillTests.Sell(main, "222");
            Share(bill, 1, Yes, Ok, Ok);
            string qr = Column("qr_code", 1), hash = Column("hash", 1);
            // The button is off after a send; showing another bill and back turns it on.
            BillTests.ShowBill(bill, 2);
            Share(bill, 1, Yes, Ok, Ok);
            Assert.Equal("تم مشاركة الفاتورة مسبقاً", Dialogs.Seen.Last());
            Assert.Equal(qr, Column("qr_code", 1));
            Assert.Equal(hash, Column("hash", 1));
        }
    }

    [Fact]
    public void BulkModeSendsTheUnsentSalesEachWithItsOwnTotals()
    {
        using (FrmMain main = Open(0))
        {
            BillTests.Sell(main, "111");
            FrmBill bill = BillTests.OpenBill(main, "فاتورة مبيع");
            BillTests.Scan(bill, "222");
            Ui.Type(bill, "Txtdiscountval", "10");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Yes, Ok);
            Share(bill, 1, Yes, Ok, Ok);
            string qr = Column("qr_code", 1);
            TestDb.Scalar("UPDATE tbBillSettings SET share_zatca = 1");
            Share(bill, 2, Yes, Ok, Ok);
            Assert.Equal(new[] { Ask, "1 سيتم مشاركة جميع الفواتير ", " تم مشاركة جميع الفواتير " }, Dialogs.Seen);
            Assert.Equal(qr, Column("qr_code", 1));
            // 100 less 10 is 90, and 15% of it 13.5.
            Assert.Equal(new[] { Vat, "103.5", "13.5" }, Qr(2));
        }
    }

    [Fact]
    public void SaleIsSharedAsItIsSavedInMode2()
    {
        using (FrmMain main = Open(2))
        {
            FrmBill bill = BillTests.OpenBill(main, "فاتورة مبيع");
            BillTests.Scan(bill, "111");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Yes, Ok, Ok);
            Assert.Equal(Shared, Dialogs.Seen.Last());
            Assert.Equal(new[] { Vat, "11.5", "1.5" }, Qr(1));
        }
    }

    [Fact]
    public void RefusedSendShowsTheGatewaysAnswerAndStoresNothing()
    {
        using (FrmMain main = Open(0, vat: ""))
        {
            FrmBill bill = BillTests.Sell(main, "111");
            Share(bill, 1, Yes, Ok, Ok);
            Assert.Equal("false,vat is missing", Dialogs.Seen.Last());
            Assert.Equal("0", Column("qr_code", 1));
            Assert.Equal("0", Column("hash", 1));
        }
    }

    /// <summary>
    /// Runs the SDK's compliance test (simpleInvoice) from a sale bill, with the company's data
    /// in the settings row (Open) and a throwaway self-signed EC certificate and key, of the kind
    /// the SDK signs with, in cert/ beside the program; gives the message shown and the invoice
    /// XML written beside the program.
    /// </summary>
    (string shown, string xml) SimpleInvoice(string vat)
    {
        string cert = Settings.GetAppPath() + "cert";
        string[] before = Directory.GetFiles(Settings.GetAppPath(), "7_*.xml");
        Directory.CreateDirectory(cert);
        try
        {
            ProcessStartInfo openssl = new ProcessStartInfo("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:secp256k1 -nodes -days 1 -subj /CN=test -keyout key.pem -out cert.pem")
            { UseShellExecute = false, WorkingDirectory = cert, RedirectStandardError = true };
            using (Process process = Process.Start(openssl))
            {
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            using (FrmMain main = Open(0, vat))
            {
                FrmBill bill = BillTests.OpenBill(main, "فاتورة مبيع");
                Dialogs.Answer(() => bill.simpleInvoice("7", DateTime.Today.ToString("yyyy-MM-dd"), "10:00:00"), Ok);
                string written = Assert.Single(Directory.GetFiles(Settings.GetAppPath(), "7_*.xml").Except(before));
                return (Assert.Single(Dialogs.Seen), File.ReadAllText(written));
            }
        }
        finally
        {
            Directory.Delete(cert, true);
            foreach (string xml in Directory.GetFiles(Settings.GetAppPath(), "7_*.xml").Except(before))
                File.Delete(xml);
        }
    }

    [Fact]
    public void SimpleInvoiceIsReportedWithTheCompanysDataSigned()
    {
        (string shown, string xml) = SimpleInvoice(Vat);
        Assert.Equal("REPORTED", shown);
        Assert.Contains("<RegistrationName>متجر</RegistrationName>", xml);
        Assert.Contains("<CompanyID>" + Vat + "</CompanyID>", xml);
        Assert.Contains("<ID>1010101010</ID>", xml);
        Assert.Matches("<SignatureValue>[A-Za-z0-9+/=]+</SignatureValue>", xml);
        Assert.Matches("<X509Certificate>[A-Za-z0-9+/=]+</X509Certificate>", xml);
    }

    [Fact]
    public void SimpleInvoiceWithoutTheSellersVatNumberIsRefused()
    {
        (string shown, string xml) = SimpleInvoice("");
        Assert.Equal("The seller's VAT number \"\" is not 15 digits beginning and ending with 3.", shown);
    }
}
