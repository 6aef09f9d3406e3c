/*
 * Runs the point-of-sale form's bill entry. Products reach the bill grid through AddRow, either
 * from a barcode typed into TxtBarCode or from a click on a product tile. AddRow then calls
 * CalcBillBody to refresh the totals. InitGroups builds one check button per product group plus an
 * all-products button, and checking a button rebuilds the product tiles through InitMatInCash. The
 * remaining handlers compute the remaining payment, store one payment record per bill, open report
 * and search forms behind permission checks, and open or close the current user's cash session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accountant;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using FastReport;
using ZatcaIntegrationSDK;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSell : KryptonForm
    {
        #region New Rows

        #region New Rows
        /// <summary>
        /// Places one unit of a product on the bill. It scans the grid from the top and stops at
        /// the first row that is either empty (holds Guid.Empty) or already holds this product. An
        /// empty row gets quantity 1, and a matching row has its quantity raised by one. If no row
        /// qualifies, nothing is written, but the totals are still recalculated. Every row's guid
        /// cell must hold a Guid for the cast to succeed.
        /// </summary>
        private void AddRow(Guid matguid, string name, float BuyPrice, float SellPrice, decimal FeePercent, bool ActivateOffer, decimal DiscountPercent, long FromDateD, decimal DiscountVal, long ToDateD)
        {
            // Stays 0, so after every add the cursor returns to the first row.
            int selectedrow = 0;
            for (int r = 0; r < DataGridMain.RowCount; r++)
            {
                Guid rguid = (Guid)DataGridMain[colmatguid.Name, r].Value;
                if (rguid.Equals(Guid.Empty))
                {
                    DataGridMain[colmatguid.Name, r].Value = matguid;
                    DataGridMain[colqty.Name, r].Value = 1;
                    DataGridMain[colDisVal.Name, r].Value = 0;
                    // Buy and buy-return bills are priced at BuyPrice; every other bill type is
                    // priced at SellPrice less any offer running today.
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, r].Value = BuyPrice;
                        DataGridMain[coltotal.Name, r].Value = BuyPrice;
                        DataGridMain[ColTaxValue.Name, r].Value = FeePercent;
                    }
                    else
                    {
                        // The offer applies only when it is active and today's date ticks fall
                        // within FromDateD and ToDateD inclusive. For example, SellPrice 100,
                        // DiscountPercent 10 and DiscountVal 5 give Offerval = 5 + 100*10/100 =
                        // 15, so the unit price is 85.
                        float Offerval = 0;
                        if (ActivateOffer)
                        {
                            if (DateTime.Now.Date.Ticks >= FromDateD && DateTime.Now.Date.Ticks <= ToDateD)
                            {
                                // Computed in decimal and then narrowed to float to match the
                                // price columns.
                                Offerval = (float)(DiscountVal + (decimal)SellPrice * DiscountPercent / 100);
                            }
                        }
                        DataGridMain[colprice.Name, r].Value = SellPrice - Offerval;
                        DataGridMain[coltotal.Name, r].Value = SellPrice - Offerval;
                        DataGridMain[ColTaxValue.Name, r].Value = FeePercent;
                    }
                    DataGridMain[colMat.Name, r].Value = name;
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, r];
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
                else if (rguid.Equals(matguid))
                {
                    // An unparsable quantity cell counts as 0, so the row ends with quantity 1.
                    float rqty = 0;
                    DataGridMain[colmatguid.Name, r].Value = matguid;
                    float.TryParse(DataGridMain[colqty.Name, r].Value.ToString(), out rqty);
                    DataGridMain[colqty.Name, r].Value = rqty + 1;
                    // Any manual discount on the row is reset whenever another unit is added.
                    DataGridMain[colDisVal.Name, r].Value = 0;
                    if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                    {
                        DataGridMain[colprice.Name, r].Value = BuyPrice;
                        // The line total is rebuilt as the current unit price times the new
                        // quantity, not the old total plus one unit.
                        DataGridMain[coltotal.Name, r].Value = BuyPrice * (rqty + 1);
                        DataGridMain[ColTaxValue.Name, r].Value = FeePercent;
                    }
                    else
                    {
                        float Offerval = 0;
                        if (ActivateOffer)
                        {
                            if (DateTime.Now.Date.Ticks >= FromDateD && DateTime.Now.Date.Ticks <= ToDateD)
                            {
                                Offerval = (float)(DiscountVal + (decimal)SellPrice * DiscountPercent / 100);
                            }
                        }
                        DataGridMain[colprice.Name, r].Value = SellPrice - Offerval;
                        // With the offer example above and an existing quantity of 2, the row
                        // becomes quantity 3 and total 85 * 3 = 255.
                        DataGridMain[coltotal.Name, r].Value = (SellPrice - Offerval) * (rqty + 1);
                        DataGridMain[ColTaxValue.Name, r].Value = FeePercent;
                    }
                    DataGridMain.CurrentCell = DataGridMain[colMat.Name, r];
                    DataGridMain.MoveToNextRow();
                    DataGridMain.MoveToFirstColumn();
                    break;
                }
            }
            // Recalculates the bill totals whether or not a row was changed.
            CalcBillBody();
            DataGridMain.MoveToColumn(colMat.Name);
            DataGridMain.MoveToRow(selectedrow);
            // Returns focus to the barcode box so the next scan goes straight in.
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
            int r2 = this.DataGridMain.CurrentCell.RowIndex;
            int r3 = this.DataGridMain.CurrentCell.ColumnIndex;
        }
        #endregion
        #endregion


        #region Events

        private void TxtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A product with a non-blank barcode is added as a tap on its tile adds it, and the
                // box is cleared; an unknown code stays visible.
                tbMat mat = tbMat.FindBy("BarCode", TxtBarCode.Text);
                // The lookup result counts as a match only if it has a non-empty guid and a
                // non-blank barcode. Otherwise the typed text stays in the box.
                if (!mat.Guid.Equals(Guid.Empty) && mat.Barcode.Trim().Length > 0)
                {
                    AddRow(mat.Guid, mat.name, (float)mat.BuyPrice, (float)mat.SellPrice, mat.FeePercent, mat.ActivateOffer, mat.DiscountPercent, mat.FromDateD, mat.DiscountVal, mat.ToDateD);
                    TxtBarCode.Text = string.Empty;
                }
            }
        }
   
        /// <summary>
        /// Builds a payment record for a saved bill and stores it only for certain payment types.
        /// Records already linked to the bill's guid are deleted first, so saving the same bill
        /// again replaces its payment instead of adding a second one.
        /// </summary>
        private void AddPay(tbBillHeader billheader, int numberin, int numberout, decimal amount)
        {
            tbPay pay = new tbPay();
            pay.DeleteBy("ParentGuid", billheader.guid);
            pay.GUID = Guid.NewGuid();
            pay.accountguid = billheader.accountguid;
            pay.paydate = billheader.billdate;
            pay.paydated = billheader.billdated;
            // Sell and buy-return bills create incoming payments numbered with numberin. The
            // branch below creates outgoing payments numbered with numberout.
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
            pay.amount = (double)amount;
            // The note combines a fixed label, the bill number and this form's caption.
            pay.notes = "سند آلي " + Environment.NewLine + billheader.number.ToString() + "-" + Text;
            pay.ParentGUID = billheader.guid;
            if (billheader.billtype == types.bills.sell || billheader.billtype == types.bills.returnbuy || billtype == types.bills.buy || billheader.billtype == types.bills.returnsell)
            {
                // The record is inserted only for the two payment-type literals tested here. For
                // any other value it is built but never saved.
                if (billheader.paytype == "آجل")
                {
                    pay.Insert();
                }
                else if (billheader.paytype == "شبكة")
                {
                    pay.Insert();
                }
            }
        }
        private void TxtPayment_TextChanged(object sender, EventArgs e)
        {
            CalcPay();
        }
        /// <summary>
        /// Remaining = net total minus payment, where text that does not parse counts as 0. For
        /// example, a net of 150 and a payment of 200 show -50.
        /// </summary>
        private void CalcPay()
        {
            decimal payment = 0;
            decimal.TryParse(TxtPayment.Text, out payment);
            decimal total = 0;
            decimal.TryParse(LblTotalNet.Text, out total);
            TxtRemain.Text = (total - payment).ToString(DataGUIAttribute.CurrencyFormat);
        }
         /// <summary>
         /// Returns the sum of the amounts of every payment record whose parent is this bill. As a
         /// side effect it puts the bill's cash value into TxtPayment, which fires TextChanged and
         /// therefore CalcPay.
         /// </summary>
         private double GetPayement(tbBillHeader bill)
        {
            double payement = 0;
            // Fill loads the matching rows into the shared static tbPay.lstData, which the loop
            // then reads.
            tbPay.Fill("ParentGuid", bill.guid);
            foreach (tbPay p in tbPay.lstData)
            {
                payement = payement + p.amount;
            }
            TxtPayment.Text = bill.cash;
            return payement;
        }
  
  
        private void BtnAddPrint_Click(object sender, EventArgs e)
        {
            // A new bill is started, and the form marked clean, only when Add reports success.
            if (Add(true))
            {
                BtnNew.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }
        private void TxtBarCode_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the account form for a new account. On OK it looks up the account that was just
        /// added, keeps the view object in TxtSelect.Tag and shows it as code-name.
        /// </summary>
        private void BtnAddAgent_Click(object sender, EventArgs e)
        {
            FrmAccount frmAccount = new FrmAccount(Guid.Empty, true, true);
            if (frmAccount.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect vw = vwAccoutnSelect.FindBy("Guid", frmAccount.AddedGuid);
                TxtSelect.Tag = vw;
                TxtSelect.Text = vw.Code.ToString() + "-" + vw.Name;
                
            }
        }
        /// <summary>
        /// Fills the discount and extra boxes with the defaults from the first bill-settings row,
        /// but only where the bill's own value is zero. The settings table must have at least one
        /// row.
        /// </summary>
        private void FillTax(tbBillHeader billheader)
        {
            tbBillSettings.Fill();
            if (billheader.discount == 0)
                TxtDiscount.Text = (billheader.discount + (float)tbBillSettings.lstData[0].Discount).ToString(DataGUIAttribute.CurrencyFormat);
            if (billheader.extra == 0)
                TxtExtra.Text = (billheader.extra + (float)tbBillSettings.lstData[0].Extra).ToString(DataGUIAttribute.CurrencyFormat);
        }
        /// <summary>
        /// Rebuilds the product tile grid from vwMatInCash, filtered by an optional group and an
        /// optional keyword. Each tile's click is routed to Matincash_ControlClicked, which adds
        /// that product to the bill.
        /// </summary>
        private void InitMatInCash(string GroupName, string keyword)
        {
            PnlMats.BackColor = TableLayoutMats.BackColor = TypesConvertor.ConvertStringToColor(po.PanelBackColor);
            // The four combinations of empty or non-empty group and keyword choose among four Fill
            // overloads. Passing neither loads every product.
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
            int colcount = po.ColumnsCount;
            TableLayoutMats.SuspendLayout();
            // Auto-scroll stays off while the tiles are rebuilt and is turned on again once the
            // size is final.
            PnlMats.AutoScroll = false;
            TableLayoutMats.Controls.Clear();
            TableLayoutMats.RowCount = 0;
            TableLayoutMats.RowStyles.Clear();
            TableLayoutMats.ColumnCount = colcount;
            TableLayoutMats.ColumnStyles.Clear();
            for (int c = 0; c < colcount; c++)
            {
                // Every column gets the same percentage, so the columns share the width equally.
                TableLayoutMats.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }
            for (int i = 0; i < matcount; i++)
            {
                vwMatInCash m = vwMatInCash.lstData[i];
                accountant.MatCash matcash = new accountant.MatCash(m);
                matcash.Name = (i+1).ToString();
                matcash.Anchor = System.Windows.Forms.AnchorStyles.None;
                TableLayoutMats.Controls.Add(matcash);
                matcash.Dock = System.Windows.Forms.DockStyle.Fill;
                matcash.ControlClicked += new System.EventHandler(this.Matincash_ControlClicked);
                TableLayoutMats.RowCount++;
            }
            // Integer arithmetic leaves at least one spare row. For example, 7 tiles in 2 columns
            // give (7+2)/2+1 = 5 rows. The loop below then adds RowCount+1 fixed-height styles, 6
            // in that example.
            TableLayoutMats.RowCount = (TableLayoutMats.Controls.Count + colcount) / colcount + 1;
            for (int c = 0; c <= (TableLayoutMats.RowCount); c++)
            {
                TableLayoutMats.RowStyles.Add(new RowStyle(SizeType.Absolute, rowheight));
            }
            // The table is sized to its full row height, so the panel, not the table, does the
            // scrolling.
            TableLayoutMats.Height = TableLayoutMats.RowCount * rowheight;
            TableLayoutMats.Width = PnlMats.Width;
            TableLayoutMats.Location = new Point(0, 0);
            PnlMats.AutoScroll = true;
            int scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
            // Right padding equal to the scroll bar's width keeps the bar from covering the last
            // column of tiles.
            TableLayoutMats.Padding = new Padding(0, 0, scrollbarWidth, 0);
            PnlMats.AutoScrollPosition = new Point(0, 0);
            // Both scroll steps equal one tile row, and BtnUp/BtnDown move by SmallChange.
            PnlMats.VerticalScroll.LargeChange = rowheight;
            PnlMats.VerticalScroll.SmallChange = rowheight;
            TableLayoutMats.ResumeLayout();
        }
        /// <summary>
        /// Builds the group filter buttons, with an all-products button first and then one button
        /// per distinct GroupName. The buttons behave like radio buttons through
        /// Btn_CheckedChanged.
        /// </summary>
        private void InitGroups()
        {
            List<string> lstGroups = tbMat.GetUniqueListGroup("GroupName");
            tablelayoutGroups.BackColor = TypesConvertor.ConvertStringToColor(po.PanelBackColor);
            int btncount = lstGroups.Count;
            int rowheight = po.GroupRowHeight;
            int colcount = po.GroupColumnsCount;
            tablelayoutGroups.SuspendLayout();
            tablelayoutGroups.Controls.Clear();
            tablelayoutGroups.RowCount = lstGroups.Count;
            tablelayoutGroups.RowStyles.Clear();
            tablelayoutGroups.ColumnCount = colcount;
            tablelayoutGroups.ColumnStyles.Clear();
            for (int c = 0; c < colcount; c++)
            {
                tablelayoutGroups.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }
            KryptonCheckButton BtnAll = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            BtnAll.Name = "BtnAllGroups";
            BtnAll.Text = "كافة الأصناف";
            BtnAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            BtnAll.CheckedChanged += new System.EventHandler(this.Btn_CheckedChanged);
            // The handler is attached before this line, so checking the button here immediately
            // loads all products into the tile grid. The button is not yet in the layout, so no
            // other button gets unchecked.
            BtnAll.Checked = true;
            BtnAll.Dock = System.Windows.Forms.DockStyle.Fill;
            tablelayoutGroups.Controls.Add(BtnAll);
            tablelayoutGroups.RowCount++;
            for (int i = 0; i < btncount; i++)
            {
                ComponentFactory.Krypton.Toolkit.KryptonCheckButton Btn = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                Btn.Name = (i + 1).ToString();
                Btn.Text = lstGroups[i];
                Btn.Anchor = System.Windows.Forms.AnchorStyles.None;
                Btn.CheckedChanged += new System.EventHandler(this.Btn_CheckedChanged);
                tablelayoutGroups.Controls.Add(Btn);
                Btn.Dock = System.Windows.Forms.DockStyle.Fill;
                tablelayoutGroups.RowCount++;
            }
            // Counts the all-products button too. For example, 5 groups plus that button in 2
            // columns give 6/2+1 = 4 rows.
            tablelayoutGroups.RowCount = tablelayoutGroups.Controls.Count / colcount + 1;
            for (int c = 0; c <= (tablelayoutGroups.RowCount); c++)
            {
                tablelayoutGroups.RowStyles.Add(new RowStyle(SizeType.Absolute, rowheight));
            }
            PnlGroups.Height = po.GroupHeight;
            tablelayoutGroups.Height = tablelayoutGroups.RowCount * rowheight;
            tablelayoutGroups.Width = PnlGroups.Width;
            tablelayoutGroups.Location = new Point(0, 0);
            PnlGroups.AutoScroll = true;
            int scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
            tablelayoutGroups.Padding = new Padding(0, 0, scrollbarWidth, 0);
            PnlGroups.AutoScrollPosition = new Point(0, 0);
            PnlGroups.VerticalScroll.LargeChange = rowheight;
            PnlGroups.VerticalScroll.SmallChange = rowheight;
            tablelayoutGroups.ResumeLayout();
        }
        /// <summary>
        /// Only a button that became checked does any work. It unchecks every other button, whose
        /// own CheckedChanged then returns at once, and reloads the tiles for its group, or for all
        /// products when it is the all-products button.
        /// </summary>
        private void Btn_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton Btn = (KryptonCheckButton)sender;
            if (Btn.Checked)
            {
                foreach (object c in tablelayoutGroups.Controls)
                {
                    // Every control in the group layout must be a KryptonCheckButton for this cast
                    // to hold.
                    KryptonCheckButton rBtn = (KryptonCheckButton)c;
                    if (!Btn.Name.Equals(rBtn.Name))
                    {
                        rBtn.Checked = false;
                    }
                }
                if (Btn.Name.Equals("BtnAllGroups"))
                {
                    InitMatInCash(string.Empty, string.Empty);
                }
                else
                {
                    InitMatInCash(Btn.Text, string.Empty);
                }
            }
        }
        /// <summary>
        /// The tile carries its product, so its stored prices and offer fields are passed to AddRow
        /// as they are.
        /// </summary>
        private void Matincash_ControlClicked(object sender, EventArgs e)
        {
            accountant.MatCash matcash = (accountant.MatCash)sender;
            AddRow(matcash.mat.Guid, matcash.mat.name, matcash.mat.BuyPrice, matcash.mat.SellPrice, matcash.mat.FeePercent, matcash.mat.ActivateOffer, matcash.mat.DiscountPercent, matcash.mat.FromDateD, matcash.mat.DiscountVal, matcash.mat.ToDateD);
        }

        #endregion

        private void BtnClearCurrentRow_Click(object sender, EventArgs e)
        {
            ClearDataGridRow(DataGridMain.CurrentRow.Index);
        }

        /// <summary>
        /// Walks up from the bottom row and clears the last row that holds a product. Empty
        /// trailing rows are skipped, and nothing happens if no row holds a product.
        /// </summary>
        private void BtnDeleteLastRow_Click(object sender, EventArgs e)
        {
            for (int r = DataGridMain.RowCount; r > 0; r--)
            {
                Guid rguid = (Guid)DataGridMain[colmatguid.Name, r - 1].Value;
                tbMat rmat = tbMat.FindBy("Guid", rguid);
                if (!rguid.Equals(Guid.Empty))
                {
                    ClearDataGridRow(r - 1);
                    break;
                }
            }

        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            // AutoScrollPosition reads back negative but is set with positive values, hence the
            // negation. For example, a reading of -120 with a SmallChange of 60 scrolls to 60, one
            // row up.
            PnlMats.AutoScrollPosition = new Point(0, PnlMats.AutoScrollPosition.Y * -1 - PnlMats.VerticalScroll.SmallChange);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            PnlMats.AutoScrollPosition = new Point(0, PnlMats.AutoScrollPosition.Y * -1 + PnlMats.VerticalScroll.SmallChange);
        }

        private void BtnDailySells_Click(object sender, EventArgs e)
        {
            // Admins bypass the named permission. Everyone else without it gets a warning and no
            // form.
            if (!IsPermissionGranted("المبيعات اليومية") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmDailySells frm = new FrmDailySells(Lang.GetTranslate("المبيعات اليومية"));
            frm.Owner = this;
            frm.Show();
        }

        private void BtnUserCash_Click(object sender, EventArgs e)
        {
            if (!IsPermissionGranted("صندوق مستخدم") && !FrmMain.currentuser.IsAdmin)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmUserBills frm = new FrmUserBills("تقرير المبيعات");
            frm.Owner = this;
            frm.Show();
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (TxtSearch.Text.Trim().Length > 0)
                {
                }
            }
            else if (e.KeyData == Keys.Delete || e.KeyData == Keys.Escape)
            {
                TxtSearch.Text = string.Empty;
                // On Delete or Escape the search box is cleared and the loop finds the first
                // checked group button. If none is checked, Btn1 ends as the last button visited.
                KryptonCheckButton Btn1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();

                foreach (object c in tablelayoutGroups.Controls)
                {
                    Btn1 = (KryptonCheckButton)c;
                    if (Btn1.Checked)
                    {
                        break;
                    }
                }
                if (Btn1.Name.Equals("BtnAllGroups"))
                {
                }
                else
                {
                }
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
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmMatSearch frm = new FrmMatSearch();
            frm.Owner = this;
            frm.Show();
        }


        /// <summary>
        /// Creates a bill header object only to call its clearCounter method.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            tbBillHeader obj = new tbBillHeader();
            obj.clearCounter();
        }

        private void TxtBarCode_TextChanged(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            DataGridMain.MoveToColumn(colMat.Name);
        }

        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            DataGridMain.MoveToColumn(colMat.Name);
        }

        private void bindingNavigatorMoveNextItem_Click_1(object sender, EventArgs e)
        {
            DataGridMain.MoveToColumn(colMat.Name);
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            for (int r = DataGridMain.RowCount; r > 0; r--)
            {
                Guid rguid = (Guid)DataGridMain[colmatguid.Name, r - 1].Value;
                tbMat rmat = tbMat.FindBy("Guid", rguid);
                if (!rguid.Equals(Guid.Empty))
                {
                    break;
                }
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            FrmDailySells frm = new FrmDailySells(Lang.GetTranslate("حركة الأصناف"));
            frm.Owner = this;
            frm.Show();
        }
        // فتح جلسة جديدة
        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            // A new session is opened only when check returns 0 for the current user's name.
            tbBillHeader obj = new tbBillHeader();
           
            if (obj.check(FrmMain.currentuser.name.ToString()) == 0)
            {
                DateTime dendate = DateTime.Now;
                string CultureName = "en-US";
                // The time is formatted with the en-US culture, so the stored text does not depend
                // on the machine's regional settings.
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo(CultureName);
                obj.insert(0, FrmMain.currentuser.name.ToString(), dendate.ToString(provider), "-", "open", "0.0");
                MessageBox.Show("تم فتح جلسة بنجاح", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void kryptonButton5_Click(object sender, EventArgs e)
        {
           
            tbBillHeader obj = new tbBillHeader();
            // Runs only when check reports a session for the current user. The success message
            // appears before closecash is called, and the user's history dialog is shown
            // afterwards.
            if (obj.check(FrmMain.currentuser.name.ToString()) != 0)
            {

                DateTime dendate = DateTime.Now;
                string CultureName = "en-US";

                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo(CultureName);

                accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();
                MessageBox.Show(" تم غلق جلسة بنجاح  ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                obj.closecash(FrmMain.currentuser.name.ToString(), dendate.ToString(provider));
                frm.GetDBs(FrmMain.currentuser.name.ToString());
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            else
            {
                MessageBox.Show("لا توجد جلسة مفتوحة", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void kryptonButton6_Click(object sender, EventArgs e)
        {

            // Shows the current user's history dialog without opening or closing a session.
            accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();
            frm.GetDBs(FrmMain.currentuser.name.ToString());
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created components, so it is
            // disposed only on an explicit dispose when present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
