/*
 * Handles the point-of-sale form's events: editing and keying in the item grid, adding scanned
 * items, discount and payment boxes, emailing the bill as a PDF, converting a bill into a sale,
 * and closing with unsaved changes. Grid edits and row additions set each row's price, total, tax
 * value and tax total from the cell values and material data, then call CalcBillBody to refresh
 * the bill totals. Every handler that changes an amount ends with CalcBillBody, so the summary
 * stays in step with the rows. The bill type (billtype) decides whether buy or sell prices and
 * offers apply.
 */
namespace DataBaseTemplate
{
    using ComponentFactory.Krypton.Toolkit;
    using FastReport;
    using FastReport.Export.Pdf;
    using System;
    using System.Data;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmPointOfSellNew : KryptonForm
    {
        /// <summary>
        /// Recomputes the edited row according to the column that was edited, then refreshes the
        /// bill totals. Most cases read quantity, price and discount back from the grid as floats,
        /// so the row total is always qty * (price - discount) on the values now in the cells.
        /// </summary>
        private void DataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float qty = 0, num7 = 0, num8 = 0;
            vwMat _vwMat = new vwMat();
            System.Console.WriteLine("tester:" + e.ColumnIndex.ToString());
            // Columns are matched by index here, so reordering the grid's columns changes which
            // branch runs.
            switch (e.ColumnIndex)
            {
                case 4:
                    // The text typed into the material column is used as a filter for vwMat.Fill.
                    string str2 = this.DataGridMain.CurrentCell.Value.ToString();
                    vwMat.Fill(str2);
                    // Only a single match replaces the blank vwMat created at the top. With zero
                    // or several matches the blank one stays, and the Guid check below decides
                    // whether anything is written.
                    if (vwMat.dtData.Rows.Count == 1)
                    {
                        _vwMat = vwMat.FindBy("guid", (Guid)vwMat.dtData.Rows[0]["guid"]);
                    }
                    else if (vwMat.dtData.Rows.Count <= 0)
                    {
                        // With no match, the list is reloaded using a single space as the filter.
                        vwMat.Fill(" ");
                    }
                    if (!_vwMat.Guid.Equals(Guid.Empty))
                    {
                        DataGridMain.CurrentCell.Value = _vwMat.name;
                        DataGridMain[colmatguid.Name, e.RowIndex].Value = _vwMat.Guid;
                        // A newly picked material starts the row at quantity 1 with no line
                        // discount.
                        DataGridMain[colqty.Name, e.RowIndex].Value = 1;
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = 0;

                        if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                        {
                            DataGridMain[colprice.Name, e.RowIndex].Value = DataGridMain[colprice.Name, e.RowIndex].Value = _vwMat.BuyPrice;
                        }
                        else
                        {
                            decimal num = 0;
                            if (_vwMat.ActivateOffer && (DateTime.Now.Date.Ticks >= _vwMat.FromDateD) && (DateTime.Now.Date.Ticks <= _vwMat.ToDateD))
                            {
                                // An active offer whose date range includes today lowers the sell
                                // price by a fixed value plus a percent of the price. For example,
                                // SellPrice 100, DiscountVal 5 and DiscountPercent 10 give 5 + 10
                                // = 15, so the price is 85.
                                num = _vwMat.DiscountVal + (_vwMat.SellPrice * _vwMat.DiscountPercent) / 100M;
                            }
                            DataGridMain[colprice.Name, e.RowIndex].Value = DataGridMain[colprice.Name, e.RowIndex].Value = _vwMat.SellPrice - num;
                        }
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        // The material's fee percent goes into the tax value column. The tax total
                        // is the row total times that percent, rounded to 2 places. For example,
                        // qty 1 at 85 with 15 gives 12.75.
                        DataGridMain[ColTaxValue.Name, e.RowIndex].Value = _vwMat.FeePercent;
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                        DataGridMain[ColTaxTotal.Name, e.RowIndex].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, e.RowIndex].Value.ToString()) * (_vwMat.FeePercent / 100M), 2);
                        // The cursor then goes to the first column of the next row, ready for the
                        // next item.
                        DataGridMain.MoveToNextRow();
                        DataGridMain.MoveToFirstColumn();
                    }
                    break;
                case 5:
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                    num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                    // Only the total is recalculated here. The tax total is left as it was.
                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                    break;
                case 10:
                    string str = DataGridMain.CurrentCell.Value.ToString();
                    string input = str;
                    if (input.ToString().Contains("%"))
                    {
                        // The filter also keeps letters, so GetCellNumberValue must cope with
                        // whatever text remains in the discount cell.
                        input = new string(input.ToString().Where(c => char.IsWhiteSpace(c) || char.IsLetterOrDigit(c) || c == '.').ToArray());
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = input;
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        // The percent sign and every character other than letters, digits, the
                        // decimal point and whitespace are stripped, and the number is read as a
                        // percent. For example, "10%" on a price of 50 becomes 0.1, so the discount
                        // value is overwritten with 5 and the total is qty * (50 - 5).
                        num8 = num8 / 100f;
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = num7 * num8;
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num7 * num8);
                    }
                    else
                    {
                        // A plain discount is a value per unit. The same character filter applies,
                        // so the cell holds only the letters, digits, decimal point and whitespace
                        // that were typed.
                        input = new string(input.ToString().Where(c => char.IsWhiteSpace(c) || char.IsLetterOrDigit(c) || c == '.').ToArray());
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = input;
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                    }
                    break;
                case 9:
                    // The note cell's text is looked up by name among the accounts.
                    vwAccoutnSelect.Fill("name", DataGridMain[colnote.Name, e.RowIndex].Value);
                    if (vwAccoutnSelect.dtData.Rows.Count == 1)
                    {
                        vwAccoutnSelect _vwDepartment = vwAccoutnSelect.FindBy("guid", (Guid)vwAccoutnSelect.dtData.Rows[0]["guid"]);
                        // A single match replaces the typed text with the account's stored name.
                        DataGridMain[colnote.Name, e.RowIndex].Value = _vwDepartment.Name;
                    }
                    else if (vwAccoutnSelect.dtData.Rows.Count == 0)
                    {
                        vwAccoutnSelect.Fill("name", " ");
                        // With no match the account list is reloaded with a single space as the
                        // filter before the picker opens. With several matches the picker opens as
                        // it is.
                        ShowSelectnote();
                    }
                    else
                    {
                        ShowSelectnote();
                    }
                    break;
                case 6:
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                    num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                    float num10 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, ColTaxValue.Name);
                    // Tax total = total / 100 * tax percent, rounded to 2 places. For example, a
                    // total of 200 at 15 gives 30.
                    DataGridMain[ColTaxTotal.Name, e.RowIndex].Value = Math.Round(float.Parse(DataGridMain[coltotal.Name, e.RowIndex].Value.ToString()) / 100f * num10, 2);
                    // Two moves to the left put the cursor back two columns after the edit.
                    DataGridMain.MoveToLeftColumn();
                    DataGridMain.MoveToLeftColumn();
                    break;
                case 7:
                case 11:
                    // For sell bills whose settings mark prices as including tax, the entered
                    // price is turned back into a net price before the total and tax are worked
                    // out.
                    if (tbBillSettings.getwithtax() && billtype == types.bills.sell)
                    {

                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        float num11 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, ColTaxValue.Name);
                        // Net price = gross / (tax + 100) * 100. For example, 115 at 15 percent
                        // becomes 100. With qty 2 the total is then 200 and the tax total is 30.
                        DataGridMain[colprice.Name, e.RowIndex].Value = (num7 / (num11 + 100f)) * 100;
                        // The net price is read back from the cell, so the total uses the value as
                        // it is stored.
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                        DataGridMain[ColTaxTotal.Name, e.RowIndex].Value = Math.Round(float.Parse(DataGridMain[coltotal.Name, e.RowIndex].Value.ToString()) / 100f * num11, 2);
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    else
                    {
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        num7 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        num8 = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (num7 - num8);
                        float taxval = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, ColTaxValue.Name);
                        DataGridMain[ColTaxTotal.Name, e.RowIndex].Value = Math.Round((float.Parse(DataGridMain[coltotal.Name, e.RowIndex].Value.ToString())) / 100f * taxval, 2);
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    break;
            }
            // Bill-in and bill-out bills carry no money on their rows, so price and total are
            // forced to 0 whatever the edit was.
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                DataGridMain[coltotal.Name, e.RowIndex].Value = 0;
                DataGridMain[colprice.Name, e.RowIndex].Value = 0;
            }

            CalcBillBody();
        }
        /// <summary>
        /// Admins, users allowed to sell below stock, and bills other than sell and buy-return pass
        /// at once. Every path returns true, so callers never get a refusal from it.
        /// </summary>
        private bool CheckMinMaxQty(Guid matguid, float qty)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusSell) return true;
            if ((billtype != types.bills.sell && billtype != types.bills.returnbuy)) return true;
            tbMat material = tbMat.FindBy("Guid", matguid);
            return true;
        }

        /// <summary>
        /// Returns false after a warning when a sell price is below the material's buy price. For
        /// example, a buy price of 40 and a price of 35 fail. Admins, users with CanMinusPrice, and
        /// non-sell bills always pass.
        /// </summary>
        private bool CheckMinPrice(Guid matguid, decimal price)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusPrice) return true;
            if (billtype != types.bills.sell) return true;
            tbMat material = tbMat.FindBy("Guid", matguid);
            if (material.BuyPrice > price)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بسعر أقل من سعر الشراء") + Environment.NewLine + " الصنف " + material.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for every input.
        /// </summary>
        private bool CheckMinPriceSet(Guid matguid, decimal price)
        {
            return true;
        }
        /// <summary>
        /// Enter moves to the next cell in the Left direction, kept between the column after the
        /// first visible one and the last visible column.
        /// </summary>
        private void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            }
            if (e.KeyData == Keys.Delete)
            {
                // Delete empties the whole row only when the cursor is in the material column
                // (index 4), then refreshes the totals. In other columns Delete has no effect
                // here.
                if (DataGridMain.CurrentCell.ColumnIndex == 4)
                {
                    ClearDataGridRow(DataGridMain.CurrentRow.Index);
                    CalcBillBody();
                }
            }
        }

        private void DataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void TxtDiscount_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        /// <summary>
        /// The payment box is enabled for every pay type. Only the first pay type also clears any
        /// amount already typed.
        /// </summary>
        private void CmbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbPayType.SelectedIndex == 0)
            {
                TxtPayment.Text = string.Empty;
                TxtPayment.Enabled = true;
            }
            else
            {
                TxtPayment.Enabled = true;
            }
        }

        private void BtnMenuSendEmail_Click(object sender, EventArgs e)
        {
            Report _report = new Report();
            // The email is abandoned when Readyreport reports that the report could not be set up.
            if (!Readyreport(_report, filenamerpt)) return;
            // bs.Current must be a tbBillHeader. Its account supplies the CC address.
            tbBillHeader _tbbill = (tbBillHeader)bs.Current;
            tbAccount account = tbAccount.FindBy("guid", _tbbill.accountguid);
            _report.Prepare();
            PDFExport pdfexport = new PDFExport();
            pdfexport.Author = "";
            pdfexport.Creator = "";
            pdfexport.EmbeddingFonts = true;
            pdfexport.HasMultipleFiles = false;
            pdfexport.Producer = string.Empty;
            DynamicAttachement attachementdyn = new DynamicAttachement();
            attachementdyn.attachFileName = "attach.pdf";
            // The PDF is written into an in-memory stream that goes to the mail form as
            // attach.pdf, so no file is written to disk.
            attachementdyn.attachData = new MemoryStream();
            pdfexport.Export(_report, attachementdyn.attachData);
            tbEmailSettings.Fill();
            // The first stored email settings row is used. At least one row must exist, or
            // indexing lstData[0] throws.
            tbEmailSettings _emailset = tbEmailSettings.lstData[0];
            _emailset.CCEmail = account.Email;
            FrmSendMail frmSendMail = new FrmSendMail(_emailset, attachementdyn);
            frmSendMail.ShowDialog();
        }


        private void FrmBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool cancel = SimulatExit();
            // Returning true from SimulatExit cancels the close and keeps the form open.
            e.Cancel = cancel;
        }

        /// <summary>
        /// بالضغط على زر اغلاق الجلسة على محاكي أو خروج من الفورم
        /// </summary>
        private bool SimulatExit()
        {
            // With no unsaved changes the form closes without asking. Answering No also closes it,
            // and the changes are dropped.
            if (dirtytracker.IsDirty)
            {
                DialogResult result = MessageBox.Show(Lang.GetTranslate("هل تريد حفظ التغيرات ؟"), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    ShowConfirmMSG = false;
                    // Saving goes through Add for a new sale (this screen keeps BtnAdd hidden and
                    // saves from its own buttons), otherwise through Edit. A failed save returns
                    // true, so the form stays open and the work is kept.
                    if (BtnAdd.Visible || isNew)
                    {
                        if (!this.Add(false))
                        {
                            return true;
                        }
                    }
                    else if (BtnEdit.Visible)
                    {
                        if (!this.Edit())
                        {
                            return true;
                        }
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the form open without saving.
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
            // The row's material guid cell must hold a Guid, because unboxing an empty cell
            // throws.
            Guid matguid = (Guid)DataGridMain[colmatguid.Name, e.RowIndex].Value;
            double total;
            // When the total cell is empty or not numeric, TryParse leaves total at 0.
            double.TryParse(DataGridMain[coltotal.Name, e.RowIndex].Value?.ToString(), out total);
            total = 0 * total;
            kryptonTextBox1.Text = total.ToString();
        }


        private void BtnConvertoBill_Click(object sender, EventArgs e)
        {
            // Only a saved bill, one that is current in the binding source, can be converted.
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The confirmation defaults to No, so pressing Enter by accident does not convert the
            // bill.
            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            tbBillHeader _tbbill = (tbBillHeader)bs.Current;
            // The new number is one more than the highest sale number. The header is then retyped
            // as a sale.
            _tbbill.number = tbBillHeader.GetMaxNumber("number", types.bills.sell) + 1;
            _tbbill.billtype = types.bills.sell;
            // The header update runs inside a transaction. The form confirms and closes only when
            // the commit succeeds, and stays open otherwise.
            DBConnectSqlite.StartTransAction();
            _tbbill.Update();
            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
                this.Close();
            }
        }
        private void TxtDiscountVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        private void TxtDiscountValNew_TextChanged(object sender, EventArgs e)
        {
            // The header's discountval is read from TxtDiscountVal, while the totals use this box.
            TxtDiscountVal.Text = TxtDiscountValNew.Text;
            CalcBillBody();
        }
        private void TxtDiscountNew_TextChanged(object sender, EventArgs e)
        {
            // The header's discount is read from TxtDiscount, while the totals use this box.
            TxtDiscount.Text = TxtDiscountNew.Text;
            CalcBillBody();
        }

        private void TxtExtraVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        private void ShowBillInfo()
        {
            // Profit details exist only for a saved bill.
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            tbBillHeader _tbbill = (tbBillHeader)bs.Current;
            // Only sell bills show profit figures. For other types nothing is displayed.
            if (_tbbill.billtype == types.bills.sell)
            {
                vwBillProfitsBills _vwBillProfitsBills = vwBillProfitsBills.FindBy("Guid", _tbbill.guid);
                string str = string.Format("صافي البيع {0}", _vwBillProfitsBills.TotalSellCost.ToString(DataGUIAttribute.CurrencyFormat));
                str = str + Environment.NewLine + string.Format("كلفة الفاتورة {0}", _vwBillProfitsBills.TotalBuyCost.ToString(DataGUIAttribute.CurrencyFormat));
                str = str + Environment.NewLine + string.Format("قيمة الربح {0}", _vwBillProfitsBills.TotalProfits.ToString(DataGUIAttribute.CurrencyFormat));
                // Profit percent = profits * 100 / net sales. For example, 20 profit on 100 of
                // sales shows 20.
                str = str + Environment.NewLine + string.Format("نسبة الربح {0}", ((_vwBillProfitsBills.TotalProfits * 100f) / _vwBillProfitsBills.TotalSellCost).ToString(DataGUIAttribute.CurrencyFormat));
                MessageBox.Show(str, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Puts a material into the grid by scanning rows from the top and stopping at the first
        /// row that is either empty (Guid.Empty) or already holds the same material. An empty row
        /// gets the item at quantity 1. A matching row has its quantity raised by 1 and its total
        /// recalculated. Every scanned row's guid cell must hold a Guid. If no row qualifies,
        /// nothing is written, but the totals are still refreshed.
        /// </summary>
        private void AddRow(Guid matguid, string name, float BuyPrice, float SellPrice, decimal FeePercent, bool ActivateOffer, decimal DiscountPercent, long FromDateD, decimal DiscountVal, long ToDateD)
        {
            int num = 0;
            int rowIndex;
            for (rowIndex = 0; rowIndex < DataGridMain.RowCount; rowIndex++)
            {
                Guid empty = (Guid)DataGridMain[colmatguid.Name, rowIndex].Value;
                if (empty.Equals(Guid.Empty))
                {
                    DataGridMain[colmatguid.Name, rowIndex].Value = matguid;
                    DataGridMain[colqty.Name, rowIndex].Value = 1;
                    DataGridMain[colDisVal.Name, rowIndex].Value = 0;
                    // Buy and buy-return bills take the buy price here.
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, rowIndex].Value = BuyPrice;
                        DataGridMain[coltotal.Name, rowIndex].Value = BuyPrice;
                        DataGridMain[ColTaxValue.Name, rowIndex].Value = FeePercent;
                        // The row total equals one unit's price, so the tax total is that price
                        // times FeePercent / 100, rounded to 2 places.
                        DataGridMain[ColTaxTotal.Name, rowIndex].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, rowIndex].Value.ToString()) * (FeePercent / 100M), 2);

                    }
                    else
                    {
                        // The offer discount applies only when the offer is active and today lies
                        // between FromDateD and ToDateD, compared as ticks of the date. The value
                        // is a fixed amount plus a percent of the sell price, and 0 outside the
                        // offer.
                        float num2 = ActivateOffer && DateTime.Now.Date.Ticks >= FromDateD && DateTime.Now.Date.Ticks <= ToDateD ? (float)(DiscountVal + (decimal)SellPrice * DiscountPercent / 100M) : 0f;
                        DataGridMain[colprice.Name, rowIndex].Value = SellPrice - num2;
                        DataGridMain[coltotal.Name, rowIndex].Value = SellPrice - num2;
                        DataGridMain[ColTaxValue.Name, rowIndex].Value = FeePercent;
                        DataGridMain[ColTaxTotal.Name, rowIndex].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, rowIndex].Value.ToString()) * (FeePercent / 100M), 2);
                    }
                    DataGridMain[colMat.Name, rowIndex].Value = name;
                    // Setting the current cell before moving keeps the next-row move relative to
                    // the row just filled.
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, rowIndex];

                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
                if (empty.Equals(matguid))
                {
                    float num3 = 0f;
                    DataGridMain[colmatguid.Name, rowIndex].Value = matguid;
                    // When the quantity cell does not parse, num3 is 0, so the row is reset to
                    // quantity 1 rather than incremented.
                    float.TryParse(DataGridMain[colqty.Name, rowIndex].Value.ToString(), out num3);
                    DataGridMain[colqty.Name, rowIndex].Value = num3 + 1f;
                    // Adding the same item again resets any line discount typed on that row to 0.
                    DataGridMain[colDisVal.Name, rowIndex].Value = 0;
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, rowIndex].Value = BuyPrice;
                        DataGridMain[coltotal.Name, rowIndex].Value = BuyPrice * (num3 + 1f);
                        DataGridMain[ColTaxValue.Name, rowIndex].Value = FeePercent;
                        DataGridMain[ColTaxTotal.Name, rowIndex].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, rowIndex].Value.ToString()) * (FeePercent / 100M), 2);

                    }
                    else
                    {
                        float num5 = ActivateOffer && DateTime.Now.Date.Ticks >= FromDateD && DateTime.Now.Date.Ticks <= ToDateD ? (float)(DiscountVal + (decimal)SellPrice * DiscountPercent / 100M) : 0f;
                        DataGridMain[colprice.Name, rowIndex].Value = SellPrice - num5;
                        // The total covers the new quantity. For example, an existing quantity of
                        // 2 at a net price of 85 becomes 3 * 85 = 255.
                        DataGridMain[coltotal.Name, rowIndex].Value = (SellPrice - num5) * (num3 + 1f);
                        DataGridMain[ColTaxValue.Name, rowIndex].Value = FeePercent;
                        DataGridMain[ColTaxTotal.Name, rowIndex].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, rowIndex].Value.ToString()) * (FeePercent / 100M), 2);
                    }
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, rowIndex];
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
            }
            CalcBillBody();
            // num is never changed, so MoveToRow always receives 0.
            DataGridMain.MoveToRow(num);
            TxtBarCode.TabIndex = 0;
            // Focus goes back to the barcode box so the next scan can follow at once.
            TxtBarCode.Focus();

            int r = DataGridMain.CurrentCell.RowIndex;
            int c = DataGridMain.CurrentCell.ColumnIndex;
        }
        private void TxtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter looks up the material whose barcode equals the box's text.
                tbMat _Material = tbMat.FindBy("BarCode", TxtBarCode.Text);
                // A match needs a non-empty guid and a non-blank stored barcode. Otherwise the
                // text stays in the box and nothing is added.
                if (!_Material.Guid.Equals(Guid.Empty) && _Material.Barcode.Trim().Length > 0)
                {
                    AddRow(_Material.Guid);
                    // The box is cleared only after the item has been added, ready for the next
                    // scan.
                    TxtBarCode.Text = string.Empty;
                }
            }
        }
      
    }
}
