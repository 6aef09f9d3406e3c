/*
 * Drives the repair card through the main window's menu as a user would: it types into named
 * controls, clicks buttons and answers message boxes through Dialogs. It then checks the form's
 * fields, the SQLite tables, the files written to the print folder and the messages recorded by
 * the GatewayServer fixture. The constructor points the SMS gateway setting at the fixture and
 * writes SMS templates, a customer and an item. It also snapshots the print folder and the
 * sent-message count, so Printed and Sent report only what the current test produced. Dispose
 * closes the cards owned by the main window, then the window itself.
 */
using ComponentFactory.Krypton.Toolkit;
using DalviRix.Data;
using DataBaseTemplate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The repair card «بطاقة صيانة» as the main menu opens it, with the SMS gateway stand-in.
/// </summary>
public class MaintenanceTests : IClassFixture<GatewayServer>, IDisposable
{
    /// <summary>
    /// Default message body of a new card under repair; the tests append the order number, as in
    /// Intake + "1".
    /// </summary>
    const string Intake = "عزيزي العميل تم استلام جهازك ورقم الصيانة هو: ";
    readonly GatewayServer server;
    readonly FrmMain main;
    /// <summary>
    /// Files already in the print folder when the test began; Printed subtracts them so earlier
    /// tests' printouts are not counted.
    /// </summary>
    readonly List<string> printedBefore;
    /// <summary>
    /// How many messages the server had recorded before this test; Sent skips that many leading
    /// lines of the server's listing.
    /// </summary>
    readonly int sentBefore;
    /// <summary>
    /// Printouts are read back from this folder as files whose names start with the printer name
    /// and a dash, matching the pattern used in Printed.
    /// </summary>
    static readonly string PrintFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

    public MaintenanceTests(GatewayServer server)
    {
        this.server = server;
        main = Ui.OpenMain();
        // The URL is set before any card opens, so every send in every test goes to the fixture
        // server.
        accountant.Properties.Settings.Default.SmsGatewayUrl = server.Url + "api/msgSend.php";
        // Templates start switched on; EachStateFillsItsTemplateAndNoneWhenTheTemplatesAreOff
        // switches them off partway through.
        SetSms(GatewayServer.Password, true);
        // Customer 10 with this mobile is the one OpenFilled picks, and the number is the first
        // field of each recorded message.
        AddCustomer(10, "خالد", "966512345678");
        // Buy price 40 and fee percent 15 drive the worked totals: one part gives tax 40 × 15% =
        // 6, two give 12.
        AddItem("شاشة", 40, 15);
        // The folder must exist before GetFiles, which throws on a missing directory.
        Directory.CreateDirectory(PrintFolder);
        printedBefore = Directory.GetFiles(PrintFolder).ToList();
        // Sent runs while sentBefore is still 0, so it returns the full listing and its length
        // becomes the baseline.
        sentBefore = Sent().Length;
    }

    public void Dispose()
    {
        // Cards opened from the menu are owned by the main form, so they are disposed here before
        // it.
        foreach (Form card in main.OwnedForms)
            card.Dispose();
        main.Dispose();
    }

    static void SetSms(string password, bool templates)
    {
        // Fill loads the table into the static lstData, and the first row is treated as the
        // settings row, so the table must already hold one.
        tbSMSSettings.Fill();
        tbSMSSettings sms = tbSMSSettings.lstData[0];
        sms.Username = GatewayServer.User;
        sms.password = password;
        sms.Sender = "MyShop";
        // Placeholders between percent signs are replaced from the card; for a card under repair,
        // with customer خالد, order 1 and cost 150, this yields the text asserted in
        // SaveAndPrintPrintsTheCardAndItsLabelAndFillsTheTemplate.
        sms.MainMessageExe = "%العميل% استلمنا جهازك رقم %رقم الطلب% بتكلفة %التكلفة% (%الصيانة%)";
        sms.MainMessageReady = "%العميل% جهازك رقم %رقم الطلب% جاهز منذ %تاريخ التسليم%";
        sms.MainMessageRec = "%العميل% استلمت جهازك المسجل في %التاريخ%";
        sms.MainMessageFail = "%العميل% جهازك رقم %رقم الطلب% لا يمكن إصلاحه";
        // When false, the card falls back to its fixed default texts instead of these templates.
        sms.ShowMainMessage = templates;
        sms.Update();
    }

    static tbAccount AddCustomer(int code, string name, string mobile)
    {
        // The static DBCommand is replaced with a new command on the shared connection before each
        // insert in this file.
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // Optional text columns get empty strings; the address is what the picker test expects in
        // TxtAddress.
        tbAccount account = new tbAccount { Guid = Guid.NewGuid(), Code = code, Name = name, Email = "", Mobile = mobile, AccType = "عميل", CashDate = DateTime.Today, Address = "الرياض", Note = "", TaxNumber = "", cr = "", street = "", extra_street = "", building = "", postal_code = "", city = "" };
        account.Insert();
        return account;
    }

    static void AddItem(string name, decimal buyPrice, decimal fee)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // The sell price is double the buy price, yet the parts grid shows 40, so the card prices
        // parts at the buy price.
        new tbMat { Guid = Guid.NewGuid(), GroupName = "قطع", code = "1", name = name, unite = "", Barcode = "", BuyPrice = buyPrice, SellPrice = buyPrice * 2, FeePercent = fee, FromDate = DateTime.Today, ToDate = DateTime.Today, StartDate = DateTime.Today }.Insert();
    }

    static void SetPrinter(bool printOnAdd, string labelPrinter)
    {
        // Same first-row pattern as SetSms. LabelPrinter becomes the file-name prefix that Printed
        // filters on.
        tbPrinter.Fill();
        tbPrinter printer = tbPrinter.lstData[0];
        // With PrintOnAdd true, saving through BtnAddPrint prints both the card and its label.
        printer.PrintOnAdd = printOnAdd;
        printer.LabelPrinter = labelPrinter;
        printer.Update();
    }

    FrmMaintenance Open()
    {
        Ui.ClickMenu(main, "بطاقة صيانة");
        // Each menu click adds a new owned card, so the newest one, the last in the list, is
        // taken.
        return main.OwnedForms.OfType<FrmMaintenance>().Last();
    }

    /// <summary>A new card for خالد with cost 150, from the menu.</summary>
    FrmMaintenance OpenFilled()
    {
        FrmMaintenance card = Open();
        Ui.Type(card, "TxtSelect", "خالد");
        // Only customer 10 matches this name unless a test adds another, so the search fills the
        // card without opening the picker.
        Search(card, "TxtSelect");
        Ui.Type(card, "TxtCost", "150");
        return card;
    }

    /// <summary>The search button inside a text box (the last of its buttons).</summary>
    static void Search(Control card, string box)
    {
        // A text box holds its buttons as child controls: the last is the search and the first
        // adds a new account, as the picker test uses.
        Ui.Get<TextBox>(card, box).Controls.OfType<Button>().Last().PerformClick();
    }

    /// <summary>Types into a cell of the parts grid as a user does.</summary>
    static void EditCell(FrmMaintenance card, int row, string column, string text)
    {
        // The parts grid sits on the tab at index 1, which is selected before the grid is edited.
        Ui.Get<TabControl>(card, "tabControl1").SelectedIndex = 1;
        DataGridView grid = Ui.Get<DataGridView>(card, "DataGridMain");
        // Editing goes through CurrentCell, BeginEdit, the editing control and EndEdit, so the
        // grid's edit events run as they would for typed input, unlike setting Value directly.
        grid.CurrentCell = grid[column, row];
        grid.BeginEdit(false);
        grid.EditingControl.Text = text;
        grid.EndEdit();
        // Lets pending window messages run before the caller reads the totals.
        Application.DoEvents();
    }

    /// <summary>Saves the card answering Yes to the confirmation and the SMS prompt.</summary>
    static void Save(FrmMaintenance card, string button = "BtnAdd")
    {
        // Answers are used in order: Yes to the add confirmation, Yes to the SMS prompt, then OK
        // to two more boxes. SavingSendsTheSmsAndStoresTheCardAndItsPart shows the four boxes a
        // successful save raises.
        Dialogs.Answer(() => Ui.Click(card, button), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK), Dialogs.Press(DialogResult.OK));
    }

    static void Navigate(FrmMaintenance card, string item)
    {
        // Items are looked up by name. After a save the card shows a new blank record, so
        // MovePrevious returns to the saved one.
        Ui.Get<BindingNavigator>(card, "bindingNavigator1").Items[item].PerformClick();
    }

    /// <summary>Opens a drop button's menu by its arrow and clicks the entry with that text.</summary>
    static void DropMenu(FrmMaintenance card, string button, string entry)
    {
        KryptonDropButton drop = Ui.Get<KryptonDropButton>(card, button);
        // Puts the press on the arrow part, 2 pixels from the edge: the left edge when
        // right-to-left, the right edge otherwise. For example, a width of 100 left-to-right gives
        // x = 98.
        int x = drop.RightToLeft == RightToLeft.Yes ? 2 : drop.Width - 2;
        // OnMouseDown is protected, so it is invoked through reflection to simulate a left press
        // on the arrow, which opens the button's menu.
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(drop, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, drop.Height / 2, 0) });
        // The opened menu is read from the button's non-public field named strip.
        ContextMenuStrip strip = (ContextMenuStrip)typeof(KryptonDropButton).GetField("strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drop);
        // Single throws unless exactly one entry carries this text.
        ToolStripItem item = strip.Items.Cast<ToolStripItem>().Single(i => i.Text == entry);
        // The menu is closed first, then the entry's click handler is run directly.
        strip.Close();
        item.PerformClick();
    }

    /// <summary>The printouts written since the test started to the printer of that name.</summary>
    string[] Printed(string printer)
    {
        // Keeps only files for this printer that are not in the pre-test snapshot, orders them by
        // path and returns their contents.
        return Directory.GetFiles(PrintFolder, printer + "-*").Except(printedBefore).OrderBy(f => f).Select(File.ReadAllText).ToArray();
    }

    /// <summary>The messages the gateway stand-in took since the test started.</summary>
    string[] Sent()
    {
        // The server lists one message per line as phone, sender and text separated by tabs, as
        // SavingSendsTheSmsAndStoresTheCardAndItsPart asserts.
        return server.Get("sms/messages").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Skip(sentBefore).ToArray();
    }

    static string Text(Control card, string name)
    {
        // Reads the Text property by control name, so it works for text boxes and combo boxes
        // alike.
        return Ui.Get<Control>(card, name).Text;
    }

    [Fact]
    public void NewCardShowsItsNumberAndTheStateText()
    {
        // With no stored cards the number is 1, and the default store is the database's first
        // store.
        FrmMaintenance card = Open();
        Assert.Equal("1", Text(card, "TxtOrderNo"));
        Assert.Equal("قيد الصيانة", Text(card, "CmbMainState"));
        Assert.Equal(Intake + "1", Text(card, "TxtMessageBody"));
        Assert.Equal("1-المستودع الاول", Text(card, "TxtStore"));
        Assert.True(Ui.Get<Button>(card, "BtnAdd").Visible);
        Assert.False(Ui.Get<Button>(card, "BtnEdit").Visible);

        // On an unsaved card, changing the state switches between the fixed default texts even
        // though templates are on; template text appears only on saved cards in the later tests.
        ComboBox state = Ui.Get<ComboBox>(card, "CmbMainState");
        state.SelectedIndex = 1;
        Assert.Equal("عزيزي العميل تم اصلاح جهازك رقم الصيانة هو: 1 يرجى الاستلام", Text(card, "TxtMessageBody"));
        state.SelectedIndex = 2;
        Assert.Equal("عزيزي العميل شكرا لتعاملك معنا", Text(card, "TxtMessageBody"));
        state.SelectedIndex = 3;
        Assert.Equal("عزيزي العميل جهازك لا يمكن اصلاحه ورقم الصيانة: 1", Text(card, "TxtMessageBody"));
    }

    [Fact]
    public void CustomerIsPickedByNameFromThePickerOrAddedNew()
    {
        // A second customer makes the name خالد match two accounts.
        AddCustomer(11, "خالد الثاني", "966511111111");
        FrmMaintenance card = Open();
        // One match is taken at once.
        Ui.Type(card, "TxtSelect", "الثاني");
        // Enter searches like the button; "الثاني" matches one account, so it is filled in
        // directly.
        Ui.Key(Ui.Get<TextBox>(card, "TxtSelect"), Keys.Enter);
        Assert.Equal("11-خالد الثاني", Text(card, "TxtSelect"));
        Assert.Equal("966511111111", Text(card, "TxtMobile"));
        // The mobile is copied both to TxtMobile and to TxtSubject, the box that SMS sends use.
        Assert.Equal("966511111111", Text(card, "TxtSubject"));
        Assert.Equal("الرياض", Text(card, "TxtAddress"));

        // Two matches open the picker.
        Ui.Type(card, "TxtSelect", "خالد");
        Dialogs.Answer(() => Search(card, "TxtSelect"), picker =>
        {
            // Inside the picker, searching by mobile narrows the list to customer 10 before OK.
            Ui.Type(picker, "TxtSearch", "966512345678");
            Ui.Click(picker, "BtnOK");
        });
        // Seen records the captions of the windows and boxes shown, so only the picker appeared.
        Assert.Equal("إختيار حساب", Dialogs.Seen.Single());
        Assert.Equal("10-خالد", Text(card, "TxtSelect"));
        Assert.Equal("966512345678", Text(card, "TxtSubject"));

        // The first button of the box adds a customer in the customer card.
        Dialogs.Answer(() => Ui.Get<TextBox>(card, "TxtSelect").Controls.OfType<Button>().First().PerformClick(),
            account =>
            {
                Ui.Type(account, "TxtName", "سارة");
                Ui.Type(account, "TxtMobile", "966533333333");
                // BtnSave is clicked through ClickLater, and the OK answer that follows closes the
                // box raised by that save.
                Ui.ClickLater(account, "BtnSave");
            },
            Dialogs.Press(DialogResult.OK));
        // The new account's code is assigned by the customer card, so only the name suffix is
        // checked.
        Assert.EndsWith("-سارة", Text(card, "TxtSelect"));
        Assert.Equal("966533333333", Text(card, "TxtSubject"));
    }

    [Fact]
    public void PartsArePricedAtTheBuyPriceWithTaxAndGiveRemainingAndProfit()
    {
        FrmMaintenance card = OpenFilled();
        Ui.Type(card, "TxtPayment", "50");
        EditCell(card, 0, "colMat", "شاشة");
        DataGridView grid = Ui.Get<DataGridView>(card, "DataGridMain");
        Assert.Equal("1-شاشة", grid["colMat", 0].Value);
        Assert.Equal(40m, Convert.ToDecimal(grid["colprice", 0].Value));
        EditCell(card, 0, "colqty", "2");
        // The line total is compared as a float, while the price is compared as a decimal.
        Assert.Equal(80f, Convert.ToSingle(grid["coltotal", 0].Value));
        // Tax 40 × 15% × 2 = 12; remaining 150 + 80 + 12 − 50; profit 150 − 80.
        Assert.Equal("80.00", Text(card, "TxtPCCost"));
        Assert.Equal("12.00", Text(card, "TxtExtraVal"));
        Assert.Equal("192.00", Text(card, "TxtRemain"));
        Assert.Equal("70.00", Text(card, "TxtProfits"));

        // Delete on the item column clears the line.
        grid.CurrentCell = grid["colMat", 0];
        Ui.Key(grid, Keys.Delete);
        // Clearing the line empties its item guid. With no part, tax is 0, the remainder is 150 −
        // 50 = 100 and the profit is the full cost of 150.
        Assert.Equal(Guid.Empty, grid["colmatguid", 0].Value);
        Assert.Equal("0.00", Text(card, "TxtExtraVal"));
        Assert.Equal("100.00", Text(card, "TxtRemain"));
        Assert.Equal("150.00", Text(card, "TxtProfits"));
    }

    [Fact]
    public void StoreIsLookedUpByName()
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // A second store with no user; the search below finds it by part of its name.
        tbStore workshop = new tbStore { Guid = Guid.NewGuid(), Number = 2, Name = "مستودع الورشة", UserGuid = Guid.Empty };
        workshop.Insert();
        FrmMaintenance card = OpenFilled();
        Ui.Get<TabControl>(card, "tabControl1").SelectedIndex = 1;
        Ui.Type(card, "TxtStore", "الورشة");
        Search(card, "TxtStore");
        Assert.Equal("2-مستودع الورشة", Text(card, "TxtStore"));
        Save(card);
        // The save must store the chosen store's guid on the card row.
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance JOIN tbStore ON tbStore.Guid = tbMaintenance.StoreGuid WHERE tbStore.Number = 2"));
    }

    [Fact]
    public void SavingSendsTheSmsAndStoresTheCardAndItsPart()
    {
        FrmMaintenance card = OpenFilled();
        EditCell(card, 0, "colMat", "شاشة");
        Save(card);
        Assert.Equal(new[] { "هل أنت متأكد من الإضافة ؟", "هل ترغب في إرسال رسالة إلى الجوال ؟", "تأكيد", "تأكيد" }, Dialogs.Seen);
        // A new card sends its default text, not the template, to the customer's mobile.
        Assert.Equal("966512345678\tMyShop\t" + Intake + "1", Sent().Single());
        // Without a payment the remainder is cost + part + tax: 150 + 40 + 6 = 196.
        Assert.Equal("1|قيد الصيانة|150|40|6|196", TestDb.Scalar("SELECT OrderNo || '|' || MainState || '|' || Cost || '|' || PCCost || '|' || ExtraVal || '|' || Remain FROM tbMaintenance JOIN tbAccount ON tbAccount.Guid = tbMaintenance.accountguid WHERE tbAccount.Name = 'خالد'"));
        // One part line is stored with quantity 1 and the buy price 40.
        Assert.Equal("1|شاشة|1.0|40.0", TestDb.Scalar("SELECT number || '|' || mat || '|' || qty || '|' || price FROM vwMaintenaceBody"));
        // A new card follows, numbered by its place in the list.
        Assert.Equal("2", Text(card, "TxtOrderNo"));
        Assert.Equal(Intake + "2", Text(card, "TxtMessageBody"));
        Assert.Equal("", Text(card, "TxtSelect"));
    }

    [Fact]
    public void ClerkCannotSaveAPartBeyondTheStock()
    {
        // A clerk is logged in and given a store of their own before the card opens.
        Guid clerk = BillTests.LogInClerk(false, false);
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        new tbStore { Guid = Guid.NewGuid(), Number = 2, Name = "مستودع الورشة", UserGuid = clerk }.Insert();
        FrmMaintenance card = OpenFilled();
        EditCell(card, 0, "colMat", "شاشة");
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.OK));
        // The part line is refused with one OK box naming the item, before the add confirmation,
        // and nothing is stored or sent.
        Assert.Equal("لا تملك الصلاحية لبيع بالسالب" + Environment.NewLine + " الصنف شاشة", Dialogs.Seen.Single());
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance"));
        Assert.Empty(Sent());
    }

    [Fact]
    public void WrongGatewayPasswordShowsItsMessageAndTheCardIsStillSaved()
    {
        // A password the server rejects; the templates stay on.
        SetSms("wrong", true);
        FrmMaintenance card = OpenFilled();
        Save(card);
        // The third box, answered by Save's first OK, carries the gateway's password error; the
        // card is stored anyway.
        Assert.StartsWith("هناك خطأ في كلمة المرور", Dialogs.Seen[2]);
        Assert.Empty(Sent());
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance"));
    }

    [Fact]
    public void SaveIsRefusedWithoutCustomerCostStorePhoneOrText()
    {
        // A customer with an empty mobile, used to reach the missing-phone check.
        AddCustomer(12, "سعيد", "");
        FrmMaintenance card = Open();
        // The checks for account, cost and store each raise a single box before any confirmation.
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.OK));
        Assert.Equal("يجب إختيار حساب", Dialogs.Seen.Single());

        Ui.Type(card, "TxtSelect", "سعيد");
        Search(card, "TxtSelect");
        // A cost of 0 counts as missing.
        Ui.Type(card, "TxtCost", "0");
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.OK));
        Assert.Equal("يجب إدخال تكلفة الصيانة", Dialogs.Seen.Single());

        Ui.Type(card, "TxtCost", "150");
        // Delete in the store box clears the default store.
        Ui.Key(Ui.Get<TextBox>(card, "TxtStore"), Keys.Delete);
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.OK));
        Assert.Equal("يجب إختيار المستودع", Dialogs.Seen.Single());

        Ui.Type(card, "TxtStore", "الاول");
        Ui.Key(Ui.Get<TextBox>(card, "TxtStore"), Keys.Enter);
        // The phone and text checks come after Yes to the add confirmation, so the answers start
        // with Yes.
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        Assert.Equal("لا يوجد رقم هاتف", Dialogs.Seen.Last());

        Ui.Type(card, "TxtSubject", "966512345678");
        // A body of only a space counts as empty.
        Ui.Type(card, "TxtMessageBody", " ");
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        Assert.Equal("لا يوجد نص للرسالة", Dialogs.Seen.Last());

        // No to the SMS prompt cancels the save too.
        Ui.Type(card, "TxtMessageBody", "نص");
        Dialogs.Answer(() => Ui.Click(card, "BtnAdd"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.No));
        // After all refusals, and No at the SMS prompt, nothing is stored or sent.
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance"));
        Assert.Empty(Sent());
    }

    [Fact]
    public void SaveAndPrintPrintsTheCardAndItsLabelAndFillsTheTemplate()
    {
        // Printing on add is on, with labels going to the printer named label1.
        SetPrinter(true, "label1");
        FrmMaintenance card = OpenFilled();
        EditCell(card, 0, "colMat", "شاشة");
        Save(card, "BtnAddPrint");
        string guid = TestDb.Scalar("SELECT guid FROM tbMaintenance").ToString();
        string printedCard = Printed("default").Single();
        Assert.Contains("[فاتورة]", printedCard);
        // Both printouts carry the saved card's guid followed by its order number.
        Assert.Contains(guid + "\t1\t", printedCard);
        // The card printout lists the part line with its number, item, quantity, price and total.
        Assert.Contains("\t1\tشاشة\t1\t40\t40\t", printedCard);
        string label = Printed("label1").Single();
        Assert.Contains("[data]", label);
        Assert.Contains(guid + "\t1\t", label);
        // The card stays, with the SMS text filled from its state's template.
        Assert.Equal("خالد استلمنا جهازك رقم 1 بتكلفة 150 (قيد الصيانة)", Text(card, "TxtMessageBody"));
        Assert.True(Ui.Get<Button>(card, "BtnEdit").Visible);
    }

    [Fact]
    public void EditChangesTheStateAndRefreshesTheSmsText()
    {
        FrmMaintenance card = OpenFilled();
        // The end date at 09:30 feeds the ready template, formatted dd/MM/yyyy HH:mm.
        Ui.Get<DateTimePicker>(card, "dtMainEndDateTime").Value = DateTime.Today.AddHours(9.5);
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        Assert.Equal("10-خالد", Text(card, "TxtSelect"));
        Ui.Get<ComboBox>(card, "CmbMainState").SelectedIndex = 1;
        Ui.Type(card, "TxtCost", "200");
        Dialogs.Answer(() => Ui.Click(card, "BtnEdit"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        // An edit asks only for confirmation; it raises no SMS prompt.
        Assert.Equal(new[] { "هل أنت متأكد من التعديل ؟", "تأكيد" }, Dialogs.Seen);
        Assert.Equal("تم الإصلاح|200|1", TestDb.Scalar("SELECT MainState || '|' || Cost || '|' || OrderNo FROM tbMaintenance"));
        Assert.Equal("خالد جهازك رقم 1 جاهز منذ " + DateTime.Today.AddHours(9.5).ToString("dd/MM/yyyy HH:mm"), Text(card, "TxtMessageBody"));
        // Only the message from the first save was sent.
        Assert.Single(Sent());
    }

    [Fact]
    public void EachStateFillsItsTemplateAndNoneWhenTheTemplatesAreOff()
    {
        FrmMaintenance card = OpenFilled();
        // The start date at 10:15 feeds the received template's date placeholder.
        Ui.Get<DateTimePicker>(card, "dtMainDateTime").Value = DateTime.Today.AddHours(10.25);
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        // «تم الإصلاح» (1) is in EditChangesTheStateAndRefreshesTheSmsText.
        var expected = new Dictionary<int, string>
        {
            [0] = "خالد استلمنا جهازك رقم 1 بتكلفة 150 (قيد الصيانة)",
            [2] = "خالد استلمت جهازك المسجل في " + DateTime.Today.AddHours(10.25).ToString("dd/MM/yyyy HH:mm"),
            [3] = "خالد جهازك رقم 1 لا يمكن إصلاحه",
        };
        foreach (int state in expected.Keys)
        {
            Ui.Get<ComboBox>(card, "CmbMainState").SelectedIndex = state;
            // Each confirmed edit stores the state and refreshes the body from that state's
            // template.
            Dialogs.Answer(() => Ui.Click(card, "BtnEdit"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            Assert.Equal(expected[state], Text(card, "TxtMessageBody"));
        }

        // The card picks up the change on its next edit without being reopened, showing the fixed
        // default text.
        SetSms(GatewayServer.Password, false);
        Ui.Get<ComboBox>(card, "CmbMainState").SelectedIndex = 1;
        Dialogs.Answer(() => Ui.Click(card, "BtnEdit"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        Assert.Equal("عزيزي العميل تم اصلاح جهازك رقم الصيانة هو: 1 يرجى الاستلام", Text(card, "TxtMessageBody"));
    }

    [Fact]
    public void DeleteRemovesTheCardAndItsPartsAndStartsANewCard()
    {
        FrmMaintenance card = OpenFilled();
        EditCell(card, 0, "colMat", "شاشة");
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        // Yes confirms the delete and OK closes the following box.
        Dialogs.Answer(() => Ui.Click(card, "BtnDelete"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        Assert.Equal("هل أنت متأكد من الحذف ؟", Dialogs.Seen.First());
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance"));
        // The card's part lines are removed along with the card.
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenaceBody"));
        Assert.True(Ui.Get<Button>(card, "BtnAdd").Visible);
        // The card returns to add mode, numbered 1 again because the table is empty.
        Assert.Equal("1", Text(card, "TxtOrderNo"));
    }

    [Fact]
    public void OrderNumberIsTheStoredMaximumPlusOne()
    {
        FrmMaintenance card = OpenFilled();
        // Cards 1 and 2 are saved, then card 1 is deleted.
        Save(card);
        Ui.Type(card, "TxtSelect", "خالد");
        Search(card, "TxtSelect");
        Ui.Type(card, "TxtCost", "90");
        Save(card);
        Navigate(card, "bindingNavigatorMoveFirstItem");
        Dialogs.Answer(() => Ui.Click(card, "BtnDelete"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        // The new card shows the number it is stored as, 3, not its place in the list, 2.
        Assert.Equal("3", Text(card, "TxtOrderNo"));
        Ui.Type(card, "TxtSelect", "خالد");
        Search(card, "TxtSelect");
        Ui.Type(card, "TxtCost", "70");
        Save(card);
        // The stored number matches the one shown on the card.
        Assert.Equal(3, TestDb.Scalar("SELECT OrderNo FROM tbMaintenance WHERE Cost = 70"));
    }

    [Fact]
    public void CardIsPreviewedPrintedAndDesigned()
    {
        FrmMaintenance card = OpenFilled();
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        string guid = TestDb.Scalar("SELECT guid FROM tbMaintenance").ToString();

        // A plain click on the drop button prints straight to the default printer.
        Ui.Click(card, "BtnPrint");
        Assert.Contains(guid + "\t1\t", Printed("default").Single());

        string preview = null;
        // The preview window shows the report text in TxtReport and is closed by the handler.
        Dialogs.Answer(() => DropMenu(card, "BtnPrint", "معاينة"), window => { preview = Ui.Get<TextBox>(window, "TxtReport").Text; window.Close(); });
        Assert.Contains(guid + "\t1\t", preview);

        Dialogs.Answer(() => DropMenu(card, "BtnPrint", "تصميم"), designer =>
        {
            TextBox layout = Ui.Get<TextBox>(designer, "TxtReport");
            layout.Text = layout.Text.Replace("المستخدم:", "أعدها:");
            Ui.Click(designer, "BtnSave");
        });
        // Saving in the designer writes the edited layout into tbReports under Maintenance.frx.
        Assert.Contains("أعدها:", tbReports.FindBy("ReportName", "Maintenance.frx").ReportData);
    }

    [Fact]
    public void LabelIsPreviewedPrintedAndDesignedOnTheLabelPrinter()
    {
        // Printing on add is off, so the save prints nothing, and the Single below sees only the
        // label click.
        SetPrinter(false, "label1");
        FrmMaintenance card = OpenFilled();
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        string guid = TestDb.Scalar("SELECT guid FROM tbMaintenance").ToString();

        Ui.Click(card, "kryptonDropButton1");
        Assert.Contains(guid + "\t1\t", Printed("label1").Single());
        // The label goes only to the label printer.
        Assert.Empty(Printed("default"));

        string preview = null;
        Dialogs.Answer(() => DropMenu(card, "kryptonDropButton1", "معاينة"), window => { preview = Ui.Get<TextBox>(window, "TxtReport").Text; window.Close(); });
        Assert.StartsWith("ملصق صيانة", preview);

        Dialogs.Answer(() => DropMenu(card, "kryptonDropButton1", "تصميم"), designer =>
        {
            TextBox layout = Ui.Get<TextBox>(designer, "TxtReport");
            layout.Text = layout.Text.Replace("ملصق صيانة", "ملصق الجهاز");
            Ui.Click(designer, "BtnSave");
        });
        // The label layout is stored as label.frx.
        Assert.Contains("ملصق الجهاز", tbReports.FindBy("ReportName", "label.frx").ReportData);
    }

    [Fact]
    public void ResendSendsTheTextToThePhoneBox()
    {
        FrmMaintenance card = OpenFilled();
        Save(card);
        Navigate(card, "bindingNavigatorMovePreviousItem");
        Ui.Type(card, "TxtSubject", "966599999999");
        Ui.Type(card, "TxtMessageBody", "جهازك جاهز");
        // The resend button sends whatever is in the phone and text boxes, not the customer's
        // stored mobile.
        Dialogs.Answer(() => Ui.Click(card, "sendBtu"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        Assert.Equal(new[] { "هل ترغب في إرسال رسالة إلى الجوال ؟", "تأكيد" }, Dialogs.Seen);
        // The save already sent one message, so the resend is the last one.
        Assert.Equal("966599999999\tMyShop\tجهازك جاهز", Sent().Last());
    }

    [Fact]
    public void ClosingWithChangesAsksAndYesSavesWithoutThePrompts()
    {
        FrmMaintenance card = OpenFilled();
        // Cancel at the save-changes question keeps the card open.
        Dialogs.Answer(() => card.Close(), Dialogs.Press(DialogResult.Cancel));
        Assert.Equal("هل تريد حفظ التغيرات ؟", Dialogs.Seen.Single());
        Assert.False(card.IsDisposed);

        Dialogs.Answer(() => card.Close(), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
        // Yes at that question saves with only the final confirmation, skipping the add and SMS
        // prompts, so nothing is sent.
        Assert.Equal(new[] { "هل تريد حفظ التغيرات ؟", "تأكيد" }, Dialogs.Seen);
        Assert.True(card.IsDisposed);
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbMaintenance"));
        Assert.Empty(Sent());
    }

    [Fact]
    public void RepairedOrDeliveredCardCountsInTheCashBoxAndTheAccountLedger()
    {
        FrmMaintenance card = OpenFilled();
        // A payment of 100 against the cost of 150.
        Ui.Type(card, "TxtPayment", "100");
        Save(card);
        Guid account = (Guid)TestDb.Scalar("SELECT accountguid FROM tbMaintenance");
        Func<double> cashIn = () =>
        {
            // Sums the amounts taken in through the current user's bills from today to tomorrow.
            vwUserBills.Fill(DateTime.Today, DateTime.Today.AddDays(1), FrmMain.currentuser.guid, Guid.Empty);
            return vwUserBills.lstData.Sum(b => b.AmountIn);
        };
        // Under repair it counts in neither.
        Assert.Equal(0f, cashIn());
        Assert.Equal(0f, vwAccountsBalance.FindBy("Guid", account).payout);

        foreach (int state in new[] { 1, 2 })
        {
            // The card is moved back to the first record before each state change.
            Navigate(card, "bindingNavigatorMoveFirstItem");
            Ui.Get<ComboBox>(card, "CmbMainState").SelectedIndex = state;
            Dialogs.Answer(() => Ui.Click(card, "BtnEdit"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            Assert.Equal(100f, cashIn());
            // Once repaired or delivered, the 100 paid counts in the cash box and the full cost of
            // 150 appears as the account's payout.
            Assert.Equal(150f, vwAccountsBalance.FindBy("Guid", account).payout);
        }
    }
}
