/*
 * Runs the bill form's commands: editing and deleting the current bill, keyboard shortcuts,
 * account and store lookups, and printing. Edit and BtnDelete_Click work on the record in
 * bs.Current and on the selections kept in TxtSelect.Tag and TxtStore.Tag. They make their
 * database changes inside one DBConnectSqlite transaction and refresh the form only when the
 * commit succeeds. The print paths load a .frx layout, fill the static dtData tables of
 * tbBillHeader, vwBills, tbAccount and vwBillBody for one bill, and register them under fixed
 * names. They then drop or replace the title and footer bands and pass in a Base64
 * tag-length-value string built by encodeQrText. FillBillBody pads the grid's table with blank
 * numbered rows before binding it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Globalization;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using System.Linq;
using System.Management;
using System.Text;
using System.Data.SqlTypes;



namespace DataBaseTemplate
{
    public partial class FrmPointOfSell : KryptonForm
    {

        /// <summary>
        /// Prints the bill with the given guid straight to the default printer with no print
        /// dialog. It removes the layout's title band instead of swapping in the header layout. It
        /// also registers vwBillPrint under "print", which the other print paths do not.
        /// </summary>
        private void PrintFromGuidWithout(Guid guid)
        {
            Report rptiner = new Report();

            // The bill is looked up by guid, but the QR total and fee come from the form's
            // LblTotalNet and TxtMatFee, so they reflect what is on screen.
            tbBillHeader currec = tbBillHeader.FindBy("Guid", guid); ;
            Reports.InitReport(rptiner, filenamerpt);

            tbSMSSettings smsInfo = new tbSMSSettings();
            DateTime curr = System.DateTime.Now; ;
            string total = LblTotalNet.Text;
            string matfee = TxtMatFee.Text;
            var currentTime = curr.ToString() ?? "";
            // Formatting the current time and parsing it back with the same culture drops the
            // sub-second part. The result is a fixed "yyyy-MM-dd HH:mm:ss" string, so the QR date
            // does not depend on the machine's regional format.
            string date1 = Convert.ToDateTime(currentTime).ToString("yyyy-MM-dd HH:mm:ss");
            string encodedQR = encodeQrText(smsInfo.getSender(), smsInfo.getShopName(), date1, total, matfee);
            rptiner.SetParameterValue("QR", encodedQR);
            rptiner.SetParameterValue("taxnumber", smsInfo.getShopName());
            rptiner.SetParameterValue("UserName", FrmMain.currentuser.name);

            // Only the two pay-type literals tested here take their payment lines from
            // GetPayement. Any other stored pay type prints the Paymentsforcahsbill field instead.
            if (currec.paytype.Equals("آجل"))
            {
                rptiner.SetParameterValue("payments", GetPayement(currec));
            }
            else if (currec.paytype.Equals("شبكة"))
            {
                rptiner.SetParameterValue("payments", GetPayement(currec));
            }
            else
                rptiner.SetParameterValue("payments", Paymentsforcahsbill);
            tbBillHeader.Fill(currec.guid);
            rptiner.RegisterData(tbBillHeader.dtData, "data");
            // The rows are translated in place after registration. The report reads this same
            // DataTable when it prints, so it shows the translated pay type.
            foreach (DataRow dtr in tbBillHeader.dtData.Rows)
            {
                dtr["paytype"] = Lang.GetTranslate(dtr["paytype"].ToString());
            }

            vwBills.Fill(currec.guid);
            rptiner.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dtr in vwBills.dtData.Rows)
            {
                dtr["billtype"] = Lang.GetTranslate(dtr["billtype"].ToString());
            }
            tbAccount.Fill(currec.accountguid);
            rptiner.RegisterData(tbAccount.dtData, "accdata");
            vwBillBody.Fill("ParentGuid", currec.guid);
            rptiner.RegisterData(vwBillBody.dtData, "bodydata");
            rptiner.PrintSettings.ShowDialog = false;
            vwBillPrint.Fill("guid", currec.guid);
            rptiner.RegisterData(vwBillPrint.dtData, "print");
            Report rptHeader = new Report();
            Reports.InitReport(rptHeader, "header.frx");

            Report rptFooter = new Report();
            Reports.InitReport(rptFooter, "footer.frx");
            // Only the first ReportPage of the layout is adjusted. A layout without a page makes
            // First throw.
            var Reportpage = rptiner.AllObjects.OfType<ReportPage>().First();
            if (Reportpage.ReportTitle == null) { }
            else
            {
                Reportpage.ReportTitle = null;
            }

            var pageFooter = Reportpage.PageFooter;
            // The footer is replaced only when the layout already has one. It takes the first
            // PageFooterBand found in footer.frx.
            if (pageFooter == null) { }
            else
                Reportpage.PageFooter = rptFooter.AllObjects.OfType<PageFooterBand>().First();
            rptiner.Print();
        }

        /// <summary>
        /// Saves a new bill through Add(false); F9 uses the same path with true. The barcode box
        /// gets focus again whether or not the save succeeded, so entry can continue.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (Add(false))
            {
                // Starting a new bill is done before clearing the dirty flag, so the blank form is
                // not reported as having unsaved changes.
                BtnNew.PerformClick();
                dirtytracker.MarkAsClean();
            }

            DataGridMain.MoveToColumn(this.colMat.Name);
            TxtBarCode.TabIndex = 0;
            this.TxtBarCode.Focus();
        }

        /// <summary>
        /// Saves changes to the bill in bs.Current and returns false at the first failed check. The
        /// checks run in order: edit permission, account, store, an optional confirmation, per-row
        /// stock and price limits, and at least one material row. Body rows, payments and the
        /// header update are written inside one transaction.
        /// </summary>
        private bool Edit()
        {
            if (!FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            tbBillHeader currec = (tbBillHeader)bs.Current;
            // Copies the form's bound control values into the current record before the fields set
            // explicitly further down.
            DataGUIAttribute.AssignObjectValues(this, currec);

            vwAccoutnSelect selectacc = (vwAccoutnSelect)TxtSelect.Tag;
            // TxtSelect.Tag holds an empty vwAccoutnSelect after Delete or a cancelled picker, so
            // an empty Guid means no account was chosen.
            if (selectacc.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            tbStore store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (ShowConfirmMSG)
            {
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                  == DialogResult.No)
                    return false;
            }
            // The log row is inserted before the row checks below and before the transaction
            // starts. The switch overwrites the generic text for every known bill type.
            tblogs dlogs = new tblogs();
            dlogs.username = FrmMain.currentuser.name.ToString();
            dlogs.action = " تعديل فاتورة" + Lang.GetOriginal(billtype.ToString())
                           + " رقم: " + currec.number.ToString();
            switch (billtype)
            {
                case types.bills.buy:
                    dlogs.action = " تعديل فاتورة شراء رقم: " + currec.number.ToString();
                    break;
                case types.bills.sell:
                    dlogs.action = " تعديل فاتورة مبيعات رقم: " + currec.number.ToString();
                    break;
                case types.bills.returnbuy:
                    dlogs.action = " تعديل فاتورة مرتجع مشتريات رقم: " + currec.number.ToString();
                    break;
                case types.bills.returnsell:
                    dlogs.action = " تعديل فاتورة مرتجع مبيعات رقم: " + currec.number.ToString();
                    break;
                case types.bills.offer:
                    dlogs.action = " تعديل فاتورة عرض سعر رقم: " + currec.number.ToString();
                    break;
                case types.bills.billin:
                    dlogs.action = " تعديل فاتورة ادخال رقم: " + currec.number.ToString();
                    break;
                case types.bills.billout:
                    dlogs.action = " تعديل فاتورة اخراج رقم: " + currec.number.ToString();
                    break;
            }
            DateTime date = System.DateTime.Now;
            string culturename = "en-US";
            // The date is written with the en-US culture so that log dates have the same text
            // format on any machine.
            CultureInfo culture = new CultureInfo(culturename);
            dlogs.date = date.ToString(culture);
            dlogs.Insert();

            currec.storeguid = store.Guid;
            currec.accountguid = selectacc.Guid;
            currec.billtype = billtype;
            currec.paytype = Lang.GetOriginal(CmbPayType.Text);
            currec.mode = CmbMode.Text;
            // Only the date part of the picker is kept, stored as ticks of midnight on that day.
            currec.billdated = dtBilldate.Value.Date.Ticks;
            currec.amountst = amountst.Text;
            currec.cash = TxtPayment.Text;
            decimal qty = 0;
            // This first pass checks only the change in quantity against the minimum stock. For
            // example, if 5 is stored and 8 is now in the grid, CheckMinQty is asked about 3 more
            // units leaving stock.
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qty);
                Guid bodyguid = (Guid)dr.Cells[colguid.Name].Value;
                tbBillBody bbody = tbBillBody.FindBy("guid", bodyguid);
                if (!CheckMinQty(matguid, (float)qty - bbody.qty))
                {
                    return false;
                }
            }
            int checkcount = 0;
            decimal tempqty, tempprice;
            // The second pass repeats the lookups and applies the min/max quantity and both
            // minimum price checks. It also counts rows that carry a material guid.
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                Guid bodyguid = (Guid)dr.Cells[colguid.Name].Value;
                tbBillBody bbody = tbBillBody.FindBy("guid", bodyguid);
                decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out tempqty);
                decimal.TryParse(dr.Cells[colprice.Name].Value.ToString(), out tempprice);
                if (!CheckMinMaxQty(matguid, (float)tempqty - bbody.qty))
                {
                    return false;
                }
                if (!CheckMinPrice(matguid, tempprice))
                {
                    return false;
                }
                if (!CheckMinPriceSet(matguid, tempprice))
                {
                    return false;
                }
                // Blank filler rows added by FillBillBody carry an empty material guid, so they
                // are not counted as items.
                if (!matguid.Equals(Guid.Empty))
                    checkcount++;
            }

            if (checkcount <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            currec.userguid = FrmMain.currentuser.guid;

            // Next payment numbers are taken as the current maximum plus one for each direction.
            // This is done before the transaction starts and the numbers are passed to AddPay.
            int paynumin = tbPay.GetMaxNumber("number", types.pay.payin) + 1;
            int paynumout = tbPay.GetMaxNumber("number", types.pay.payout) + 1;
            decimal payvalue = 0;
            decimal.TryParse(TxtPayment.Text, out payvalue);

            DBConnectSqlite.StartTransAction();

            AddBillBody(currec.guid);
            AddPay(currec, paynumin, paynumout, payvalue);

            currec.Update();

            // The confirmation dialog, clean flag and isNew reset happen only after a successful
            // commit. A failed commit returns false with the form left dirty.
            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
                dirtytracker.MarkAsClean();
                isNew = false;
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// A user whose name equals this literal can always reach Edit. Other users are refused for
        /// sell and return-sell bills, and Edit still applies its own CanEdit check to everyone.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (FrmMain.currentuser.name.ToString().Equals("الدعم الفني"))
            {
                Edit();
                return;
            }
            if (types.bills.sell == billtype || types.bills.returnsell == billtype)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                Edit();
                return;
            }

        }

        /// <summary>
        /// Deletes the current bill after a password dialog, the CanDelete permission check and a
        /// confirmation that defaults to No. Body rows, payments, a log row and the header are
        /// handled in one transaction.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {

            FrmPasswordDesign npass = new FrmPasswordDesign();
            // Closing the password dialog with anything but OK shows the same no-permission
            // message as a failed CanDelete check.
            if (npass.ShowDialog() == DialogResult.OK)
            {
                if (!FrmMain.currentuser.CanDelete)
                {
                    MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.No)
                    return;
                tbBillHeader currec = (tbBillHeader)bs.Current;
                DBConnectSqlite.StartTransAction();
                tbBillBody bbody = new tbBillBody();
                bbody.parentguid = currec.guid;
                // Body rows and payments are removed by ParentGuid before the header itself is
                // deleted.
                bbody.DeleteBy("ParentGuid", currec.guid);
                tbPay paydel = new tbPay();
                paydel.DeleteBy("ParentGuid", currec.guid);

                tblogs dlogs = new tblogs();
                dlogs.username = FrmMain.currentuser.name.ToString();
                dlogs.action = " حذف فاتورة" + Lang.GetOriginal(billtype.ToString())
                               + " رقم: " + currec.number.ToString();
                switch (billtype)
                {
                    case types.bills.buy:
                        dlogs.action = " حذف فاتورة شراء رقم: " + currec.number.ToString();
                        break;
                    case types.bills.sell:
                        dlogs.action = " حذف فاتورة مبيعات رقم: " + currec.number.ToString();
                        break;
                    case types.bills.returnbuy:
                        dlogs.action = " حذف فاتورة مرتجع مشتريات رقم: " + currec.number.ToString();
                        break;
                    case types.bills.returnsell:
                        dlogs.action = " حذف فاتورة مرتجع مبيعات رقم: " + currec.number.ToString();
                        break;
                    case types.bills.offer:
                        dlogs.action = " حذف فاتورة عرض سعر رقم: " + currec.number.ToString();
                        break;
                    case types.bills.billin:
                        dlogs.action = " حذف فاتورة ادخال رقم: " + currec.number.ToString();
                        break;
                    case types.bills.billout:
                        dlogs.action = " حذف فاتورة اخراج رقم: " + currec.number.ToString();
                        break;
                }
                DateTime date = System.DateTime.Now;
                string culturename = "en-US";
                CultureInfo culture = new CultureInfo(culturename);
                dlogs.date = date.ToString(culture);
                dlogs.Insert();

                currec.Delete();

                // The binding source and form are changed only if the commit succeeds. The current
                // item is removed, the position moves to the last bill, and a blank new bill is
                // started.
                if (DBConnectSqlite.CommitTransAction())
                {
                    bs.RemoveCurrent();
                    bs.MoveLast();
                    ShowConfirm();
                    Clear();
                    BtnNew.PerformClick();
                    dirtytracker.MarkAsClean();
                }
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Warns when an outgoing bill (sell, billout or returnbuy) would bring stock down to or
        /// below the material's MinQty. The user can continue by answering Yes. Other bill types
        /// and a MinQty of 0 always pass.
        /// </summary>
        private bool CheckMinQty(Guid matguid, float qty)
        {
            if (types.bills.sell == billtype || types.bills.billout == billtype || types.bills.returnbuy == billtype)
            {
                tbMat matrec = tbMat.FindBy("Guid", matguid);
                if (matrec.MinQty == 0)
                    return true;
                vwMatQty mqty = vwMatQty.FindBy("Guid", matguid);
                // For example, with 10 in stock, qty 4 and MinQty 6, the result is 10 - 4 = 6,
                // which is not above 6, so the prompt appears. Its default button is No.
                if (mqty.qty - qty <= (float)matrec.MinQty)
                {
                    if (MessageBox.Show(Lang.GetTranslate("لقد وصل الصنف إلى الحد الأدنى من الكمية، هل تريد المتابعة ؟")
                                        + Environment.NewLine + " الصنف " + matrec.name, Application.ProductName,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                      == DialogResult.No)
                        return false;
                }
            }
            return true;
        }

        private void ShowConfirm()
        {
            FrmConfirm fnc = new FrmConfirm();
#pragma warning disable CS0618 // Type or member is obsolete
            fnc.ShowDialog();
#pragma warning restore CS0618 // Type or member is obsolete
        }

        /// <summary>
        /// Maps function keys to form buttons and actions. Each branch runs its action and then
        /// falls through to the base handler, except a refused F8, which returns false without
        /// calling base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F6)
            {
                if (BtnAdd.Visible)
                    BtnAdd.PerformClick();
            }
            else if (keyData == Keys.F7)
                BtnNew.PerformClick();
            else if (keyData == Keys.F9)
            {
                if (BtnAdd.Visible)
                {
                    // F9 saves with Add(true), unlike the Add(false) used by the Add button. It is
                    // allowed only while the Add button is visible.
                    if (Add(true))
                    {
                        BtnNew.PerformClick();
                        dirtytracker.MarkAsClean();
                    }
                }
            }

            else if (keyData == Keys.F8)
            {
                if (BtnEdit.Visible)
                {
                    // F8 edits only for the user with this literal name. Everyone else is refused
                    // even for bill types that BtnEdit_Click would allow.
                    if (FrmMain.currentuser.name.ToString().Equals("الدعم الفني"))
                    {
                        Edit();
                    }
                    else
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }


                }
            }
            else if (keyData == Keys.F11 && (TxtDiscount.Focused || TxtDiscountVal.Focused))
            {
                ShowBillInfo();
            }
            else if (keyData == Keys.F11)
            {
                BtnClearCurrentRow.PerformClick();
            }
            else if (keyData == Keys.F10)
            {
                BtnDeleteLastRow.PerformClick();
            }
            else if (keyData == Keys.Next)
            {
                BtnDown.PerformClick();
            }
            else if (keyData == Keys.Prior)
            {
                BtnUp.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter looks up accounts by the typed name. A single match is taken directly and two or
        /// more open the picker. No match refills the list with a single-space filter and then
        /// opens the picker. Delete clears the selection to an empty record, which Edit treats as
        /// no account.
        /// </summary>
        private void TxtSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                vwAccoutnSelect.Fill("name", TxtSelect.Text);
                if (vwAccoutnSelect.dtData.Rows.Count == 1)
                {
                    vwAccoutnSelect Selectrec = vwAccoutnSelect.FindBy("guid", (Guid)vwAccoutnSelect.dtData.Rows[0]["guid"]);
                    TxtSelect.Tag = Selectrec;
                    TxtSelect.Text = Selectrec.Code.ToString() + "-" + Selectrec.Name;
                }
                else if (vwAccoutnSelect.dtData.Rows.Count == 0)
                {
                    vwAccoutnSelect.Fill("name", " ");
                    ShowSelect();
                }
                else
                {
                    ShowSelect();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shows the account picker and writes the chosen account's name into the grid's current
        /// cell, or an empty string on cancel.
        /// </summary>
        private void ShowSelectnote()
        {
            FrmSelect nfrmsel = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelect), vwAccoutnSelect.dtData, false);
            if (nfrmsel.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect Selectrec = vwAccoutnSelect.FindBy("guid", nfrmsel.guid);
                DataGridMain.CurrentCell.Value = Selectrec.Name;
            }
            else
            {
                DataGridMain.CurrentCell.Value = string.Empty;
            }
        }

        /// <summary>
        /// A cancelled picker resets TxtSelect.Tag to an empty record, not to the previous
        /// selection.
        /// </summary>
        private void ShowSelect()
        {
            FrmSelect nfrmsel = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelect), vwAccoutnSelect.dtData, false);
            if (nfrmsel.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect Selectrec = vwAccoutnSelect.FindBy("guid", nfrmsel.guid);
                TxtSelect.Tag = Selectrec;
                TxtSelect.Text = Selectrec.Code.ToString() + "-" + Selectrec.Name;
            }
            else
            {
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
            }
        }

        private void BtnSeacrh_Click(object sender, EventArgs e)
        {
            // Keys.Enter and Keys.Return are the same value, so this runs the Enter branch of the
            // lookup.
            TxtSelect_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Enter looks up stores by the typed name and takes a single match directly. With no match
        /// the store list is refilled with a single-space filter, and with several matches this
        /// handler changes nothing. Delete clears the store to an empty record, which Edit rejects.
        /// </summary>
        private void TxtStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbStore.Fill("name", TxtStore.Text);
                if (tbStore.dtData.Rows.Count == 1)
                {
                    tbStore Storerec = tbStore.FindBy("guid", (Guid)tbStore.dtData.Rows[0]["guid"]);
                    TxtStore.Tag = Storerec;
                    TxtStore.Text = Storerec.Number.ToString() + "-" + Storerec.Name;
                }
                else if (tbStore.dtData.Rows.Count == 0)
                {
                    tbStore.Fill("name", " ");
                }
                else
                {
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same picker flow as ShowSelect but for stores. A cancel leaves an empty tbStore in the
        /// Tag.
        /// </summary>
        private void ShowSelectStore()
        {
            FrmSelect nfrmsel = new FrmSelect(Lang.GetTranslate("إختيار مستودع"), typeof(tbStore), tbStore.dtData, false);
            if (nfrmsel.ShowDialog() == DialogResult.OK)
            {
                tbStore Storerec = tbStore.FindBy("guid", nfrmsel.guid);
                TxtStore.Tag = Storerec;
                TxtStore.Text = Storerec.Number.ToString() + "-" + Storerec.Name;
            }
            else
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }

        private void BtnSeacrhStore_Click(object sender, EventArgs e)
        {
            TxtStore_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }


        /// <summary>
        /// Builds five tag-length-value fields as hex and returns them as Base64. Each field is a
        /// two-digit tag, a length in hex padded to two digits, then the value's bytes in hex. For
        /// example, a total of "1,150.00" becomes "1150.00", of length 7, so field 4 is "0407"
        /// followed by "313135302E3030".
        /// </summary>
        public string encodeQrText(string sallerName, string sallerTRN, string invoiceDateTime, string totalWithVAT, string VATTotal)
        {

            // Tag 1 uses UTF-8 for both its byte count and its value bytes. Tag 2 counts bytes
            // with Encoding.Default, and tags 3 to 5 use character counts, which equal byte counts
            // only for single-byte text.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(sallerName);
            String s_tag1 = b.Length.ToString("X");
            String s_tag1value = BitConverter.ToString(b);
            s_tag1value = s_tag1value.Replace("-", "");


            // Thousands separators are removed so the amounts are plain digits and a decimal
            // point.
            totalWithVAT = totalWithVAT.Replace(",", "");
            VATTotal = VATTotal.Replace(",", "");
            String s_tag2 = System.Text.Encoding.Default.GetByteCount(sallerTRN).ToString("X");
            String s_tag3 = invoiceDateTime.Length.ToString("X");
            String s_tag4 = totalWithVAT.Length.ToString("X");
            String s_tag5 = VATTotal.Length.ToString("X");
            // The padding adds only one leading zero, so lengths 0 to 15 become two digits and
            // longer lengths keep their own hex digits.
            string m_t1 = "01" + (s_tag1.Length == 1 ? ("0" + s_tag1) : s_tag1) + s_tag1value;
            string m_t2 = "02" + (s_tag2.Length == 1 ? ("0" + s_tag2) : s_tag2) + ToHexString(sallerTRN);
            string m_t3 = "03" + (s_tag3.Length == 1 ? ("0" + s_tag3) : s_tag3) + ToHexString(invoiceDateTime);
            string m_t4 = "04" + (s_tag4.Length == 1 ? ("0" + s_tag4) : s_tag4) + ToHexString(totalWithVAT);
            string m_t5 = "05" + (s_tag5.Length == 1 ? ("0" + s_tag5) : s_tag5) + ToHexString(VATTotal);
            return HexToBase64(m_t1 + m_t2 + m_t3 + m_t4 + m_t5);
        }
        private string ToHexString(string str)
        {
            // Value bytes come from Encoding.Default, so non-ASCII text depends on that encoding.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);

            string hexString = BitConverter.ToString(bytes);
            hexString = hexString.Replace("-", "");

            return hexString;


        }
        /// <summary>
        /// Converts each pair of hex digits to a byte and Base64-encodes the result. An odd
        /// trailing digit is dropped by the integer division. Any parse failure returns the string
        /// "-1", which then ends up as the QR parameter.
        /// </summary>
        private string HexToBase64(string strInput)
        {

            try
            {
                byte[] bytes = new byte[strInput.Length / 2];

                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(strInput.Substring(i * 2, 2), 16);
                }
                var base_64 = Convert.ToBase64String(bytes);
                return base_64;

            }
            catch (Exception ex)
            {
                return "-1";
            }

        }
        /// <summary>
        /// Prepares rpt for the bill in bs.Current and returns false, with a message, if there is
        /// none. Unlike the direct print paths, payments always come from GetPayement. The title
        /// band is replaced with the one from header.frx rather than removed, and InitReport gets
        /// false as its third argument.
        /// </summary>
        private bool Readyreport(Report rpt, string filename)
        {
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            tbBillHeader currec = (tbBillHeader)bs.Current;

            Reports.InitReport(rpt, filename, false);
            tbSMSSettings smsInfo = new tbSMSSettings();
            DateTime curr = System.DateTime.Now; ;
            string total = LblTotalNet.Text;
            string matfee = TxtMatFee.Text;
            var currentTime = curr.ToString() ?? "";
            string date1 = Convert.ToDateTime(currentTime).ToString("yyyy-MM-dd HH:mm:ss");
            string encodedQR = encodeQrText(smsInfo.getSender(), smsInfo.getShopName(), date1, total, matfee);
            rpt.SetParameterValue("QR", encodedQR);
            rpt.SetParameterValue("taxnumber", smsInfo.getShopName());
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            rpt.SetParameterValue("payments", GetPayement(currec));

            tbBillHeader.Fill(currec.guid);
            rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow dtr in tbBillHeader.dtData.Rows)
            {
                dtr["paytype"] = Lang.GetTranslate(dtr["paytype"].ToString());
            }

            vwBills.Fill(currec.guid);
            rpt.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dtr in vwBills.dtData.Rows)
            {
                dtr["billtype"] = Lang.GetTranslate(dtr["billtype"].ToString());
            }
            tbAccount.Fill(currec.accountguid);
            rpt.RegisterData(tbAccount.dtData, "accdata");
            vwBillBody.Fill("ParentGuid", currec.guid);
            rpt.RegisterData(vwBillBody.dtData, "bodydata");

            Report rptHeader = new Report();
            Reports.InitReport(rptHeader, "header.frx");

            Report rptFooter = new Report();
            Reports.InitReport(rptFooter, "footer.frx");
            var Reportpage = rpt.AllObjects.OfType<ReportPage>().First();
            // The title band is swapped only when the layout has one, taking the first
            // ReportTitleBand in header.frx.
            if (Reportpage.ReportTitle == null) { }
            else
                Reportpage.ReportTitle = rptHeader.AllObjects.OfType<ReportTitleBand>().First();
            var pageFooter = Reportpage.PageFooter;
            if (pageFooter == null) { }
            else
                Reportpage.PageFooter = rptFooter.AllObjects.OfType<PageFooterBand>().First();

            return true;
        }

        /// <summary>
        /// Design, preview and print all build a fresh Report through Readyreport and act only when
        /// it returns true.
        /// </summary>
        private void MenuDesign_Click(object sender, EventArgs e)
        {
            Report rpt = new Report();
            if (Readyreport(rpt, filenamerpt))
                Reports.DesignReport(rpt);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            Report rpt = new Report();
            if (Readyreport(rpt, filenamerpt))
                rpt.Show();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {

            Report rpt = new Report();
            if (Readyreport(rpt, filenamerpt))
            {
                rpt.Print();
            }
        }


        /// <summary>
        /// Prints the bill with the given guid without a dialog and with the header layout's title
        /// band. It prints twice: first to the current printer, then to the printer named "kit"
        /// after the settings are changed.
        /// </summary>
        private void PrintFromGuid(Guid guid)
        {
            Report rptiner = new Report();

            tbBillHeader currec = tbBillHeader.FindBy("Guid", guid); ;
            Reports.InitReport(rptiner, filenamerpt);

            tbSMSSettings smsInfo = new tbSMSSettings();
            DateTime curr = System.DateTime.Now; ;
            string total = LblTotalNet.Text;
            string matfee = TxtMatFee.Text;
            var currentTime = curr.ToString() ?? "";
            string date1 = Convert.ToDateTime(currentTime).ToString("yyyy-MM-dd HH:mm:ss");
            string encodedQR = encodeQrText(smsInfo.getSender(), smsInfo.getShopName(), date1, total, matfee);
            rptiner.SetParameterValue("QR", encodedQR);
            rptiner.SetParameterValue("taxnumber", smsInfo.getShopName());
            rptiner.SetParameterValue("UserName", FrmMain.currentuser.name);

            // The same pay-type choice as PrintFromGuidWithout decides whether payments come from
            // GetPayement or Paymentsforcahsbill.
            if (currec.paytype.Equals("آجل"))
            {
                rptiner.SetParameterValue("payments", GetPayement(currec));
            }
            else if (currec.paytype.Equals("شبكة"))
            {
                rptiner.SetParameterValue("payments", GetPayement(currec));
            }
            else
                rptiner.SetParameterValue("payments", Paymentsforcahsbill);
            tbBillHeader.Fill(currec.guid);
            rptiner.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow dtr in tbBillHeader.dtData.Rows)
            {
                dtr["paytype"] = Lang.GetTranslate(dtr["paytype"].ToString());
            }

            vwBills.Fill(currec.guid);
            rptiner.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dtr in vwBills.dtData.Rows)
            {
                dtr["billtype"] = Lang.GetTranslate(dtr["billtype"].ToString());
            }
            tbAccount.Fill(currec.accountguid);
            rptiner.RegisterData(tbAccount.dtData, "accdata");
            vwBillBody.Fill("ParentGuid", currec.guid);
            rptiner.RegisterData(vwBillBody.dtData, "bodydata");
            rptiner.PrintSettings.ShowDialog = false;

            Report rptHeader = new Report();
            Reports.InitReport(rptHeader, "header.frx");

            Report rptFooter = new Report();
            Reports.InitReport(rptFooter, "footer.frx");
            var Reportpage = rptiner.AllObjects.OfType<ReportPage>().First();
            if (Reportpage.ReportTitle == null) { }
            else
                Reportpage.ReportTitle = rptHeader.AllObjects.OfType<ReportTitleBand>().First();
            var pageFooter = Reportpage.PageFooter;
            if (pageFooter == null) { }
            else
                Reportpage.PageFooter = rptFooter.AllObjects.OfType<PageFooterBand>().First();
            rptiner.Print();
            // The printer is changed after the first Print, so the first copy goes to the printer
            // that was set before.
            rptiner.PrintSettings.Printer = "kit";
            rptiner.Print();

        }
        /// <summary>
        /// Loads the body rows of a bill and appends blank rows numbered from count + 1 to 51, then
        /// binds the grid and recalculates totals.
        /// </summary>
        private void FillBillBody(Guid parentguid)
        {
            vwBillBody.Fill("parentguid", parentguid);
            // num and i cancel out, so i equals the loaded row count. For example, 3 loaded rows
            // make c run from 3 to 50, adding 48 rows numbered 4 to 51. With more than 50 rows
            // nothing is added.
            int num = 50 - vwBillBody.dtData.Rows.Count;
            int i = 50 - num;
            for (int c = i; c <= 50; c++)
            {
                // The values must match the view's column order: three empty guids, the row
                // number, an empty string and four nulls.
                vwBillBody.dtData.Rows.Add(Guid.Empty, System.Guid.Empty, System.Guid.Empty, (c + 1)
                    , string.Empty, null, null, null, null);
            }

            DataGridMain.DataSource = vwBillBody.dtData;
            CalcBillBody();
        }
    }
}
