using DalviRix.Data;
using DataBaseTemplate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ReportTests
{
    static readonly Guid DefaultStore = tbStoreGuid("8C57EE6D97548C47A094FAB22F39E4C2");
    static readonly Guid CashCustomer = tbStoreGuid("0499A9A368B539439EAA8AEB5A384227");

    static Guid tbStoreGuid(string blob)
    {
        byte[] bytes = Enumerable.Range(0, 16).Select(i => Convert.ToByte(blob.Substring(i * 2, 2), 16)).ToArray();
        return new Guid(bytes);
    }

    static tbMat AddItem(string code, string name, decimal buyPrice)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        tbMat mat = new tbMat { Guid = Guid.NewGuid(), GroupName = "مواد", code = code, name = name, unite = "", Barcode = code, BuyPrice = buyPrice, SellPrice = buyPrice * 2, FromDate = DateTime.Today, ToDate = DateTime.Today, StartDate = DateTime.Today, StoreGuid = DefaultStore };
        mat.Insert();
        return mat;
    }

    /// <summary>
    /// Saves a bill as FrmBill does: its lines into the session table, the header, then the
    /// session moved into tbBillBodyNew. Lines are (item, qty, price).
    /// </summary>
    static tbBillHeader AddBill(types.bills type, string payType, DateTime date, Guid store, params (tbMat mat, float qty, float price)[] lines)
    {
        return AddBill(type, payType, date, store, 0, lines);
    }

    static tbBillHeader AddBill(types.bills type, string payType, DateTime date, Guid store, float discountval, params (tbMat mat, float qty, float price)[] lines)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        tbBillHeader header = new tbBillHeader
        {
            guid = Guid.NewGuid(),
            number = tbBillHeader.GetMaxNumber("number", type) + 1,
            storeguid = store,
            billtype = type,
            paytype = payType,
            billdate = date.Date,
            billdated = date.Date.Ticks,
            accountguid = CashCustomer,
            total = lines.Sum(l => l.qty * l.price),
            discountval = discountval,
            totalnet = lines.Sum(l => l.qty * l.price) - discountval,
            userguid = FrmMain.currentuser.guid,
            note = "", amountst = "", cash = "", mode = "0", counter = "0", hash = "", sync = "", qr_code = "",
        };
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        int number = 0;
        foreach (var line in lines)
            new tbBillBody { guid = Guid.NewGuid(), parentguid = header.guid, number = ++number, matguid = line.mat.Guid, qty = line.qty, price = line.price, note = "", unite = "" }.Insert();
        header.Insert();
        new tbBillBody().InsertSession();
        return header;
    }

    static void Invoke(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null)
            .Invoke(target, args);
    }

    static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static List<DataGridViewRow> ShownRows(DataGridView grid)
    {
        return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
    }

    static ToolStripMenuItem Tool(Form form, string name)
    {
        ToolStripSplitButton tools = Ui.Get<StatusStrip>(form, "StatusBar").Items.OfType<ToolStripSplitButton>().Single();
        return tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == name);
    }

    /// <summary>The text of the one print the job makes (the stand-in writes it to printed/).</summary>
    static string Printed(Action job)
    {
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
        Directory.CreateDirectory(folder);
        var before = new HashSet<string>(Directory.GetFiles(folder));
        job();
        return File.ReadAllText(Directory.GetFiles(folder).Single(f => !before.Contains(f)));
    }

    /// <summary>Right-clicks the column's header and sets its filter to the text.</summary>
    static void FilterColumn(DataGridView grid, string column, string text)
    {
        var click = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        Dialogs.Answer(() => Invoke(grid, "OnColumnHeaderMouseClick", click),
            popup => { Dialogs.All(popup).OfType<TextBox>().Single().Text = text; Ui.Click(popup, "BtnApply"); });
    }

    /// <summary>A click on the cell, as the mouse makes it.</summary>
    static void Click(DataGridView grid, DataGridViewCell cell)
    {
        System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
        Invoke(grid, "OnMouseDown", click);
        Invoke(grid, "OnMouseUp", click);
        Invoke(grid, "OnMouseClick", click);
    }

    /// <summary>A double click on the cell, as the mouse makes it.</summary>
    static void DoubleClick(DataGridView grid, DataGridViewCell cell)
    {
        System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
        Invoke(grid, "OnMouseDown", click);
        Invoke(grid, "OnMouseUp", click);
        Invoke(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, click.X, click.Y, 0));
    }

    static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    /// <summary>The stock report as the menu opens it, over two items and four bills.</summary>
    static FrmMatReportQty OpenStockReport(FrmMain main)
    {
        tbMat tea = AddItem("1", "شاي", 2);
        tbMat coffee = AddItem("2", "قهوة", 5);
        AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10f, 2f), (coffee, 4f, 5f));
        AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
        Ui.ClickMenu(main, "تقرير الكميات");
        return main.OwnedForms.OfType<FrmMatReportQty>().Last();
    }

    [Fact]
    public void StockReportShowsQuantitiesForAllStoresAndOneStore()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            tbMat tea = AddItem("1", "شاي", 2);
            tbMat coffee = AddItem("2", "قهوة", 5);
            DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
            tbStore second = new tbStore { Guid = Guid.NewGuid(), Number = 2, Name = "مستودع الفرع", UserGuid = Guid.Empty };
            second.Insert();
            AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10, 2), (coffee, 4, 5));
            AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
            AddBill(types.bills.returnsell, "نقدي", DateTime.Today, DefaultStore, (tea, 1f, 4f));
            AddBill(types.bills.buy, "نقدي", DateTime.Today, second.Guid, (tea, 5f, 2f));

            Ui.ClickMenu(main, "تقرير الكميات");
            FrmMatReportQty report = main.OwnedForms.OfType<FrmMatReportQty>().Single();
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            Dictionary<string, float> qty = ShownRows(grid).ToDictionary(r => (string)r.Cells["mat"].Value, r => Convert.ToSingle(r.Cells["qty"].Value));
            Assert.Equal(new Dictionary<string, float> { ["1-شاي"] = 13, ["2-قهوة"] = 4 }, qty);
            Assert.Equal("قيمة الكمية الحالية 46.00", Ui.Get<Label>(report, "LblQty").Text);

            TextBox store = Ui.Get<TextBox>(report, "TxtStore");
            store.Text = "المستودع الاول";
            Dialogs.All(store).OfType<Button>().Single().PerformClick();
            Assert.Equal("1-المستودع الاول", store.Text);
            qty = ShownRows(grid).ToDictionary(r => (string)r.Cells["mat"].Value, r => Convert.ToSingle(r.Cells["qty"].Value));
            Assert.Equal(new Dictionary<string, float> { ["1-شاي"] = 8, ["2-قهوة"] = 4 }, qty);
        }
    }

    [Fact]
    public void StockReportPicksAStoreFromTheListWhenTheNameMatchesNone()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            tbMat tea = AddItem("1", "شاي", 2);
            DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
            tbStore branch = new tbStore { Guid = Guid.NewGuid(), Number = 2, Name = "مستودع الفرع", UserGuid = Guid.Empty };
            branch.Insert();
            AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10f, 2f));
            AddBill(types.bills.buy, "نقدي", DateTime.Today, branch.Guid, (tea, 5f, 2f));
            Ui.ClickMenu(main, "تقرير الكميات");
            FrmMatReportQty report = main.OwnedForms.OfType<FrmMatReportQty>().Single();
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            TextBox store = Ui.Get<TextBox>(report, "TxtStore");

            store.Text = "غير موجود";
            Dialogs.Answer(() => Invoke(store, "OnKeyDown", new KeyEventArgs(Keys.Return)),
                picker =>
                {
                    DataGridView stores = Ui.Get<DataGridView>(picker, "DataGridMain");
                    stores.CurrentCell = stores.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "مستودع الفرع").Cells["Name"];
                    Ui.Click(picker, "BtnOK");
                });
            Assert.Equal("2-مستودع الفرع", store.Text);
            Assert.Equal(5f, Convert.ToSingle(ShownRows(grid).Single().Cells["qty"].Value));

            // Delete goes back to all stores.
            Invoke(store, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal("", store.Text);
            Assert.Equal(15f, Convert.ToSingle(ShownRows(grid).Single().Cells["qty"].Value));
        }
    }

    [Fact]
    public void StockReportOpensTheItemOnDoubleClick()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmMatReportQty report = OpenStockReport(main);
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            DataGridViewRow coffee = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["mat"].Value == "2-قهوة");
            string name = null;
            Dialogs.Answer(() => DoubleClick(grid, coffee.Cells["mat"]),
                card => { name = Ui.Get<TextBox>(card, "Txtname").Text; card.Close(); });
            Assert.Equal("قهوة", name);
        }
    }

    [Fact]
    public void StockReportColumnFilterNarrowsTotalsAndPrint()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
            DBConnectSqlite.DBCommand.CommandText = "UPDATE tbSMSSettings SET Sender = 'متجر التجربة'";
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            FrmMatReportQty report = OpenStockReport(main);
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");

            FilterColumn(grid, "mat", "قهوة");
            Assert.Equal(new[] { "2-قهوة" }, ShownRows(grid).Select(r => (string)r.Cells["mat"].Value));
            // The totals follow the rows left: 4 coffees bought at 5.
            Assert.Equal("قيمة الكمية الحالية 20.00", Ui.Get<Label>(report, "LblQty").Text);
            Assert.Equal("قيمة الكمية الداخلة 20.00", Ui.Get<Label>(report, "LblQtyIn").Text);

            string printed = Printed(() => Tool(report, "MenuPrint").PerformClick());
            // The shared header band (company from the settings) and the filtered rows.
            Assert.Contains("متجر التجربة", printed);
            Assert.Contains("2-قهوة", printed);
            Assert.DoesNotContain("1-شاي", printed);
        }
    }

    [Fact]
    public void StockReportExportsTheShownRowsToExcel()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmMatReportQty report = OpenStockReport(main);
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            TextBox search = Ui.Get<TextBox>(report, "TxtSearch");
            search.Text = "شاي";
            Invoke(search, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Single(ShownRows(grid));

            string file = TempFile(".xlsx");
            Dialogs.Answer(() => Tool(report, "MenuExportToExcel").PerformClick(), Dialogs.ChooseFile(file));
            var rows = MiniExcelLibs.MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            Assert.Equal(shown.Select(c => c.HeaderText), rows.Single().Keys);
            Assert.Equal("1-شاي", rows.Single()["الصنف"]);
            Assert.Equal(7d, Convert.ToDouble(rows.Single()["الكمية المتبقية"]));
            File.Delete(file);
        }
    }

    [Fact]
    public void ExportToExcelNeedsThePrintPermission()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmMatReportQty report = OpenStockReport(main);
            FrmMain.currentuser.CanPrint = false;
            Dialogs.Answer(() => Tool(report, "MenuExportToExcel").PerformClick(), Dialogs.Press(DialogResult.OK));
            Assert.Equal("لا تملك صلاحية للقيام بهذا العمل", Dialogs.Seen.Single());
        }
    }

    [Fact]
    public void CustomViewHidesAColumnAndKeepsItForTheNextOpening()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmMatReportQty report = OpenStockReport(main);
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            Assert.True(grid.Columns["qtyout"].Visible);
            Dialogs.Answer(() => Tool(report, "MenuCustomView").PerformClick(),
                view =>
                {
                    DataGridView columns = Ui.Get<DataGridView>(view, "DataGridColumnsList");
                    DataGridViewRow qtyOut = columns.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColTitle"].Value == "الكمية الخارجة");
                    qtyOut.Cells["ColShow"].Value = false;
                    // The item column moves first and gets wider.
                    DataGridViewRow mat = columns.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColTitle"].Value == "الصنف");
                    mat.Cells["ColWidth"].Value = "180";
                    columns.CurrentCell = mat.Cells["ColTitle"];
                    while (mat.Index > 0)
                        Ui.Click(view, "BtnUp");
                    Ui.Click(view, "BtnOK");
                });
            Assert.False(report.IsDisposed);
            Assert.False(grid.Columns["qtyout"].Visible);
            report.Close();

            Ui.ClickMenu(main, "تقرير الكميات");
            report = main.OwnedForms.OfType<FrmMatReportQty>().Single(f => !f.IsDisposed);
            grid = Ui.Get<DataGridView>(report, "DataGridMain");
            Assert.False(grid.Columns["qtyout"].Visible);
            Assert.Equal(0, grid.Columns["mat"].DisplayIndex);
            Assert.Equal(180, grid.Columns["mat"].Width);
            Assert.Equal(2, ShownRows(grid).Count);

            // Cancelling the dialog closes the report itself.
            Dialogs.Answer(() => Tool(report, "MenuCustomView").PerformClick(), Dialogs.Press(DialogResult.Cancel));
            Assert.True(report.IsDisposed);
        }
    }

    /// <summary>The layout manager as the menu opens it, and the cell of a layout's row in the button column titled so.</summary>
    static DataGridViewCell LayoutButton(FrmReportFilesRpt layouts, string name, string button)
    {
        DataGridView grid = Ui.Get<DataGridView>(layouts, "DataGridMain");
        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ReportName"].Value == name);
        return row.Cells[grid.Columns.OfType<DataGridViewButtonColumn>().Single(c => c.HeaderText == button).Index];
    }

    [Fact]
    public void LayoutExtractedEditedAndReplacedIsUsedByTheNextBillPrint()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "ملفات التقارير");
            FrmReportFilesRpt layouts = main.OwnedForms.OfType<FrmReportFilesRpt>().Single();
            DataGridView grid = Ui.Get<DataGridView>(layouts, "DataGridMain");
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("اسم الملف", grid.Columns["ReportName"].HeaderText);
            Assert.False(grid.Columns["ReportData"].Visible);

            string file = TempFile(".frx");
            Dialogs.Answer(() => Click(grid, LayoutButton(layouts, "header.frx", "إستخراج")),
                Dialogs.ChooseFile(file), Dialogs.Press(DialogResult.OK));
            Assert.Equal(tbReports.FindBy("ReportName", "header.frx").ReportData, File.ReadAllText(file));

            File.WriteAllText(file, File.ReadAllText(file).Replace("Text=\"[company]\"", "Text=\"فرع الاختبار [company]\""));
            Dialogs.Answer(() => Click(grid, LayoutButton(layouts, "header.frx", "إستبدال")),
                Dialogs.Press(DialogResult.Yes), Dialogs.ChooseFile(file), Dialogs.Press(DialogResult.OK));
            Assert.Equal("هل أنت متأكد من إستبدال ملف التصميم بملف آخر ؟", Dialogs.Seen[0]);
            Assert.Contains("فرع الاختبار", tbReports.FindBy("ReportName", "header.frx").ReportData);
            File.Delete(file);

            // The bill print: its layout, with the title band taken from header.frx.
            string printed = Printed(() =>
            {
                FastReport.Report bill = new FastReport.Report();
                Reports.InitReport(bill, "invoice_design/sell/bill.frx", false);
                FastReport.Report header = new FastReport.Report();
                Reports.InitReport(header, "header.frx", false);
                FastReport.ReportPage page = bill.AllObjects.OfType<FastReport.ReportPage>().First();
                page.ReportTitle = header.AllObjects.OfType<FastReport.ReportTitleBand>().First();
                bill.SetParameterValue("company", "متجر");
                bill.Print();
            });
            Assert.Contains("فرع الاختبار متجر", printed);
        }
    }

    [Fact]
    public void LayoutReplaceCanBeDeclined()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "ملفات التقارير");
            FrmReportFilesRpt layouts = main.OwnedForms.OfType<FrmReportFilesRpt>().Single();
            string before = tbReports.FindBy("ReportName", "footer.frx").ReportData;
            Dialogs.Answer(() => Click(Ui.Get<DataGridView>(layouts, "DataGridMain"), LayoutButton(layouts, "footer.frx", "إستبدال")),
                Dialogs.Press(DialogResult.No));
            Assert.Equal(before, tbReports.FindBy("ReportName", "footer.frx").ReportData);
        }
    }

    [Fact]
    public void LayoutDesignOpensTheStoredLayout()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "ملفات التقارير");
            FrmReportFilesRpt layouts = main.OwnedForms.OfType<FrmReportFilesRpt>().Single();
            string shown = null;
            Dialogs.Answer(() => Click(Ui.Get<DataGridView>(layouts, "DataGridMain"), LayoutButton(layouts, "matqtyrpt.frx", "تصميم")),
                designer => { shown = Ui.Get<TextBox>(designer, "TxtReport").Text; designer.Close(); });
            Assert.Equal("Design matqtyrpt.frx", Dialogs.Seen.Single());
            Assert.Contains("ReportTitleBand", shown);
        }
    }

    [Fact]
    public void LayoutFreeDesignOpensAnEmptyReport()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "ملفات التقارير");
            FrmReportFilesRpt layouts = main.OwnedForms.OfType<FrmReportFilesRpt>().Single();
            string shown = null;
            Dialogs.Answer(() => Ui.Click(layouts, "BtnFreeDesign"),
                designer => { shown = Ui.Get<TextBox>(designer, "TxtReport").Text; designer.Close(); });
            Assert.Equal("Design", Dialogs.Seen.Single());
            Assert.Equal("", shown);
        }
    }

    [Fact]
    public void LayoutListPrints()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            Ui.ClickMenu(main, "ملفات التقارير");
            FrmReportFilesRpt layouts = main.OwnedForms.OfType<FrmReportFilesRpt>().Single();
            string printed = Printed(() => Tool(layouts, "MenuPrint").PerformClick());
            string[] lines = printed.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            Assert.Equal("ملفات التقارير", lines[0]);
            Assert.Equal("اسم الملف", lines[1]);
            Assert.Equal(12, lines.Count(l => l.EndsWith(".frx")));
            Assert.Contains("UserName: admin", lines);
        }
    }
}
