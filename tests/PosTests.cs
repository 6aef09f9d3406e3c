/*
 * Drives both touch sale screens end to end: tiles and group filters, the bill grid, saving,
 * printing, cash sessions, the side windows, the tile display settings and, in PosZatcaTests,
 * sharing a sale with an e-invoicing gateway. Each test opens the main window with three taxed
 * items, opens a screen from its menu caption, and acts on it as a user would. Protected On...
 * event methods are raised through reflection, and grid cells are edited. Modal windows are
 * answered in the order they appear, through Dialogs.Answer. Results are read back from the grid
 * as "name qty total" lines, from labels, from printed files and from the tables. Theories run the
 * same check on both screens, and each test ends by closing the screen and refusing to save what
 * is left on it.
 */
using DataBaseTemplate;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The two touch sale screens as the main menu opens them («نقطة البيع» is FrmPointOfSellNew,
/// «نقطة البيع (الواجهة الأولى)» FrmPointOfSell), their cash sessions and the tiles' settings.
/// </summary>
public class PosTests
{
    /// <summary>
    /// These are the menu captions that open each screen. They are constants so the InlineData
    /// attributes can use them.
    /// </summary>
    const string NewPos = "نقطة البيع";
    const string OldPos = "نقطة البيع (الواجهة الأولى)";

    /// <summary>An item shown in cash, with a picture as the item card stores it.</summary>
    internal static tbMat AddItem(string group, string name, string barcode, decimal price)
    {
        // A fresh command is set first, because the picture insert below replaces
        // DBConnectSqlite.DBCommand with a command that carries its own parameters. The barcode is
        // also used as the item code. The 15% fee and ShowInCash = true put the item on the tiles
        // with tax.
        DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
        tbMat mat = new tbMat { Guid = Guid.NewGuid(), GroupName = group, code = barcode, name = name, unite = "", Barcode = barcode, SellPrice = price, FeePercent = 15, ShowInCash = true, FromDate = DateTime.Today, ToDate = DateTime.Today, StartDate = DateTime.Today };
        mat.Insert();
        // A 4x4 bitmap saved as PNG gives a real image blob for the item's tbPicture row.
        using (Bitmap picture = new Bitmap(4, 4))
        using (MemoryStream png = new MemoryStream())
        {
            picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("INSERT INTO tbPicture (Guid, ParentGuid, Pic) VALUES (@Guid, @ParentGuid, @Pic)", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid.NewGuid());
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ParentGuid", mat.Guid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", png.ToArray());
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        return mat;
    }

    /// <summary>Opens the main window with tea (4) and cake (10) in two groups and cookies (6) with the cake.</summary>
    static FrmMain OpenWithItems()
    {
        // The items are inserted after the main window opens but before any sale screen, so the
        // screens load all three.
        FrmMain main = Ui.OpenMain();
        AddItem("مشروبات", "شاي", "111", 4);
        AddItem("حلويات", "كعك", "222", 10);
        AddItem("حلويات", "بسكويت", "333", 6);
        return main;
    }

    static Form Open(FrmMain main, string menu)
    {
        Ui.ClickMenu(main, menu);
        // The newest owned form that is not disposed is the one the menu click just opened.
        return main.OwnedForms.Last(f => !f.IsDisposed);
    }

    /// <summary>Raises the control's event as its On... method does, e.g. a click as the mouse gives it.</summary>
    static void Raise(Control control, string method, EventArgs e)
    {
        // The On... method is looked up by name, with the runtime type of e as its only parameter
        // type, then invoked on the control.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    static accountant.MatCash[] Tiles(Form pos)
    {
        return Dialogs.All(pos).OfType<accountant.MatCash>().ToArray();
    }

    /// <summary>Taps the tile's name.</summary>
    internal static void Tap(Form pos, string name)
    {
        // Each tile is a MatCash control. A tap is a click on the tile's LblName label. Single
        // fails the test if no tile, or two tiles, carry the name.
        Raise(Dialogs.All(Tiles(pos).Single(t => t.mat.name == name)).OfType<Label>().Single(l => l.Name == "LblName"), "OnClick", EventArgs.Empty);
    }

    static void Scan(Form pos, string barcode)
    {
        Ui.Type(pos, "TxtBarCode", barcode);
        // Raising Return in OnKeyDown of the barcode box makes the screen look the code up.
        Raise(Ui.Get<Control>(pos, "TxtBarCode"), "OnKeyDown", new KeyEventArgs(Keys.Return));
    }

    static DataGridView Grid(Form pos)
    {
        return Ui.Get<DataGridView>(pos, "DataGridMain");
    }

    /// <summary>The grid's lines with an item: name, quantity and line total.</summary>
    static string[] Lines(Form pos)
    {
        DataGridView grid = Grid(pos);
        // Rows whose item Guid is empty carry no item and are skipped. Quantities and totals go
        // through Convert.ToDecimal, so 9 prints as "9" and 17.5 as "17.5".
        return grid.Rows.Cast<DataGridViewRow>()
            .Where(r => !((Guid)r.Cells["colmatguid"].Value).Equals(Guid.Empty))
            .Select(r => r.Cells["colMat"].Value + " " + Convert.ToDecimal(r.Cells["colqty"].Value) + " " + Convert.ToDecimal(r.Cells["coltotal"].Value))
            .ToArray();
    }

    /// <summary>Ends an edit of the cell as the grid does when the user leaves it.</summary>
    static void EditCell(Form pos, string column, int row, object value)
    {
        DataGridView grid = Grid(pos);
        // The cell is made current before its value is set. OnCellEndEdit is then raised, because
        // setting Value alone does not run the screen's end-of-edit handler.
        grid.CurrentCell = grid[column, row];
        grid.CurrentCell.Value = value;
        Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
    }

    /// <summary>Saves with the button, answering the confirmation and the done box.</summary>
    static void Save(Form pos, string button)
    {
        Dialogs.Answer(() => Ui.Click(pos, button), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
    }

    /// <summary>The texts printed during the job, in print order, each with its printer's name first.</summary>
    static string[] Printed(Action job)
    {
        // The printer name is the part of the file's name before the first dash, for example
        // "default" or "kit".
        return Ui.Printed(job).Select(f => Path.GetFileName(f).Split('-')[0] + "\n" + File.ReadAllText(f)).ToArray();
    }

    /// <summary>Closes the screen; unsaved lines make it ask whether to save them: No.</summary>
    static void Close(Form pos)
    {
        // dirtytracker is read through reflection because the screen's type differs between the
        // two screens. A dirty screen asks whether to save when closed, and No discards the lines.
        var tracker = (WinformsDirtyTracking.DirtyTracker)pos.GetType().GetField("dirtytracker").GetValue(pos);
        if (tracker.IsDirty)
            Dialogs.Answer(pos.Close, Dialogs.Press(DialogResult.No));
        else
            pos.Close();
        pos.Dispose();
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void GroupButtonsFilterTheTiles(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            // The cake gets a discount of 1, with the offer window starting and ending today,
            // stored as ticks in the D columns.
            TestDb.Scalar("UPDATE tbMat SET ActivateOffer = 1, DiscountVal = 1, FromDateD = " + DateTime.Today.Ticks + ", ToDateD = " + DateTime.Today.Ticks + " WHERE name = 'كعك'");
            Form pos = Open(main, menu);
            CheckBox[] groups = Dialogs.All(pos).OfType<CheckBox>().ToArray();
            // The first box shows all items. The groups follow in the order their first items were
            // inserted.
            Assert.Equal(new[] { "كافة الأصناف", "مشروبات", "حلويات" }, groups.Select(g => g.Text));
            Assert.Equal(3, Tiles(pos).Length);
            // The cake's offer price, 10 - 1, has the 15% tax added as its struck-out price has.
            Label[] cake = Dialogs.All(Tiles(pos).Single(t => t.mat.name == "كعك")).OfType<Label>().ToArray();
            // The struck-out price is 10 × 1.15 = 11.50, and the offer price is (10 − 1) × 1.15 =
            // 10.35.
            Assert.Equal("11.50 10.35", cake.Single(l => l.Name == "LblPrice").Text + " " + cake.Single(l => l.Name == "LblOfferPrice").Text);
            // A tap puts it on the bill at that offer price.
            Tap(pos, "كعك");
            // The line holds the pre-tax offer price: one cake at 9.
            Assert.Equal(new[] { "كعك 1 9" }, Lines(pos));

            // Clicking the sweets group shows only its two tiles and unticks the all-items box.
            // Clicking that box brings back all three.
            Raise(groups[2], "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "كعك", "بسكويت" }, Tiles(pos).Select(t => t.mat.name));
            Assert.False(groups[0].Checked);
            Raise(groups[0], "OnClick", EventArgs.Empty);
            Assert.Equal(3, Tiles(pos).Length);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void TileTappedTwiceIsOneLineOfQuantityTwo(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "شاي");
            Tap(pos, "شاي");
            Tap(pos, "كعك");
            // The second tap on tea raises its quantity to 2 (total 8) instead of adding a line.
            // Line numbering starts at 1.
            Assert.Equal(new[] { "شاي 2 8", "كعك 1 10" }, Lines(pos));
            Assert.Equal(1, Convert.ToInt32(Grid(pos)["colNo", 0].Value));
            // 18 and 15% tax.
            Assert.Equal("20.70", Ui.Get<Control>(pos, "LblTotalNet").Text);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void BarcodeEnterAddsItsItem(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            // Scanning the same code twice merges into one line of 2 × 10. The box is emptied
            // after each hit.
            Scan(pos, "222");
            Scan(pos, "222");
            Assert.Equal(new[] { "كعك 2 20" }, Lines(pos));
            Assert.Equal("", Ui.Get<Control>(pos, "TxtBarCode").Text);

            // An unknown code adds nothing and stays in the box.
            Scan(pos, "999");
            Assert.Single(Lines(pos));
            Assert.Equal("999", Ui.Get<Control>(pos, "TxtBarCode").Text);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void EachLineIsTaxedAtItsOwnRate(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            TestDb.Scalar("UPDATE tbMat SET FeePercent = 0 WHERE name = 'شاي'");
            Form pos = Open(main, menu);
            Tap(pos, "كعك");
            Tap(pos, "شاي");
            // 10 at 15% and 4 exempt.
            Assert.Equal("15.50", Ui.Get<Control>(pos, "LblTotalNet").Text);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void LineDiscountIsAValueOrAPercent(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "كعك");
            Tap(pos, "كعك");
            Tap(pos, "شاي");
            // "12.5%" on the 20 of two cakes takes 2.5 off, leaving 17.5. The cell then holds
            // 1.25, the discount per unit. A plain "1.5" on the tea takes 1.5 off its 4, leaving
            // 2.5.
            EditCell(pos, "colDisVal", 0, "12.5%");
            EditCell(pos, "colDisVal", 1, "1.5");
            Assert.Equal(new[] { "كعك 2 17.5", "شاي 1 2.5" }, Lines(pos));
            Assert.Equal(1.25m, Convert.ToDecimal(Grid(pos)["colDisVal", 0].Value));
            Save(pos, "BtnAddPrint");
            // The saved lines keep their discount.
            Assert.Equal("كعك 17.5,شاي 2.5", TestDb.Scalar("SELECT group_concat(mat || ' ' || printf('%g', total)) FROM (SELECT mat, total FROM vwBillBody ORDER BY number)"));
            // (17.5 + 2.5) × 1.15 = 23.0.
            Assert.Equal(23.0, Convert.ToDouble(TestDb.Scalar("SELECT totalnet FROM tbBillHeader")), 3);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos, "button9")]
    [InlineData(OldPos, "BtnAddPrint")]
    public void SaleSavedAndPrintedIsInTheBillsAndTheKitchenGetsItsTicket(string menu, string button)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "شاي");
            Tap(pos, "شاي");
            Scan(pos, "222");
            // Both screens save and print from the button given for them. Two files come out: the
            // bill on "default", then a kitchen ticket on "kit".
            string[] printed = Printed(() => Save(pos, button));

            // Tea 2 × 4 plus cake 10 is 18, and 18 × 1.15 = 20.7. The sale is bill number 1 of the
            // sales type.
            Assert.Equal(20.7, Convert.ToDouble(TestDb.Scalar("SELECT totalnet FROM vwBills WHERE number = 1 AND billtype = 'مبيعات'")), 3);
            Assert.Equal("شاي 2,كعك 1", TestDb.Scalar("SELECT group_concat(mat || ' ' || printf('%g', qty)) FROM (SELECT mat, qty FROM vwBillBody JOIN tbBillHeader ON tbBillHeader.guid = vwBillBody.parentguid WHERE tbBillHeader.number = 1 ORDER BY vwBillBody.number)"));
            // The saved lines are read through vwBillBody, while tbBillBody stays empty. After the
            // save, the grid is emptied for the next sale.
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBody"));
            Assert.Equal(new[] { "default", "kit" }, printed.Select(p => p.Split('\n')[0]));
            Assert.All(printed, p => { Assert.Contains("\tشاي\t2\t", p); Assert.Contains("\tكعك\t1\t", p); });
            // A new sale follows.
            Assert.Empty(Lines(pos));
            Close(pos);
        }
    }

    [Fact]
    public void NewPosSavesTheModePayTypeDiscountAndTax()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            Tap(pos, "كعك");
            // These two buttons choose the mode and pay type stored on the header as "محلي" and
            // "شبكة".
            Ui.Click(pos, "button1");
            Ui.Click(pos, "button8");
            Ui.Type(pos, "TxtDiscountNew", "10");
            // The discount box holds a percent. 10% of 10 leaves 9, the tax on 9 is 1.35, and the
            // net is 10.35.
            Assert.Equal("10.35", Ui.Get<Control>(pos, "LblTotalNetNew").Text);
            // button10 saves without printing, so no file is written.
            string[] printed = Printed(() => Save(pos, "button10"));

            Assert.Empty(printed);
            Assert.Equal("محلي/شبكة/10/1.35/10.35", TestDb.Scalar("SELECT mode || '/' || paytype || '/' || discount || '/' || round(MatFee, 2) || '/' || round(totalnet, 2) FROM tbBillHeader"));
            // A card payment leaves its voucher.
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbPay"));
            Close(pos);
        }
    }

    [Fact]
    public void OldPosSavesWithF6()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, OldPos);
            Tap(pos, "كعك");
            // Index 1 of the mode box is "محلي". The pay type stays at the default "نقدي", and the
            // discount of 10 again gives a net of 10.35.
            Ui.Get<ComboBox>(pos, "CmbMode").SelectedIndex = 1;
            Ui.Type(pos, "TxtDiscount", "10");
            // F6 saves through the same confirmation and done boxes as the save buttons, and
            // prints nothing.
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Press(pos, Keys.F6),
                Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK)));

            Assert.Empty(printed);
            Assert.Equal("محلي/نقدي/10/1.35/10.35", TestDb.Scalar("SELECT mode || '/' || paytype || '/' || discount || '/' || round(MatFee, 2) || '/' || round(totalnet, 2) FROM tbBillHeader"));
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBodyNew"));
            Close(pos);
        }
    }

    [Fact]
    public void PaymentMethodListChoosesThePayType()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            Dialogs.Answer(() => Ui.Click(pos, "btnPaymentMethod1"),
                list =>
                {
                    ListBox methods = Dialogs.All(list).OfType<ListBox>().Single();
                    methods.SelectedItem = "تحويل بنكي";
                    // The double-click is queued with BeginInvoke so it runs inside the list's
                    // modal loop. The OK press then answers the message confirming the choice.
                    list.BeginInvoke(new Action(() => Raise(methods, "OnDoubleClick", EventArgs.Empty)));
                },
                Dialogs.Press(DialogResult.OK));
            Assert.Equal("تم اختيار طريقة الدفع: تحويل بنكي", Dialogs.Seen.Last());
            // The choice is copied into the pay-type box and into the button's own caption.
            Assert.Equal("تحويل بنكي", Ui.Get<ComboBox>(pos, "CmbPayType").Text);
            Assert.Equal("تحويل بنكي", Ui.Get<Control>(pos, "btnPaymentMethod1").Text);
            Close(pos);
        }
    }

    [Fact]
    public void KeypadSetsTheQuantity()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            Tap(pos, "كعك");
            DataGridView grid = Grid(pos);
            grid.CurrentCell = grid["colqty", 0];
            // A content click on the quantity cell opens a keypad. Typing 3 and pressing Return
            // sets the quantity, giving 3 × 10 = 30.
            Dialogs.Answer(() => Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["colqty"].Index, 0)),
                keypad => { Ui.Type(keypad, "TxtCash", "3"); Ui.Press(keypad, Keys.Return); });
            Assert.Equal(new[] { "كعك 3 30" }, Lines(pos));
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void ClearTheCurrentOrTheLastLine(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "شاي");
            Tap(pos, "كعك");
            Tap(pos, "بسكويت");
            // The last line (biscuits) goes first. Then the line at the current cell, the tea in
            // row 0, is cleared, leaving the cake with 10 × 1.15 = 11.50.
            Ui.Click(pos, "BtnDeleteLastRow");
            Assert.Equal(new[] { "شاي 1 4", "كعك 1 10" }, Lines(pos));
            Grid(pos).CurrentCell = Grid(pos)["colMat", 0];
            Ui.Click(pos, "BtnClearCurrentRow");
            Assert.Equal(new[] { "كعك 1 10" }, Lines(pos));
            Assert.Equal("11.50", Ui.Get<Control>(pos, "LblTotalNet").Text);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos, "button11")]
    [InlineData(OldPos, "BtnNew")]
    public void NewSaleEmptiesTheScreen(string menu, string button)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "شاي");
            // Each screen's new-sale button empties the grid and resets the net to "0.00".
            Ui.Click(pos, button);
            Assert.Empty(Lines(pos));
            Assert.Equal("0.00", Ui.Get<Control>(pos, "LblTotalNet").Text);
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void ClosingWithAnUnsavedSaleOffersToSaveIt(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "كعك");
            // Closing with a line on the bill asks whether to save. Yes saves it, OK answers the
            // done box, and the screen still closes.
            Dialogs.Answer(pos.Close, Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            Assert.Equal("هل تريد حفظ التغيرات ؟", Dialogs.Seen[0]);
            Assert.True(pos.IsDisposed);
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBodyNew"));
        }
    }

    [Fact]
    public void ReprintPreviewsAnEarlierInvoice()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            Tap(pos, "شاي");
            Save(pos, "button10");
            Tap(pos, "كعك");
            Save(pos, "button10");
            // A purchase bill, saved later, has number 1 too.
            DBConnectSqlite.DBCommand = DBConnectSqlite.DBConnection.CreateCommand();
            // A purchase bill also numbered 1 is stored, so looking up number 1 from the sale
            // screen must return the sale, not the purchase.
            new tbBillHeader { guid = Guid.NewGuid(), number = 1, billtype = types.bills.buy, paytype = "نقدي", billdate = DateTime.Today, note = "", amountst = "", cash = "0", mode = "", counter = "0", hash = "0", sync = "0", qr_code = "0", totalnet = 99 }.Insert();

            string preview = null;
            // button12 asks for a bill number, then opens a preview window whose single text box
            // holds the bill text.
            Dialogs.Answer(() => Ui.Click(pos, "button12"),
                search => { Ui.Type(search, "TxtNumber", "1"); Ui.ClickLater(search, "BtnOK"); },
                window => { preview = Dialogs.All(window).OfType<TextBox>().Single().Text; window.Close(); });
            // Sale 1 holds only tea. The cake went into sale 2.
            Assert.Contains("\tشاي\t1\t", preview);
            Assert.DoesNotContain("كعك", preview);
            Close(pos);
        }
    }

    [Fact]
    public void DeleteAsksForThePasswordFirst()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, OldPos);
            Tap(pos, "شاي");
            Save(pos, "BtnAdd");
            // After the save the screen shows an empty bill, so the navigator steps back to the
            // saved one.
            Ui.Get<BindingNavigator>(pos, "bindingNavigator1").MovePreviousItem.PerformClick();
            Assert.Equal(new[] { "شاي 1 4" }, Lines(pos));

            // A wrong password ends with the no-permission message and deletes nothing.
            Dialogs.Answer(() => Ui.Click(pos, "BtnDelete"),
                password => { Ui.Type(password, "TxtPassword", "wrong"); Ui.Click(password, "BtnOK"); },
                Dialogs.Press(DialogResult.OK));
            Assert.Equal("لا تملك صلاحية للقيام بهذا العمل", Dialogs.Seen.Last());
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillHeader"));

            // With the admin password, the delete is confirmed with Yes and reported with OK.
            Dialogs.Answer(() => Ui.Click(pos, "BtnDelete"),
                password => { Ui.Type(password, "TxtPassword", "admin"); Ui.Click(password, "BtnOK"); },
                Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            Assert.Equal("هل أنت متأكد من الحذف ؟", Dialogs.Seen[1]);
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillHeader"));
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM tbBillBodyNew"));
            // The delete also writes a log row naming the sale's type and number.
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM logs WHERE action = ' حذف فاتورة مبيعات رقم: 1'"));
            Assert.Empty(Lines(pos));
            Close(pos);
        }
    }

    [Fact]
    public void EditOfASaleIsRefused()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, OldPos);
            Tap(pos, "شاي");
            Save(pos, "BtnAdd");
            Ui.Get<BindingNavigator>(pos, "bindingNavigator1").MovePreviousItem.PerformClick();
            // The tap adds a line to the shown saved bill. The edit is refused, and the stored
            // quantity stays 1.
            Tap(pos, "شاي");
            Dialogs.Answer(() => Ui.Click(pos, "BtnEdit"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("لا تملك صلاحية للقيام بهذا العمل", Dialogs.Seen.Single());
            Assert.Equal(1.0, TestDb.Scalar("SELECT qty FROM tbBillBodyNew"));
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void CashSessionOpensOnceAndClosesWithItsTotalAndItems(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            // kryptonButton4 opens a cash session. Pressing it again while one is open only shows
            // a message.
            Dialogs.Answer(() => Ui.Click(pos, "kryptonButton4"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("تم فتح جلسة بنجاح", Dialogs.Seen.Single());
            Dialogs.Answer(() => Ui.Click(pos, "kryptonButton4"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("توجد جلسة مفتوحة", Dialogs.Seen.Single());
            Tap(pos, "شاي");
            Tap(pos, "شاي");
            Tap(pos, "كعك");
            Save(pos, "BtnAddPrint");

            string[] seen = null;
            string row = null, items = null;
            // Closing the session shows two messages, a hint then the success message, both
            // answered with OK. Then the session list appears. The double-click on its first row
            // is queued with BeginInvoke so it runs inside the list's modal loop and opens that
            // session's item report.
            Dialogs.Answer(() => Ui.Click(pos, "kryptonButton5"), Dialogs.Press(DialogResult.OK), Dialogs.Press(DialogResult.OK),
                list =>
                {
                    seen = Dialogs.Seen.ToArray();
                    DataGridView sessions = Ui.Get<DataGridView>(list, "DataGridMain");
                    row = sessions.Rows[0].Cells["state"].Value + " " + sessions.Rows[0].Cells["total"].Value;
                    list.BeginInvoke(new Action(() =>
                    {
                        Dialogs.Answer(() => Raise(sessions, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0)),
                            report =>
                            {
                                items = string.Join(",", Ui.Get<DataGridView>(report, "DataGridMain").Rows.Cast<DataGridViewRow>()
                                    .Select(r => r.Cells["colProductName"].Value + " " + r.Cells["colQuantity"].Value).OrderBy(s => s));
                                report.Close();
                            });
                        list.Close();
                    }));
                });
            Assert.Equal("لعرض تقارير مبيعات الاصناف على الجلسة يرجى الضغط مرتين الجلسة", seen[0]);
            Assert.Equal(" تم غلق جلسة بنجاح  ", seen[1]);
            // The closed session's total is this sale's net: (2 × 4 + 10) × 1.15 = 20.7.
            Assert.Equal("closed 20.7", row);
            Assert.Equal("شاي 2,كعك 1", items);

            // With no session open, closing only shows a message.
            Dialogs.Answer(() => Ui.Click(pos, "kryptonButton5"), Dialogs.Press(DialogResult.OK));
            Assert.Equal("لا توجد جلسة مفتوحة", Dialogs.Seen.Single());
            Close(pos);
        }
    }

    [Fact]
    public void NewPosSessionMenusOpenCloseAndReport()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            MenuStrip menu = Ui.Get<MenuStrip>(pos, "menuStrip1");
            // Finds a menu item by caption at any depth of the menu strip.
            ToolStripMenuItem Item(string text) => Lang.GetAllMenuStripItems.GetItems(menu).Single(i => i.Text == text);

            Dialogs.Answer(() => Item("فتح جلسة").PerformClick(), Dialogs.Press(DialogResult.OK));
            Assert.Equal("تم فتح جلسة بنجاح", Dialogs.Seen.Single());
            Tap(pos, "كعك");
            Save(pos, "button10");

            string items = null;
            Dialogs.Answer(() => Item("تقرير مبيعات المنتجات بالجلسة").PerformClick(),
                report => { items = string.Join(",", Ui.Get<DataGridView>(report, "DataGridMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colProductName"].Value)); report.Close(); });
            Assert.Equal("كعك", items);

            // The close from the menu shows the same two messages, then the session list, which is
            // simply closed.
            Dialogs.Answer(() => Item("غلق جلسة").PerformClick(), Dialogs.Press(DialogResult.OK), Dialogs.Press(DialogResult.OK), list => list.Close());
            Assert.Equal(" تم غلق جلسة بنجاح  ", Dialogs.Seen[1]);
            Assert.Equal("closed", TestDb.Scalar("SELECT state FROM cash_drawer_new"));

            int sessions = 0;
            // The history opens after one message and lists the single session.
            Dialogs.Answer(() => Item("سجل الجلسات").PerformClick(), Dialogs.Press(DialogResult.OK),
                list => { sessions = Ui.Get<DataGridView>(list, "DataGridMain").Rows.Count; list.Close(); });
            Assert.Equal(1, sessions);
            Close(pos);
        }
    }

    [Fact]
    public void CashSessionsFromTheMainMenu()
    {
        using (FrmMain main = OpenWithItems())
        {
            // This insert overload stores an open session row for the current user with a total of
            // 12.5. The main menu's session list shows it after one message.
            new tbBillHeader().insert(0, FrmMain.currentuser.name, "1/1/2026 9:00:00 AM", "-", "open", "12.5");
            Dialogs.Answer(() => Ui.ClickMenu(main, "الجلسات النقدية"), Dialogs.Press(DialogResult.OK));
            Form list = main.OwnedForms.OfType<accountant.Forms.FrmUserHistory1>().Single();
            DataGridView sessions = Ui.Get<DataGridView>(list, "DataGridMain");
            Assert.Equal("open 12.5", sessions.Rows[0].Cells["state"].Value + " " + sessions.Rows[0].Cells["total"].Value);
            list.Close();
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void ResetCounterGivesTheNextSaleOrderOne(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            Tap(pos, "شاي");
            Save(pos, "BtnAddPrint");
            Tap(pos, "شاي");
            Save(pos, "BtnAddPrint");
            // Each sale gets the next order counter: the second sale has 2.
            Assert.Equal("2", TestDb.Scalar("SELECT counter FROM tbBillHeader WHERE number = 2"));

            // The new screen resets the counter from its menu, and the old one from
            // kryptonButton1. The third sale gets counter 1 while its bill number goes on to 3.
            if (menu == NewPos)
            {
                ToolStripMenuItem reset = Lang.GetAllMenuStripItems.GetItems(Ui.Get<MenuStrip>(pos, "menuStrip1")).Single(i => i.Text == "تصفير رقم الطلب");
                Dialogs.Answer(() => reset.PerformClick(), Dialogs.Press(DialogResult.OK));
                Assert.Equal("تم تصفير رقم الطلب", Dialogs.Seen.Single());
            }
            else
                Ui.Click(pos, "kryptonButton1");
            Tap(pos, "شاي");
            Save(pos, "BtnAddPrint");
            Assert.Equal("1", TestDb.Scalar("SELECT counter FROM tbBillHeader WHERE number = 3"));
            Close(pos);
        }
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void SideWindowsOpenFromTheScreen(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, menu);
            // Each button opens one side window, owned by the screen, in the order clicked.
            foreach (string button in new[] { "BtnDailySells", "kryptonButton3", "BtnUserCash", "BtnSearchForMat" })
                Ui.Click(pos, button);
            Assert.Equal(new[] { "المبيعات اليومية", "حركة الأصناف", "تقرير المبيعات", "بحث عن صنف" }, pos.OwnedForms.Select(f => f.Text));

            // The add-customer button sits in the customer box.
            object addAgent = pos.GetType().GetField("BtnAddAgent", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(pos);
            Button addAgentButton = (Button)addAgent.GetType().GetField("view", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(addAgent);
            Dialogs.Answer(() => addAgentButton.PerformClick(),
                card => { Ui.Type(card, "TxtName", "سارة"); Ui.ClickLater(card, "BtnSave"); },
                Dialogs.Press(DialogResult.OK));
            // The added customer is shown as code, dash, name. Code 2 is the first customer's
            // code.
            Assert.Equal("2-سارة", Ui.Get<Control>(pos, "TxtSelect").Text);
            foreach (Form side in pos.OwnedForms)
                side.Close();
            Close(pos);
        }
    }

    [Fact]
    public void NewPosMenuReports()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            // Both report items are found anywhere in the menu by caption. Each one opens its
            // window as an owned form.
            foreach (ToolStripMenuItem item in Lang.GetAllMenuStripItems.GetItems(Ui.Get<MenuStrip>(pos, "menuStrip1")).Where(i => i.Text == "مبيعات الاصناف" || i.Text == "تقرير المبيعات"))
                item.PerformClick();
            Assert.Equal(new[] { "حركة الأصناف", "تقرير المبيعات" }, pos.OwnedForms.Select(f => f.Text));
            foreach (Form side in pos.OwnedForms)
                side.Close();
            Close(pos);
        }
    }

    [Fact]
    public void NewPosPrintsAndPreviewsTheLastBillAfterReopening()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form pos = Open(main, NewPos);
            Tap(pos, "بسكويت");
            Save(pos, "button10");
            // The screen is closed and opened again, so printing must find the last saved bill on
            // its own.
            Close(pos);

            pos = Open(main, NewPos);
            string[] printed = Printed(() => Ui.Click(pos, "BtnPrint"));
            Assert.Contains("\tبسكويت\t1\t", printed.Single());

            // The preview is on the print button's menu, at its arrow.
            Button print = Ui.Get<Button>(pos, "BtnPrint");
            // The preview sits on the print button's drop-down menu. The mouse goes down 2 pixels
            // inside the arrow side, which is the left edge when the button is right to left and
            // the right edge otherwise.
            Raise(print, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, print.RightToLeft == RightToLeft.Yes ? 2 : print.Width - 2, 2, 0));
            // The drop-down menu is the button's private "strip" field.
            ContextMenuStrip menu = (ContextMenuStrip)print.GetType().GetField("strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print);
            string preview = null;
            Dialogs.Answer(() => menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "معاينة").PerformClick(),
                window => { preview = Dialogs.All(window).OfType<TextBox>().Single().Text; window.Close(); });
            Assert.Contains("\tبسكويت\t1\t", preview);
            Close(pos);
        }
    }

    [Fact]
    public void FontAndColourSettingsShowOnTheTilesNextTime()
    {
        using (FrmMain main = OpenWithItems())
        {
            Form settings = Open(main, "إعدادات الخط و اللون");
            // Font colour red and tile panel colour yellow are picked. The font dialog's size list
            // is set to 14 and confirmed.
            Dialogs.Answer(() => Ui.Click(settings, "BtnFontColor"), PickColour(Color.Red));
            Dialogs.Answer(() => Ui.Click(settings, "BtnPnlBackColor"), PickColour(Color.Yellow));
            Dialogs.Answer(() => Ui.Click(settings, "BtnFont"), font =>
            {
                Dialogs.All(font).OfType<ListBox>().Single(l => l.Items.Contains("14")).SelectedItem = "14";
                Dialogs.All(font).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Ui.Get<NumericUpDown>(settings, "udColumnsCount").Value = 2;
            // BtnEdit stores the settings after Yes and OK. A screen opened afterwards reads them
            // for its tiles.
            Dialogs.Answer(() => Ui.Click(settings, "BtnEdit"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK));
            settings.Close();

            Form pos = Open(main, NewPos);
            Label name = Dialogs.All(Tiles(pos)[0]).OfType<Label>().Single(l => l.Name == "LblName");
            Assert.Equal(Color.Red.ToArgb(), name.ForeColor.ToArgb());
            Assert.Equal(14f, name.Font.SizeInPoints);
            Assert.Equal(Color.Yellow.ToArgb(), Ui.Get<Control>(pos, "PnlMats").BackColor.ToArgb());
            Assert.Equal(2, Ui.Get<TableLayoutPanel>(pos, "TableLayoutMats").ColumnCount);
            Close(pos);
        }
    }

    /// <summary>Picks a base colour in the colour dialog and confirms it.</summary>
    static Action<Form> PickColour(Color colour)
    {
        return dialog =>
        {
            // The swatch is found by its type name and its InternalColor property, read through
            // reflection. Colours are compared by ARGB because a named colour does not Equal an
            // ARGB one.
            Control cell = Dialogs.All(dialog).First(c => c.GetType().Name == "SmallColorControl"
                && ((Color)c.GetType().GetProperty("InternalColor", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(c)).ToArgb() == colour.ToArgb());
            Raise(cell, "OnClick", EventArgs.Empty);
            Dialogs.All(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        };
    }

    [Theory]
    [InlineData(NewPos)]
    [InlineData(OldPos)]
    public void NetIsWrittenInWords(string menu)
    {
        using (FrmMain main = OpenWithItems())
        {
            AddItem("مشروبات", "عصير", "444", 31);
            Form pos = Open(main, menu);
            Tap(pos, "عصير");
            // 31 and 15% tax: 35.65.
            Assert.Equal("خمسة و ثلاثون ريال  وخمسة و ستون هلله فقط لاغير", Ui.Get<Control>(pos, "amountst").Text);
            Close(pos);
        }
    }

    [Fact]
    public void TilesSearchByKeywordWithinAGroup()
    {
        TestDb.Open();
        AddItem("حلويات", "كعك", "222", 10);
        AddItem("مشروبات", "شاي", "111", 4);
        // The keyword is given for both arguments and the group as the third. Only the cake in the
        // sweets group matches.
        synoro_V2.vwMatInCash.Fill("كع", "كع", "حلويات");
        Assert.Equal(new[] { "كعك" }, synoro_V2.vwMatInCash.lstData.Select(m => m.name));
    }
}

/// <summary>The new POS shares each saved sale with the e-invoicing gateway when ZATCA sharing is on.</summary>
public class PosZatcaTests : IClassFixture<GatewayServer>
{
    /// <summary>
    /// xUnit builds one GatewayServer for the whole class and hands it to each test's constructor.
    /// </summary>
    readonly GatewayServer server;

    public PosZatcaTests(GatewayServer server)
    {
        this.server = server;
    }

    [Fact]
    public void SavedSaleIsSharedWithTheGateway()
    {
        using (FrmMain main = Ui.OpenMain())
        {
            // The save posts to the fixture's URL.
            accountant.Properties.Settings.Default.ZatcaGatewayUrl = server.Url + "generate_invoice_api";
            // Sharing is switched on through the app info flag and the bill settings. The seller
            // fields the shared invoice carries are filled in.
            TestDb.Scalar("UPDATE tbAppInfo SET zact = 1");
            TestDb.Scalar("UPDATE tbBillSettings SET share_zatca = 2");
            TestDb.Scalar("UPDATE tbSMSSettings SET Sender = 'متجر', ShopName = '300000000000003', crn = '1010101010'");
            PosTests.AddItem("حلويات", "كعك", "222", 10);
            Ui.ClickMenu(main, "نقطة البيع");
            Form pos = main.OwnedForms.Last();
            PosTests.Tap(pos, "كعك");
            // After the save's Yes and OK, a third OK answers the sharing success message.
            Dialogs.Answer(() => Ui.Click(pos, "button10"), Dialogs.Press(DialogResult.Yes), Dialogs.Press(DialogResult.OK), Dialogs.Press(DialogResult.OK));
            Assert.Equal("تم مشاركة الفاتورة المحددة بنجاح", Dialogs.Seen.Last());
            // The saved header's qr_code changes from "0" once the gateway has answered.
            Assert.NotEqual("0", TestDb.Scalar("SELECT qr_code FROM tbBillHeader"));
            pos.Close();
        }
    }
}
