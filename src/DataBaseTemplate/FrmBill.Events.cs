/*
 * Handles events and helpers for the bill-entry form: grid editing, barcode scanning, price and
 * minimum-price checks, tax toggling, payment totals, closing with unsaved changes, report, PDF
 * and email output, and copying a bill from a search. The current bill is the tbBillHeader under
 * the shared BindingSource bs, which most handlers read first and which copyFrom_Click replaces.
 * Grid changes from AddRow, novat and the Delete key, plus edits to the discount and extra boxes,
 * all end in CalcBillBody. CalcPay then derives the remaining amount from LblTotalNet and
 * TxtPayment. Closing goes through SimulatExit, which asks about pending changes using
 * dirtytracker.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using types;
using accountant;
using System.IO;
using System.Management;
using System.Drawing.Imaging;
using ZatcaIntegrationSDK;
using System.Security.Policy;
using System.Dynamic;
using System.Net.Mail;
using static System.Windows.Forms.AxHost;
using System.Runtime.InteropServices.ComTypes;
using Binding = System.Windows.Forms.Binding;
using accountant.Properties;
using WinformsDirtyTracking;

namespace DataBaseTemplate
{
    public partial class FrmBill : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Returns false to block a price below the item's MinPrice, and only on sell bills; every
        /// other bill type passes. With MinPrice 10, a price of 9 is blocked or needs the user's
        /// confirmation, while 10 passes because the comparison is strict.
        /// </summary>
        bool CheckMinPriceSet(Guid matguid, decimal price)
        {
            if (billtype == bills.sell)
            {
                tbMat tbmat = tbMat.FindBy("Guid", matguid);
                // A MinPrice of zero means the item has no floor, so the check is skipped.
                if (tbmat.MinPrice != 0)
                {
                    if (tbmat.MinPrice>price)
                    {
                        // When AllowMinPrice is false this is a hard stop with a warning. When it
                        // is true the user is asked Yes/No, and only No blocks the price.
                        if (!AllowMinPrice)
                        {
                            MessageBox.Show(Lang.GetTranslate("لا يمكن البيع بأقل من السعر المسموح") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " +  tbmat.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return false;
                        }
                        else
                        {
                            if (MessageBox.Show(Lang.GetTranslate("الصنف مباع بأقل من السعر المسموح، هل تريد المتابعة ؟ ") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " + tbmat.name, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return false;

                        }
                    }
                }
            }
            return true;
        }

        private void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next cell, kept within the range from the column after the first
            // visible one up to the last visible one.
            if (e.KeyData == Keys.Return)
            {
                DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            }
            if (e.KeyData == Keys.Delete)
            {
                // Delete acts only in column 4. There it empties the whole row and recomputes the
                // totals; in any other column the key does nothing here.
                if (DataGridMain.CurrentCell.ColumnIndex == 4)
                {
                    ClearDataGridRow(DataGridMain.CurrentRow.Index);
                    CalcBillBody();
                }
                
            }
        }

        private void DataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Columns 3, 7 and 8 are read-only for every bill type. billin and billout bills also
            // lock column 6. Neither check sets Cancel back to false.
            if (e.ColumnIndex == 3 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
                e.Cancel = true;
            if (billtype == bills.billin || billtype == bills.billout)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 7 || e.ColumnIndex == 6)
                    e.Cancel = true;
            }

        }

       

        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Text that does not parse leaves number at 0, so the search looks for a bill
                // numbered 0.
                int number = 0;
                int.TryParse(bindingNavigatorPositionItem.Text, out number);
                // Searched in the list bs shows: tbBillHeader.lstData is refilled with one bill by
                // the prints and the ZATCA share.
                bs.Position = ((System.Collections.Generic.List<tbBillHeader>)bs.DataSource).FindIndex(tbbillheader => tbbillheader.number == number);

            }
        }

        private void TxtDiscount_TextChanged(object sender, EventArgs e)
        {
            // Totals are recomputed on every keystroke, so the net total always follows the
            // discount box.
            CalcBillBody();
        }

        

        private void CmbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears and locks the payment box. Clearing the box fires
            // TxtPayment_TextChanged, so CalcPay sets the remaining amount to the full net total.
            if(CmbPayType.SelectedIndex==0)
            {
                TxtPayment.Text = string.Empty;
                TxtPayment.Enabled = false;
            }
            else
            {
                TxtPayment.Enabled = true;
            }
        }


        

        /// <summary>
        /// Prepares the bill report from filenamerpt and exports it as a PDF into memory. It then
        /// opens the mail dialog, using the first stored email settings row with its CC set to the
        /// bill account's email. Nothing happens if Readyreport returns false.
        /// </summary>
        private void BtnMenuSendEmail_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt, filenamerpt))
            {
                tbBillHeader billHeader = (tbBillHeader)bs.Current;
                tbAccount account = tbAccount.FindBy("guid", billHeader.accountguid);

                rpt.Prepare();
                var export = new FastReport.Export.Pdf.PDFExport();
                // The author, creator and producer fields are set to empty, so the PDF carries no
                // such metadata.
                export.Author = "";
                export.Creator = "";
                export.EmbeddingFonts = true;
                export.HasMultipleFiles = false;
                export.Producer = string.Empty;

                DynamicAttachement attach = new DynamicAttachement();
                attach.attachFileName = "attach.pdf";
                // The MemoryStream is not disposed here; it is handed to FrmSendMail inside
                // attach.
                attach.attachData = new MemoryStream();
                export.Export(rpt, attach.attachData);

                // Requires at least one email settings row, because lstData[0] is read directly.
                tbEmailSettings.Fill();

                tbEmailSettings setting = tbEmailSettings.lstData[0];
                setting.CCEmail = account.Email;

                FrmSendMail frm = new FrmSendMail(setting,attach);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The close is cancelled when changes are pending and the user picks Cancel, or picks Yes
        /// and the save is refused or fails. No lets the form close.
        /// </summary>
        private void FrmBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SimulatExit returns true when the form must stay open, which matches the meaning of
            // Cancel.
            bool cancel=SimulatExit();
            e.Cancel = cancel;
        }

        /// <summary>
        /// If there are no pending changes it returns false without asking. If there are, Yes
        /// saves, No falls through to false so the form closes, and Cancel returns true.
        /// </summary>
        bool SimulatExit()
        {
            if (dirtytracker.IsDirty)
            {
                DialogResult result = MessageBox.Show(Lang.GetTranslate("هل تريد حفظ التغيرات ؟"), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // A new bill is saved as BtnAdd saves it, a saved one as BtnEdit does (with
                    // its Shift and password rule); a refused or failed save keeps the form open.
                    if (BtnAdd.Visible)
                        return !Add(false);
                    BtnEdit_Click(BtnEdit, EventArgs.Empty);
                    return dirtytracker.IsDirty;
                }
                else if (result == DialogResult.Cancel)
                {
                    return true;
                }
            }
            return false;
        }

        private void TxtAgent_TextChanged(object sender, EventArgs e)
        {
            
        }

        

      

        private void DataGridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Requires every grid row to hold a Guid in its material guid cell; the unboxing cast
            // fails on anything else. The value is kept in newGuid for later use.
            Guid matguid = (Guid)DataGridMain[colmatguid.Name, e.RowIndex].Value;
            newGuid = matguid;
            tbMat tbmat = tbMat.FindBy("Guid", matguid);
            // Stock quantity is looked up only while Shift is held; otherwise "-" is shown and the
            // vwMatQty query is skipped.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                vwMatQty vwmatqty = vwMatQty.FindBy("Guid", matguid);
                TxtQty.Text = vwmatqty.qty.ToString(DataGUIAttribute.QtyFormat);
            }
            else
            {
                TxtQty.Text = "-";
            }
            TxtMinPrice.Text = tbmat.MinPrice.ToString(DataGUIAttribute.QtyFormat);
            double price;
            // An empty or unparsable row total counts as 0.
            double.TryParse(DataGridMain[coltotal.Name, e.RowIndex].Value?.ToString()??"",out price);
            double feeprecent;
            double.TryParse(tbmat.FeePercent.ToString()??"",out feeprecent);
            // Shows the row's fee amount, which is the row total times the item's FeePercent
            // divided by 100. For example, a total of 200 at 15 percent gives 30.
            price = (feeprecent / 100)* price;
            kryptonTextBox1.Text= price.ToString()??"";

        }

        private void BtnConvertoBill_Click(object sender, EventArgs e)
        {
            // The action needs a bill that has already been saved, which means bs must have a
            // current item.
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            tbBillHeader billheader = (tbBillHeader)bs.Current;
            // The bill gets the next sell number: if the highest existing sell number is 57, it
            // becomes 58. Its type changes to sell before the header is written back.
            billheader.number = tbBillHeader.GetMaxNumber("number", bills.sell) + 1;
            billheader.billtype = bills.sell;
            DBConnectSqlite.StartTransAction();
            
            if (DBConnectSqlite.CommitTransAction())
            {
                billheader.Update();
                ShowConfirm();
                Close();
            }
        }

        private void TxtDiscountVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }



        private void TxtExtraVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        /// <summary>
        /// Only sell bills show anything; other types return without a message. The profit ratio is
        /// TotalProfits * 100 / TotalSellCost, so a net sale of 200 with a profit of 50 shows 25.
        /// </summary>
        private void ShowBillInfo()
        {
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            tbBillHeader billheader = (tbBillHeader)bs.Current;

            if (billheader.billtype == types.bills.sell)
            {
                vwBillProfitsBills vwbill = vwBillProfitsBills.FindBy("Guid", billheader.guid);
                string txt = string.Format("صافي البيع {0}", vwbill.TotalSellCost.ToString(DataGUIAttribute.CurrencyFormat));
                txt += Environment.NewLine + string.Format("كلفة الفاتورة {0}", vwbill.TotalBuyCost.ToString(DataGUIAttribute.CurrencyFormat));
                txt += Environment.NewLine + string.Format("قيمة الربح {0}", vwbill.TotalProfits.ToString(DataGUIAttribute.CurrencyFormat));
                txt += Environment.NewLine + string.Format("نسبة الربح {0}", (vwbill.TotalProfits * 100 / vwbill.TotalSellCost).ToString(DataGUIAttribute.CurrencyFormat));

                MessageBox.Show(txt, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Applies checkBox1 to every filled row: unchecked sets each row's tax to 0, and checked
        /// restores the item's FeePercent. Rows whose guid is empty are skipped, and the totals are
        /// recomputed afterwards.
        /// </summary>
        private void novat(object sender, EventArgs e)
        {
            for (int rowindex = 0; rowindex < DataGridMain.RowCount; rowindex++)
            {
                Guid matguid = (Guid)DataGridMain[colmatguid.Name, rowindex].Value;
                tbMat tbmat = tbMat.FindBy("Guid", DataGridMain[colmatguid.Name, rowindex].Value);

                if (!checkBox1.Checked)
                {
                    if (!matguid.Equals(Guid.Empty))
                    {
                        DataGridMain[ColTaxValue.Name, rowindex].Value = 0d;
                    }
                }
                else
                {
                    if (!matguid.Equals(Guid.Empty))
                    {
                        DataGridMain[ColTaxValue.Name, rowindex].Value = tbmat.FeePercent;
                    }
                }

            }

            CalcBillBody();
        }

        /// <summary>
        /// Scans the rows from the top. It either puts the item into the first empty row with
        /// quantity 1, or adds one to the row that already holds the item, whichever comes first.
        /// If no row is empty and none matches, only CalcBillBody runs.
        /// </summary>
        private void AddRow(Guid matguid)
        {
            for (int rowindex = 0; rowindex < DataGridMain.RowCount; rowindex++)
            {
                Guid guid = (Guid)DataGridMain[colmatguid.Name, rowindex].Value;
                tbMat tbmat = tbMat.FindBy("Guid", matguid);

                if (guid.Equals(Guid.Empty))
                {
                    DataGridMain[colmatguid.Name, rowindex].Value = matguid;
                    DataGridMain[colqty.Name, rowindex].Value = 1;
                    // Purchase-side bills (buy, billin, returnbuy) take BuyPrice and never apply
                    // offers. All other types take SellPrice less any active offer.
                    if (billtype == bills.buy || billtype == bills.billin || billtype == bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, rowindex].Value = tbmat.BuyPrice;
                        DataGridMain[coltotal.Name, rowindex].Value = tbmat.BuyPrice;
                        DataGridMain[ColTaxValue.Name, rowindex].Value = tbmat.FeePercent;

                    }
                    else
                    {
                        decimal discount = 0;
                        // An offer applies only when ActivateOffer is set and today's date in
                        // ticks lies within FromDateD and ToDateD, both ends included.
                        if (tbmat.ActivateOffer
                            && DateTime.Now.Date.Ticks >= tbmat.FromDateD
                            && DateTime.Now.Date.Ticks <= tbmat.ToDateD)
                        {
                            // The fixed discount and the percentage both apply. SellPrice 100 with
                            // DiscountVal 5 and DiscountPercent 10 gives a discount of 15, so the
                            // price is 85.
                            discount = tbmat.DiscountVal + tbmat.SellPrice * tbmat.DiscountPercent / 100;
                        }

                        DataGridMain[colprice.Name, rowindex].Value = tbmat.SellPrice - discount;
                        DataGridMain[ColTaxValue.Name, rowindex].Value = tbmat.FeePercent;

                        DataGridMain[coltotal.Name, rowindex].Value = tbmat.SellPrice - discount;
                    }
                    DataGridMain[colMat.Name, rowindex].Value = tbmat.name;

                    // Focus moves to the start of the next row, ready for the next scan.
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, rowindex];
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }

                if (guid.Equals(matguid))
                {
                    decimal qty = 0;
                    DataGridMain[colmatguid.Name, rowindex].Value = matguid;
                    // A quantity cell that does not parse counts as 0, so that row ends up with
                    // quantity 1.
                    decimal.TryParse(DataGridMain[colqty.Name, rowindex].Value.ToString(), out qty);
                    DataGridMain[colqty.Name, rowindex].Value = qty + 1;
                    // The price is rewritten from the item and the total recomputed. Quantity 2 at
                    // 85 becomes 3 and a total of 255, and any price typed by hand on the row is
                    // replaced.
                    if (billtype == bills.buy || billtype == bills.billin || billtype == bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, rowindex].Value = tbmat.BuyPrice;
                        DataGridMain[ColTaxValue.Name, rowindex].Value = tbmat.FeePercent;
                        DataGridMain[coltotal.Name, rowindex].Value = tbmat.BuyPrice * (qty + 1);

                    }
                    else
                    {
                        decimal discount = 0;
                        if (tbmat.ActivateOffer
                            && DateTime.Now.Date.Ticks >= tbmat.FromDateD
                            && DateTime.Now.Date.Ticks <= tbmat.ToDateD)
                        {
                            discount = tbmat.DiscountVal + tbmat.SellPrice * tbmat.DiscountPercent / 100;
                        }

                        DataGridMain[colprice.Name, rowindex].Value = tbmat.SellPrice - discount;
                        DataGridMain[ColTaxValue.Name, rowindex].Value = tbmat.FeePercent;
                        DataGridMain[coltotal.Name, rowindex].Value = (tbmat.SellPrice - discount) * (qty + 1);
                    }

                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, rowindex];
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
            }
            CalcBillBody();

        }

        private void TxtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbMat tbmat = tbMat.FindBy("BarCode", TxtBarCode.Text);

                // The item is added only when the lookup returns a real Guid and a non-blank
                // barcode. The box is cleared only on success, so a miss leaves the scanned text
                // in place.
                if (tbmat.Guid != Guid.Empty && tbmat.Barcode.Trim().Length > 0)
                {
                    AddRow(tbmat.Guid);
                    TxtBarCode.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Always deletes the payments linked to the bill first, then builds a replacement. sell
        /// and returnbuy bills get a payin numbered numberin; buy and returnsell bills get a payout
        /// numbered numberout.
        /// </summary>
        void AddPay(tbBillHeader billheader,int numberin,int numberout, decimal amount)
        {
            tbPay pay = new tbPay();

            pay.DeleteBy("ParentGuid", billheader.guid);
            pay.GUID = Guid.NewGuid();
            pay.accountguid = billheader.accountguid;
            pay.paydate = billheader.billdate;
            pay.paydated = billheader.billdated;
            if (billheader.billtype == bills.sell || billheader.billtype == bills.returnbuy)
            {
                pay.paytype = types.pay.payin;
                pay.number = numberin;
            }
            else if (billtype == bills.buy || billheader.billtype == bills.returnsell)
            {
                pay.paytype = types.pay.payout;
                pay.number = numberout;
            }

            pay.amount = (double)amount;
            // The note holds a translated label, then on a new line the bill number, a dash and
            // the form caption.
            pay.notes = Lang.GetTranslate("سند آلي ") + Environment.NewLine + billheader.number.ToString() + "-" + Text;
            pay.ParentGUID = billheader.guid;
            // The replacement is inserted only when the bill's paytype equals this exact literal
            // and the amount is positive. Otherwise the earlier delete leaves the bill with no
            // linked payment.
            if ((billheader.billtype == bills.sell || billheader.billtype == bills.returnbuy ||
                billtype == bills.buy || billheader.billtype == bills.returnsell) && billheader.paytype == "آجل")
            {
                if (amount > 0)
                    pay.Insert();
            }
        }

        private void TxtPayment_TextChanged(object sender, EventArgs e)
        {
            CalcPay();
        }

        /// <summary>
        /// The remaining amount is the net total minus the payment, and text that does not parse
        /// counts as 0. A net of 500 with 120 paid shows 380. It reads LblTotalNet, so CalcBillBody
        /// must already have filled that label.
        /// </summary>
        void CalcPay()
        {
            decimal payval = 0;
            decimal.TryParse(TxtPayment.Text, out payval);
            decimal total = 0;
            decimal.TryParse(LblTotalNet.Text, out total);

            TxtRemain.Text = (total - payval).ToString(DataGUIAttribute.CurrencyFormat);
        }

        /// <summary>
        /// Sums every payment linked to the bill and writes the sum into TxtPayment, which also
        /// triggers CalcPay. It refills the shared tbPay.lstData as a side effect.
        /// </summary>
        double GetPayement(tbBillHeader bill)
        {
            double payements = 0;
            tbPay.Fill("ParentGuid", bill.guid);
            foreach (tbPay pay in tbPay.lstData)
            {
                payements += pay.amount;
            }
            TxtPayment.Text = payements.ToString(DataGUIAttribute.CurrencyFormat);

            return payements;
        }

        private void BtnAddPrint_Click(object sender, EventArgs e)
        {
            // A new blank bill is opened, and the form marked clean, only when saving succeeded.
            if (Add(true))
            {
                BtnNew.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }

        private void TxtBarCode_Enter(object sender, EventArgs e)
        {
            // Switches the keyboard to English while the barcode box has focus, so scanned or
            // typed codes are not entered in another layout.
            if (TxtBarCode.Focused)
                ChangeKeyBoard.SetInputLanguageByName("english");
        }

        private void BtnAddAgent_Click(object sender, EventArgs e)
        {
            // Opens account creation. On OK the new account's view row is stored in TxtSelect.Tag
            // and shown as "code-name".
            FrmAccount frmAccount = new FrmAccount(System.Guid.Empty, true, true);
            if (frmAccount.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                vwAccoutnSelectNew vw = vwAccoutnSelectNew.FindBy("Guid", frmAccount.AddedGuid);
                TxtSelect.Tag = vw;
                TxtSelect.Text = vw.Code.ToString() + "-" + vw.Name;
            }

        }

        /// <summary>
        /// Stored discount and extra values of zero are replaced by the defaults from the first
        /// bill settings row; nonzero values leave the boxes untouched. At least one settings row
        /// must exist.
        /// </summary>
        void FillTax(tbBillHeader billheader)
        {
            tbBillSettings.Fill();
            if (billheader.discount == 0)
                TxtDiscount.Text = (billheader.discount + (float)tbBillSettings.lstData[0].Discount).ToString(DataGUIAttribute.CurrencyFormat);
            if (billheader.extra == 0)
                TxtExtra.Text = (billheader.extra + (float)tbBillSettings.lstData[0].Extra).ToString(DataGUIAttribute.CurrencyFormat);
        }

        private void BtnUserCash_Click(object sender, EventArgs e)
        {
            // Either the named permission or admin rights opens the report; the same gate is used
            // by the daily-sales and item-search buttons.
            if (!IsPermissionGranted("صندوق مستخدم") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                FrmUserBills frm = new FrmUserBills(Lang.GetTranslate("تقرير الصندوق"));
                frm.Owner = this;
                frm.Show();
            }
        }

        private void BtnDailySells_Click(object sender, EventArgs e)
        {
            if (!IsPermissionGranted("المبيعات اليومية") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                FrmDailySells frm = new FrmDailySells(Lang.GetTranslate("المبيعات اليومية"));
                frm.Owner = this;
                frm.Show();
            }
        }

        private void BtnExtraFees_Click(object sender, EventArgs e)
        {
            accountant.FrmExtraFee frmExtraFee = new accountant.FrmExtraFee();
            if (frmExtraFee.ShowDialog() == DialogResult.OK)
            {
                decimal currentextra = 0;
                decimal.TryParse(TxtExtraVal.Text, out currentextra);

                // The fee from the dialog is added to the current extra value, so 10 plus 5 gives
                // 15. The text change then recomputes the totals.
                TxtExtraVal.Text = (frmExtraFee.extrafee + currentextra).ToString(DataGUIAttribute.CurrencyFormat);
            }
        }


        private void TxtMatFee_TextChanged(object sender, EventArgs e)
        {

        }

        private void BtnSearchForMat_Click(object sender, EventArgs e)
        {
            if (!IsPermissionGranted("بحث بالباركود") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                FrmMatSearch frm = new FrmMatSearch();
                frm.Owner = this;
                frm.Show();
            }
        }


        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            FastReport.Report report = new FastReport.Report();
            // The delivery template name comes from user settings and is resolved under
            // invoice_design/delivery.
            string filename = Path.Combine("invoice_design/delivery", accountant.Properties.Settings.Default.delivery);
            if (ReadyreportForDelivery(report, filename))
                report.Show();
        }
        /// <summary>
        /// Fills the delivery report for the current bill. It sets a QR code and shop parameters,
        /// registers five data tables under the names the template uses, and takes the title and
        /// footer bands from header.frx and footer.frx. Any exception is shown in a message box.
        /// </summary>
        bool ReadyreportForDelivery(FastReport.Report rpt, string filename)
        {
            try
            {
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            tbBillHeader billheader = (tbBillHeader)bs.Current;

            Reports.InitReport(rpt, filename, false, true);
            tbSMSSettings tbsettings = new tbSMSSettings();
            DateTime dtpInvoiceDate = DateTime.Now;
            string TxtInvoiceTotal = this.LblTotalNet1.Text;
            string TxtInvoiceVatTotal = this.TxtMatFee1.Text;
            string invoiceDate = dtBilldate.Text.ToString() ?? "";
            // The date text is parsed with Convert.ToDateTime, then written as year-month-day, a
            // literal T, the time and a literal trailing Z.
            string expDate = Convert.ToDateTime(invoiceDate).ToString("yyyy-MM-ddTHH:mm:ssZ");
            // The QR is built from two shop settings values, the bill date and the net and VAT
            // totals as the labels display them.
            string QR = encodeQrText(tbsettings.getSender(), tbsettings.getShopName(), expDate, TxtInvoiceTotal, TxtInvoiceVatTotal);
            rpt.SetParameterValue("QR", QR);
            rpt.SetParameterValue("taxnumber", tbsettings.getShopName());
            rpt.SetParameterValue("company", tbsettings.getSender());
            rpt.SetParameterValue("address", tbsettings.getAddress());

            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            // GetPayement also rewrites TxtPayment while supplying this parameter.
            rpt.SetParameterValue("payments", (decimal)GetPayement(billheader));

            tbBillHeader.Fill(billheader.guid);
            rpt.RegisterData(tbBillHeader.dtData, "data");
            // The rows are translated in place in the table just registered, so the report shows
            // the translated pay type.
            foreach (DataRow dr in tbBillHeader.dtData.Rows)
            {
                dr["paytype"] = Lang.GetTranslate(dr["paytype"].ToString());
            }

            vwBills.Fill(billheader.guid);
            rpt.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dr in vwBills.dtData.Rows)
            {
                dr["billtype"] = Lang.GetTranslate(dr["billtype"].ToString());
            }

            tbAccount.Fill(billheader.accountguid);
            rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", billheader.guid);
            rpt.RegisterData(vwBillBody.dtData, "bodydata");

            vwBillPrint.Fill("guid", billheader.guid);
            rpt.RegisterData(vwBillPrint.dtData, "print");

            FastReport.Report rpt1 = new FastReport.Report();

            Reports.InitReport(rpt1, "header.frx", false);

            FastReport.Report rpt2 = new FastReport.Report();

            Reports.InitReport(rpt2, "footer.frx", false);

            // The bands are swapped only where the template page already has a title or page
            // footer. The first band of each kind in the helper reports is used.
            FastReport.ReportPage page = rpt.AllObjects.OfType<FastReport.ReportPage>().First();
                if (page.ReportTitle != null)
            page.ReportTitle = rpt1.AllObjects.OfType<FastReport.ReportTitleBand>().First();
                if (page.PageFooter != null)
            page.PageFooter= rpt2.AllObjects.OfType<FastReport.PageFooterBand>().First();
            
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex?.ToString() ?? "");
            }
            return true;


        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            FrmDailySells frm = new FrmDailySells(Lang.GetTranslate("حركة الأصناف"));
            frm.Owner = this;
            frm.Show();
        }

        private void kryptonLabel3_Paint(object sender, PaintEventArgs e)
        {

        }
        private void label1_Click(object sender, EventArgs e)
        {
            // Only every third click enables the bill date picker and resets the count; any other
            // click disables it again. Clicks 1 and 2 disable, 3 enables and 4 disables.
            counterClick++;
            if (counterClick==3)
            {
            counterClick = 0;
                dtBilldate.Enabled = true;
            }
            else
            {
                dtBilldate.Enabled = false;
            }
        }

        private void LblDate_Paint(object sender, PaintEventArgs e)
        {
            

        }

        /// <summary>
        /// Drops the current bill and clears the form before searching. After a pick, all sell
        /// bills are rebound to a new BindingSource placed on the chosen bill, and PositionChanged
        /// is attached again because the handler belonged to the old source; FillFormReturnSell
        /// then loads that bill. Navigation is disabled so the user stays on the chosen bill.
        /// </summary>
        private void copyFrom_Click(object sender, EventArgs e)
        {
            // The current item is removed from the bound list and the form is emptied before the
            // search dialog opens.
            bs.RemoveCurrent();
            bs.MoveLast();
            Clear();
            dirtytracker.MarkAsClean();

            FrmSearchInvoice frm = new FrmSearchInvoice();
            frm.Owner = this;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbBillHeader.Fill("billtype", bills.sell);
                // Only sell bills are loaded, so the new source holds only sell bills.
                bs = new BindingSource(tbBillHeader.lstData, string.Empty);
                bindingNavigator1.BindingSource = bs;
                var number=frm.number;
                bs.Position = tbBillHeader.lstData.FindIndex(tbbillheader => tbbillheader.number == number);
                bs.PositionChanged += new EventHandler(bs_PositionChanged);

                FillFormReturnSell();

                bindingNavigatorPositionItem.Enabled = false;
                bindingNavigatorMoveNextItem.Enabled = false;
                bindingNavigatorMoveLastItem.Enabled = false;
                bindingNavigatorMovePreviousItem.Enabled = false;
                bindingNavigatorMoveFirstItem.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a modal dialog with a prompt, a text box prefilled from input, and OK and Cancel
        /// buttons that also answer Enter and Escape. input is overwritten with the box text on any
        /// close, including Cancel, so callers must check the returned result.
        /// </summary>
        private static DialogResult ShowInputDialogBox(ref string input, string prompt, string title = "Title", int width = 300, int height = 200)
        {
            System.Drawing.Size size = new System.Drawing.Size(width, height);
            Form inputBox = new Form();
            inputBox.FormBorderStyle =
                FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = title;
            Label label = new Label();
            label.Text = prompt;
            label.Location = new System.Drawing.Point(5, 5);
            label.Width = size.Width - 10;
            inputBox.Controls.Add(label);
            TextBox textBox = new TextBox();
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location =
                new System.Drawing.Point(5, label.Location.Y + 20);
            textBox.Text = input;
            inputBox.Controls.Add(textBox);
            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location =
                new System.Drawing.Point(size.Width - 80 - 80, size.Height - 30);
            inputBox.Controls.Add(okButton);
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location =
                new System.Drawing.Point(size.Width - 80, size.Height - 30);
            inputBox.Controls.Add(cancelButton);
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;
            DialogResult result = inputBox.ShowDialog();
            input = textBox.Text;
            return result;
        }
         
         private void kryptonButton3_Click(object sender, EventArgs e)
         {
             // Uses the Readyreport overload without a file name, and shows the report only when
             // preparation succeeds.
             FastReport.Report report = new FastReport.Report();
             if (Readyreport(report))
                 report.Show();
         }
    }
}
