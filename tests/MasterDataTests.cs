/*
 * Drives the master-data screens through their real WinForms forms: the item tree and item card,
 * item search, the customer card, payment methods, report layouts, the row picker, and the font
 * and colour converters. Most tests open the main window with Ui.OpenMain, or only the database
 * with TestDb.Open. They then set named controls through Ui and answer each modal window an action
 * raises with the handlers passed to Dialogs.Answer. Finally they check the stored rows with
 * TestDb.Scalar. AddItem writes item rows straight to the table, so search and tree tests start
 * from known data without going through the card. The Arabic texts are the screens' exact captions
 * and messages, and the assertions compare them character for character.
 */
using DataBaseTemplate;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MasterDataTests
{
    /// <summary>
    /// Inserts a tbMat row without the item card. It writes no picture row and leaves ShowInCash at
    /// its default, so such an item gets no tbPicture row and is not in the cash view. A fresh
    /// command from the shared connection is put into DBConnectSqlite.DBCommand before Insert, so
    /// nothing an earlier step left in that static is carried into this insert.
    /// </summary>
    static tbMat AddItem(string group, string code, string name, string barcode, decimal price)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        tbMat mat = new tbMat { Guid = Guid.NewGuid(), GroupName = group, code = code, name = name, unite = "", Barcode = barcode, SellPrice = price, FromDate = DateTime.Today, ToDate = DateTime.Today, StartDate = DateTime.Today };
        mat.Insert();
        return mat;
    }

    [Fact]
    public void ItemsTreeAddsAnItemAndEditsIt()
    {
        // The whole add-then-edit flow runs inside one main window. Every card save is checked
        // against the database, and the tree is checked after it refreshes.
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "شجرة الأصناف");
            // Screens opened from the menu become owned forms of the main window, so the tree is
            // found there by type.
            FrmAccountTree tree = main.OwnedForms.OfType<FrmAccountTree>().Single();
            TreeView view = Ui.Get<TreeView>(tree, "tvAccountTree");
            // The add is made with the root node selected, so the new item is not placed under an
            // existing item.
            view.SelectedNode = view.Nodes[0];
            string code = null, price = null;
            // The handler reads the code the card suggests before typing anything. Save goes
            // through ClickLater rather than Click, and the OK press passed after the handler
            // answers the message the save shows.
            Dialogs.Answer(() => Ui.Click(tree, "BtnAdd"),
                card =>
                {
                    code = Ui.Get<TextBox>(card, "Txtcode").Text;
                    Ui.Type(card, "CmbGroupName", "مشروبات");
                    Ui.Type(card, "Txtname", "شاي");
                    Ui.Type(card, "TxtBarcode", "6281000");
                    Ui.Type(card, "TxtBuyPrice", "2.5");
                    Ui.Type(card, "TxtSellPrice", "4.75");
                    Ui.Type(card, "TxtFeePercent", "15");
                    Ui.Get<CheckBox>(card, "ChkShowInCash").Checked = true;
                    Ui.ClickLater(card, "BtnSave");
                },
                Dialogs.Press(DialogResult.OK));

            // The first item in an empty table is offered code "1".
            Assert.Equal("1", code);
            // The typed texts "4.75" and "15" are stored as the decimals 4.75 and 15.
            Assert.Equal(4.75m, TestDb.Scalar("SELECT SellPrice FROM tbMat WHERE name = 'شاي'"));
            Assert.Equal(15m, TestDb.Scalar("SELECT FeePercent FROM tbMat WHERE name = 'شاي'"));
            // After the refresh no node is selected: the next add starts from the root.
            Assert.Null(view.SelectedNode);
            // An item of a group whose name holds this one's shows under its own group only.
            AddItem("مشروبات باردة", "0", "عصير", "", 3);
            // The second add types the group "مشروبات" while the juice's group "مشروبات باردة"
            // contains that text. The coffee must still land only under "مشروبات".
            Dialogs.Answer(() => Ui.Click(tree, "BtnAdd"),
                card =>
                {
                    Ui.Type(card, "CmbGroupName", "مشروبات");
                    Ui.Type(card, "Txtname", "قهوة");
                    Ui.ClickLater(card, "BtnSave");
                },
                Dialogs.Press(DialogResult.OK));
            // Group nodes sit under the root node. Item nodes read code, dash, name, and the
            // assertion expects them in code order (1 then 2).
            TreeNode group = view.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "مشروبات");
            Assert.Equal(new[] { "1-شاي", "2-قهوة" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode item = group.Nodes[0];

            view.SelectedNode = item;
            // OnNodeMouseDoubleClick is protected, so it is invoked through reflection. A
            // left-button, two-click event on the selected item opens that item's card for
            // editing.
            MethodInfo doubleClick = typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Dialogs.Answer(() => doubleClick.Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 2, 0, 0) }),
                card =>
                {
                    // The edit card shows the stored price back as "4.75". This value is read
                    // before it is overwritten with 5.
                    price = Ui.Get<TextBox>(card, "TxtSellPrice").Text;
                    Ui.Type(card, "TxtSellPrice", "5");
                    Ui.ClickLater(card, "BtnSave");
                },
                Dialogs.Press(DialogResult.OK));
            Assert.Equal("4.75", price);
            Assert.Equal(5m, TestDb.Scalar("SELECT SellPrice FROM tbMat WHERE name = 'شاي'"));
            // Three items: tea, coffee and the juice from AddItem. Only two picture rows exist,
            // because each card save writes one and AddItem writes none.
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM tbMat"));
            Assert.Equal(2L, TestDb.Scalar("SELECT COUNT(*) FROM tbPicture"));
            // The POS tiles list the item shown in cash; its picture row is a blank one.
            Assert.Equal("شاي", TestDb.Scalar("SELECT name FROM vwMatInCash"));
            // No picture was chosen on the card, so the saved blob has length 0, not NULL.
            Assert.Equal(0L, TestDb.Scalar("SELECT length(Pic) FROM tbPicture JOIN tbMat ON tbMat.Guid = tbPicture.ParentGuid WHERE name = 'شاي'"));
        }
    }

    [Fact]
    public void ItemCardRefusesAnItemWithoutName()
    {
        // Only the database is opened here. The card is built directly with Guid.Empty, as a new
        // item.
        TestDb.Open();
        using (FrmMat card = new FrmMat(Guid.Empty, true))
        {
            card.Show();
            // Saving with an empty name shows exactly one message. The single OK press answers it.
            Dialogs.Answer(() => Ui.Click(card, "BtnSave"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("يجب إدخال اسم الصنف", Dialogs.Seen.Single());
        }
        // Checked after the card is disposed, so no row was written by the refused save or by
        // closing.
        Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbMat"));
    }

    [Fact]
    public void ItemSearchFindsByBarcodeAndByName()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // The rows are inserted after the main window opens, which is what opened the test
            // database.
            AddItem("مشروبات", "1", "شاي", "6281000", 4);
            AddItem("مشروبات", "2", "قهوة عربية", "6282000", 9);
            string shown = null;
            // The card opened by a found search is read and then closed, so the modal call returns
            // to the test.
            Action<Form> readCard = card => { shown = Ui.Get<TextBox>(card, "Txtname").Text; card.Close(); };

            Ui.ClickMenu(main, "بحث عن صنف");
            FrmMatSearch search = main.OwnedForms.OfType<FrmMatSearch>().Single();
            // The search box starts in barcode mode. kryptonButton2 runs the search and opens the
            // card of the matching item.
            Ui.Type(search, "TxtNumber", "6282000");
            Dialogs.Answer(() => Ui.Click(search, "kryptonButton2"), readCard);
            Assert.Equal("قهوة عربية", shown);

            Ui.ClickMenu(main, "بحث عن صنف");
            // After a hit, the first FrmMatSearch is disposed but can still be listed, so the live
            // one is picked by IsDisposed.
            search = main.OwnedForms.OfType<FrmMatSearch>().Single(f => !f.IsDisposed);
            // Index 1 switches the search to item name, and Enter runs the search as the button
            // does.
            Ui.Get<ComboBox>(search, "CmbSearchBy").SelectedIndex = 1;
            Ui.Type(search, "TxtNumber", "شاي");
            Dialogs.Answer(() => Ui.Press(search, Keys.Enter), readCard);
            Assert.Equal("شاي", shown);
        }
    }

    [Fact]
    public void ItemSearchReportsAnUnknownBarcode()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            AddItem("مشروبات", "1", "شاي", "6281000", 4);
            Ui.ClickMenu(main, "بحث عن صنف");
            FrmMatSearch search = main.OwnedForms.OfType<FrmMatSearch>().Single();
            Ui.Type(search, "TxtNumber", "999");
            Dialogs.Answer(() => Ui.Click(search, "kryptonButton2"), Dialogs.Press(DialogResult.OK));
            // A miss shows the message, a CRLF, then the typed barcode. Unlike a hit, the search
            // window stays open.
            Assert.Equal("لم يتم العثور على الصنف برقم الباركود\r\n999", Dialogs.Seen.Single());
            Assert.False(search.IsDisposed);
        }
    }

    [Fact]
    public void CustomerCardAddsCustomers()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // From the menu the card stays open for the next customer.
            string code = null, nextCode = null, nameLeft = null;
            // Opened from the menu, the card is modal. The save is queued with BeginInvoke so it
            // runs inside the card's message loop after the fields are typed.
            Dialogs.Answer(() => Ui.ClickMenu(main, "بطاقة عميل"),
                card =>
                {
                    code = Ui.Get<TextBox>(card, "TxtCode").Text;
                    Ui.Type(card, "TxtName", "محمد");
                    Ui.Type(card, "TxtMobile", "0500000000");
                    card.BeginInvoke(new Action(() =>
                    {
                        Ui.Click(card, "BtnSave");
                        // After the save, the card offers the next code and empties the name. The
                        // test then closes it, since this card does not close itself.
                        nextCode = Ui.Get<TextBox>(card, "TxtCode").Text;
                        nameLeft = Ui.Get<TextBox>(card, "TxtName").Text;
                        card.Close();
                    }));
                },
                Dialogs.Press(DialogResult.OK));
            // The first customer gets code "2" and the card then offers "3".
            Assert.Equal("2", code);
            Assert.Equal("3", nextCode);
            Assert.Equal("", nameLeft);
            // The row is matched on name, mobile and account type, so the mobile number and the
            // customer type were stored with it.
            Assert.Equal(2, TestDb.Scalar("SELECT Code FROM tbAccount WHERE Name = 'محمد' AND Mobile = '0500000000' AND AccType = 'عميل'"));
        }

        // The bill and POS screens open it to add one customer and read AddedGuid.
        FrmAccount add = new FrmAccount(Guid.Empty, true, true);
        // Built with a third argument of true, the card returns OK from ShowDialog after one save,
        // and AddedGuid names the new row.
        DialogResult result = DialogResult.None;
        Dialogs.Answer(() => result = add.ShowDialog(),
            card => { Ui.Type(card, "TxtName", "سارة"); Ui.ClickLater(card, "BtnSave"); },
            Dialogs.Press(DialogResult.OK));
        Assert.Equal(DialogResult.OK, result);
        vwAccoutnSelect added = vwAccoutnSelect.FindBy("Guid", add.AddedGuid);
        Assert.Equal("سارة", added.Name);
        // The second customer takes code 3, the one the menu card offered next.
        Assert.Equal(3, added.Code);
    }

    [Fact]
    public void PaymentMethodsAddRefuseAndDelete()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "طرق الدفع");
            // The payment-method screen is the form of type FrmPrinterSettings2.
            FrmPrinterSettings2 methods = main.OwnedForms.OfType<FrmPrinterSettings2>().Single();
            DataGridView grid = Ui.Get<DataGridView>(methods, "dgvPaymentMethods");
            Assert.Equal("اسم طريقة الدفع", grid.Columns["Name"].HeaderText);

            Ui.Type(methods, "TxtPaymentMethodName", "مدى");
            Dialogs.Answer(() => Ui.Click(methods, "BtnAdd"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("تمت إضافة طريقة الدفع بنجاح.", Dialogs.Seen.Single());
            // Five rows after one add means four methods were already there. The database count
            // below agrees.
            Assert.Equal(5, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            // The same name padded with spaces is refused as a duplicate, and an all-space name is
            // refused too. Both show the same single message and neither adds a row.
            foreach (string name in new[] { " مدى ", "  " })
            {
                Ui.Type(methods, "TxtPaymentMethodName", name);
                Dialogs.Answer(() => Ui.Click(methods, "BtnAdd"), Dialogs.Press(DialogResult.OK));
                Assert.Equal("طريقة الدفع موجودة بالفعل أو الاسم غير صالح.", Dialogs.Seen.Single());
            }
            Assert.Equal(5L, TestDb.Scalar("SELECT COUNT(*) FROM PaymentMethods"));

            // Delete acts on the selected grid row, so the selection is cleared and only the added
            // method's row is selected.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Name"].Value as string == "مدى");
            grid.ClearSelection();
            row.Selected = true;
            // Yes answers the delete confirmation and OK the done message. The done message is the
            // last one seen.
            Dialogs.Answer(() => Ui.Click(methods, "BtnDelete"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            Assert.Equal("تم حذف طريقة الدفع بنجاح.", Dialogs.Seen.Last());
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM PaymentMethods WHERE Name = 'مدى'"));
            Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }
    }

    [Fact]
    public void SeededLayoutPrintsToThePrinterStandIn()
    {
        TestDb.Open();
        // Each print job writes a file into this folder. Files already there are left out, so only
        // this job's file is found.
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
        var before = Directory.Exists(folder) ? Directory.GetFiles(folder).ToList() : new System.Collections.Generic.List<string>();
        FastReport.Report rpt = new FastReport.Report();
        // The bill screens build the name with Path.Combine, which writes '\' on Windows.
        Reports.InitReport(rpt, "invoice_design\\casher\\billpoint.frx", false, true);
        rpt.SetParameterValue("company", "متجر الاختبار");
        rpt.SetParameterValue("UserName", "admin");
        // The printer name becomes the start of the written file's name, which the search below
        // matches as "kit-*".
        rpt.PrintSettings.Printer = "kit";
        rpt.Print();
        string printed = Directory.GetFiles(folder, "kit-*").Except(before).Single();
        // The file holds the layout's text with the parameters filled in.
        string text = File.ReadAllText(printed);
        Assert.Contains("فاتورة ضريبية مبسطة", text);
        Assert.Contains("متجر الاختبار", text);
        Assert.Contains("المستخدم: admin", text);
    }

    [Fact]
    public void EveryLayoutTheCodeNamesIsSeededWithItsBands()
    {
        TestDb.Open();
        // Every name here must load a layout from tbReports that holds exactly one report title
        // band and one page footer band. Names come with forward slashes, backslashes or no
        // folder.
        foreach (string name in new[] { "header.frx", "footer.frx", "invoice_design/sell/bill.frx", "invoice_design/casher/billpoint.frx",
            "invoice_design/delivery/delivery.frx", "billpoint.frx", "offer.frx", "BarCode.frx", "Maintenance.frx", "label.frx",
            "vwbillrpt.frx", "matqtyrpt.frx" })
        {
            FastReport.Report rpt = new FastReport.Report();
            Reports.InitReport(rpt, name, false);
            Assert.Single(rpt.AllObjects.OfType<FastReport.ReportTitleBand>());
            Assert.Single(rpt.AllObjects.OfType<FastReport.PageFooterBand>());
        }
    }

    [Fact]
    public void ReplacedOrDesignedLayoutIsTheOneLoaded()
    {
        TestDb.Open();
        // Replaced as the layout manager does it: the row's text is updated.
        tbReports row = tbReports.FindBy("ReportName", "label.frx");
        // The new layout's title text is what ToText puts first. The footer prints the UserName
        // parameter.
        row.ReportData = "<Report><ReportPage><ReportTitleBand Text=\"ملصق جديد\"/><PageFooterBand Text=\"[UserName]\"/></ReportPage></Report>";
        row.Update();
        FastReport.Report rpt = new FastReport.Report();
        Reports.InitReport(rpt, "label.frx", false);
        Assert.StartsWith("ملصق جديد", rpt.ToText());

        // Designed: the edited layout is stored under the name it was loaded from.
        Dialogs.Answer(() => Reports.DesignReport(rpt),
            designer =>
            {
                TextBox layout = Ui.Get<TextBox>(designer, "TxtReport");
                layout.Text = layout.Text.Replace("ملصق جديد", "ملصق مصمم");
                Ui.Click(designer, "BtnSave");
            });
        FastReport.Report again = new FastReport.Report();
        Reports.InitReport(again, "label.frx", false);
        Assert.StartsWith("ملصق مصمم", again.ToText());
        // Still one row for the name, so the designer's save replaced the row rather than adding
        // another.
        Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbReports WHERE ReportName = 'label.frx'"));

        // A locked report is designed but not stored.
        FastReport.Report locked = new FastReport.Report();
        // A true third argument loads the layout locked. The designer still opens and saves, but
        // the stored text must stay as it was.
        Reports.InitReport(locked, "footer.frx", true);
        string stored = tbReports.FindBy("ReportName", "footer.frx").ReportData;
        Dialogs.Answer(() => Reports.DesignReport(locked),
            designer => { Ui.Get<TextBox>(designer, "TxtReport").Text = "<Report/>"; Ui.Click(designer, "BtnSave"); });
        Assert.Equal(stored, tbReports.FindBy("ReportName", "footer.frx").ReportData);
    }

    [Fact]
    public void GeneratedReportHasTheGridsVisibleColumnsAndRows()
    {
        DataTable table = new DataTable();
        table.Columns.Add("name");
        table.Columns.Add("price", typeof(decimal));
        table.Columns.Add("secret");
        table.Rows.Add("شاي", 4.5m, "x");
        table.Rows.Add("قهوة", 9m, "y");
        using (Form form = new Form())
        {
            // The form is shown so the grid creates its columns from the table before they are
            // configured.
            DataGridView grid = new DataGridView { DataSource = table };
            form.Controls.Add(grid);
            form.Show();
            grid.Columns["price"].HeaderText = "السعر";
            grid.Columns["price"].DefaultCellStyle.Format = "N2";
            grid.Columns["secret"].Visible = false;
            // A bound grid refuses to hide the row at the currency manager's position. Binding is
            // suspended while row 1 is hidden, then resumed.
            CurrencyManager manager = (CurrencyManager)form.BindingContext[table];
            manager.SuspendBinding();
            grid.Rows[1].Visible = false;
            manager.ResumeBinding();

            // GenerateReport builds a layout from the grid's visible columns and rows, using
            // header texts and cell formats. An empty name passed to InitReport then loads that
            // generated layout here.
            Reports.GenerateReport("تقرير", grid, table);
        }
        FastReport.Report rpt = new FastReport.Report();
        Reports.InitReport(rpt, string.Empty, false);
        rpt.SetParameterValue("UserName", "admin");
        string[] lines = rpt.ToText().Replace("\r", "").Split('\n');
        // Title, then header texts separated by tabs, with "السعر" replacing "price" and "secret"
        // left out. Then the first row with 4.5 formatted by N2 as "4.50".
        Assert.Equal(new[] { "تقرير", "name\tالسعر", "شاي\t4.50" }, lines.Take(3));
        // The hidden second row must not appear anywhere near the top of the output.
        Assert.DoesNotContain("قهوة", lines.Take(4));
    }

    [Fact]
    public void FormValuesRoundTripThroughTheDataObject()
    {
        TestDb.Open();
        tbMat mat = new tbMat
        {
            GroupName = "مشروبات", code = "7", name = "شاي", unite = "علبة", Barcode = "123", BuyPrice = 2.5m, SellPrice = 4.75m,
            FeePercent = 15, ActivateOffer = true, DiscountPercent = 10, FromDate = new DateTime(2026, 1, 2), ToDate = new DateTime(2026, 3, 4),
            StartDate = new DateTime(2026, 1, 1), ShowInCash = true
        };
        using (FrmMat card = new FrmMat(Guid.Empty, true))
        {
            // AssignFormValues writes each property into its bound control, so the card shows the
            // decimal as "4.75" and the bool as a ticked box.
            DataGUIAttribute.AssignFormValues(card, mat);
            Assert.Equal("4.75", Ui.Get<TextBox>(card, "TxtSellPrice").Text);
            Assert.True(Ui.Get<CheckBox>(card, "ChkActivateOffer").Checked);
            Assert.Equal("مشروبات", Ui.Get<ComboBox>(card, "CmbGroupName").Text);

            tbMat read = new tbMat();
            DataGUIAttribute.AssignObjectValues(card, read);
            // Reading the controls back must give every property again. Properties ending in "D"
            // and CurrentQty are skipped because the card does not hold them in the same form.
            foreach (PropertyInfo property in typeof(tbMat).GetProperties().Where(p => !p.Name.EndsWith("D") && p.Name != "CurrentQty"))
                Assert.Equal(property.GetValue(mat), property.GetValue(read));
            // A date picker also sets its ticks companion.
            Assert.Equal(new DateTime(2026, 1, 2).Ticks, read.FromDateD);
            Assert.Equal(new DateTime(2026, 3, 4).Ticks, read.ToDateD);

            // ClearFormControls empties the bound controls. Reading them back gives an empty name,
            // 0, false and today's date.
            DataGUIAttribute.ClearFormControls(card, mat);
            tbMat cleared = new tbMat();
            DataGUIAttribute.AssignObjectValues(card, cleared);
            Assert.Equal("", cleared.name);
            Assert.Equal(0m, cleared.SellPrice);
            Assert.False(cleared.ShowInCash);
            Assert.Equal(DateTime.Today, cleared.FromDate);
        }
    }

    [Fact]
    public void PickerListsVisibleColumnsFiltersAndReturnsTheChosenGuid()
    {
        TestDb.Open();
        AddItem("مشروبات", "1", "شاي", "111", 4);
        tbMat coffee = AddItem("مشروبات", "2", "قهوة", "222", 9);
        // Fill loads tbMat.dtData, which the picker shows.
        tbMat.Fill();
        // The picker is given the type, so it can hide columns such as Guid and BuyPrice and take
        // header texts for the rest.
        FrmSelect picker = new FrmSelect("إختيار صنف", typeof(tbMat), tbMat.dtData, false);
        DialogResult result = DialogResult.None;
        DataGridView grid = null;
        int filtered = 0;
        Dialogs.Answer(() => result = picker.ShowDialog(),
            form =>
            {
                grid = Ui.Get<DataGridView>(form, "DataGridMain");
                // Typing "قهو" filters the grid to the coffee row only. OK then closes the picker
                // with that row's Guid in picker.guid.
                Ui.Type(form, "TxtSearch", "قهو");
                filtered = grid.Rows.Count;
                Ui.Click(form, "BtnOK");
            });
        Assert.Equal("اسم الصنف", grid.Columns["name"].HeaderText);
        Assert.False(grid.Columns["Guid"].Visible);
        Assert.False(grid.Columns["BuyPrice"].Visible);
        Assert.Equal(1, filtered);
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(coffee.Guid, picker.guid);
    }

    [Fact]
    public void ColoursAndFontsRoundTripThroughText()
    {
        Font font = TypesConvertor.ConvertStringToFont("Tahoma, 12pt, style=Bold");
        Assert.Equal(12f, font.SizeInPoints);
        Assert.True(font.Bold);
        // Formatting a font to text and parsing it back gives an equal font.
        Assert.Equal(font, TypesConvertor.ConvertStringToFont(TypesConvertor.ConvertFontToString(font)));
        Assert.Equal(Color.Black.ToArgb(), TypesConvertor.ConvertStringToColor("Black").ToArgb());
        Color orange = Color.FromArgb(255, 128, 0);
        // Colours are compared by ARGB, since a named colour and one built from the same ARGB
        // values are not Equal.
        Assert.Equal(orange.ToArgb(), TypesConvertor.ConvertStringToColor(TypesConvertor.ConvertColorToString(orange)).ToArgb());
    }
}
