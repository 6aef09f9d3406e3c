/*
 * Drives the report screens end to end through their real forms: the stock quantity report, the
 * report layout manager and the bills list. Helpers insert items and bills straight into the
 * SQLite tables, then open a screen by its menu caption. Each test then reads back the grid,
 * labels, printed text or exported workbook. Mouse and key input is imitated by calling the
 * controls' non-public handlers through reflection, and Dialogs.Answer scripts the modal windows
 * those inputs open. Each test opens its own main window with Ui.OpenMain and adds its own rows.
 */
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
    /// <summary>
    /// These are the store and account ids that new items and bills are filed under, each given as
    /// 32 hex digits of its stored bytes.
    /// </summary>
    static readonly Guid DefaultStore = tbStoreGuid("8C57EE6D97548C47A094FAB22F39E4C2");
    static readonly Guid CashCustomer = tbStoreGuid("0499A9A368B539439EAA8AEB5A384227");

    static Guid tbStoreGuid(string blob)
    {
        // Each pair of hex digits becomes one byte, in order. new Guid(byte[]) reads the first
        // three groups little-endian, so the Guid's text form differs from the hex string while
        // its bytes match it.
        byte[] bytes = Enumerable.Range(0, 16).Select(i => Convert.ToByte(blob.Substring(i * 2, 2), 16)).ToArray();
        return new Guid(bytes);
    }

    static tbMat AddItem(string code, string name, decimal buyPrice)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // Sell price is twice the buy price, and every date field is today.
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
        // This is the same bill with no discount.
        return AddBill(type, payType, date, store, 0, lines);
    }

    static tbBillHeader AddBill(types.bills type, string payType, DateTime date, Guid store, float discountval, params (tbMat mat, float qty, float price)[] lines)
    {
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        // Number is one past the highest of this bill type, so each type counts from 1 (the bills
        // list shows «مبيعات 1», «مبيعات 2»). total is the sum of qty × price and totalnet takes
        // the discount off: a line (coffee, 2, 10) with 1.5 off gives 20 and 18.5.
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
        // Body lines are numbered from 1 in argument order, and they are inserted before the
        // header.
        foreach (var line in lines)
            new tbBillBody { guid = Guid.NewGuid(), parentguid = header.guid, number = ++number, matguid = line.mat.Guid, qty = line.qty, price = line.price, note = "", unite = "" }.Insert();
        header.Insert();
        new tbBillBody().InsertSession();
        return header;
    }

    static void Invoke(object target, string method, params object[] args)
    {
        // The method is matched by name and the exact runtime types of the arguments, so no
        // argument may be null and its type must equal the parameter type. Without a match,
        // GetMethod returns null and the Invoke call throws NullReferenceException.
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null)
            .Invoke(target, args);
    }

    static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static List<DataGridViewRow> ShownRows(DataGridView grid)
    {
        // Only rows whose Visible flag is set are counted, which is how the filtered grids are
        // checked below.
        return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
    }

    static ToolStripMenuItem Tool(Form form, string name)
    {
        // The tools are the items of the one split button on the StatusBar strip; Single throws
        // unless exactly one button and exactly one item of that name exist.
        ToolStripSplitButton tools = Ui.Get<StatusStrip>(form, "StatusBar").Items.OfType<ToolStripSplitButton>().Single();
        return tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == name);
    }

    /// <summary>The text of the one print the job makes (the stand-in writes it to printed/).</summary>
    static string Printed(Action job)
    {
        // Single requires that the job printed exactly one file.
        return File.ReadAllText(Ui.Printed(job).Single());
    }

    /// <summary>Right-clicks the column's header and sets its filter to the text.</summary>
    static void FilterColumn(DataGridView grid, string column, string text)
    {
        // Row index -1 makes this a header click. The right button opens the filter popup, whose
        // only text box gets the text before BtnApply is clicked.
        var click = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        Dialogs.Answer(() => Invoke(grid, "OnColumnHeaderMouseClick", click),
            popup => { Dialogs.All(popup).OfType<TextBox>().Single().Text = text; Ui.Click(popup, "BtnApply"); });
    }

    /// <summary>A click on the cell, as the mouse makes it.</summary>
    static void Click(DataGridView grid, DataGridViewCell cell)
    {
        // The point is the middle of the cell's display rectangle, so the grid hit-tests it to
        // that cell. GetCellDisplayRectangle is empty for a cell that is off screen.
        System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
        // Down, up and then click is the order a real click raises them in, so selection handlers
        // run before the click handlers.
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
        // Only the double-click event carries a click count of 2.
        Invoke(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, click.X, click.Y, 0));
    }

    static string TempFile(string extension)
    {
        // The name is random within the temp folder, and the caller deletes the file.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    /// <summary>The stock report as the menu opens it, over two items and four bills.</summary>
    static FrmMatReportQty OpenStockReport(FrmMain main)
    {
        tbMat tea = AddItem("1", "شاي", 2);
        tbMat coffee = AddItem("2", "قهوة", 5);
        // Tea: 10 bought and 3 sold, leaving 7; coffee: 4 bought, leaving 4.
        AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10f, 2f), (coffee, 4f, 5f));
        AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
        Ui.ClickMenu(main, "تقرير الكميات");
        // Last picks the newest report when earlier ones are still owned by the main window.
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
            // In the first store, tea is 10 in, 3 out and 1 returned, which leaves 8. The second
            // store adds 5, so all stores show 13.
            AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10, 2), (coffee, 4, 5));
            AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
            AddBill(types.bills.returnsell, "نقدي", DateTime.Today, DefaultStore, (tea, 1f, 4f));
            AddBill(types.bills.buy, "نقدي", DateTime.Today, second.Guid, (tea, 5f, 2f));

            Ui.ClickMenu(main, "تقرير الكميات");
            FrmMatReportQty report = main.OwnedForms.OfType<FrmMatReportQty>().Single();
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");
            Dictionary<string, float> qty = ShownRows(grid).ToDictionary(r => (string)r.Cells["mat"].Value, r => Convert.ToSingle(r.Cells["qty"].Value));
            Assert.Equal(new Dictionary<string, float> { ["1-شاي"] = 13, ["2-قهوة"] = 4 }, qty);
            // 46 = 13 × 2 + 4 × 5, each item's quantity at its buy price.
            Assert.Equal("قيمة الكمية الحالية 46.00", Ui.Get<Label>(report, "LblQty").Text);

            TextBox store = Ui.Get<TextBox>(report, "TxtStore");
            store.Text = "المستودع الاول";
            // The store box's own button accepts the typed name. It shows the matched store as
            // number-name, and the quantities drop to that store's own: 8 teas.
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
            // Return with a name that matches no store opens the store picker. The answer selects
            // the branch row and presses OK, which fills the box and leaves only its 5 teas.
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
            // An empty box covers all stores again: 10 + 5 = 15 teas.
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
            // Double-clicking the item cell opens the item's card. The name is read before the
            // card is closed so that Answer can return.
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
            // A sender value that is unique in the database lets the print check below find it.
            DBConnectSqlite.DBCommand.CommandText = "UPDATE tbSMSSettings SET Sender = 'متجر التجربة'";
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            FrmMatReportQty report = OpenStockReport(main);
            DataGridView grid = Ui.Get<DataGridView>(report, "DataGridMain");

            FilterColumn(grid, "mat", "قهوة");
            Assert.Equal(new[] { "2-قهوة" }, ShownRows(grid).Select(r => (string)r.Cells["mat"].Value));
            // The totals follow the rows left: 4 coffees bought at 5.
            Assert.Equal("قيمة الكمية الحالية 20.00", Ui.Get<Label>(report, "LblQty").Text);
            // Coffee in is 4 at 5 = 20. That equals the current value because no coffee was sold.
            Assert.Equal("قيمة الكمية الداخلة 20.00", Ui.Get<Label>(report, "LblQtyIn").Text);

            string printed = Printed(() => Tool(report, "MenuPrint").PerformClick());
            // The shared header band (company from the settings) and the filtered rows.
            Assert.Contains("متجر التجربة", printed);
            Assert.Contains("2-قهوة", printed);
            // The print follows the filter, so the tea row is left out.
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
            // The search runs on Return and leaves only the tea row.
            Invoke(search, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Single(ShownRows(grid));

            string file = TempFile(".xlsx");
            // ChooseFile answers the save dialog with the temp path.
            Dialogs.Answer(() => Tool(report, "MenuExportToExcel").PerformClick(), Dialogs.ChooseFile(file));
            var rows = MiniExcelLibs.MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            // The workbook's header row holds the visible columns' header texts in display order.
            // It has only the shown row: tea with 10 − 3 = 7 left.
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
            // The permission is removed after the report is open. Export then shows a message box
            // instead of a save dialog, and the answer closes it with OK.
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
                    // The width is entered as text in the width cell.
                    mat.Cells["ColWidth"].Value = "180";
                    columns.CurrentCell = mat.Cells["ColTitle"];
                    // Each BtnUp moves the current row up one place, until the item row is first.
                    while (mat.Index > 0)
                        Ui.Click(view, "BtnUp");
                    Ui.Click(view, "BtnOK");
                });
            // OK keeps the report open and applies the new layout at once.
            Assert.False(report.IsDisposed);
            Assert.False(grid.Columns["qtyout"].Visible);
            report.Close();

            Ui.ClickMenu(main, "تقرير الكميات");
            // The closed report can still be among OwnedForms, so the open one is picked as the
            // one not disposed.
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
        // The button column is found by its header text, and its index picks the cell in that
        // layout's row.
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
            // Twelve layouts are listed, and the column holding the layout text stays hidden.
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("اسم الملف", grid.Columns["ReportName"].HeaderText);
            Assert.False(grid.Columns["ReportData"].Visible);

            string file = TempFile(".frx");
            // Extract asks where to save and then reports with a message. The saved file holds the
            // stored layout text unchanged.
            Dialogs.Answer(() => Click(grid, LayoutButton(layouts, "header.frx", "إستخراج")),
                Dialogs.ChooseFile(file), Dialogs.Press(DialogResult.OK));
            Assert.Equal(tbReports.FindBy("ReportName", "header.frx").ReportData, File.ReadAllText(file));

            // The company text object is edited to print a prefix before the company value.
            File.WriteAllText(file, File.ReadAllText(file).Replace("Text=\"[company]\"", "Text=\"فرع الاختبار [company]\""));
            // Replace first asks for confirmation (Yes), then for the file, then reports that it
            // is done (OK).
            Dialogs.Answer(() => Click(grid, LayoutButton(layouts, "header.frx", "إستبدال")),
                Dialogs.Press(DialogResult.Yes), Dialogs.ChooseFile(file), Dialogs.Press(DialogResult.OK));
            Assert.Equal("هل أنت متأكد من إستبدال ملف التصميم بملف آخر ؟", Dialogs.Seen[0]);
            Assert.Contains("فرع الاختبار", tbReports.FindBy("ReportName", "header.frx").ReportData);
            File.Delete(file);

            // The next print of a bill, from the bill screen as the bills list opens it.
            TestDb.Scalar("UPDATE tbSMSSettings SET Sender = 'متجر'");
            tbMat tea = AddItem("1", "شاي", 2);
            tbBillHeader sale = AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 1f, 4f));
            string printed;
            // The bill form is shown and its messages are pumped so it loads the saved bill before
            // printing. The print then has the prefix followed by the sender set above.
            using (FrmBill bill = new FrmBill(sale.guid, sale.billtype, false))
            {
                bill.Show();
                Application.DoEvents();
                printed = Printed(() => Ui.Click(bill, "BtnPrint"));
            }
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
            // The designer is opened with the layout's file name, and its text box shows the
            // stored layout, which contains a report title band.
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
            // Free design opens with no file name and empty text.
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
            // The text is split on both line-end styles. The first line is the title and the
            // second the column header; one line follows for each layout, and there is a user name
            // line.
            string[] lines = printed.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            Assert.Equal("ملفات التقارير", lines[0]);
            Assert.Equal("اسم الملف", lines[1]);
            Assert.Equal(12, lines.Count(l => l.EndsWith(".frx")));
            Assert.Contains("UserName: admin", lines);
        }
    }

    /// <summary>
    /// The bills list as the menu opens it (period «يوم»), over bills of several types: today a
    /// purchase (40), two sales (12 cost 6, and 20 with a discount of 1.5, cost 10, paid by
    /// «شبكة»), a full return of the first sale, a purchase return (5) and a quote; a sale (10)
    /// three days ago.
    /// </summary>
    static FrmvwBills OpenBills(FrmMain main)
    {
        tbMat tea = AddItem("1", "شاي", 2);
        tbMat coffee = AddItem("2", "قهوة", 5);
        // Today's sales are 12 and 20 (18.5 after the discount). The older sale is 10 and the
        // return of the first sale is 12.
        AddBill(types.bills.buy, "نقدي", DateTime.Today, DefaultStore, (tea, 10f, 2f), (coffee, 4f, 5f));
        AddBill(types.bills.sell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
        AddBill(types.bills.sell, "شبكة", DateTime.Today, DefaultStore, 1.5f, (coffee, 2f, 10f));
        AddBill(types.bills.sell, "نقدي", DateTime.Today.AddDays(-3), DefaultStore, (coffee, 1f, 10f));
        AddBill(types.bills.returnsell, "نقدي", DateTime.Today, DefaultStore, (tea, 3f, 4f));
        AddBill(types.bills.returnbuy, "نقدي", DateTime.Today, DefaultStore, (coffee, 1f, 5f));
        AddBill(types.bills.offer, "نقدي", DateTime.Today, DefaultStore, (tea, 1f, 4f));
        Ui.ClickMenu(main, "مبيعات و أرباح - تفصيلي");
        return main.OwnedForms.OfType<FrmvwBills>().Last();
    }

    static string[] Bills(DataGridView grid)
    {
        // Each row becomes its bill type and number, and the list is sorted so the checks do not
        // depend on grid order.
        return ShownRows(grid).Select(r => r.Cells["billtype"].Value + " " + r.Cells["number"].Value).OrderBy(b => b).ToArray();
    }

    [Fact]
    public void BillsListFiltersByPeriodDatesAndPayment()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmvwBills bills = OpenBills(main);
            Assert.Equal("مبيعات و أرباح - تفصيلي", bills.Text);
            DataGridView grid = Ui.Get<DataGridView>(bills, "DataGridMain");
            Assert.Equal("نوع الفاتورة", grid.Columns["billtype"].HeaderText);
            Assert.False(grid.Columns["guid"].Visible);
            // «يوم»: today's bills, the quote left out.
            Assert.Equal(new[] { "مبيعات 1", "مبيعات 2", "مرتجع مبيعات 1", "مرتجع مشتريات 1", "مشتريات 1" }, Bills(grid));

            ComboBox period = Ui.Get<ComboBox>(bills, "CmbChangeDate");
            // Index 2 gives a period that also takes in the older sale, for 6 rows.
            period.SelectedIndex = 2;
            Assert.Equal(6, ShownRows(grid).Count);

            DateTimePicker from = Ui.Get<DateTimePicker>(bills, "dtStartDate"), to = Ui.Get<DateTimePicker>(bills, "dtEndDate");
            // A range from three days ago to yesterday holds only the older sale.
            from.Value = DateTime.Today.AddDays(-3);
            to.Value = DateTime.Today.AddDays(-1);
            Assert.Equal(new[] { "مبيعات 3" }, Bills(grid));
            // Both bounds are whole days.
            to.Value = DateTime.Today.AddDays(-3).AddHours(23);
            Assert.Equal(new[] { "مبيعات 3" }, Bills(grid));

            // Back to index 1; the payment filter is then applied to today's bills.
            period.SelectedIndex = 1;
            ComboBox pay = Ui.Get<ComboBox>(bills, "CmbPayType");
            pay.SelectedIndex = pay.FindStringExact("شبكة");
            Assert.Equal(new[] { "مبيعات 2" }, Bills(grid));
            // The first method («نقدي») stands for all methods.
            pay.SelectedIndex = 0;
            Assert.Equal(5, ShownRows(grid).Count);
        }
    }

    [Fact]
    public void BillsListWithoutPeriodShowsEveryDate()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmvwBills bills = OpenBills(main);
            DataGridView grid = Ui.Get<DataGridView>(bills, "DataGridMain");
            // Index 0 drops the date bounds, which shows all six bills other than the quote.
            Ui.Get<ComboBox>(bills, "CmbChangeDate").SelectedIndex = 0;
            Assert.Equal(new[] { "مبيعات 1", "مبيعات 2", "مبيعات 3", "مرتجع مبيعات 1", "مرتجع مشتريات 1", "مشتريات 1" }, Bills(grid));
        }
    }

    static string[][] Summary(FrmvwBills bills)
    {
        DataGridView summary = Ui.Get<DataGridView>(bills, "dataGridViewEx1");
        Assert.True(summary.Visible);
        // Cell values are read in invariant culture and trimmed, so 1.5 reads the same in any
        // locale.
        return summary.Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, System.Globalization.CultureInfo.InvariantCulture).Trim()).ToArray())
            .ToArray();
    }

    [Fact]
    public void BillsSummarySumsTheShownBills()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // Sales 12 + 20 = 32, because the older sale is outside the day. Cost 10 is 6 + 10
            // less the 6 of the returned sale, so profit is 32 − 12 − 10 = 10.
            FrmvwBills bills = OpenBills(main);
            // Without tax (the setting as shipped): sales and returns at their totals, profit =
            // sales - sales returns - cost of sales.
            Assert.Equal(new[]
            {
                new[] { "اجمالي المبيعات", "32", "اجمالي المشتريات", "40" },
                new[] { "احمالي مردود المبيعات", "12", "اجمالي مردود المشتريات", "5" },
                new[] { "الخصم المسموح به", "1.5", "الخصم المكتسب", "0" },
                new[] { "تكلفة المبيعات", "10", "", "" },
                new[] { "اجمالي الربح", "10", "", "" },
            }, Summary(bills));

            // The search narrows the rows summed: the sale paid by «شبكة» alone.
            TextBox search = Ui.Get<TextBox>(bills, "TxtSearch");
            search.Text = "شبكة";
            Invoke(search, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // Only the «شبكة» sale is left: sales 20 at its total, and no purchases.
            Assert.Equal(new[] { "اجمالي المبيعات", "20", "اجمالي المشتريات", "0" }, Summary(bills)[0]);
            // The search box's own button clears it, which brings back the five rows and the full
            // sum.
            Dialogs.All(search).OfType<Button>().Single().PerformClick();
            Assert.Equal("", search.Text);
            Assert.Equal(5, ShownRows(Ui.Get<DataGridView>(bills, "DataGridMain")).Count);
            Assert.Equal("32", Summary(bills)[0][1]);
        }

        // With tax: sales and returns at their net totals, cost raised by 5%, and the allowed
        // discount taken off the profit too: 30.5 - 12 - 1.5 - 10.5.
        using (FrmMain main = Ui.OpenMain())
        {
            // withouttax is cleared in a second main window, before its bills screen opens.
            TestDb.Scalar("UPDATE tbAppInfo SET withouttax = 0");
            FrmvwBills bills = OpenBills(main);
            string[][] summary = Summary(bills);
            // 30.5 is the net totals 12 + 18.5, and 10.5 is the cost of 10 raised by 5%.
            Assert.Equal("30.5", summary[0][1]);
            Assert.Equal("10.5", summary[3][1]);
            Assert.Equal("6.5", summary[4][1]);
        }
    }

    [Fact]
    public void BillsColumnFilterNarrowsTheListAndItsPrint()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmvwBills bills = OpenBills(main);
            DataGridView grid = Ui.Get<DataGridView>(bills, "DataGridMain");
            FilterColumn(grid, "billtype", "مشتريات");
            // The filter text matches both the purchase and the purchase return.
            Assert.Equal(new[] { "مرتجع مشتريات 1", "مشتريات 1" }, Bills(grid));

            string printed = Printed(() => Tool(bills, "MenuPrint").PerformClick());
            Assert.Contains("UserName: admin", printed);
            Assert.Contains("NetBuy: 40", printed);
            // Bill rows in the print are picked out by the bill type between tabs or a return
            // type, so only the two filtered bills remain.
            string[] rows = printed.Split('\n').Where(l => l.Contains("\tمشتريات\t") || l.Contains("\tمبيعات\t") || l.Contains("\tمرتجع")).ToArray();
            Assert.Equal(2, rows.Length);
        }
    }

    [Fact]
    public void BillsCustomViewStaysThroughRefillsAndReopening()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmvwBills bills = OpenBills(main);
            Dialogs.Answer(() => Tool(bills, "MenuCustomView").PerformClick(),
                view =>
                {
                    DataGridView columns = Ui.Get<DataGridView>(view, "DataGridColumnsList");
                    columns.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColTitle"].Value == "رقم الجوال").Cells["ColShow"].Value = false;
                    Ui.Click(view, "BtnOK");
                });
            DataGridView grid = Ui.Get<DataGridView>(bills, "DataGridMain");
            Assert.False(grid.Columns["Mobile"].Visible);
            // A new period refills the grid with new columns: the view is laid on them again.
            Ui.Get<ComboBox>(bills, "CmbChangeDate").SelectedIndex = 2;
            Assert.False(grid.Columns["Mobile"].Visible);
            // The header text is applied again to the refilled columns as well.
            Assert.Equal("رقم الجوال", grid.Columns["Mobile"].HeaderText);
            bills.Close();

            Ui.ClickMenu(main, "مبيعات و أرباح - تفصيلي");
            grid = Ui.Get<DataGridView>(main.OwnedForms.OfType<FrmvwBills>().Single(f => !f.IsDisposed), "DataGridMain");
            Assert.False(grid.Columns["Mobile"].Visible);
            // Columns left shown in the view stay visible after reopening.
            Assert.True(grid.Columns["account"].Visible);
        }
    }

    [Fact]
    public void BillsListOpensTheBillOnDoubleClick()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            FrmvwBills bills = OpenBills(main);
            DataGridView grid = Ui.Get<DataGridView>(bills, "DataGridMain");
            // The second sale is the «شبكة» one: 2 coffees at 10.
            DataGridViewRow sale = ShownRows(grid).Single(r => (string)r.Cells["billtype"].Value == "مبيعات" && Convert.ToInt32(r.Cells["number"].Value) == 2);
            string title = null;
            string[] lines = null;
            // Double-clicking any cell of the row, here the account cell, opens that bill's
            // screen.
            Dialogs.Answer(() => DoubleClick(grid, sale.Cells["account"]),
                bill =>
                {
                    title = bill.Text;
                    DataGridView body = Ui.Get<DataGridView>(bill, "DataGridMain");
                    // Body rows with no item are skipped.
                    lines = body.Rows.Cast<DataGridViewRow>().Where(r => !string.IsNullOrWhiteSpace(Convert.ToString(r.Cells["colMat"].Value)))
                        .Select(r => r.Cells["colMat"].Value + " " + r.Cells["colqty"].Value).ToArray();
                    // Disposing the bill form lets Answer return.
                    bill.Dispose();
                });
            Assert.Equal("فاتورة مبيع", title);
            Assert.Equal(new[] { "قهوة 2" }, lines);
        }
    }
}
