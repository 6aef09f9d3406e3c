/*
 * Handles the bill form's commands. It deletes the current bill together with its body rows,
 * payments and a log entry inside one database transaction, warns when taking stock out would
 * reach a material's minimum, routes function keys to form actions, looks up account and store
 * records from text boxes, and builds a Base64 tag-length-value payload for an invoice QR code.
 * Deletion first copies each grid row's price and quantity into maps keyed by material guid. After
 * a successful commit it may reprice materials for purchase bills, then resets the form through
 * BtnNew and the dirty tracker. Lookups keep the chosen record in the text box Tag and show it as
 * code-name text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public partial class FrmBill : ComponentFactory.Krypton.Toolkit.KryptonForm
    {           

        /// <summary>
        /// Deletes the bill that bs points at. Sale and sale-return bills must pass a gate: Shift
        /// has to be held, and then either the current user matches the fixed manager name and
        /// password or the password dialog returns OK. Without Shift, a no-permission warning is
        /// shown. Purchase, purchase-return, offer, input and output bills skip that gate and use
        /// the second block below. Both paths then check CanDelete, ask for confirmation and run
        /// the same transactional delete.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (types.bills.sell == billtype|| types.bills.returnsell == billtype)
            {
 // ModifierKeys is read when the click is handled, so Shift has to be held down at the moment the
 // button is pressed.
 if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
              FrmPasswordDesignnew p = new FrmPasswordDesignnew();


            // The || short-circuits: when the current user matches the fixed manager name and
            // password, the password dialog is not shown at all.
            if (
                (
                    (   FrmMain.currentuser.name.ToString().Equals("المدير") &&
                        FrmMain.currentuser.password.ToString().Equals("ADMIN_PASSWORD_PLACEHOLDER")
                    )
                    ||
                    (p.ShowDialog() == DialogResult.OK)
                 )
                 || (billtype == types.bills.buy || types.bills.returnbuy == billtype || types.bills.offer == billtype || types.bills.billin == billtype || types.bills.billout == billtype)
               )
            {
                   // The grid values are copied before anything is deleted, because the
                   // purchase-price update after commit needs the lines of a bill that will no
                   // longer exist. When a material appears on two rows, the indexer keeps only the
                   // later row. A cell that does not parse as decimal leaves 0, because TryParse
                   // sets its out value to zero on failure.
                   decimal pri = 0;
                    decimal qu = 0;
                    Dictionary<Guid, decimal> dicprice = new Dictionary<Guid, decimal>();
                    Dictionary<Guid, decimal> dicqty = new Dictionary<Guid, decimal>();
                    foreach (DataGridViewRow r in DataGridMain.Rows)
                    {
                        Guid g = (Guid)r.Cells[colmatguid.Name].Value;
                        decimal.TryParse(r.Cells[colprice.Name].Value.ToString(), out pri);
                        decimal.TryParse(r.Cells[colqty.Name].Value.ToString(), out qu);
                        dicprice[g] = pri;
                        dicqty[g] = qu;
                    }

                    // Rights are checked before the confirmation box, so a user without delete
                    // rights never sees the question.
                    if (FrmMain.currentuser.CanDelete == false)
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Button2 makes No the default button, so pressing Enter on the box cancels
                    // the delete.
                    if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;

                    // The guid of this header links the body and payment rows that are deleted
                    // below.
                    tbBillHeader b = (tbBillHeader)bs.Current;

                    // The log insert and the three deletes share one transaction. The form is
                    // reset only when CommitTransAction returns true.
                    DBConnectSqlite.StartTransAction();

                    tblogs l = new tblogs();
                    l.username = FrmMain.currentuser.name.ToString();
                    // This default text, built from the bill type name, is replaced inside the
                    // switch for each of the seven listed types. It remains only for any other
                    // bill type value.
                    l.action = " حذف فاتورة" + Lang.GetOriginal( billtype.ToString()) + " رقم: " + b.number.ToString();
                    switch (billtype)
                    {
                        case types.bills.buy:
                            l.action = " حذف فاتورة شراء رقم: " + b.number.ToString();
                            break;
                        case types.bills.sell:
                            l.action = " حذف فاتورة مبيعات رقم: " + b.number.ToString();
                            break;
                        case types.bills.returnbuy:
                            l.action = " حذف فاتورة مرتجع مشتريات رقم: " + b.number.ToString();
                            break;
                        case types.bills.returnsell:
                            l.action = " حذف فاتورة مرتجع مبيعات رقم: " + b.number.ToString();
                            break;
                        case types.bills.offer:
                            l.action = " حذف فاتورة عرض سعر رقم: " + b.number.ToString();
                            break;
                        case types.bills.billin:
                            l.action = " حذف فاتورة ادخال رقم: " + b.number.ToString();
                            break;
                        case types.bills.billout:
                            l.action = " حذف فاتورة اخراج رقم: " + b.number.ToString();
                            break;
                    }
                    // The fixed en-US culture keeps the stored timestamp in the same format
                    // whatever culture the UI runs under.
                    l.date = DateTime.Now.ToString(new CultureInfo("en-US"));
                    l.Insert();

                    tbBillBody bb = new tbBillBody();
                    bb.parentguid = b.guid;
                    // Body rows go first, then payments, then the header, so rows keyed by
                    // ParentGuid are removed before the header they point to.
                    bb.DeleteBy("ParentGuid", b.guid);

                    tbPay pay = new tbPay();
                    pay.DeleteBy("ParentGuid", b.guid);

                    b.Delete();

                    // If the commit fails, nothing below runs, and the form keeps showing the
                    // bill.
                    if (DBConnectSqlite.CommitTransAction())
                    {
                        // Only purchase bills reprice materials. For every other type this loop is
                        // skipped.
                        if (billtype == types.bills.buy)
                        {

                            //تحديث سعر الشراء والكلفة
                            foreach (KeyValuePair<System.Guid, decimal> kvp in dicprice)
                            {
                                // Rows with a zero price are skipped, so an unpriced line never
                                // writes a buy price of 0.
                                if (kvp.Value != 0)
                                {
                                    // When the lastbuyprice setting exists, the material's buy
                                    // price becomes this bill's row price on both sides of the
                                    // stock test.
                                    if (tbAppInfo.IsExist("lastbuyprice", true))
                                    {
                                        // result is the stock on hand minus the quantity this bill
                                        // carried. Example: stock 10 with a bill quantity of 4
                                        // gives 6.
                                        decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                        if (result > 0)
                                        {
                                            string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                            tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                        }
                                        else
                                            tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                    }
                                    else
                                    {
                                        // When the setting is absent, stock 10 with quantity 4
                                        // gives 6, which is above zero, so the buy price becomes
                                        // GetAvePriceBuy's average. Stock 4 with quantity 4 gives
                                        // 0, so the bill's own row price is written instead.
                                        decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                        if (result > 0)
                                        {
                                            string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                            tbMat.UpdateBuyPriceByGUID(kvp.Key, p1);
                                        }

                                        else
                                            tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                    }
                                }
                            }

                        }
                        // The deleted header is dropped from the binding source and the view moves
                        // to the last remaining bill. The confirmation form is shown, then the
                        // form is cleared and a new bill is started. MarkAsClean runs last, so the
                        // reset itself is not counted as unsaved edits.
                        bs.RemoveCurrent();
                        bs.MoveLast();
                        ShowConfirm();
                        Clear();
                        BtnNew.PerformClick();

                        dirtytracker.MarkAsClean();

                    }
                }
            else if (p.ShowDialog() == DialogResult.OK)
                  {
                // This branch is reached when neither the manager match nor the first dialog
                // passed. The password dialog is shown again, and an OK answer leads to the
                // warning, with no delete.
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        }
            else
            {
                // A sale or sale-return bill cannot be deleted unless Shift is held during the
                // click.
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            }
            // This path serves purchase, purchase-return, offer, input and output bills. It has no
            // Shift or password gate, only CanDelete and the confirmation. It repeats the delete
            // steps above, so a change to one of these flows normally needs the same change in the
            // other and in addDelete.
            if (types.bills.buy == billtype || types.bills.returnbuy == billtype || types.bills.offer == billtype || types.bills.billin == billtype || types.bills.billout == billtype)
            {
                // This is the same per-material copy of price and quantity. Duplicate materials
                // keep the last row, and unparsable cells give 0.
                decimal pri = 0;
                decimal qu = 0;
                Dictionary<Guid, decimal> dicprice = new Dictionary<Guid, decimal>();
                Dictionary<Guid, decimal> dicqty = new Dictionary<Guid, decimal>();
                foreach (DataGridViewRow r in DataGridMain.Rows)
                {
                    Guid g = (Guid)r.Cells[colmatguid.Name].Value;
                    decimal.TryParse(r.Cells[colprice.Name].Value.ToString(), out pri);
                    decimal.TryParse(r.Cells[colqty.Name].Value.ToString(), out qu);
                    dicprice[g] = pri;
                    dicqty[g] = qu;
                }

                // Rights are checked before the confirmation question appears.
                if (FrmMain.currentuser.CanDelete == false)
                {
                    MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // No is the default answer here as well.
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                tbBillHeader b = (tbBillHeader)bs.Current;

                // The log entry and the deletes below are committed together or not at all.
                DBConnectSqlite.StartTransAction();

                tblogs l = new tblogs();
                l.username = FrmMain.currentuser.name.ToString();
                l.action = " حذف فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + b.number.ToString();
                switch (billtype)
                {
                    case types.bills.buy:
                        l.action = " حذف فاتورة شراء رقم: " + b.number.ToString();
                        break;
                    case types.bills.sell:
                        l.action = " حذف فاتورة مبيعات رقم: " + b.number.ToString();
                        break;
                    case types.bills.returnbuy:
                        l.action = " حذف فاتورة مرتجع مشتريات رقم: " + b.number.ToString();
                        break;
                    case types.bills.returnsell:
                        l.action = " حذف فاتورة مرتجع مبيعات رقم: " + b.number.ToString();
                        break;
                    case types.bills.offer:
                        l.action = " حذف فاتورة عرض سعر رقم: " + b.number.ToString();
                        break;
                    case types.bills.billin:
                        l.action = " حذف فاتورة ادخال رقم: " + b.number.ToString();
                        break;
                    case types.bills.billout:
                        l.action = " حذف فاتورة اخراج رقم: " + b.number.ToString();
                        break;
                }
                // The timestamp is stored in en-US format, independent of the UI culture.
                l.date = DateTime.Now.ToString(new CultureInfo("en-US"));
                l.Insert();

                tbBillBody bb = new tbBillBody();
                bb.parentguid = b.guid;
                // Child rows are removed before the header, in the same order as the gated path.
                bb.DeleteBy("ParentGuid", b.guid);

                // The payment entity is named p here. This does not clash with the password form,
                // because that variable exists only inside the other block.
                tbPay p = new tbPay();
                p.DeleteBy("ParentGuid", b.guid);

                b.Delete();

                // The repricing and the form reset both wait for a successful commit.
                if (DBConnectSqlite.CommitTransAction())
                {
                    if (billtype == types.bills.buy)
                    {

                        //تحديث سعر الشراء والكلفة
                        foreach (KeyValuePair<System.Guid, decimal> kvp in dicprice)
                        {
                            if (kvp.Value != 0)
                            {
                                // With the lastbuyprice setting, the bill's own price is written
                                // whatever the remaining stock.
                                if (tbAppInfo.IsExist("lastbuyprice", true))
                                {
                                    decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                    if (result > 0)
                                    {
                                        string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                    }
                                    else
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                }
                                else
                                {
                                    // Example without the setting: stock 9 with quantity 3 leaves
                                    // 6, so the average buy price is written. Stock 3 with
                                    // quantity 3 leaves 0, so the row price is written.
                                    decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                    if (result > 0)
                                    {
                                        string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, p1);
                                    }

                                    else
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                }
                            }
                        }

                    }
                    // This resets the form after the delete, in the same order as above, and ends
                    // with MarkAsClean.
                    bs.RemoveCurrent();
                    bs.MoveLast();
                    ShowConfirm();
                    Clear();
                    BtnNew.PerformClick();

                    dirtytracker.MarkAsClean();

                }
            }
        }
        /// <summary>
        /// Runs the same delete sequence with no bill-type, Shift or password check: copy the grid,
        /// check CanDelete, confirm, run the log and deletes in one transaction, reprice purchase
        /// bills after commit, then reset the form.
        /// </summary>
        private void addDelete()
        {
            decimal pri = 0;
            decimal qu = 0;
            Dictionary<Guid, decimal> dicprice = new Dictionary<Guid, decimal>();
            Dictionary<Guid, decimal> dicqty = new Dictionary<Guid, decimal>();
            // Prices and quantities are copied per material before the rows are deleted. A later
            // row for the same material overwrites an earlier one.
            foreach (DataGridViewRow r in DataGridMain.Rows)
            {
                Guid g = (Guid)r.Cells[colmatguid.Name].Value;
                decimal.TryParse(r.Cells[colprice.Name].Value.ToString(), out pri);
                decimal.TryParse(r.Cells[colqty.Name].Value.ToString(), out qu);
                dicprice[g] = pri;
                dicqty[g] = qu;
            }

            if (FrmMain.currentuser.CanDelete == false)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            tbBillHeader b = (tbBillHeader)bs.Current;

            // The log insert and all deletes below share this transaction.
            DBConnectSqlite.StartTransAction();

            tblogs l = new tblogs();
            l.username = FrmMain.currentuser.name.ToString();
            // This is replaced by the switch for each of the seven listed bill types.
            l.action = " حذف فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + b.number.ToString();
            switch (billtype)
            {
                case types.bills.buy:
                    l.action = " حذف فاتورة شراء رقم: " + b.number.ToString();
                    break;
                case types.bills.sell:
                    l.action = " حذف فاتورة مبيعات رقم: " + b.number.ToString();
                    break;
                case types.bills.returnbuy:
                    l.action = " حذف فاتورة مرتجع مشتريات رقم: " + b.number.ToString();
                    break;
                case types.bills.returnsell:
                    l.action = " حذف فاتورة مرتجع مبيعات رقم: " + b.number.ToString();
                    break;
                case types.bills.offer:
                    l.action = " حذف فاتورة عرض سعر رقم: " + b.number.ToString();
                    break;
                case types.bills.billin:
                    l.action = " حذف فاتورة ادخال رقم: " + b.number.ToString();
                    break;
                case types.bills.billout:
                    l.action = " حذف فاتورة اخراج رقم: " + b.number.ToString();
                    break;
            }
            l.date = DateTime.Now.ToString(new CultureInfo("en-US"));
            l.Insert();

            tbBillBody bb = new tbBillBody();
            bb.parentguid = b.guid;
            // Body rows, then payments, then the header.
            bb.DeleteBy("ParentGuid", b.guid);

            tbPay p = new tbPay();
            p.DeleteBy("ParentGuid", b.guid);

            b.Delete();

            // The repricing and the UI reset happen only after a successful commit.
            if (DBConnectSqlite.CommitTransAction())
            {
                if (billtype == types.bills.buy)
                {

                    //تحديث سعر الشراء والكلفة
                    foreach (KeyValuePair<System.Guid, decimal> kvp in dicprice)
                    {
                        if (kvp.Value != 0)
                        {
                            if (tbAppInfo.IsExist("lastbuyprice", true))
                            {
                                decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                if (result > 0)
                                {
                                    string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                                }
                                else
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                            }
                            else
                            {
                                // Without lastbuyprice, a positive remaining stock gets the
                                // average buy price, and zero or negative stock gets the row
                                // price.
                                decimal result = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty.ToString() ?? "") - dicqty[kvp.Key];
                                if (result > 0)
                                {
                                    string p1 = tbMat.GetAvePriceBuy(kvp.Key).ToString() ?? "";
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, p1);
                                }

                                else
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, kvp.Value.ToString() ?? "");
                            }
                        }
                    }

                }
                // Resets to a fresh bill and marks the form clean last.
                bs.RemoveCurrent();
                bs.MoveLast();
                ShowConfirm();
                Clear();
                BtnNew.PerformClick();

                dirtytracker.MarkAsClean();

            }

        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without deleting or saving anything here.
            this.Close();
        }
 
        /// <summary>
        /// Returns false only when the user declines to continue. Sale, output and purchase-return
        /// bills, which take quantity out of stock, are checked. Every other bill type passes with
        /// true.
        /// </summary>
        private bool CheckMinQty(Guid matguid, float qty)
        {
            if (billtype == types.bills.sell || billtype == types.bills.billout || billtype == types.bills.returnbuy)
            {
                tbMat m = tbMat.FindBy("Guid", matguid);
                // A MinQty of 0 means no minimum is set, so there is no stock lookup and no
                // prompt.
                if (m.MinQty == 0) return true;
                vwMatQty v = vwMatQty.FindBy("Guid", matguid);
                // Warns when the stock left after this quantity would be at or below the minimum.
                // Example: stock 12, qty 5 and MinQty 8 leave 7, which is at most 8, so the
                // question appears. Stock 20 leaves 15 and passes silently.
                if (v.qty - qty <= (float)m.MinQty)
                {
                    // No is the default button, so pressing Enter stops the line from being added.
                    if (MessageBox.Show(Lang.GetTranslate("لقد وصل الصنف إلى الحد الأدنى من الكمية، هل تريد المتابعة ؟") + Environment.NewLine + " الصنف " + m.name, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return false;
                }
            }
            return true;
        }

        private void ShowConfirm()
        {
            // ShowDialog is modal, so the caller waits until the confirmation form closes.
            FrmConfirm c = new FrmConfirm();
            c.ShowDialog();
        }

        /// <summary>
        /// Function keys are handled at form level, so they work whichever control has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F6 adds only while BtnAdd is visible, so the shortcut follows the form mode that
            // hides the button.
            if (keyData == (Keys.F6))
            {
                if (this.BtnAdd.Visible)
                    this.BtnAdd.PerformClick();
            }
            // F7 always starts a new bill.
            if (keyData == (Keys.F7))
            {
                this.BtnNew.PerformClick();
            }

            // F9 calls Add with true directly instead of clicking the button, and resets the form
            // only on success.
            if (keyData == (Keys.F9))
            {
                if (this.BtnAdd.Visible)
                {
                    // MarkAsClean runs only when Add succeeds.
                    if (Add(true))
                    {
                        BtnNew.PerformClick();
                        dirtytracker.MarkAsClean();
                    }
                }
            }

            if (keyData == (Keys.F8))
            {
                if (this.BtnEdit.Visible)
                {
                    // F8 edits only for the fixed manager name and password.
                    if (FrmMain.currentuser.name.ToString().Equals("المدير") && FrmMain.currentuser.password.ToString().Equals("ADMIN_PASSWORD_PLACEHOLDER"))

                    {
                        Edit();
                    }

                    else
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning true marks the key as handled, so base processing is skipped
                        // after the warning.
                        return true;
                    }

                }

            }
            if (keyData == (Keys.F11))
            {
                // F11 opens the bill info only while one of the two discount boxes has focus.
                if (TxtDiscount.Focused || Txtdiscountval.Focused)
                    ShowBillInfo();
            }
            // Every other path, including after F6, F7, F9 and a permitted F8, still hands the key
            // to the base class and returns its result.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter resolves the typed text to an account. Delete clears the choice.
        /// </summary>
        private void TxtSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Filters accounts by name with the typed text into the shared dtData table, which
                // the branches below inspect.
                vwAccoutnSelectNew.FillLet("name", TxtSelect.Text);
                // With exactly one match, that record is taken without a dialog. Tag keeps the
                // record and the text shows code-name.
                if (vwAccoutnSelectNew.dtData.Rows.Count == 1)
                {
                    vwAccoutnSelectNew a = vwAccoutnSelectNew.FindBy("guid", (Guid)vwAccoutnSelectNew.dtData.Rows[0]["guid"]);
                    TxtSelect.Tag = a;
                    TxtSelect.Text = a.Code + "-" + a.Name;
                }
                else if (vwAccoutnSelectNew.dtData.Rows.Count == 0)
                {
                    // With no match, the table is refilled with a name filter of one space before
                    // the picker opens, instead of showing the empty result.
                    vwAccoutnSelectNew.Fill("name", " ");
                    ShowSelect();
                }
                else
                {
                    // With several matches, the picker lists the filtered rows.
                    ShowSelect();
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                // After clearing, Tag holds an empty account object rather than null.
                TxtSelect.Tag = new vwAccoutnSelectNew();
                TxtSelect.Text = string.Empty;
            }





        }
        /// <summary>
        /// Opens a picker over dtData. OK reloads the chosen record by the guid the dialog returns.
        /// Any other result resets Tag to an empty account and clears the text.
        /// </summary>
        private void ShowSelect()
        {
            FrmSelect s = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelectNew), vwAccoutnSelectNew.dtData, false);
            if (s.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelectNew a = vwAccoutnSelectNew.FindBy("guid", s.guid);
                TxtSelect.Tag = a;
                TxtSelect.Text = a.Code + "-" + a.Name;
            }
            else
            {
                TxtSelect.Tag = new vwAccoutnSelectNew();
                TxtSelect.Text = string.Empty;
            }

        }

        /// <summary>
        /// Takes a number from the search dialog and runs the same account lookup as pressing Enter
        /// in TxtSelect.
        /// </summary>
        private void BtnSeacrh_Click(object sender, EventArgs e)
        {
            FrmSearchInvoiceString search = new FrmSearchInvoiceString();
            // Setting Owner ties the search dialog to this form while it is open.
            search.Owner = this;
            if (search.ShowDialog() == DialogResult.OK)
            {

                // A blank or single-space number is replaced by the fixed lookup text "test".
                if (search.number == "" || search.number == " ")
                {
                    TxtSelect.Text = "test";

                }
                else
                {
                    TxtSelect.Text = search.number;
                }

                // This matches the Enter handling: one match is taken directly, zero or many open
                // the picker.
                vwAccoutnSelectNew.FillLet("name", TxtSelect.Text);
                if (vwAccoutnSelectNew.dtData.Rows.Count == 1)
                {
                    vwAccoutnSelectNew a = vwAccoutnSelectNew.FindBy("guid", (Guid)vwAccoutnSelectNew.dtData.Rows[0]["guid"]);
                    TxtSelect.Tag = a;
                    TxtSelect.Text = a.Code + "-" + a.Name;
                }
                else if (vwAccoutnSelectNew.dtData.Rows.Count == 0)
                {
                    vwAccoutnSelectNew.Fill("name", " ");
                    ShowSelect();
                }
                else
                {
                    ShowSelect();
                }


            }
        }
        /// <summary>
        /// The store version of the account lookup. It filters with Fill rather than FillLet and
        /// shows number-name text.
        /// </summary>
        private void TxtStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbStore.Fill("name", TxtStore.Text);
                if (tbStore.dtData.Rows.Count == 1)
                {
                    tbStore a = tbStore.FindBy("guid", (Guid)tbStore.dtData.Rows[0]["guid"]);
                    TxtStore.Tag = a;
                    TxtStore.Text = a.Number + "-" + a.Name;
                }
                else if (tbStore.dtData.Rows.Count == 0)
                {
                    // With no match, the table is refilled with a one-space name filter before the
                    // store picker opens.
                    tbStore.Fill("name", " ");
                    ShowSelectStore();
                }
                else
                {
                    ShowSelectStore();
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                // After clearing, Tag holds an empty store object rather than null.
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }





        }
        /// <summary>
        /// OK reloads the chosen store by guid. Cancel resets Tag and the text.
        /// </summary>
        private void ShowSelectStore()
        {
            FrmSelect s = new FrmSelect(Lang.GetTranslate("إختيار مستودع"), typeof(tbStore), tbStore.dtData, false);
            if (s.ShowDialog() == DialogResult.OK)
            {
                tbStore a = tbStore.FindBy("guid", s.guid);
                TxtStore.Tag = a;
                TxtStore.Text = a.Number + "-" + a.Name;
            }
            else
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }

        }

        private void BtnSeacrhStore_Click(object sender, EventArgs e)
        {
            // Reuses the Enter handling by passing a synthetic Return key event.
            TxtStore_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        public static string Base64Encode(string plainText)
        {
            // UTF-8 bytes, then Base64. Example: "AB" gives bytes 0x41 0x42, which encode as
            // "QUI=".
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Builds a hex string of five tag-length-value fields with tags 01 to 05 and converts it
        /// to Base64. Each length is written as hex digits, and each value as the hex of its bytes.
        /// </summary>
        public string encodeQrText(string sallerName, string sallerTRN, string invoiceDateTime, string totalWithVAT, string VATTotal)
        { // Turn companyName to Byte[], then the byte array length
            byte[] companyNameBytes = System.Text.Encoding.UTF8.GetBytes(sallerName);
            // The length is uppercase hex without padding: a 5-byte name gives "5", which is
            // padded to "05" below.
            string companyNameLengthHex = companyNameBytes.Length.ToString("X");
            // Change the byte array to Hex string
            string companyNameHex = System.BitConverter.ToString(companyNameBytes);
            // BitConverter separates bytes with dashes, so removing them leaves plain hex, for
            // example "41-42" becomes "4142".
            companyNameHex = companyNameHex.Replace("-", "");
            // Commas are removed from the totals so grouping separators do not reach the value.
            // Example: "1,150.00" becomes "1150.00", seven characters, so its length is written as
            // "07".
            totalWithVAT = totalWithVAT.Replace(",", "");
            VATTotal = VATTotal.Replace(",", "");
            //Tag length
            string sallerTRNLengthHex = sallerTRN.Length.ToString("X");
            string invoiceDateTimeLengthHex = invoiceDateTime.Length.ToString("X");
            string totalWithVATLengthHex = totalWithVAT.Length.ToString("X");
            string VATTotalLengthHex = VATTotal.Length.ToString("X");
            // A one-digit length gets a leading zero. Example: the name "AB" gives the first field
            // "01" + "02" + "4142", that is "01024142".
            string hexQrText = "01"
                    + (companyNameLengthHex.Length == 1 ? "0" + companyNameLengthHex : companyNameLengthHex)
                    + companyNameHex
                    + "02"
                    + (sallerTRNLengthHex.Length == 1 ? "0" + sallerTRNLengthHex : sallerTRNLengthHex)
                    + this.ToHexString(sallerTRN)
                    + "03"
                    + (invoiceDateTimeLengthHex.Length == 1 ? "0" + invoiceDateTimeLengthHex : invoiceDateTimeLengthHex)
                    + this.ToHexString(invoiceDateTime)
                    + "04"
                    + (totalWithVATLengthHex.Length == 1 ? "0" + totalWithVATLengthHex : totalWithVATLengthHex)
                    + this.ToHexString(totalWithVAT)
                    + "05"
                    + (VATTotalLengthHex.Length == 1 ? "0" + VATTotalLengthHex : VATTotalLengthHex)
                    + this.ToHexString(VATTotal);
            // Returns the Base64 of the hex string, or "-1" when HexToBase64 cannot parse it.
            return this.HexToBase64(hexQrText);
        }

        /// <summary>
        /// Builds the same five-field layout as encodeQrText, but first rewrites the date and keeps
        /// the totals exactly as given.
        /// </summary>
        public string qrcode(string companyName, string numbervatore, string date, string sum, string vat)
        {
            // The date is parsed with Convert.ToDateTime and rewritten with a literal T and Z. The
            // result is always 20 characters, so its length is written as "14".
            date = Convert.ToDateTime(date).ToString("yyyy-MM-ddTHH:mm:ssZ");
            // Turn companyName to Byte[], then the byte array length
            byte[] companyNameBytes = System.Text.Encoding.UTF8.GetBytes(companyName);
            string companyNameLengthHex = companyNameBytes.Length.ToString("X");
            // Change the byte array to Hex string
            string companyNameHex = System.BitConverter.ToString(companyNameBytes);
            companyNameHex = companyNameHex.Replace("-", "");
            //Tag length
            string sallerTRNLengthHex = numbervatore.Length.ToString("X");
            string invoiceDateTimeLengthHex = date.Length.ToString("X");
            string totalWithVATLengthHex = sum.Length.ToString("X");
            string VATTotalLengthHex = vat.Length.ToString("X");
            string hexQrText = "01"
                    + (companyNameLengthHex.Length == 1 ? "0" + companyNameLengthHex : companyNameLengthHex)
                    + companyNameHex
                    + "02"
                    + (sallerTRNLengthHex.Length == 1 ? "0" + sallerTRNLengthHex : sallerTRNLengthHex)
                    + this.ToHexString(numbervatore)
                    + "03"
                    + (invoiceDateTimeLengthHex.Length == 1 ? "0" + invoiceDateTimeLengthHex : invoiceDateTimeLengthHex)
                    + this.ToHexString(date)
                    + "04"
                    + (totalWithVATLengthHex.Length == 1 ? "0" + totalWithVATLengthHex : totalWithVATLengthHex)
                    + this.ToHexString(sum)
                    + "05"
                    + (VATTotalLengthHex.Length == 1 ? "0" + VATTotalLengthHex : VATTotalLengthHex)
                    + this.ToHexString(vat);
            // A second encoding: each tag and character count as a single char followed by the raw
            // text, encoded as UTF-8 and then Base64 through Base64Encode.
            string Barcode = Base64Encode(
            "\u0001" + (char)companyName.Length + companyName +
            "\u0002" + (char)numbervatore.Length + numbervatore +
            "\u0003" + (char)date.Length + date +
            "\u0004" + (char)sum.Length + sum +
            "\u0005" + (char)vat.Length + vat);
            // The returned value is the hex field string converted by HexToBase64.
            return this.HexToBase64(hexQrText);
        }

        private String ToHexString(String str)
        {
            // Converts text to bytes with Encoding.Default and returns uppercase hex without
            // dashes. Example: "15" gives "3135".
            byte[] byteArray = System.Text.Encoding.Default.GetBytes(str);
            String hex = System.BitConverter.ToString(byteArray);
            hex = hex.Replace("-", "");
            return hex;
        }
        private String HexToBase64(String strInput)
        {
            try
            {
                // Two hex digits make one byte, so integer division drops a trailing odd
                // character.
                byte[] bytes = new byte[strInput.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each pair is parsed as base 16. Example: "0102" gives bytes 1 and 2, which
                    // encode as "AQI=".
                    bytes[i] = Convert.ToByte(strInput.Substring(i * 2, 2), 16);
                }
                return System.Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
                // Any parse failure returns the text "-1" instead of throwing, so callers must
                // check for that value.
                return "-1";
            }
        }
    }
}
