/*
 * Drives the bill window through the main menu as a user would. It scans, edits cells, presses
 * keys and answers the dialogs that appear, then checks the screen, the printouts and the rows
 * written to the database. Helpers at the top wrap the UI, SQL and keyboard steps. The first group
 * of tests covers whole tasks such as selling, printing, mailing and returning. The second group
 * covers the rules behind them: totals, numbering, stock, permissions and buy-price averaging.
 * Each test opens its own main window, and Dispose disposes whatever windows are still open
 * afterwards.
 */
using DataBaseTemplate;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The bill screen as the main menu's «الفواتير» entries open it: its jobs, then the rules they
/// rest on.
/// </summary>
public class BillTests : IDisposable
{
    /// <summary>
    /// The windows a test leaves open are disposed (closing would ask about unsaved changes), so
    /// that no finalizer meets them later.
    /// </summary>
    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
    }

    /// <summary>
    /// Prepared answers handed to Dialogs.Answer, one for each dialog the job raises, in the order
    /// the dialogs appear.
    /// </summary>
    static readonly Action<Form> Yes = Dialogs.Press(DialogResult.Yes);
    static readonly Action<Form> No = Dialogs.Press(DialogResult.No);
    static readonly Action<Form> Ok = Dialogs.Press(DialogResult.OK);
    /// <summary>
    /// The refusal text that every permission check in these tests expects to see.
    /// </summary>
    const string NoPermission = "لا تملك صلاحية للقيام بهذا العمل";

    internal static tbMat AddItem(string name, string barcode, decimal sell, decimal buy, decimal fee)
    {
        // tbPay.Insert, for one, writes through the shared DBConnectSqlite.DBCommand. A fresh
        // command from the connection is put there first, so the insert does not build on a
        // command left by earlier work.
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // The group, dates and empty unit are fixed here. Callers pick only the prices and the tax
        // percent; for example, fee 15 on sell price 10 gives 1.50 tax per unit in the tests.
        tbMat mat = new tbMat { Guid = Guid.NewGuid(), GroupName = "عام", code = barcode, name = name, unite = "", Barcode = barcode, SellPrice = sell, BuyPrice = buy, FeePercent = fee, FromDate = DateTime.Today, ToDate = DateTime.Today, StartDate = DateTime.Today };
        mat.Insert();
        return mat;
    }

    internal static FrmBill OpenBill(FrmMain main, string menu)
    {
        Ui.ClickMenu(main, menu);
        // Several bills may have been opened from the same main window, so the newest one that is
        // still live is taken.
        FrmBill bill = main.OwnedForms.OfType<FrmBill>().Last(f => !f.IsDisposed);
        // Lets the newly shown bill handle its pending messages before the test reads its
        // controls.
        Application.DoEvents();
        return bill;
    }

    internal static void Scan(FrmBill bill, string barcode)
    {
        Ui.Type(bill, "TxtBarCode", barcode);
        // Return submits the typed barcode. Scanning a barcode that is already in the grid adds
        // one to that line's quantity instead of adding a new line.
        Ui.Key(Ui.Get<Control>(bill, "TxtBarCode"), Keys.Return);
    }

    static DataGridView Grid(Form bill)
    {
        return Ui.Get<DataGridView>(bill, "DataGridMain");
    }

    /// <summary>Types into a grid cell and leaves it, as the user does.</summary>
    static void EditCell(FrmBill bill, string column, int row, string text)
    {
        DataGridView grid = Grid(bill);
        // BeginEdit(true) selects the cell's text, so the new text replaces it. EndEdit then
        // commits the value, which runs the grid's end-of-edit handling, such as item lookup and
        // recalculating totals.
        grid.CurrentCell = grid[column, row];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.EndEdit();
        Application.DoEvents();
    }

    static string Text(Form bill, string name)
    {
        return Ui.Get<Control>(bill, name).Text;
    }

    /// <summary>F6, Yes to «هل أنت متأكد من الإضافة ؟», then the done box.</summary>
    static void Save(FrmBill bill)
    {
        Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Yes, Ok);
    }

    /// <summary>A bill number typed into the navigator, then Enter.</summary>
    internal static void ShowBill(FrmBill bill, int number)
    {
        ToolStripTextBox position = (ToolStripTextBox)Ui.Get<BindingNavigator>(bill, "bindingNavigator1").Items["bindingNavigatorPositionItem"];
        position.Text = number.ToString();
        // Return on the position box is what makes the navigator move; setting the text alone does
        // not.
        Ui.Key(position.TextBox, Keys.Return);
    }

    /// <summary>
    /// Runs the job with Shift held down: the key goes through the X server to the window, as a
    /// keyboard's would, so that Control.ModifierKeys reads it.
    /// </summary>
    static void HoldShift(Form form, Action job)
    {
        // The window handle keeps the key aimed at this form.
        Xdotool("keydown --window " + form.Handle.ToInt64() + " shift");
        // The X server delivers the key asynchronously, so the test waits until WinForms reports
        // Shift as down before running the job.
        WaitFor(() => (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
        try { job(); }
        finally
        {
            // Released in finally so that a failing job does not leave Shift held down for the
            // tests that follow.
            Xdotool("keyup --window " + form.Handle.ToInt64() + " shift");
            WaitFor(() => (Control.ModifierKeys & Keys.Shift) == 0);
        }
    }

    static void Xdotool(string arguments)
    {
        ProcessStartInfo start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardError = true };
        using (Process process = Process.Start(start))
        {
            // Standard error is read to the end before the wait, so a full pipe cannot block the
            // process.
            process.StandardError.ReadToEnd();
            process.WaitForExit();
        }
    }

    static void WaitFor(Func<bool> condition)
    {
        // Polls up to 200 times at 10 ms, about two seconds, pumping messages between checks so
        // the form can see the key. The final assert then fails if the condition still does not
        // hold.
        for (int i = 0; i < 200 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(condition());
    }

    static void Click(Control control)
    {
        // Labels have no public PerformClick, so the protected OnClick is called by reflection.
        // This raises the Click event exactly as a real click would.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    static object Sql(string sql)
    {
        return TestDb.Scalar(sql);
    }

    static int Int(string sql)
    {
        // Convert.ToInt32 accepts the integer, or its text, that SQLite hands back for COUNT and
        // number columns.
        return Convert.ToInt32(TestDb.Scalar(sql));
    }

    static double Num(string sql)
    {
        return Convert.ToDouble(TestDb.Scalar(sql));
    }


    /// <summary>A sale of the scanned items, saved with F6; the screen is left on a new bill.</summary>
    internal static FrmBill Sell(FrmMain main, params string[] barcodes)
    {
        FrmBill bill = OpenBill(main, "فاتورة مبيع");
        // Each barcode is scanned in turn, so repeating one, as in Sell(main, "111", "111"), gives
        // one line with quantity 2.
        foreach (string barcode in barcodes) Scan(bill, barcode);
        Save(bill);
        return bill;
    }

    /// <summary>The files a job prints (the stand-in writes one per print into printed/).</summary>
    static string[] Printed(Action job)
    {
        // Each print's file is read as text, in the order Ui.Printed returns the files.
        return Ui.Printed(job).Select(System.IO.File.ReadAllText).ToArray();
    }

    /// <summary>The text of a preview window; it is closed after.</summary>
    static Action<Form> ReadPreview(Action<string> read)
    {
        // The preview is closed in the same step, so the job that opened it can go on.
        return preview => { read(Ui.Get<TextBox>(preview, "TxtReport").Text); preview.Close(); };
    }

    /// <summary>Opens the «طباعة» drop button's menu from its arrow and clicks the entry.</summary>
    static void PrintMenu(FrmBill bill, string entry)
    {
        Button drop = Ui.Get<Button>(bill, "BtnPrint");
        // A left mouse-down inside the button opens its drop-down menu. Here it is sent by
        // reflection, because only the menu and not the button's click is wanted.
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(drop, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
        // The menu lives in the button's private strip field; the entry is then clicked by its
        // text. Single fails if no entry, or more than one, has that text.
        ContextMenuStrip menu = (ContextMenuStrip)drop.GetType().GetField("strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drop);
        menu.Items.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
    }

    /// <summary>The TLV fields of a phase-1 QR text, by tag.</summary>
    internal static string[] Tlv(string qr)
    {
        byte[] bytes = Convert.FromBase64String(qr);
        string[] fields = new string[6];
        // Each field is a tag byte, a length byte, then that many UTF-8 bytes. For example, 01 03
        // 'a' 'b' 'c' sets fields[1] to "abc", and the next tag is read at 0 + 2 + 3 = 5. The
        // array has six slots, so tags 1 to 5 are read.
        for (int i = 0; i < bytes.Length; i += 2 + bytes[i + 1])
            fields[bytes[i]] = System.Text.Encoding.UTF8.GetString(bytes, i + 2, bytes[i + 1]);
        return fields;
    }


    /// <summary>A user who is not an administrator, logged in; his flags and permissions as given.</summary>
    internal static Guid LogInClerk(bool canMinusSell, bool canMinusPrice, params string[] permissions)
    {
        Guid clerk = Guid.NewGuid();
        // The row is written by column position; the 0 marks the user as not an administrator, and
        // the two flags fill the last two columns.
        System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand("INSERT INTO tbUsers VALUES (@guid, 'clerk', 'clerk', 0, 1, 1, 1, 1, @minusSell, @minusPrice)", DBConnectSqlite.DBConnection);
        command.Parameters.AddWithValue("@guid", clerk);
        command.Parameters.AddWithValue("@minusSell", canMinusSell);
        command.Parameters.AddWithValue("@minusPrice", canMinusPrice);
        command.ExecuteNonQuery();
        // Each named permission becomes its own row for the clerk, switched on with 1.
        foreach (string permission in permissions)
        {
            command = new System.Data.SQLite.SQLiteCommand("INSERT INTO tbUsersPermissions VALUES (@guid, @user, @name, 1)", DBConnectSqlite.DBConnection);
            command.Parameters.AddWithValue("@guid", Guid.NewGuid());
            command.Parameters.AddWithValue("@user", clerk);
            command.Parameters.AddWithValue("@name", permission);
            command.ExecuteNonQuery();
        }
        // The user is looked up by the name 'clerk', so a test must create at most one clerk.
        FrmMain.currentuser = tbUsers.FindBy("name", "clerk");
        return clerk;
    }

    // ------------------------------------------------------------------ jobs

    [Fact]
    public void MenuOpensEachBillTypeNewWithItsTitleAndControls()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // Set before any bill opens, because each new bill reads these defaults: the 5 and 2
            // show as 5.00 and 2.00.
            Sql("UPDATE tbBillSettings SET Discount = 5, Extra = 2");
            foreach (string title in new[] { "فاتورة مبيع", "فاتورة شراء", "فاتورة مرتجع مبيعات", "فاتورة مرتجع شراء", "عرض سعر", "فاتورة إدخال", "فاتورة إخراج" })
            {
                FrmBill bill = OpenBill(main, title);
                Assert.Equal(title, bill.Text);
                Assert.Equal("1-المستودع الاول", Text(bill, "TxtStore"));
                Assert.Equal("1-عميل نقدي", Text(bill, "TxtSelect"));
                Assert.Equal("5.00", Text(bill, "TxtDiscount"));
                Assert.Equal("2.00", Text(bill, "TxtExtra"));
                Assert.True(Ui.Get<Control>(bill, "BtnAdd").Visible);
                Assert.False(Ui.Get<Control>(bill, "BtnEdit").Visible);
                // checkBox1 shows only on purchases and purchase returns.
                Assert.Equal(title == "فاتورة شراء" || title == "فاتورة مرتجع شراء", Ui.Get<Control>(bill, "checkBox1").Visible);
                // kryptonButton1 shows only on a sale; copyFrom only on a sales return;
                // BtnConvertoBill only on a quote.
                Assert.Equal(title == "فاتورة مبيع", Ui.Get<Control>(bill, "kryptonButton1").Visible);
                Assert.Equal(title == "فاتورة مرتجع مبيعات", Ui.Get<Control>(bill, "copyFrom").Visible);
                Assert.Equal(title == "عرض سعر", Ui.Get<Control>(bill, "BtnConvertoBill").Visible);
                // Titles starting with «فاتورة إ» are the stock-in and stock-out bills; they show
                // neither a pay type nor a discount.
                Assert.Equal(!title.StartsWith("فاتورة إ"), Ui.Get<Control>(bill, "CmbPayType").Visible);
                Assert.Equal(!title.StartsWith("فاتورة إ"), Ui.Get<Control>(bill, "TxtDiscount").Visible);
                bill.Close();
            }
        }
    }

    [Fact]
    public void SaleByBarcodeAndPickedNameSavedWithF6()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            tbMat arabic = AddItem("قهوة عربية", "222", 20, 12, 15);
            AddItem("قهوة تركية", "333", 25, 15, 15);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");

            Scan(bill, "111");
            int offered = 0;
            // Typing part of a name opens a picker when more than one item matches; «قهوة» matches
            // both coffees but not the tea.
            Dialogs.Answer(() => EditCell(bill, "colMat", 1, "قهوة"), picker =>
            {
                DataGridView list = Grid(picker);
                offered = list.Rows.Count;
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["name"].Value == "قهوة عربية").Cells["name"];
                Ui.Click(picker, "BtnOK");
            });
            Assert.Equal(2, offered);
            EditCell(bill, "colqty", 1, "3");
            Ui.Type(bill, "TxtDiscount", "10");
            // Index 1 is the deferred pay type, which is saved as «آجل» in the header and makes
            // the 50 paid into a voucher.
            Ui.Get<ComboBox>(bill, "CmbPayType").SelectedIndex = 1;
            Ui.Type(bill, "TxtPayment", "50");

            // Lines 10 + 3 × 20 = 70, less 10% = 63, tax 15% = 9.45, net 72.45, 50 paid.
            Assert.Equal("63.00", Text(bill, "LblTotal"));
            Assert.Equal("9.45", Text(bill, "TxtMatFee"));
            Assert.Equal("72.45", Text(bill, "LblTotalNet"));
            // Remaining is the net less the payment: 72.45 − 50 = 22.45. The amount in words
            // spells out the same 72.45.
            Assert.Equal("22.45", Text(bill, "TxtRemain"));
            Assert.Equal("أثنان و سبعون ريال  وخمسة و أربعون هلله فقط لاغير", Text(bill, "amountst"));
            Save(bill);

            // Save raises two dialogs: the add confirmation, then the done box.
            Assert.Equal(new[] { "هل أنت متأكد من الإضافة ؟", "تأكيد" }, Dialogs.Seen);
            Assert.Equal(1, Int("SELECT number FROM tbBillHeader WHERE billtype = 1"));
            Assert.Equal(63.0, Num("SELECT total FROM tbBillHeader"));
            Assert.Equal(72.45, Num("SELECT totalnet FROM tbBillHeader"), 2);
            Assert.Equal(10.0, Num("SELECT discount FROM tbBillHeader"));
            Assert.Equal("آجل", Sql("SELECT paytype FROM tbBillHeader"));
            // Lines go to tbBillBodyNew in scan order, and nothing goes to tbBillBody.
            Assert.Equal("شاي 1.0 10.0|قهوة عربية 3.0 20.0", Sql("SELECT group_concat(name || ' ' || qty || ' ' || price, '|') FROM (SELECT tbMat.name, b.qty, b.price FROM tbBillBodyNew b JOIN tbMat ON tbMat.Guid = b.matguid ORDER BY b.number)"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillBody"));
            // The payment is written as voucher 1 with pay type 0, linked to the bill through
            // ParentGUID.
            Assert.Equal("0 1 50.0", Sql("SELECT paytype || ' ' || number || ' ' || amount FROM tbPay WHERE ParentGUID = (SELECT guid FROM tbBillHeader)"));
            // The log records the bill number under the logged-in admin, and the counter of 1 is
            // kept both in the settings and on the bill.
            Assert.Equal(" إضافة فاتورة مبيعات رقم: 1", Sql("SELECT action FROM logs"));
            Assert.Equal("admin", Sql("SELECT username FROM logs"));
            Assert.Equal("1", Sql("SELECT counter FROM tbPointOfSellSettings"));
            Assert.Equal("1", Sql("SELECT counter FROM tbBillHeader"));
            // The screen is ready for the next sale.
            Assert.True(Ui.Get<Control>(bill, "BtnAdd").Visible);
            Assert.Equal("", Convert.ToString(Grid(bill)["colMat", 0].Value));
        }
    }

    [Fact]
    public void SaveAndPrintWithF9PrintsCompanyLinesTotalsAndQr()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // These tbSMSSettings columns supply the company name, tax number and address that the
            // printed header and the QR text use.
            Sql("UPDATE tbSMSSettings SET Sender = 'مؤسسة النور', ShopName = '300000000000003', MessageBody = 'الرياض'");
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Scan(bill, "111");
            // F9 saves and prints in one step; the same Yes and Ok answer the save dialogs.
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Press(bill, Keys.F9), Yes, Ok));

            // The header layout's company, tax number and address, the line, the totals (20 and
            // 23 with the tax) and the QR text of the same values.
            string print = printed.Single();
            Assert.StartsWith("مؤسسة النور\nالرقم الضريبي: 300000000000003\nالرياض\n", print);
            // Two scans of tea make one line: quantity 2 at 10 with 15% tax, which is 20 before
            // tax.
            Assert.Contains("\tشاي\t2\t10\t15\t20\t", print);
            Assert.Contains("\tنقدي\t", print);
            Assert.Contains("\t20\t23\t", print);
            // The QR line holds base64 TLV; tag 3 is the bill's date at midnight, and tags 4 and 5
            // are the 23.00 total with tax and the 3.00 tax.
            string[] qr = Tlv(print.Split('\n').Single(l => l.StartsWith("QR: ")).Substring(4).Trim());
            Assert.Equal("مؤسسة النور", qr[1]);
            Assert.Equal("300000000000003", qr[2]);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "T00:00:00Z", qr[3]);
            Assert.Equal("23.00", qr[4]);
            Assert.Equal("3.00", qr[5]);
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tbBillHeader"));

            // With the print setting on, a sale prints a second copy without the header.
            Sql("UPDATE tbBillSettings SET print = 1");
            Scan(bill, "111");
            printed = Printed(() => Dialogs.Answer(() => Ui.Press(bill, Keys.F9), Yes, Ok));
            // With print set to 1 every saved sale gives two files: the full invoice first, then a
            // copy that starts with the QR line.
            Assert.Equal(2, printed.Length);
            Assert.StartsWith("مؤسسة النور\n", printed[0]);
            Assert.StartsWith("QR: ", printed[1]);
        }
    }

    [Fact]
    public void CashDialogSetsThePayment()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // With ShowCash on, a cash window opens between the confirmation and the done box.
            Sql("UPDATE tbCashSettings SET ShowCash = 1");
            AddItem("شاي", "111", 100, 60, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Ui.Get<ComboBox>(bill, "CmbPayType").SelectedIndex = 1;
            string due = null;
            // The answers run in order: Yes to confirm, the cash window, then Ok.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Yes,
                cash =>
                {
                    due = Text(cash, "TxtTotalNet");
                    Ui.Type(cash, "TxtCash", "30");
                    Ui.Press(cash, Keys.Return);
                },
                Ok);
            // The window shows the whole 100.00 due, since tea at 100 carries no tax. The 30 typed
            // there becomes the voucher amount, not the due.
            Assert.Equal("100.00", due);
            Assert.Equal(30.0, Num("SELECT amount FROM tbPay"));
        }
    }

    [Fact]
    public void NavigatorBrowsesAndJumpsToABillNumber()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            AddItem("قهوة", "222", 20, 12, 0);
            // Two sales: number 1 with tea, number 2 with coffee.
            FrmBill bill = Sell(main, "111");
            Scan(bill, "222");
            Save(bill);

            ShowBill(bill, 1);
            Assert.Equal("شاي", Grid(bill)["colMat", 0].Value);
            Assert.Equal("10.00", Text(bill, "LblTotalNet"));
            // Showing a saved bill swaps Add for Edit.
            Assert.True(Ui.Get<Control>(bill, "BtnEdit").Visible);
            Assert.False(Ui.Get<Control>(bill, "BtnAdd").Visible);
            Ui.Get<BindingNavigator>(bill, "bindingNavigator1").Items["bindingNavigatorMoveNextItem"].PerformClick();
            Application.DoEvents();
            Assert.Equal("قهوة", Grid(bill)["colMat", 0].Value);
            // Moving next goes from bill 1 to bill 2 and updates the position box to match.
            Assert.Equal("2", Ui.Get<BindingNavigator>(bill, "bindingNavigator1").Items["bindingNavigatorPositionItem"].Text);
        }
    }

    [Fact]
    public void SaleIsEditedOnlyWithShiftAndThePassword()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = Sell(main, "111");
            ShowBill(bill, 1);
            // The changed quantity is on screen only; each refusal below leaves the saved quantity
            // at 1.
            EditCell(bill, "colqty", 0, "4");
            Dialogs.Answer(() => Ui.Click(bill, "BtnEdit"), Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Single());
            // F8 edits for the built-in manager login only.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F8), Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Single());
            Assert.Equal(1.0, Num("SELECT qty FROM tbBillBodyNew"));

            // With Shift held, Edit asks for the password first, then for confirmation; «admin» is
            // the password that passes here.
            HoldShift(bill, () => Dialogs.Answer(() => Ui.Click(bill, "BtnEdit"),
                password => { Ui.Type(password, "TxtPassword", "admin"); Ui.Click(password, "BtnOK"); },
                Yes, Ok));
            Assert.Equal(new[] { "كلمة المرور", "هل أنت متأكد من التعديل ؟", "تأكيد" }, Dialogs.Seen);
            Assert.Equal(4.0, Num("SELECT qty FROM tbBillBodyNew"));
            // The edit replaces the bill's line rather than adding a second one; the net becomes 4
            // × 10 = 40 with no tax.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tbBillBodyNew"));
            Assert.Equal(40.0, Num("SELECT totalnet FROM tbBillHeader"));
            Assert.Equal(" تعديل فاتورة مبيعات رقم: 1", Sql("SELECT action FROM logs ORDER BY rowid DESC LIMIT 1"));
        }
    }

    [Fact]
    public void SaleIsDeletedOnlyWithShiftAndThePassword()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Ui.Get<ComboBox>(bill, "CmbPayType").SelectedIndex = 1;
            // A deferred sale with 4 paid writes a voucher, so the delete below must remove tbPay
            // rows as well.
            Ui.Type(bill, "TxtPayment", "4");
            Save(bill);
            ShowBill(bill, 1);

            // Without Shift, delete is refused and the bill stays.
            Dialogs.Answer(() => Ui.Click(bill, "BtnDelete"), Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Single());
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tbBillHeader"));

            HoldShift(bill, () => Dialogs.Answer(() => Ui.Click(bill, "BtnDelete"),
                password => { Ui.Type(password, "TxtPassword", "admin"); Ui.Click(password, "BtnOK"); },
                Yes, Ok));
            Assert.Equal(new[] { "كلمة المرور", "هل أنت متأكد من الحذف ؟", "تأكيد" }, Dialogs.Seen);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillHeader"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillBodyNew"));
            // The header, its lines and its vouchers all go, and the window returns to a new bill.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbPay"));
            Assert.Equal(" حذف فاتورة مبيعات رقم: 1", Sql("SELECT action FROM logs ORDER BY rowid DESC LIMIT 1"));
            Assert.True(Ui.Get<Control>(bill, "BtnAdd").Visible);
        }
    }

    [Fact]
    public void QuoteConvertsIntoTheNextSaleNumber()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            Sell(main, "111");
            FrmBill quote = OpenBill(main, "عرض سعر");
            Scan(quote, "111");
            Save(quote);
            // Quotes are numbered on their own as billtype 4, so this first quote is 1 even though
            // sale 1 exists.
            Assert.Equal(1, Int("SELECT number FROM tbBillHeader WHERE billtype = 4"));
            ShowBill(quote, 1);
            // Converting asks for the edit confirmation, not the add one.
            Dialogs.Answer(() => Ui.Click(quote, "BtnConvertoBill"), Yes, Ok);
            Assert.Equal("هل أنت متأكد من التعديل ؟", Dialogs.Seen[0]);
            // The quote becomes sale 2, the next sale number; no quote is left, and its window is
            // disposed.
            Assert.Equal("1,2", Sql("SELECT group_concat(number) FROM (SELECT number FROM tbBillHeader WHERE billtype = 1 ORDER BY number)"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillHeader WHERE billtype = 4"));
            Assert.True(quote.IsDisposed);
        }
    }

    [Fact]
    public void SalesReturnIsCopiedFromASale()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            AddItem("قهوة", "222", 20, 12, 0);
            // Two scans of coffee make one line with quantity 2, so the sale is tea 1 and coffee
            // 2, 50 in all.
            Sell(main, "111", "222", "222");
            // A later sale, so the one copied is not the last.
            Sell(main, "111");
            FrmBill back = OpenBill(main, "فاتورة مرتجع مبيعات");
            // The search window takes a sale number; bill 1 is copied even though bill 2 is newer.
            Dialogs.Answer(() => Ui.Click(back, "copyFrom"), search => { Ui.Type(search, "TxtNumber", "1"); Ui.Click(search, "BtnOK"); });
            Assert.Equal("شاي", Grid(back)["colMat", 0].Value);
            Assert.Equal("قهوة", Grid(back)["colMat", 1].Value);
            // The copy is a new, unsaved return, so Add stays visible.
            Assert.True(Ui.Get<Control>(back, "BtnAdd").Visible);
            Save(back);
            // The return is numbered 1 among returns (billtype 3), and its totals and quantities
            // match sale 1: 10 + 2 × 20 = 50.
            Assert.Equal(1, Int("SELECT number FROM tbBillHeader WHERE billtype = 3"));
            Assert.Equal(50.0, Num("SELECT totalnet FROM tbBillHeader WHERE billtype = 3"));
            Assert.Equal("1.0,2.0", Sql("SELECT group_concat(qty) FROM (SELECT qty FROM tbBillBodyNew JOIN tbBillHeader h ON h.guid = parentguid WHERE h.billtype = 3 ORDER BY tbBillBodyNew.number)"));
            Assert.Equal(" إضافة فاتورة مرتجع مبيعات رقم: 1", Sql("SELECT action FROM logs ORDER BY rowid DESC LIMIT 1"));
        }
    }

    [Fact]
    public void SavedBillIsPreviewedPrintedAndDesigned()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Sql("UPDATE tbSMSSettings SET Sender = 'مؤسسة النور', ShopName = '300000000000003'");
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = Sell(main, "111");
            ShowBill(bill, 1);

            string shown = null;
            // The «معاينة» entry of the print menu opens a preview window.
            Dialogs.Answer(() => PrintMenu(bill, "معاينة"), ReadPreview(t => shown = t));
            Assert.StartsWith("مؤسسة النور", shown);
            Assert.Contains("\tشاي\t1\t10\t", shown.Replace("\r\n", "\n"));
            Assert.Contains("QR: ", shown);

            // A plain click on BtnPrint prints at once, with no preview.
            string[] printed = Printed(() => Ui.Click(bill, "BtnPrint"));
            Assert.Contains("\tشاي\t1\t10\t", printed.Single());

            // The «تصميم» entry opens the layout text; BtnSave stores the changed text under this
            // report name in tbReports.
            Dialogs.Answer(() => PrintMenu(bill, "تصميم"), designer =>
            {
                TextBox layout = Ui.Get<TextBox>(designer, "TxtReport");
                layout.Text = layout.Text.Replace("الرقم الضريبي", "رقم التسجيل الضريبي");
                Ui.Click(designer, "BtnSave");
            });
            Assert.Contains("رقم التسجيل الضريبي", (string)Sql("SELECT ReportData FROM tbReports WHERE ReportName = 'invoice_design/casher/billpoint.frx'"));
        }
    }

    [Fact]
    public void SaleShowsItsDeliveryNote()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = Sell(main, "111", "111");
            ShowBill(bill, 1);
            string shown = null;
            // kryptonButton1 previews the delivery note of the shown sale, with its quantity of 2.
            Dialogs.Answer(() => Ui.Click(bill, "kryptonButton1"), ReadPreview(t => shown = t));
            Assert.Contains("\tشاي\t2\t10\t", shown.Replace("\r\n", "\n"));
        }
    }

    [Fact]
    public void BarcodeLabelsAreOnePerUnitWithTheTaxIncluded()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            AddItem("قهوة", "222", 20, 12, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Scan(bill, "111");
            Scan(bill, "111");
            Scan(bill, "222");
            string shown = null;
            // kryptonButton3 previews labels for the unsaved bill on screen.
            Dialogs.Answer(() => Ui.Click(bill, "kryptonButton3"), ReadPreview(t => shown = t));
            // The label rows start two lines after the [data] marker, and run until the first line
            // without a tab.
            string[] labels = shown.Replace("\r\n", "\n").Split('\n').SkipWhile(l => l != "[data]").Skip(2).TakeWhile(l => l.Contains("\t")).ToArray();
            // Three teas give three labels. Each price includes tax: tea 10 at 15% is 11.5, coffee
            // at 0% stays 20.0.
            Assert.Equal(new[] { "شاي\t11.5\t111", "شاي\t11.5\t111", "شاي\t11.5\t111", "قهوة\t20.0\t222" }, labels);
        }
    }

    [Fact]
    public void BillIsMailedAsPdfWithTheAccountInCopy()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // Port 0 lets the system pick a free loopback port, which is then written into the
            // e-mail settings.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            string mail = null;
            // The sink runs on its own thread and stores the whole SMTP session in mail.
            Thread sink = new Thread(() => mail = Ui.SmtpSink(listener));
            sink.Start();
            Sql("UPDATE tbEmailSettings SET Host = '127.0.0.1', Port = " + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port + ", EnableSsl = 0, Email = 'shop@example.com'");
            // This address is on the account of the bill, and it is added as a recipient beside
            // the one typed.
            Sql("UPDATE tbAccount SET Email = 'client@example.com'");
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = Sell(main, "111");
            ShowBill(bill, 1);

            Dialogs.Answer(() => Ui.Click(bill, "BtnMenuSendEmail"),
                form => form.BeginInvoke((Action)(() => { Ui.Type(form, "TxtTo", "owner@example.com"); Ui.Click(form, "BtnSend"); })),
                Ok);
            // Waits up to five seconds for the session to end before reading mail.
            Assert.True(sink.Join(5000));
            listener.Stop();

            // The second dialog seen is the success box.
            Assert.Equal("تم إرسال البريد بنجاح", Dialogs.Seen[1]);
            Assert.Contains("RCPT TO:<owner@example.com>", mail);
            Assert.Contains("RCPT TO:<client@example.com>", mail);
            Assert.Contains("attach.pdf", mail);
            // The attachment's base64 lines are taken as follows: skip to the part header naming
            // attach.pdf, skip its header lines up to the blank line, then keep the lines up to
            // the next blank line.
            string attachment = string.Concat(mail.Replace("\r", "").Split('\n')
                .SkipWhile(l => !l.Contains("attach.pdf")).SkipWhile(l => l.Length > 0).Skip(1).TakeWhile(l => l.Length > 0));
            Assert.Contains("\tشاي\t1\t10\t", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(attachment)));
        }
    }

    [Fact]
    public void F11ShowsTheProfitOfASale()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = Sell(main, "111", "111");
            ShowBill(bill, 1);
            // Focus is put in TxtDiscount before F11 is pressed.
            Ui.Get<Control>(bill, "TxtDiscount").Focus();
            Dialogs.Answer(() => Ui.Press(bill, Keys.F11), Ok);
            // Net sale 2 × 10 = 20 and cost 2 × 6 = 12, so the profit is 8, and 8 / 20 gives a
            // ratio of 40.00. The newlines are swapped for the platform's so that the text
            // compares.
            Assert.Equal("صافي البيع 20.00\r\nكلفة الفاتورة 12.00\r\nقيمة الربح 8.00\r\nنسبة الربح 40.00".Replace("\r\n", Environment.NewLine), Dialogs.Seen.Single());
        }
    }

    [Fact]
    public void ExtraFeeIsAddedToTheExtraValue()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 100, 60, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Ui.Type(bill, "TxtExtraVal", "10");
            // The fee typed in the extra-fees window is added to the 10 already typed: 15, giving
            // a net of 100 + 15 = 115.
            Dialogs.Answer(() => Ui.Click(bill, "BtnExtraFees"), fee => { Ui.Type(fee, "TxtExtraFee", "5"); Ui.Click(fee, "BtnOK"); });
            Assert.Equal("15.00", Text(bill, "TxtExtraVal"));
            Assert.Equal("115.00", Text(bill, "LblTotalNet"));
        }
    }

    [Fact]
    public void VatIsTurnedOffAndOnForAPurchase()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = OpenBill(main, "فاتورة شراء");
            // A purchase line takes the buy price of 6, and 15% of it is 0.90 tax.
            EditCell(bill, "colMat", 0, "شاي");
            Assert.Equal("0.90", Text(bill, "TxtMatFee"));
            // The VAT box starts checked. Unchecking it drops the tax (net 6.00); checking it
            // again gives 6.90.
            CheckBox vat = Ui.Get<CheckBox>(bill, "checkBox1");
            Assert.True(vat.Checked);
            vat.Checked = false;
            Assert.Equal("0.00", Text(bill, "TxtMatFee"));
            Assert.Equal("6.00", Text(bill, "LblTotalNet"));
            vat.Checked = true;
            Assert.Equal("6.90", Text(bill, "LblTotalNet"));
        }
    }

    [Fact]
    public void SideWindowsOpenFromTheBill()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Ui.Click(bill, "BtnUserCash");
            Ui.Click(bill, "BtnDailySells");
            Ui.Click(bill, "kryptonButton2");
            Ui.Click(bill, "BtnSearchForMat");
            // Each button opens its window owned by the bill, so OwnedForms lists them in the
            // order they were clicked.
            Assert.Equal(new[] { "تقرير الصندوق", "المبيعات اليومية", "حركة الأصناف", "بحث عن صنف" }, bill.OwnedForms.Select(f => f.Text));
            Assert.IsType<FrmUserBills>(bill.OwnedForms[0]);
            Assert.IsType<FrmMatSearch>(bill.OwnedForms[3]);

            // The account box's add button opens the customer card; the new customer is taken.
            Button add = Ui.Get<TextBox>(bill, "TxtSelect").Controls.OfType<Button>().First();
            // The card is saved with ClickLater, so its save runs after the card is on screen. The
            // new customer takes code 2, after the cash customer's 1.
            Dialogs.Answer(() => add.PerformClick(), card => { Ui.Type(card, "TxtName", "محمد"); Ui.ClickLater(card, "BtnSave"); }, Ok);
            Assert.Equal("2-محمد", Text(bill, "TxtSelect"));
        }
    }

    [Fact]
    public void DailySalesShareEachBillsTaxAmongItsLinesAndKeepTheCents()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            AddItem("قهوة", "222", 20, 12, 15);
            AddItem("ساعة", "333", 2000000.25m, 1000000, 0);
            // Tea is sold on two bills and coffee on one; each bill's tax is shared among its
            // lines by their rates.
            Sell(main, "111", "222");
            Sell(main, "111");
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "333");
            EditCell(bill, "colqty", 0, "9");
            Save(bill);
            Ui.Click(bill, "BtnDailySells");
            FrmDailySells daily = bill.OwnedForms.OfType<FrmDailySells>().Single();
            // Tea 10 + 1.50 tax on each of its two bills, coffee 20 + 3.00; 9 × 2000000.25 past float's cents.
            Assert.Equal("111-شاي 23.00|222-قهوة 23.00|333-ساعة 18,000,002.25", string.Join("|", Grid(daily).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mat"].Value + " " + r.Cells["TotalSellPrice"].FormattedValue).OrderBy(s => s)));
            // The grand total is 23 + 23 + 18,000,002.25 = 18,000,048.25.
            Assert.Equal("إجمالي المبيعات: 18,000,048.25", Text(daily, "LblTotal"));
        }
    }

    [Fact]
    public void AccountAndStoreArePickedByTyping()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Sql("INSERT INTO tbAccount (Guid, Code, Name, AccType) SELECT X'11111111111111111111111111111111', 2, 'محمد علي', 'عميل'");
            Sql("INSERT INTO tbAccount (Guid, Code, Name, AccType) SELECT X'22222222222222222222222222222222', 3, 'محمد حسن', 'عميل'");
            Sql("INSERT INTO tbStore VALUES (X'33333333333333333333333333333333', 2, 'مستودع الفرع', X'00000000000000000000000000000000')");
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            TextBox account = Ui.Get<TextBox>(bill, "TxtSelect");

            // A single match fills the box at once as code-name, with no picker.
            account.Text = "علي";
            Ui.Key(account, Keys.Return);
            Assert.Equal("2-محمد علي", account.Text);

            int offered = 0;
            // «محمد» matches two accounts, so a picker lists both.
            account.Text = "محمد";
            Dialogs.Answer(() => Ui.Key(account, Keys.Return), picker =>
            {
                DataGridView list = Grid(picker);
                offered = list.Rows.Count;
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "محمد حسن").Cells["Name"];
                Ui.Click(picker, "BtnOK");
            });
            Assert.Equal(2, offered);
            Assert.Equal("3-محمد حسن", account.Text);

            TextBox store = Ui.Get<TextBox>(bill, "TxtStore");
            // The store box is matched by part of its name in the same way.
            store.Text = "الفرع";
            Ui.Key(store, Keys.Return);
            Assert.Equal("2-مستودع الفرع", store.Text);

            // Delete empties the box; an empty box is what the save checks refuse.
            Ui.Key(account, Keys.Delete);
            Assert.Equal("", account.Text);
        }
    }

    [Fact]
    public void ShiftOnALineShowsItsStock()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill stockIn = OpenBill(main, "فاتورة إدخال");
            Scan(stockIn, "111");
            // A stock-in of 7 gives the tea stock to show.
            EditCell(stockIn, "colqty", 0, "7");
            Save(stockIn);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            DataGridView grid = Grid(bill);
            grid.CurrentCell = grid["colqty", 0];
            // Without Shift, the stock box shows «-».
            Assert.Equal("-", Text(bill, "TxtQty"));
            // The current cell is first moved off row 0, so that moving back is a change the grid
            // reports.
            grid.CurrentCell = grid["colMat", 1];
            HoldShift(bill, () => grid.CurrentCell = grid["colqty", 0]);
            Assert.Equal("7", Text(bill, "TxtQty"));
            // The second box shows 1.5, which is 15% of the tea's price of 10.
            Assert.Equal("1.5", Text(bill, "kryptonTextBox1"));
        }
    }

    [Fact]
    public void ThreeClicksOnTheTitleUnlockTheDate()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Label title = Ui.Get<Label>(bill, "label1");
            DateTimePicker date = Ui.Get<DateTimePicker>(bill, "dtBilldate");
            // Two clicks leave the date locked, the third unlocks it, and a fourth locks it again.
            Click(title);
            Click(title);
            Assert.False(date.Enabled);
            Click(title);
            Assert.True(date.Enabled);
            Click(title);
            Assert.False(date.Enabled);
        }
    }

    [Fact]
    public void ClosingWithUnsavedChangesAsksFirst()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 15);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            // A save declined at its confirmation leaves the bill changed, so closing still asks.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), No);
            // Cancel at the save-changes question keeps the window open.
            Dialogs.Answer(() => Ui.Click(bill, "BtnCancel"), Dialogs.Press(DialogResult.Cancel));
            Assert.Equal("هل تريد حفظ التغيرات ؟", Dialogs.Seen.Single());
            Assert.False(bill.IsDisposed);
            // Yes saves a new bill as F6 does, then closes.
            Dialogs.Answer(() => Ui.Click(bill, "BtnCancel"), Yes, Yes, Ok);
            Assert.True(bill.IsDisposed);
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tbBillHeader"));

            // A saved sale changed without Shift: the edit is refused and the window stays open.
            bill = OpenBill(main, "فاتورة مبيع");
            ShowBill(bill, 1);
            EditCell(bill, "colqty", 0, "2");
            // Yes tries to save the edit, which is refused without Shift, so the window stays
            // open.
            Dialogs.Answer(() => Ui.Click(bill, "BtnCancel"), Yes, Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Last());
            Assert.False(bill.IsDisposed);
        }
    }

    [Fact]
    public void PurchaseScannedByBarcodeTakesTheBuyPriceAndItsCreditMakesAPayout()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 150000, 100000, 0);
            FrmBill bill = OpenBill(main, "فاتورة شراء");
            Scan(bill, "111");
            Scan(bill, "111");
            // The purchase line takes the buy price: 2 × 100,000 = 200,000.00 with no tax.
            Assert.Equal("200,000.00", Text(bill, "LblTotalNet"));
            Ui.Get<ComboBox>(bill, "CmbPayType").SelectedIndex = 1;
            Ui.Type(bill, "TxtPayment", "123456.78");
            Save(bill);
            // The buy price stays 100,000, since the purchase was at that same price.
            Assert.Equal(100000.0, Num("SELECT BuyPrice FROM tbMat"));
            // On a purchase the amount paid becomes voucher 1 with pay type 1. The cash box counts
            // it under expenses, shown with thousands separators.
            Assert.Equal("1 1 123456.78", Sql("SELECT paytype || ' ' || number || ' ' || amount FROM tbPay"));
            Ui.Click(bill, "BtnUserCash");
            Assert.Equal("مصروفات: 123,456.78", Text(bill.OwnedForms.OfType<FrmUserBills>().Single(), "LblOut"));
        }
    }

    [Fact]
    public void DeferredSalesGetNumberedReceiptsInTheUsersCashBox()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 100, 60, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            foreach (string paid in new[] { "10", "20" })
            {
                Scan(bill, "111");
                Ui.Get<ComboBox>(bill, "CmbPayType").SelectedIndex = 1;
                Ui.Type(bill, "TxtPayment", paid);
                Save(bill);
            }
            // Receipts are numbered in turn (1, then 2) from the highest number so far for their
            // pay type.
            Assert.Equal("1 10.0|2 20.0", Sql("SELECT group_concat(number || ' ' || amount, '|') FROM (SELECT number, amount FROM tbPay ORDER BY amount)"));
            Ui.Click(bill, "BtnUserCash");
            // The cash box shows the two receipts as income: 10 + 20 = 30.00.
            Assert.Equal("إيرادات: 30.00", Text(bill.OwnedForms.OfType<FrmUserBills>().Single(), "LblIn"));
        }
    }

    [Fact]
    public void PurchaseSetsTheBuyPriceAndTheStock()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = OpenBill(main, "فاتورة شراء");
            EditCell(bill, "colMat", 0, "شاي");
            // The purchase price starts at the item's buy price of 6.
            Assert.Equal(6.0, Convert.ToDouble(Grid(bill)["colprice", 0].Value));
            EditCell(bill, "colqty", 0, "10");
            EditCell(bill, "colprice", 0, "8");
            // A sell price typed in the note changes the item's sell price.
            EditCell(bill, "colnote", 0, "12");
            // The net is 10 × 8 = 80 with no tax, and the note's 12 does not add to it.
            Assert.Equal("80.00", Text(bill, "LblTotalNet"));
            Save(bill);
            Assert.Equal(1, Int("SELECT number FROM tbBillHeader WHERE billtype = 0"));
            Assert.Equal(8.0, Num("SELECT BuyPrice FROM tbMat"));
            Assert.Equal(12.0, Num("SELECT SellPrice FROM tbMat"));
            // The purchase brings the stock in vwMatQty to 10.
            Assert.Equal(10.0, Num("SELECT qty FROM vwMatQty"));
            Assert.Equal(" إضافة فاتورة شراء رقم: 1", Sql("SELECT action FROM logs"));
        }
    }

    [Fact]
    public void SixthBillIsRefusedWithoutADongle()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = Sell(main, "111");
            // Sell saves one bill, and four more make five.
            for (int i = 0; i < 4; i++)
            {
                Scan(bill, "111");
                Save(bill);
            }
            Assert.Equal(5, Int("SELECT COUNT(*) FROM tbBillHeader"));
            Scan(bill, "111");
            // The sixth save is refused before its confirmation, and the counts show that nothing
            // of it was written.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("لا يمكن إضافة أكثر من 5 بطاقات في النسخة التجريبية", Dialogs.Seen.Single());
            Assert.Equal(5, Int("SELECT COUNT(*) FROM tbBillHeader"));
            Assert.Equal(5, Int("SELECT COUNT(*) FROM tbBillBodyNew"));
            Assert.Equal(5, Int("SELECT COUNT(*) FROM logs"));
        }
    }

    // ------------------------------------------------------------------ rules

    [Fact]
    public void TotalsTakeDiscountExtraAndTaxInOrder()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("طابعة", "111", 100, 60, 15);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            EditCell(bill, "colqty", 0, "10");
            Ui.Type(bill, "TxtDiscount", "10");
            Ui.Type(bill, "Txtdiscountval", "20");
            Ui.Type(bill, "TxtExtraVal", "10");
            Ui.Type(bill, "TxtExtra", "5");
            // 1000 less 10% and 20 = 880; tax 15% of 880 = 132; extra 5% of 880 = 44, and 10.
            Assert.Equal("880.00", Text(bill, "LblTotal"));
            Assert.Equal("132.00", Text(bill, "TxtMatFee"));
            Assert.Equal("1,066.00", Text(bill, "LblTotalNet"));
            Assert.Equal(" ألف و ستة و ستون ريال سعودي فقط لاغير", Text(bill, "amountst"));
            Save(bill);
            Assert.Equal(1066.0, Num("SELECT totalnet FROM tbBillHeader"));
            Assert.Equal(132.0, Num("SELECT MatFee FROM tbBillHeader"));
            // The line's own TaxTotal is 15% of 1000, worked out before the bill's discount; the
            // header's 132 comes after the discount.
            Assert.Equal(150.0, Num("SELECT TaxTotal FROM tbBillBodyNew"));
        }
    }

    [Fact]
    public void EachLineIsTaxedAtItsOwnRate()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("طابعة", "111", 100, 60, 15);
            AddItem("خبز", "222", 50, 30, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Scan(bill, "222");
            Ui.Type(bill, "TxtDiscount", "10");
            // 150 less 10% is 135, of which the printer's 90 is taxed at 15%.
            Assert.Equal("13.50", Text(bill, "TxtMatFee"));
            // The net is 135 + 13.50 = 148.50.
            Assert.Equal("148.50", Text(bill, "LblTotalNet"));
        }
    }

    [Fact]
    public void PurchaseLineNoteThatIsNoNumberStaysANote()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = OpenBill(main, "فاتورة شراء");
            EditCell(bill, "colMat", 0, "شاي");
            // A note that is not a number is saved as text and leaves the sell price at 10.
            EditCell(bill, "colnote", 0, "كرتون");
            Save(bill);
            Assert.Equal("كرتون", Sql("SELECT note FROM tbBillBodyNew"));
            Assert.Equal(10.0, Num("SELECT SellPrice FROM tbMat"));
        }
    }

    [Fact]
    public void LinePricesFollowOffersTaxInclusiveEntryAndTheDeleteKey()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            tbMat offered = AddItem("عطر", "111", 100, 50, 15);
            // The offer is on only between these dates, both set to today.
            Sql("UPDATE tbMat SET ActivateOffer = 1, DiscountVal = 5, DiscountPercent = 10, FromDateD = " + DateTime.Today.Ticks + ", ToDateD = " + DateTime.Today.Ticks);
            AddItem("شاي", "222", 10, 6, 15);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            Scan(bill, "111");
            // The offer takes 5 and 10% off 100; a second scan adds to the same line.
            Assert.Equal(85.0, Convert.ToDouble(Grid(bill)["colprice", 0].Value));
            Assert.Equal(2.0, Convert.ToDouble(Grid(bill)["colqty", 0].Value));
            Assert.Equal(170.0, Convert.ToDouble(Grid(bill)["coltotal", 0].Value));

            // Sell prices are typed with the tax in: 115 at 15% is 100.
            EditCell(bill, "colprice", 0, "115");
            Assert.Equal(100.0, Convert.ToDouble(Grid(bill)["colprice", 0].Value), 3);
            Assert.Equal("200.00", Text(bill, "LblTotal"));

            Scan(bill, "222");
            Assert.Equal("210.00", Text(bill, "LblTotal"));
            Grid(bill).CurrentCell = Grid(bill)["colMat", 0];
            // Delete on a selected line removes it, so the tea moves up and the total is 10.00.
            Ui.Key(Grid(bill), Keys.Delete);
            Assert.Equal("شاي", Grid(bill)["colMat", 0].Value);
            Assert.Equal("10.00", Text(bill, "LblTotal"));
        }
    }

    [Fact]
    public void EachBillTypeIsNumberedOnItsOwn()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill sale = Sell(main, "111");
            Scan(sale, "111");
            Save(sale);
            FrmBill purchase = OpenBill(main, "فاتورة شراء");
            Scan(purchase, "111");
            Save(purchase);
            FrmBill stockOut = OpenBill(main, "فاتورة إخراج");
            Scan(stockOut, "111");
            Save(stockOut);
            // Each type counts from 1 on its own: purchase 0, sales 1 and 2 under type 1, and
            // stock-out 1 under type 6.
            Assert.Equal("0:1|1:1|1:2|6:1", Sql("SELECT group_concat(billtype || ':' || number, '|') FROM (SELECT billtype, number FROM tbBillHeader ORDER BY billtype, number)"));
        }
    }

    [Fact]
    public void StockFollowsEveryBillType()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            foreach (string title in new[] { "فاتورة شراء", "فاتورة مبيع", "فاتورة مرتجع مبيعات", "فاتورة مرتجع شراء", "فاتورة إدخال" })
            {
                FrmBill bill = OpenBill(main, title);
                Scan(bill, "111");
                EditCell(bill, "colqty", 0, title == "فاتورة شراء" ? "10" : "2");
                Save(bill);
            }
            // 10 bought, 2 sold, 2 returned by the customer, 2 returned to the supplier, 2 taken in.
            Assert.Equal(10.0, Num("SELECT qty FROM vwMatQty"));
        }
    }

    [Fact]
    public void SaveIsRefusedWithoutAccountStoreOrLinesOrConfirmation()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            // An empty bill is refused before any confirmation, so the Yes is never used.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Yes);
            Assert.Equal("لا يمكن إضافة فاتورة بدون أصناف", Dialogs.Seen.Single());

            Scan(bill, "111");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), No);
            Assert.Equal("هل أنت متأكد من الإضافة ؟", Dialogs.Seen.Single());

            // Empty store and account are refused before the confirmation. The store is checked
            // first, then the account, then the user's CanAdd.
            Ui.Key(Ui.Get<Control>(bill, "TxtStore"), Keys.Delete);
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("يجب إختيار المستودع", Dialogs.Seen.Single());

            Ui.Key(Ui.Get<Control>(bill, "TxtSelect"), Keys.Delete);
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("يجب إختيار حساب", Dialogs.Seen.Single());

            FrmMain.currentuser.CanAdd = false;
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Single());
            // None of these refusals writes a bill or a log row.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillHeader"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM logs"));
        }
    }

    [Fact]
    public void ClerkMeetsTheStockAndPriceChecks()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            LogInClerk(false, false, "السماح بتغيير المستودع");
            AddItem("شاي", "111", 10, 6, 0);
            Sql("UPDATE tbMat SET MinPrice = 9");
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            Scan(bill, "111");
            // The clerk has no tea in stock and may not sell into the negative.
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("لا تملك الصلاحية لبيع بالسالب" + Environment.NewLine + " الصنف شاي", Dialogs.Seen.Single());

            FrmMain.currentuser.CanMinusSell = true;
            // Once negative sales are allowed, 5.75 is below the buy price of 6.
            EditCell(bill, "colprice", 0, "5.75");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("لا تملك الصلاحية لبيع بسعر أقل من سعر الشراء" + Environment.NewLine + " الصنف شاي", Dialogs.Seen.Single());

            // 8 is above the buy price but below MinPrice 9.
            EditCell(bill, "colprice", 0, "8");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), Ok);
            Assert.Equal("لا يمكن البيع بأقل من السعر المسموح" + Environment.NewLine + " الصنف شاي", Dialogs.Seen.Single());

            // The item's minimum stock is asked about for everyone; No stops the save.
            Sql("UPDATE tbMat SET MinPrice = 0, MinQty = 1");
            Dialogs.Answer(() => Ui.Press(bill, Keys.F6), No);
            Assert.StartsWith("لقد وصل الصنف إلى الحد الأدنى من الكمية، هل تريد المتابعة ؟", Dialogs.Seen.Single());
            Assert.Equal(0, Int("SELECT COUNT(*) FROM tbBillHeader"));

            // Side windows need their permission.
            Dialogs.Answer(() => Ui.Click(bill, "BtnUserCash"), Ok);
            Assert.Equal(NoPermission, Dialogs.Seen.Single());
            Assert.False(Ui.Get<Control>(bill, "TxtMinPrice").Visible);
        }
    }

    [Fact]
    public void BuyPriceIsTheAverageWithoutTheLastPriceOption()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Sql("UPDATE tbAppInfo SET lastbuyprice = 0");
            AddItem("شاي", "111", 10, 6, 0);
            FrmBill bill = OpenBill(main, "فاتورة شراء");
            foreach (string price in new[] { "8", "11" })
            {
                EditCell(bill, "colMat", 0, "شاي");
                EditCell(bill, "colqty", 0, "10");
                EditCell(bill, "colprice", 0, price);
                Save(bill);
            }
            // The first purchase sets its own price; the second, with stock left, the average.
            Assert.Equal(9.5, Num("SELECT BuyPrice FROM tbMat"));

            // A purchase is deleted with a confirmation only; the price is worked out again: with
            // its quantity gone no stock is left over, so the deleted bill's own price is taken.
            ShowBill(bill, 2);
            // For the admin a purchase is deleted with a confirmation alone, with no Shift or
            // password.
            Dialogs.Answer(() => Ui.Click(bill, "BtnDelete"), Yes, Ok);
            Assert.Equal(1, Int("SELECT COUNT(*) FROM tbBillHeader"));
            Assert.Equal(" حذف فاتورة شراء رقم: 2", Sql("SELECT action FROM logs ORDER BY rowid DESC LIMIT 1"));
            Assert.Equal(11.0, Num("SELECT BuyPrice FROM tbMat"));
        }
    }

    [Fact]
    public void PreviewWithNoBillAsksToSaveFirst()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // Copying a sale into a return first drops the blank bill; cancelled, none is left.
            FrmBill back = OpenBill(main, "فاتورة مرتجع مبيعات");
            // Cancelling the search leaves no bill at all, so the preview asks for a save first.
            Dialogs.Answer(() => Ui.Click(back, "copyFrom"), Dialogs.Press(DialogResult.Cancel));
            Dialogs.Answer(() => PrintMenu(back, "معاينة"), Ok);
            Assert.Equal("يجب حفظ الفاتورة أولا", Dialogs.Seen.Single());
        }
    }

    [Fact]
    public void ClerkWithoutTheStorePermissionKeepsHisOwnStore()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Guid clerk = LogInClerk(false, false);
            // This store is tied to the clerk's guid.
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand("INSERT INTO tbStore VALUES (@guid, 2, 'مستودع البائع', @user)", DBConnectSqlite.DBConnection);
            command.Parameters.AddWithValue("@guid", Guid.NewGuid());
            command.Parameters.AddWithValue("@user", clerk);
            command.ExecuteNonQuery();
            FrmBill bill = OpenBill(main, "فاتورة مبيع");
            // A clerk without the store permission gets his own store, and the box is locked.
            Assert.Equal("2-مستودع البائع", Text(bill, "TxtStore"));
            Assert.False(Ui.Get<Control>(bill, "TxtStore").Enabled);
        }
    }
}
