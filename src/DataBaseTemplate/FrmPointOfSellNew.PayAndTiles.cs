/*
 * Point-of-sale screen logic that fills the bill grid from product tiles, computes prices, offer
 * discounts and tax per row, and keeps the payment and remaining fields in step. InitGroups builds
 * one toggle button per product group plus an "all" button. Checking a button calls InitMatInCash,
 * which rebuilds the scrollable product tile grid. Clicking a tile adds a row to DataGridMain, and
 * every row change ends in CalcBillBody. Other handlers record an automatic payment per bill, open
 * or close a user's cash session, and open reports after a permission check.
 */
using accountant;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Data.SQLite;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {

        #region Instance methods
        #region Datagrid
        /// <summary>
        /// Puts one unit of the material into the bill grid. Rows are checked top to bottom, and
        /// the first row that is either empty (Guid.Empty in colmatguid) or already holds this
        /// material wins. If no row qualifies, the grid is left as it is, but totals are still
        /// recalculated. Every row's colmatguid value must be a Guid, because it is unboxed
        /// directly.
        /// </summary>
        void AddRow(Guid matguid)
        {
            for (int i = 0; i < DataGridMain.RowCount; i++)
            {
                Guid matguidingrid = (Guid)DataGridMain[colmatguid.Name, i].Value;
                tbMat tbmat = tbMat.FindBy("Guid", matguid);
                // An empty row gets a fresh line with quantity 1, and its total equals the unit
                // price.
                if (matguidingrid.Equals(Guid.Empty))
                {
                    DataGridMain[colmatguid.Name, i].Value = matguid;
                    DataGridMain[colqty.Name, i].Value = 1;
                    DataGridMain[colDisVal.Name, i].Value = 0;

                    // Buy and return-buy bills use the purchase price with no offer applied. All
                    // other bill types use the sell price less any active offer.
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, i].Value = tbmat.BuyPrice;
                        DataGridMain[coltotal.Name, i].Value = tbmat.BuyPrice;
                        DataGridMain[ColTaxValue.Name, i].Value = tbmat.FeePercent;
                        // Tax is the row total times FeePercent / 100, rounded to 2 decimals. It
                        // is read back from the cell just written, so it always matches the stored
                        // total.
                        DataGridMain[ColTaxTotal.Name, i].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, i].Value.ToString()) * (tbmat.FeePercent / 100), 2);
                    }
                    else
                    {
                        decimal disval = 0;
                        // The offer applies only when it is activated and today's date at
                        // midnight, in ticks, lies between FromDateD and ToDateD, with both ends
                        // inclusive. Example: SellPrice 200, DiscountPercent 10 and DiscountVal 5
                        // give disval = 5 + 20 = 25, so the price becomes 175.
                        if (tbmat.ActivateOffer)
                        {
                            if (DateTime.Now.Date.Ticks >= tbmat.FromDateD)
                            {
                                if (DateTime.Now.Date.Ticks <= tbmat.ToDateD)
                                {
                                    disval = tbmat.DiscountVal + (tbmat.SellPrice * tbmat.DiscountPercent / 100);
                                }
                            }

                        }
                        DataGridMain[colprice.Name, i].Value = (tbmat.SellPrice - disval);
                        DataGridMain[ColTaxValue.Name, i].Value = tbmat.FeePercent;
                        DataGridMain[coltotal.Name, i].Value = (tbmat.SellPrice - disval);
                        DataGridMain[ColTaxTotal.Name, i].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, i].Value.ToString()) * (tbmat.FeePercent / 100), 2);
                    }
                    DataGridMain[colMat.Name, i].Value = tbmat.name;
                    // The caret moves to the next row's first column so the cashier can keep
                    // entering items.
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, i];
                    // set next focus
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    // Stops after the first matching or empty row so that the item is added only
                    // once.
                    break;
                }
                else if (matguidingrid.Equals(matguid))
                {
                    // A row already holding the material is incremented. A quantity of 2 becomes
                    // 3, and the total is recomputed as unit price × 3, not by adding to the old
                    // total. A quantity that won't parse counts as 0.
                    decimal outv = 0;
                    decimal.TryParse(DataGridMain[colqty.Name, i].Value.ToString(), out outv);
                    DataGridMain[colmatguid.Name, i].Value = matguid;
                    DataGridMain[colqty.Name, i].Value = outv + 1;
                    // The row discount is reset to 0 on each add, so a manual discount on this row
                    // is overwritten.
                    DataGridMain[colDisVal.Name, i].Value = 0;
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, i].Value = tbmat.BuyPrice;
                        DataGridMain[ColTaxValue.Name, i].Value = tbmat.FeePercent;
                        DataGridMain[coltotal.Name, i].Value = tbmat.BuyPrice * (outv + 1);
                        DataGridMain[ColTaxTotal.Name, i].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, i].Value.ToString()) * (tbmat.FeePercent / 100), 2);
                    }
                    else
                    {
                        decimal disval = 0;
                        if (tbmat.ActivateOffer)
                        {
                            if (DateTime.Now.Date.Ticks >= tbmat.FromDateD)
                            {
                                if (DateTime.Now.Date.Ticks <= tbmat.ToDateD)
                                {
                                    disval = tbmat.DiscountVal + (tbmat.SellPrice * tbmat.DiscountPercent / 100);
                                }
                            }
                        }

                        DataGridMain[colprice.Name, i].Value = (tbmat.SellPrice - disval);
                        DataGridMain[ColTaxValue.Name, i].Value = tbmat.FeePercent;
                        DataGridMain[coltotal.Name, i].Value = ((tbmat.SellPrice - disval) * (outv + 1));
                        DataGridMain[ColTaxTotal.Name, i].Value = Math.Round(decimal.Parse(DataGridMain[coltotal.Name, i].Value.ToString()) * (tbmat.FeePercent / 100), 2);
                    }

                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, i];
                    // set next focus
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
            }
            // Recomputes the bill totals after any change, including when nothing was added.
            CalcBillBody();
        }
        #endregion
        #region Main UI methods 
        /// <summary>
        /// Writes the automatic payment record linked to a bill. Any payment already carrying this
        /// bill's guid as ParentGuid is deleted first, so saving the same bill again replaces its
        /// payment rather than duplicating it.
        /// </summary>
        private void AddPay(tbBillHeader billheader, int numberin, int numberout, decimal amount)
        {
            tbPay pay = new tbPay();
            pay.DeleteBy("ParentGuid", billheader.guid);
            pay.GUID = Guid.NewGuid();
            pay.accountguid = billheader.accountguid;
            pay.paydate = billheader.billdate;
            pay.paydated = billheader.billdated;
            // Sell and return-buy bills produce an incoming payment numbered with numberin. The
            // other branch produces an outgoing payment numbered with numberout.
            if (billheader.billtype == types.bills.sell || billheader.billtype == types.bills.returnbuy)
            {
                pay.paytype = types.pay.payin;
                pay.number = numberin;
            }
            else if (billtype == types.bills.buy || billheader.billtype == types.bills.returnsell)
            {
                pay.paytype = types.pay.payout;
                pay.number = numberout;
            }
            // The amount is stored as double in the payment record.
            pay.amount = (double)amount;
            // The note is a fixed prefix, a newline, the bill number, a dash and this form's
            // caption, so the payment can be traced back to its bill.
            pay.notes = "سند آلي " + Environment.NewLine + billheader.number.ToString() + "-" + this.Text;
            pay.ParentGUID = billheader.guid;
            if ((billheader.billtype == types.bills.sell || billheader.billtype == types.bills.returnbuy || billtype == types.bills.buy || billheader.billtype == types.bills.returnsell))
            {
                // A new record is inserted only for the two pay-type strings listed here. For any
                // other pay type, the earlier delete still runs and the bill ends up with no
                // payment record.
                switch (billheader.paytype)
                {
                    case "آجل":
                        pay.Insert();
                        break;
                    case "شبكة":
                        pay.Insert();
                        break;
                }
            }
        }
        private void TxtPayment_TextChanged(object sender, EventArgs e)
        {
            CalcPay();
        }
        private void TxtPaymentNew_TextChanged(object sender, EventArgs e)
        {
            CalcPay();
        }
        /// <summary>
        /// Remaining = net − paid, and text that won't parse counts as 0. Example: net 150 and
        /// payment 200 show −50. Both remaining boxes get the same value.
        /// </summary>
        private void CalcPay()
        {
            decimal pay = 0;
            decimal.TryParse(TxtPaymentNew.Text, out pay);
            decimal net = 0;
            decimal.TryParse(LblTotalNetNew.Text, out net);
            TxtRemain.Text = (net - pay).ToString(DataGUIAttribute.CurrencyFormat);
            TxtRemainNew.Text = (net - pay).ToString(DataGUIAttribute.CurrencyFormat);
        }
        /// <summary>
        /// Returns the sum of all stored payment amounts whose ParentGuid is this bill. The static
        /// tbPay.lstData is filled by that query and then read. Both payment boxes are set from the
        /// bill's cash field, which raises their TextChanged handlers and so recomputes the
        /// remaining amount through CalcPay.
        /// </summary>
        private double GetPayement(tbBillHeader bill)
        {
            double pay = 0;
            tbPay.Fill("ParentGuid", bill.guid);
            foreach (tbPay item in tbPay.lstData)
            {
                pay += item.amount;
            }
            TxtPayment.Text = bill.cash;
            TxtPaymentNew.Text = bill.cash;
            return pay;
        }
        /// <summary>
        /// Saves through Add(true), and only on success triggers button11 and marks the form clean.
        /// A failed save leaves the dirty state untouched.
        /// </summary>
        private void BtnAddPrint_Click(object sender, EventArgs e)
        {
            if (Add(true))
            {
                button11.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }
        private void TxtBarCode_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the account dialog in a mode that creates a new account. On OK, the created
        /// account is looked up by its guid, the view object is stored in TxtSelect.Tag, and
        /// "code-name" is shown as text.
        /// </summary>
        private void BtnAddAgent_Click(object sender, EventArgs e)
        {
            FrmAccount frmAccount = new FrmAccount(Guid.Empty, true, true);
            if (frmAccount.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect vwac = vwAccoutnSelect.FindBy("Guid", frmAccount.AddedGuid);
                TxtSelect.Tag = vwac;
                TxtSelect.Text = vwac.Code.ToString() + "-" + vwac.Name;
            }  
        }
        /// <summary>
        /// Loads the bill settings and uses the first settings row, so at least one row must exist.
        /// A default discount or extra is shown only when the bill's own value is 0, and an
        /// existing non-zero value is left as is.
        /// </summary>
        private void FillTax(tbBillHeader billheader)
        {
            tbBillSettings.Fill();
            if (billheader.discount == 0)
                TxtDiscountNew.Text = (billheader.discount + (float)tbBillSettings.lstData[0].Discount).ToString(DataGUIAttribute.CurrencyFormat);
            if (billheader.extra == 0)
                TxtExtra.Text = (billheader.extra + (float)tbBillSettings.lstData[0].Extra).ToString(DataGUIAttribute.CurrencyFormat);
        }
        /// <summary>
        /// Rebuilds the product tile grid. With no group and no keyword, every product is loaded.
        /// Otherwise the list is filtered by name, by group, or by both. The loaded list in
        /// vwMatInCash.lstData is then turned into one tile per product.
        /// </summary>
        void InitMatInCash(string GroupName,string keyword)
        {
            PnlMats.BackColor = TableLayoutMats.BackColor = TypesConvertor.ConvertStringToColor(po.PanelBackColor);
            if (GroupName.Equals(string.Empty))
            {
                if (keyword.Equals(string.Empty))
                    vwMatInCash.Fill();
                else
                    vwMatInCash.Fill("name", keyword);
            }
            else
            {
                if (keyword.Equals(string.Empty))
                    vwMatInCash.Fill("GroupName", GroupName);
                else
                    vwMatInCash.Fill(keyword, keyword, GroupName);

            }
            int matcount = vwMatInCash.lstData.Count;

           
            int rowheight = po.RowHeight;
            int columnscount = po.ColumnsCount;
            // Layout is suspended and auto-scroll turned off while the table is cleared and
            // refilled, so the panel doesn't re-lay out or scroll on each added tile.
            TableLayoutMats.SuspendLayout();
            PnlMats.AutoScroll = false;
            TableLayoutMats.Controls.Clear();
            TableLayoutMats.RowCount = 0;
            TableLayoutMats.RowStyles.Clear();
            TableLayoutMats.ColumnCount = columnscount;
            TableLayoutMats.ColumnStyles.Clear();

            for (int i = 0; i < columnscount; i++)
            {
                // All columns get the same percent value. Percent styles are relative, so the
                // columns share the width equally whatever their count.
                TableLayoutMats.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }

            for (int i = 0; i < matcount; i++)
            {

                vwMatInCash vwMat = vwMatInCash.lstData[i];
                // Each tile is named by its 1-based position. Its click event routes to
                // Matincash_ControlClicked, which adds the product to the bill.
                accountant.MatCash matCash = new accountant.MatCash(vwMat) { Name = (i + 1).ToString(), Anchor = AnchorStyles.None };
                TableLayoutMats.Controls.Add(matCash);
                matCash.Dock = DockStyle.Fill;
                matCash.ControlClicked += Matincash_ControlClicked;              
                TableLayoutMats.RowCount++;

            }
            // Row count = (tiles + columns) / columns + 1. Example: 7 tiles in 3 columns give 10 /
            // 3 + 1 = 4 rows. The loop below then adds 5 fixed-height row styles, and the table is
            // 4 × rowheight tall.
            TableLayoutMats.RowCount = (TableLayoutMats.Controls.Count + columnscount) / columnscount+1;
            for (int i = 0; i <= TableLayoutMats.RowCount; i++)
            {

                TableLayoutMats.RowStyles.Add(new RowStyle(SizeType.Absolute, rowheight));
            }
            TableLayoutMats.Height = (TableLayoutMats.RowCount) * rowheight;
            TableLayoutMats.Width = PnlMats.Width;
            TableLayoutMats.Location = new Point(0, 0);


            PnlMats.AutoScroll = true;
            int scrollbarwidth = SystemInformation.VerticalScrollBarWidth;

            // Right padding equal to the scrollbar width keeps the last column from sitting under
            // the vertical scrollbar.
            TableLayoutMats.Padding = new Padding(0, 0, scrollbarwidth, 0);

            PnlMats.AutoScrollPosition = new Point(0, 0);

            // Scroll steps equal one row height, so BtnUp and BtnDown move exactly one tile row.
            PnlMats.VerticalScroll.LargeChange = rowheight;
            PnlMats.VerticalScroll.SmallChange = rowheight;

            TableLayoutMats.ResumeLayout();

        }
        /// <summary>
        /// Builds the group selector: an "all products" button first, then one button per distinct
        /// GroupName, sized and scrolled the same way as the tile grid.
        /// </summary>
        void InitGroups()
        {
            List<string> groups = tbMat.GetUniqueListGroup("GroupName");
            tablelayoutGroups.BackColor = TypesConvertor.ConvertStringToColor(po.PanelBackColor);
            int groupscount = groups.Count;
            int rowheight = po.GroupRowHeight;
            int columnscount = po.GroupColumnsCount;
            tablelayoutGroups.SuspendLayout();
            tablelayoutGroups.Controls.Clear();
            tablelayoutGroups.RowCount = groups.Count;
            tablelayoutGroups.RowStyles.Clear();
            tablelayoutGroups.ColumnCount = columnscount;
            tablelayoutGroups.ColumnStyles.Clear();
            for (int i = 0; i < columnscount; i++)
            {
                tablelayoutGroups.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }
            KryptonCheckButton btn = new KryptonCheckButton
            {
                Name = "BtnAllGroups",
                Text = "كافة الأصناف",
                Anchor = AnchorStyles.None
            };
            // The handler is attached before Checked is set to true, so this assignment fires
            // Btn_CheckedChanged and loads every product. The button isn't in the table yet at
            // that moment, so nothing else is unchecked.
            btn.CheckedChanged += Btn_CheckedChanged;
            btn.Checked = true;
            btn.Dock = DockStyle.Fill;
            tablelayoutGroups.Controls.Add(btn);
            tablelayoutGroups.RowCount++;
            for (int i = 0; i < groupscount; i++)
            {
                KryptonCheckButton btnNew = new KryptonCheckButton
                {
                    Name = (i + 1).ToString(),
                    Text = groups[i],
                    Anchor = AnchorStyles.None
                };
                btnNew.CheckedChanged += Btn_CheckedChanged;
                tablelayoutGroups.Controls.Add(btnNew);
                btnNew.Dock = DockStyle.Fill;
                tablelayoutGroups.RowCount++;            
            }
            // Row count = buttons / columns + 1. Example: 5 groups plus the "all" button make 6
            // buttons, and with 2 columns that gives 4 rows and 5 row styles.
            tablelayoutGroups.RowCount = (tablelayoutGroups.Controls.Count / columnscount) + 1;
            for (int i = 0; i <= tablelayoutGroups.RowCount; i++)
            {
                tablelayoutGroups.RowStyles.Add(new RowStyle(SizeType.Absolute, rowheight));
            }
            PnlGroups.Height = po.GroupHeight;
            tablelayoutGroups.Height = (tablelayoutGroups.RowCount) * rowheight;
            tablelayoutGroups.Width = PnlGroups.Width;
            tablelayoutGroups.Location = new Point(0, 0);


            PnlGroups.AutoScroll = true;
            int scrollbarwidth = SystemInformation.VerticalScrollBarWidth;

            tablelayoutGroups.Padding = new Padding(0, 0, scrollbarwidth, 0);

            PnlGroups.AutoScrollPosition = new Point(0, 0);

            PnlGroups.VerticalScroll.LargeChange = rowheight;
            PnlGroups.VerticalScroll.SmallChange = rowheight;

            tablelayoutGroups.ResumeLayout();

        }
        /// <summary>
        /// Makes the group buttons behave like radio buttons. Every control in tablelayoutGroups is
        /// cast to KryptonCheckButton. Unchecking the others raises this handler again with Checked
        /// false, which does nothing. The checked button then reloads the tiles, either for all
        /// products or filtered by its group name.
        /// </summary>
        private void Btn_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton btn = (KryptonCheckButton)sender;
            if (btn.Checked)
            {
                foreach (var item in tablelayoutGroups.Controls)
                {
                    KryptonCheckButton btnChecked = (KryptonCheckButton)item;
                    if (btn.Name != btnChecked.Name)
                    {
                        btnChecked.Checked = false;
                    }
                }
                if (btn.Name.Equals("BtnAllGroups"))
                {
                    InitMatInCash(string.Empty, string.Empty);
                }
                else
                {
                    InitMatInCash(btn.Text, string.Empty);
                }
            }
        }
        /// <summary>
        /// Passes the clicked tile's product fields to the AddRow overload that takes explicit
        /// values.
        /// </summary>
        private void Matincash_ControlClicked(object sender, EventArgs e)
        {
            accountant.MatCash matCash = (accountant.MatCash)sender;
            AddRow(
                matCash.mat.Guid,
                matCash.mat.name,
                matCash.mat.BuyPrice,
                matCash.mat.SellPrice,
                matCash.mat.FeePercent,
                matCash.mat.ActivateOffer,
                matCash.mat.DiscountPercent,
                matCash.mat.FromDateD,
                matCash.mat.DiscountVal,
                matCash.mat.ToDateD
                );
        }
        #endregion
        #region Button Events
        private void BtnClearCurrentRow_Click(object sender, EventArgs e)
        {
            // Needs a current row. CurrentRow is dereferenced directly.
            ClearDataGridRow(DataGridMain.CurrentRow.Index);
        }
        /// <summary>
        /// Scans from the bottom for the last row holding a material (non-empty guid) and clears
        /// only that row. If every row is empty, nothing changes.
        /// </summary>
        private void BtnDeleteLastRow_Click(object sender, EventArgs e)
        {
            for (int i = DataGridMain.RowCount; i > 0; i--)
            {
                Guid MatGuid = (Guid)DataGridMain[colmatguid.Name, (i - 1)].Value;
                tbMat mat = tbMat.FindBy("Guid", MatGuid);
                if (!MatGuid.Equals(Guid.Empty))
                {
                    ClearDataGridRow(i - 1);
                    return;
                }
            }
        }
        private void BtnUp_Click(object sender, EventArgs e)
        {
            // The AutoScrollPosition getter returns a negative Y, while the setter takes a
            // positive offset, hence the × −1. Example: scrolled 120 down with a step of 40, the
            // getter gives −120 and the new position is 80.
            PnlMats.AutoScrollPosition = new Point(0, PnlMats.AutoScrollPosition.Y * -1 - PnlMats.VerticalScroll.SmallChange);
        }
        private void BtnDown_Click(object sender, EventArgs e)
        {
            PnlMats.AutoScrollPosition = new Point(0, (PnlMats.AutoScrollPosition.Y * -1) + PnlMats.VerticalScroll.SmallChange);
        }
        private void BtnDailySells_Click(object sender, EventArgs e)
        {
            // Access is allowed when the named permission is granted or the current user is an
            // admin. Otherwise a warning is shown and the report isn't opened.
            if (!IsPermissionGranted("المبيعات اليومية") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            FrmDailySells frmDailySells = new FrmDailySells(Lang.GetTranslate("المبيعات اليومية"))
            {
                Owner = this
            };
            frmDailySells.Show();
        }
        private void BtnUserCash_Click(object sender, EventArgs e)
        {
            if (!IsPermissionGranted("صندوق مستخدم") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            FrmUserBills userCashReport = new FrmUserBills("تقرير المبيعات")
            {
                Owner = this
            };
            userCashReport.Show();
        }        
        #endregion
        #region textbox events
        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Escape clears the search box.
            if (e.KeyData == Keys.Delete || e.KeyData == Keys.Escape)
            {
                TxtSearch.Text = string.Empty;
            }
        }
        private void TxtExtra_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }
        private void TxtExtraVal_TextChanged_1(object sender, EventArgs e)
        {
            CalcBillBody();
        }
        private void BtnSearchForMat_Click(object sender, EventArgs e)
        {
            if (!IsPermissionGranted("بحث بالباركود") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            FrmMatSearch frmMatSearch = new FrmMatSearch
            {
                Owner = this
            };
            frmMatSearch.Show();
        }

        /// <summary>
        /// Resets the bill counter through tbBillHeader.clearCounter.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            tbBillHeader pos = new tbBillHeader();

            pos.clearCounter();
        }

        private void TxtBarCode_TextChanged(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorMoveNextItem_Click_1(object sender, EventArgs e)
        {

        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            for (int i = DataGridMain.RowCount; i > 0; i--)
            {
                Guid MatGuid = (Guid)DataGridMain[colmatguid.Name, (i - 1)].Value;
                tbMat mat = tbMat.FindBy("Guid", MatGuid);
                if (!MatGuid.Equals(Guid.Empty))
                {
                    return;
                }
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            FrmDailySells frmDailySells = new FrmDailySells(Lang.GetTranslate("حركة الأصناف"))
            {
                Owner = this
            };
            frmDailySells.Show();
        }

        private void kryptonButton4_Click(object sender, EventArgs e)
        {

            tbBillHeader thebill = new tbBillHeader();
            // check returning 0 for the current user leads to inserting a new record with status
            // "open" and amount "0.0". Any other result leaves the data alone and shows a message.
            if (thebill.check(FrmMain.currentuser.name.ToString()) == 0)
            {
                DateTime time = DateTime.Now;              // Use current time
                string format = "en-US";
                // The time is formatted with the en-US culture, so the stored text has the same
                // shape whatever the machine's regional settings.
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(format);
                thebill.insert(0, FrmMain.currentuser.name.ToString(), time.ToString(culture), "-", "open", ("0.0"));


                MessageBox.Show("تم فتح جلسة بنجاح", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

        }

        private void kryptonButton5_Click(object sender, EventArgs e)
        {
            tbBillHeader thebill = new tbBillHeader();

            // Runs only when check returns non-zero for the current user. The message is shown
            // before closecash is called, and then the user's history form is loaded and shown
            // modally. Its dialog result is ignored.
            if (thebill.check(FrmMain.currentuser.name.ToString()) != 0)
            {
                DateTime time = DateTime.Now;              // Use current time
                string format = "en-US";
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(format);
                accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();
                MessageBox.Show(" تم غلق جلسة بنجاح  ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                thebill.closecash(FrmMain.currentuser.name.ToString(), time.ToString(culture));
                frm.GetDBs(FrmMain.currentuser.name.ToString());
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            else
            {
                MessageBox.Show("لا توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


            }

        }

        private void kryptonButton6_Click(object sender, EventArgs e)
        {

            // Loads the current user's history into the form and shows it modally. The dialog
            // result isn't used.
            accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();

            frm.GetDBs(FrmMain.currentuser.name.ToString());
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void amountst_Click(object sender, EventArgs e)
        {

        }

        private void jصفيررقمالطلبToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message is shown first, and then the counter is reset through clearCounter.
            MessageBox.Show(Lang.GetTranslate("تم تصفير رقم الطلب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            tbBillHeader cashlake = new tbBillHeader();
            cashlake.clearCounter();
        }

        private void مبيعاتالاصنافToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDailySells frmDailySells = new FrmDailySells(Lang.GetTranslate("حركة الأصناف"))
            {
                Owner = this
            };
            frmDailySells.Show();
        }

        private void تقريرالمبيعاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same permission rule and report as BtnUserCash_Click, with an exclamation icon
            // instead of a warning icon.
            if (!IsPermissionGranted("صندوق مستخدم") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            FrmUserBills userCashReport = new FrmUserBills("تقرير المبيعات")
            {
                Owner = this
            };
            userCashReport.Show();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void عرضسجلالجلساتToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same open-session logic as kryptonButton4_Click, reached from the menu.
        /// </summary>
        private void فتحجلسةToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbBillHeader thebill = new tbBillHeader();
            if (thebill.check(FrmMain.currentuser.name.ToString()) == 0)
            {
                DateTime time = DateTime.Now;              // Use current time
                string format = "en-US";
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(format);
                thebill.insert(0, FrmMain.currentuser.name.ToString(), time.ToString(culture), "-", "open", ("0.0"));


                MessageBox.Show("تم فتح جلسة بنجاح", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        /// <summary>
        /// Same close-session logic as kryptonButton5_Click, reached from the menu.
        /// </summary>
        private void غلقجلسةToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbBillHeader thebill = new tbBillHeader();

            if (thebill.check(FrmMain.currentuser.name.ToString()) != 0)
            {
                DateTime time = DateTime.Now;              // Use current time
                string format = "en-US";
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(format);
                accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();
                MessageBox.Show(" تم غلق جلسة بنجاح  ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                thebill.closecash(FrmMain.currentuser.name.ToString(), time.ToString(culture));
                frm.GetDBs(FrmMain.currentuser.name.ToString());
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            else
            {
                MessageBox.Show("لا توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


            }
        }

        private void kryptonButton7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets CmbMode to index 1 and highlights button1 while dimming button2. button2_Click does
        /// the reverse for index 0.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CmbMode.SelectedIndex = 1;

            button2.BackColor = Color.White;
            button2.ForeColor = Color.Red;
            button1.BackColor = Color.MidnightBlue;
            button1.ForeColor = Color.White;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            CmbMode.SelectedIndex = 0;

            button1.BackColor = Color.White;
            button1.ForeColor = Color.Red;
            button2.BackColor = Color.MidnightBlue;
            button2.ForeColor = Color.White;
        }

        /// <summary>
        /// Same as BtnDeleteLastRow_Click: clears the bottom-most row that holds a material, or
        /// does nothing if all rows are empty.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            for (int i = DataGridMain.RowCount; i > 0; i--)
            {
                Guid MatGuid = (Guid)DataGridMain[colmatguid.Name, (i - 1)].Value;
                tbMat mat = tbMat.FindBy("Guid", MatGuid);
                if (!MatGuid.Equals(Guid.Empty))
                {
                    ClearDataGridRow(i - 1);
                    return;
                }
            }
        }

        #endregion
        #endregion
        
    }
}
