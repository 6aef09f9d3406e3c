/*
 * Shows a list of bills from vwBills in a filterable grid, narrowed by a date preset or date range
 * and by a payment method. Under the grid sits a five-row summary of sales, purchases, returns,
 * discounts, cost and profit. The constructor wires events, then Load calls InitGrid to bind the
 * grid and build dgvManager. After that, any change to the pickers, the preset or the payment
 * method calls FillGrid to refill vwBills.dtData and rebind it. Each row add or remove, and each
 * search, reruns CalcColumnTotal1, which sums the visible rows and stores the three totals that
 * Readyreport hands to a FastReport report for preview, print or design.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DgvFilterPopup;

namespace DataBaseTemplate
{
    public class FrmvwBills : KryptonForm
    {
        /// <summary>
        /// ReportTitle is both the window caption and the key passed to
        /// DataGridColumns.SetCustomView and FrmCustomView. The three totals are written only by
        /// CalcColumnTotal1 and read only by Readyreport, so a report carries the figures from the
        /// last recalculation, and they stay 0 if the summary branch never ran.
        /// </summary>
        private string ReportTitle = string.Empty;
        float TotalSales = 0;
        float TotalBuy = 0;
        float TotalProfits = 0;

        /// <summary>
        /// Order matters here: the grid handlers are attached before anything is bound, and setting
        /// CmbChangeDate.SelectedIndex to 1 runs its handler. That handler moves both pickers to
        /// today, and the change can raise ValueChanged and so FillGrid before Load has run.
        /// </summary>
        public FrmvwBills(string ReportTitle)
        {
            InitializeComponent();

            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            this.Text = ReportTitle;
            this.ReportTitle = ReportTitle;

            DataGridMain.MouseDoubleClick += new MouseEventHandler(DataGridMain_MouseDoubleClick);
            DataGridMain.MouseDown += new MouseEventHandler(DataGridMain_MouseDown);

            DataGridMain.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridMain_RowsAdded);
            DataGridMain.RowsRemoved += new DataGridViewRowsRemovedEventHandler(DataGridMain_RowsRemoved);
            // The end picker starts one month after the start picker's initial value; the preset
            // chosen on the next line then overwrites both.
            dtEndDate.Value = dtStartDate.Value.AddMonths(1);
            CmbChangeDate.SelectedIndex = 1;
            Lang.TranslateAllControls(this);
            Lang.TranslateToolStipSplitButton(BtnTools);
            Lang.TranslateComboBox(CmbPayType);
            Lang.TranslateComboBox(CmbChangeDate);
            LoadPaymentMethodsToComboBox();
        }
        /// <summary>
        /// Binds CmbPayType to every row of PaymentMethods, showing Name and keeping Id as the
        /// value. FillGrid reads index 0, the first row this query returns, as no payment filter,
        /// and it filters by the displayed name passed through Lang.GetOriginal rather than by Id.
        /// </summary>
        private void LoadPaymentMethodsToComboBox()
        {
            string query = "SELECT Id, Name FROM PaymentMethods";


            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, DBConnectSqlite.DBConnection))
            {
                DataTable dt = new DataTable();
                adapter.Fill(dt);


                CmbPayType.DataSource = dt;
                CmbPayType.DisplayMember = "Name";
                CmbPayType.ValueMember = "Id";
            }
        }
        /// <summary>
        /// InitGrid must run before FillGrid because it creates dgvManager, which FillGrid and
        /// SetColumnsFilter use.
        /// </summary>
        private void FrmReport_Load(object sender, EventArgs e)
        {

            InitGrid();
            FillGrid();
        }

        /// <summary>
        /// Chooses one of four vwBills fill calls from two switches: preset index 0 means no date
        /// bounds, and pay-type index 0 means no payment filter. Example: preset 3 with the second
        /// payment method selected calls FillPayType with both picker values and the untranslated
        /// method name. Afterwards the grid is rebound to vwBills.dtData, and its column layout,
        /// saved view and filters are applied again.
        /// </summary>
        private void FillGrid()
        {
            // Filters are switched off before the data changes. When FillGrid runs before
            // InitGrid, dgvManager is still null, and the empty catch lets the reload go on.
            try
            {
                
                dgvManager.ActivateAllFilters(false);

            }
            catch { }
            if (CmbChangeDate.SelectedIndex == 0)
            {
                if (CmbPayType.SelectedIndex == 0)
                    vwBills.Fill();
                else
                    vwBills.Fill("PayType", Lang.GetOriginal(CmbPayType.Text));
            }
            else
            {
                if (CmbPayType.SelectedIndex == 0)
                    vwBills.Fill(dtStartDate.Value, dtEndDate.Value);
                else
                    vwBills.FillPayType(dtStartDate.Value, dtEndDate.Value, Lang.GetOriginal(CmbPayType.Text));
            }

            DataGridMain.DataSource = vwBills.dtData;
            // Mono makes new columns for a new source (.NET keeps the bound ones): they are laid
            // out again as InitGrid laid out the first ones.
            DataGUIAttribute.FillGrid(DataGridMain, typeof(vwBills));
            // Reapplies the layout saved under ReportTitle to the rebuilt columns.
            DataGridColumns.SetCustomView(DataGridMain, ReportTitle);
            // Column filters are assigned again for the new columns; a failure is swallowed so the
            // reloaded data still shows.
            try
            {
                SetColumnsFilter(DataGridMain);
            }
            catch { }
        }

        /// <summary>
        /// Created once in InitGrid and kept across every reload; null until Load.
        /// </summary>
        private DgvFilterManager dgvManager;
        private DataGridViewEx DataGridMain;
        private StatusStrip StatusBar;
        private ToolStripSplitButton BtnTools;
        private ToolStripMenuItem MenuExportToExcel;
        private ToolStripMenuItem MenuCustomView;
        private ToolStripStatusLabel LblHint;
        private Panel PnlBottom;
        private Panel PnlTop;
        private KryptonTextBox TxtSearch;
        private KryptonLabel LblSearch;
        private ButtonSpecAny BtnClearSearch;
        private ToolStripMenuItem MenuPreview;
        private ToolStripMenuItem MenuPrint;
        private ToolStripMenuItem MenuDesign;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Binds the grid once so its columns exist, then builds the filter manager on it, assigns
        /// filters by column type, computes the summary and applies the saved view. FillGrid
        /// repeats the bind-and-layout part on every reload but never creates another manager.
        /// </summary>
        private void InitGrid()
        {
            vwBills.Fill("Guid", Guid.Empty);
            DataGridMain.DataSource = vwBills.dtData;
            DataGUIAttribute.FillGrid(DataGridMain, typeof(vwBills));
            dgvManager = new DgvFilterManager(DataGridMain);
            SetColumnsFilter(DataGridMain);

            // The "total" column is the amount the non-tax branch of CalcColumnTotal1 sums for
            // every bill kind, and the tax branch sums for purchases.
            CalcColumnTotal1(DataGridMain, DataGridMain.Columns["total"]);

            DataGridColumns.SetCustomView(DataGridMain, ReportTitle);
        }

        /// <summary>
        /// Opens the current row's bill modally in FrmBill, looking up its header by the row's guid
        /// to pass the bill type. With no current row the exception is swallowed and nothing opens.
        /// </summary>
        private void DataGridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Guid guid = (Guid)DataGridMain["guid", DataGridMain.CurrentRow.Index].Value;
                tbBillHeader header = tbBillHeader.FindBy("Guid", guid);
                FrmBill frm = new FrmBill(guid, header.billtype, false);
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// A right click moves the current cell under the pointer, so later actions work on the
        /// clicked row. Clicking a header or empty space gives index -1, the indexer throws, and
        /// the catch leaves the selection as it was.
        /// </summary>
        private void DataGridMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hit = DataGridMain.HitTest(e.X, e.Y);
                    DataGridMain.CurrentCell = DataGridMain[hit.ColumnIndex, hit.RowIndex];
                }
            }
            catch { }
        }

        /// <summary>
        /// Any removal, such as during a refill, recomputes the summary from the rows that remain.
        /// </summary>
        private void DataGridMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalcColumnTotal1(DataGridMain, DataGridMain.Columns["total"]);
        }

        /// <summary>
        /// Added rows, whether from binding or a refill, recompute the summary.
        /// </summary>
        private void DataGridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CalcColumnTotal1(DataGridMain, DataGridMain.Columns["total"]);
        }

        private void CalcTotal()
        {
        }


        /// <summary>
        /// Sums one column over visible rows only, so rows hidden by SearchGrid are left out. A
        /// cell whose text does not parse as a float adds 0, since TryParse sets val to 0 on
        /// failure. Example: visible cells "10", "x" and "2.5" give 12.5.
        /// </summary>
        private float CalcColumnTotal(DataGridView datagrid, DataGridViewColumn dgvcolumn)
        {
            float sum = 0;
            foreach (DataGridViewRow dgvrow in datagrid.Rows)
            {
                if (dgvrow.Visible)
                {
                    float val = 0;
                    float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                    sum += val;
                }
            }
            return sum;
        }


        /// <summary>
        /// Picks a filter by each column's ValueType: Int32 and double get a numeric range,
        /// DateTime a date range, and string a text box. Columns of any other type, such as Guid,
        /// get no filter assigned here.
        /// </summary>
        private void SetColumnsFilter(DataGridView datagridview)
        {
            foreach (DataGridViewColumn Column in DataGridMain.Columns)
            {
                if (Column.ValueType.Equals(typeof(Int32)))
                    dgvManager[Column.Name] = new DgvNumRangeColumnFilter();
                if (Column.ValueType.Equals(typeof(double)))
                    dgvManager[Column.Name] = new DgvNumRangeColumnFilter();
                if (Column.ValueType.Equals(typeof(DateTime)))
                    dgvManager[Column.Name] = new DgvDateRangeColumnFilter();
                if (Column.ValueType.Equals(typeof(string)))
                    dgvManager[Column.Name] = new DgvTextBoxColumnFilter();
            }
        }


        /// <summary>
        /// Export depends on the current user's CanPrint flag; without it a warning box is shown
        /// and nothing is written.
        /// </summary>
        private void MenuExportToExcel_Click(object sender, EventArgs e)
        {
            if (!FrmMain.currentuser.CanPrint)
            {
                MessageBox.Show("لا تملك صلاحية للقيام بهذا العمل", Application.ProductName,
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            ExcelXLSX.ExportToExcel(DataGridMain);
        }

        /// <summary>
        /// Filters are deactivated before FrmCustomView gets the grid. On OK the view saved for
        /// ReportTitle is applied; any other dialog result closes this form.
        /// </summary>
        private void MenuCustomView_Click(object sender, EventArgs e)
        {
            dgvManager.ActivateAllFilters(false);
            FrmCustomView frm = new FrmCustomView(ReportTitle, DataGridMain);

            if (frm.ShowDialog() == DialogResult.OK)
                DataGridColumns.SetCustomView(DataGridMain, ReportTitle);
            else
                this.Close();
        }


        /// <summary>
        /// Enter searches with the box text, and Delete empties the box and shows every row again.
        /// No other key searches, so typing alone does not filter.
        /// </summary>
        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                SearchGrid(TxtSearch.Text);
            else if (e.KeyData == Keys.Delete)
            {
                TxtSearch.Text = string.Empty;
                SearchGrid(string.Empty);
            }
        }

        /// <summary>
        /// Every row is shown first, so each search starts from the full list. For a non-blank
        /// value, each visible column's cell is compared after trimming and lower-casing both
        /// sides. A non-matching cell hides the row, and a later matching cell shows it again and
        /// ends the scan of that row.
        /// </summary>
        private void SearchGrid(string SearchValue)
        {
            foreach (DataGridViewRow dgvrow in DataGridMain.Rows)
            {
                dgvrow.Visible = true;
            }

            // check if the serach value not empty
            if (SearchValue.Trim().Length > 0)
            {
                foreach (DataGridViewRow dgvrow in DataGridMain.Rows)
                {
                    foreach (DataGridViewCell dgvcell in dgvrow.Cells)
                    {
                        if (DataGridMain.Columns[dgvcell.ColumnIndex].Visible)
                        {
                            string cellvalue = dgvcell.Value.ToString();

                            // Example: searching "ab" on a row with cells "x" and "Cab" hides the
                            // row at "x", then shows it at "Cab" and breaks out of the row.
                            if (cellvalue.Trim().ToLower().Contains(SearchValue.Trim().ToLower()))
                            {
                                dgvrow.Visible = true;
                                break;
                            }

                            // Hiding a row that holds the currency manager's current position
                            // throws InvalidOperationException in a bound DataGridView. Suspending
                            // binding around the change allows any row to be hidden on .NET; under
                            // Mono HideRow moves the position off the row first.
                            CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[DataGridMain.DataSource];
                            currencyManager1.SuspendBinding();
                            DataGridMain.HideRow(dgvrow);
                            currencyManager1.ResumeBinding();
                        }
                    }
                }

                // The summary counts only visible rows, so it is recomputed after hiding; the
                // blank-search branch recomputes it after all rows were shown again.
                CalcColumnTotal1(DataGridMain, DataGridMain.Columns["total"]);
            }
            else
            {
                CalcColumnTotal1(DataGridMain, DataGridMain.Columns["total"]);
            }
        }


        /// <summary>
        /// Does the same as pressing Delete in the search box.
        /// </summary>
        private void BtnClearSearch_Click(object sender, EventArgs e)
        {
            TxtSearch.Text = string.Empty;
            SearchGrid(string.Empty);
        }

        /// <summary>
        /// Builds the main report from vwbillrpt.frx with the user name, the three totals, both
        /// picker dates and the shop details. It registers the filter manager's bound view, copied
        /// to a table, as the data source "data". It then swaps in the title band from header.frx
        /// and the page footer from footer.frx, but only where the main page already has that band.
        /// No path returns false.
        /// </summary>
        private bool Readyreport(FastReport.Report rpt)
        {
            Reports.InitReport(rpt, "vwbillrpt.frx",false);

            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            rpt.SetParameterValue("NetSales", TotalSales);
            rpt.SetParameterValue("NetBuy", TotalBuy);
            rpt.SetParameterValue("TotalProfits", TotalProfits);
            rpt.SetParameterValue("FromDate", dtStartDate.Value);
            rpt.SetParameterValue("ToDate", dtEndDate.Value);
            tbSMSSettings tbSmds = new tbSMSSettings();
            rpt.SetParameterValue("taxnumber", tbSmds.getShopName());
            rpt.SetParameterValue("company", tbSmds.getSender());
            rpt.SetParameterValue("address", tbSmds.getAddress());
            // ToTable copies the view's rows at this moment, so the report works on a snapshot.
            rpt.RegisterData(dgvManager.mBoundDataView.ToTable(), "data");

            // Header
            FastReport.Report rpt_h = new FastReport.Report();
            Reports.InitReport(rpt_h, "header.frx",false);
            // Footer
            FastReport.Report rpt_f = new FastReport.Report();
            Reports.InitReport(rpt_f, "footer.frx", false);

            // Header
            FastReport.ReportPage page_h = rpt.AllObjects.OfType<FastReport.ReportPage>().First();
            if (page_h.ReportTitle == null)
            {
                // Does not have to be visable  
            }
            else
                page_h.ReportTitle = rpt_h.AllObjects.OfType<FastReport.ReportTitleBand>().First();
            // Footer
            FastReport.ReportPage page_h1 = rpt.AllObjects.OfType<FastReport.ReportPage>().First();
            if (page_h1.PageFooter == null)
            {
                // Does not have to be visable    
            }
            else
                page_h1.PageFooter = rpt_f.AllObjects.OfType<FastReport.PageFooterBand>().First();


            return true;
        }

        /// <summary>
        /// Each menu action builds a fresh Report, so parameters and bands never carry over between
        /// runs.
        /// </summary>
        private void MenuDesign_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                Reports.DesignReport(rpt);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            // Same preparation as design, then shows the preview window.
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                rpt.Show();
        }

        private void MenuPrint_Click(object sender, EventArgs e)
        {
            // Same preparation as design, then sends the report to print.
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                rpt.Print();
        }

        /// <summary>
        /// Any date change reloads the list, including the programmatic changes made by the preset
        /// handler.
        /// </summary>
        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Applies a preset: index 0 disables both pickers and reloads without dates. Indices 1 to
        /// 6 set the end to today and the start to today, 7 days, 1 month, 3 months, 6 months or 1
        /// year earlier, and enable the pickers. Each assignment that changes a picker raises
        /// ValueChanged, so one choice can reload the grid more than once. Example: index 4 sets
        /// the end to today, then the start to three months back, and each change that moves a
        /// value reloads the grid.
        /// </summary>
        private void CmbChangeDate_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // Start is reset to today on every choice, index 0 included, before the branches run.
            dtStartDate.Value = DateTime.Now.Date;
          
            
            if (CmbChangeDate.SelectedIndex == 0)
            {
                dtStartDate.Enabled = dtEndDate.Enabled = false;
                // The list ignores the pickers now, so it is reloaded whether or not they changed.
                FillGrid();
            }
            if (CmbChangeDate.SelectedIndex == 1)
            {
                dtEndDate.Value = DateTime.Now.Date;
                dtStartDate.Value = DateTime.Now.Date;
              dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
            else if (CmbChangeDate.SelectedIndex == 2)
            {
                dtEndDate.Value = DateTime.Now.Date;
              dtStartDate.Value = DateTime.Now.Date.AddDays(-7);
              dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
            else if (CmbChangeDate.SelectedIndex == 3)
            {
                dtEndDate.Value = DateTime.Now.Date;
                dtStartDate.Value = DateTime.Now.Date.AddMonths(-1);
                dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
            else if (CmbChangeDate.SelectedIndex == 4)
            {
                dtEndDate.Value = DateTime.Now.Date;
              dtStartDate.Value = DateTime.Now.Date.AddMonths(-3);
              dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
            else if (CmbChangeDate.SelectedIndex == 5)
            {
                dtEndDate.Value = DateTime.Now.Date;
              dtStartDate.Value = DateTime.Now.Date.AddMonths(-6);
              dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
            else if (CmbChangeDate.SelectedIndex == 6)
            {
                dtEndDate.Value = DateTime.Now.Date;
                dtStartDate.Value = DateTime.Now.Date.AddYears(-1);
                dtStartDate.Enabled = dtEndDate.Enabled = true;
            }
        }

        /// <summary>
        /// Changing the payment method reloads the list with the current preset and dates.
        /// </summary>
        private void CmbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void totalbuyL_Paint(object sender, PaintEventArgs e)
        {

        }
       
        /// <summary>
        /// Builds the summary only when the caption equals the translated form of the fixed title
        /// string; for any other report only datacolor runs. Visible rows are sorted by their
        /// billtype text into four kinds, and hidden rows are skipped. Purchases and purchase
        /// returns add to or subtract from get1, outmonys and discounts. Sales and sales returns do
        /// the same for get, outmony, dscount1 and costs.
        /// </summary>
        private void CalcColumnTotal1(DataGridView datagrid, DataGridViewColumn dgvcolumn)
        {
            if (Text.Equals(Lang.GetTranslate("مبيعات و أرباح - تفصيلي")))
            {

                // The setting decides the branch. This one sums the dgvcolumn passed in for sales
                // and does not subtract discounts from profit. The other reads totalnet for sales,
                // raises costs, and subtracts discounts.
                if (tbAppInfo.IsExist("withouttax", true))
                {
                    //for show if invoices is Invoice_Mode Non_Tax
                    dataGridViewEx1.Visible = true;
                    // The summary grid starts hidden in a 46-pixel panel; it is shown and the
                    // panel grown to 140 so its five rows fit.
                    PnlBottom.Height = 140;
                    // These locals named get and outmony hide the summary grid's column fields of
                    // the same names inside this method.
                    float get = 0;
                    float get1 = 0;
                    float outmonys = 0;
                    float outmony = 0;
                    float costs = 0;
                    float discounts = 0;
                    float dscount1 = 0;
                    foreach (DataGridViewRow dgvrow in datagrid.Rows)
                    {
                        if (dgvrow.Visible)
                        {
                            // A row's discount is a percentage of its amount plus its fixed
                            // discountval. Example: amount 200, discount 10 and discountval 5 give
                            // 200/100*10 + 5 = 25. Return rows subtract the same quantity.
                            if (dgvrow.Cells["billtype"].Value.ToString().Equals("مشتريات"))
                            {
                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                get1 += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                discounts += ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                discounts += dvalue;
                            }
                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مرتجع مشتريات"))
                            {

                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                outmonys += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                discounts -= ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                discounts -= dvalue;

                            }

                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مبيعات"))
                            {
                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                get += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                dscount1 += ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                dscount1 += dvalue;
                                float dsmony = 0;
                                float.TryParse(dgvrow.Cells["SellCost"].Value.ToString(), out dsmony);
                                costs += dsmony;

                            }
                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مرتجع مبيعات"))
                            {
                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                outmony += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                dscount1 -= ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                dscount1 -= dvalue;

                                float dsmony = 0;
                                float.TryParse(dgvrow.Cells["SellCost"].Value.ToString(), out dsmony);
                                costs -= dsmony;
                            }
                        }
                    }

                    // The summary is cleared and rebuilt on every call. Row 0 holds get and get1,
                    // row 1 outmony and outmonys, row 2 dscount1 and discounts, row 3 costs, and
                    // row 4 the profit. datacolor colours by these positions.
                    dataGridViewEx1.Rows.Clear();
                    dataGridViewEx1.Rows.Insert(0, new object[] { " " + Lang.GetTranslate("اجمالي المبيعات"), get, " " + Lang.GetTranslate("اجمالي المشتريات"), get1 });


                    dataGridViewEx1.Rows.Insert(1, new object[] { " " + Lang.GetTranslate("احمالي مردود المبيعات"), outmony, " " + Lang.GetTranslate("اجمالي مردود المشتريات"), outmonys });
                    dataGridViewEx1.Rows.Insert(2, new object[] { " " + Lang.GetTranslate("الخصم المسموح به"), dscount1, " " + Lang.GetTranslate("الخصم المكتسب"), discounts });
                    dataGridViewEx1.Rows.Insert(3, new object[] { " " + Lang.GetTranslate("تكلفة المبيعات"), costs, " ", " " });

                    // TotalSales and TotalBuy keep the gross sums before returns. Profit here is
                    // get minus outmony minus costs. Example: one sale of 200 with SellCost 120
                    // and a 25 discount gives 200 - 0 - 120 = 80.
                    TotalSales = get;
                    TotalBuy = get1;
                    get -= outmony;
                    get -= costs;

                    TotalProfits = get;
                    dataGridViewEx1.Rows.Insert(4, new object[] { " " + Lang.GetTranslate("اجمالي الربح"), get.ToString() ?? "", "", "" });
                }
                else
                {
                    //for show if invoices is Invoice_Mode Tax
                    dataGridViewEx1.Visible = true;
                    PnlBottom.Height = 140;
                    float get = 0;
                    float get1 = 0;
                    float outmonys = 0;
                    float outmony = 0;
                    float costs = 0;
                    float discounts = 0;
                    float dscount1 = 0;
                    // Each sales and sales-return cost is raised by this fraction of itself before
                    // it is summed: a SellCost of 120 becomes 120 + 0.05*120 = 126.
                    float Active_normal_percentage_profit = 0.050F;
                    foreach (DataGridViewRow dgvrow in datagrid.Rows)
                    {
                        if (dgvrow.Visible)
                        {
                            if (dgvrow.Cells["billtype"].Value.ToString().Equals("مشتريات"))
                            {
                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                get1 += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                discounts += ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                discounts += dvalue;
                            }
                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مرتجع مشتريات"))
                            {

                                float val = 0;
                                float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out val);
                                outmonys += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                discounts -= ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                discounts -= dvalue;

                            }

                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مبيعات"))
                            {
                                float val = 0;
                                // Sales read totalnet rather than the column passed in, and the
                                // percentage discount is taken of that amount.
                                float.TryParse(dgvrow.Cells["totalnet"].Value.ToString(), out val);
                                get += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                dscount1 += ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                dscount1 += dvalue;
                                float dsmony = 0;
                                float.TryParse(dgvrow.Cells["SellCost"].Value.ToString(), out dsmony);
                                dsmony += Active_normal_percentage_profit * dsmony;
                                costs += dsmony;

                            }
                            else if (dgvrow.Cells["billtype"].Value.ToString().Equals("مرتجع مبيعات"))
                            {
                                float val = 0;
                                float.TryParse(dgvrow.Cells["totalnet"].Value.ToString(), out val);
                                outmony += val;
                                float dsc1 = 0;
                                float.TryParse(dgvrow.Cells["discount"].Value.ToString(), out dsc1);
                                dscount1 -= ((val / 100) * dsc1);
                                float dvalue = 0;
                                float.TryParse(dgvrow.Cells["discountval"].Value.ToString(), out dvalue);
                                dscount1 -= dvalue;

                                float dsmony = 0;
                                float.TryParse(dgvrow.Cells["SellCost"].Value.ToString(), out dsmony);
                                dsmony += Active_normal_percentage_profit * dsmony;
                                costs -= dsmony;
                            }
                        }
                    }

                    dataGridViewEx1.Rows.Clear();
                    dataGridViewEx1.Rows.Insert(0, new object[] { " " + Lang.GetTranslate("اجمالي المبيعات"), get, " " + Lang.GetTranslate("اجمالي المشتريات"), get1 });


                    dataGridViewEx1.Rows.Insert(1, new object[] { " " + Lang.GetTranslate("احمالي مردود المبيعات"), outmony, " " + Lang.GetTranslate("اجمالي مردود المشتريات"), outmonys });
                    dataGridViewEx1.Rows.Insert(2, new object[] { " " + Lang.GetTranslate("الخصم المسموح به"), dscount1, " " + Lang.GetTranslate("الخصم المكتسب"), discounts });
                    dataGridViewEx1.Rows.Insert(3, new object[] { " " + Lang.GetTranslate("تكلفة المبيعات"), costs, " ", " " });

                    // Here discounts are subtracted as well. Example: a sale with totalnet 200,
                    // discount 25 and raised cost 126 gives 200 - 0 - 25 - 126 = 49.
                    TotalSales = get;
                    TotalBuy = get1;
                    get -= outmony;
                    get -= dscount1;
                    get -= costs;

                    TotalProfits = get;
                    dataGridViewEx1.Rows.Insert(4, new object[] { " " + Lang.GetTranslate("اجمالي الربح"), get.ToString() ?? "", "", "" });
                }
            }
            // Runs on every call, even when the summary was not rebuilt.
            datacolor();
        }



        /// <summary>
        /// Colours summary rows by position: indices 1 and 3 turn sky blue, index 4, the profit
        /// row, turns yellow, and the others keep the default.
        /// </summary>
        public void datacolor()
        {
            int i = 0;
            foreach (DataGridViewRow dgvrow in dataGridViewEx1.Rows)
            {
                if (i % 2 == 1)
                {
                    dgvrow.DefaultCellStyle.BackColor = System.Drawing.Color.SkyBlue;
                }
                if (i==4)
                {
                    dgvrow.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                }
            i++;
            }
        }

        private void totalRsellL_Paint(object sender, PaintEventArgs e)
        {

        }

        private void discountL_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridViewEx1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void wins_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Disposes the designer components; child controls are disposed by the base Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DateTimePicker dtEndDate;
        private KryptonLabel LblEndDate;
        private DateTimePicker dtStartDate;
        private KryptonLabel LblStartDate;
        private KryptonComboBox CmbChangeDate;
        private KryptonLabel kryptonLabel8;
        private KryptonComboBox CmbPayType;
        private KryptonLabel LblPayType;
        /// <summary>
        /// Four-column summary grid under the main list: label, value, label, value.
        /// </summary>
        private DataGridViewEx dataGridViewEx1;
        private DataGridViewTextBoxColumn البيان;
        private KryptonDataGridViewTextBoxColumn get;
        private DataGridViewTextBoxColumn Column1;
        private KryptonDataGridViewTextBoxColumn outmony;

        /// <summary>
        /// Lays out the top panel with the search box, date preset, pickers and payment combo, the
        /// main grid filling the middle, the hidden summary grid in the bottom panel, and the tools
        /// menu in the status bar. It wires the picker, combo, menu, search and Load events, while
        /// the grid's mouse and row events are wired in the constructor. The seven CmbChangeDate
        /// items are listed in the order the preset handler's indices 0 to 6 expect.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmvwBills));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            StatusBar = new StatusStrip();
            BtnTools = new ToolStripSplitButton();
            MenuPreview = new ToolStripMenuItem();
            MenuPrint = new ToolStripMenuItem();
            MenuDesign = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            MenuExportToExcel = new ToolStripMenuItem();
            MenuCustomView = new ToolStripMenuItem();
            LblHint = new ToolStripStatusLabel();
            PnlBottom = new Panel();
            dataGridViewEx1 = new DataGridViewEx();
            البيان = new DataGridViewTextBoxColumn();
            get = new KryptonDataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            outmony = new KryptonDataGridViewTextBoxColumn();
            PnlTop = new Panel();
            CmbPayType = new KryptonComboBox();
            LblPayType = new KryptonLabel();
            CmbChangeDate = new KryptonComboBox();
            kryptonLabel8 = new KryptonLabel();
            dtEndDate = new DateTimePicker();
            LblEndDate = new KryptonLabel();
            dtStartDate = new DateTimePicker();
            LblStartDate = new KryptonLabel();
            TxtSearch = new KryptonTextBox();
            BtnClearSearch = new ButtonSpecAny();
            LblSearch = new KryptonLabel();
            DataGridMain = new DataGridViewEx();
            StatusBar.SuspendLayout();
            PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewEx1).BeginInit();
            PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CmbPayType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CmbChangeDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataGridMain).BeginInit();
            SuspendLayout();
            // 
            // StatusBar
            // 
            StatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            StatusBar.Items.AddRange(new ToolStripItem[] { BtnTools, LblHint });
            StatusBar.Location = new System.Drawing.Point(0, 666);
            StatusBar.Name = "StatusBar";
            StatusBar.Padding = new Padding(16, 0, 1, 0);
            StatusBar.Size = new System.Drawing.Size(915, 26);
            StatusBar.TabIndex = 25;
            StatusBar.Text = "statusStrip1";
            // 
            // BtnTools
            // 
            BtnTools.DropDownItems.AddRange(new ToolStripItem[] { MenuPreview, MenuPrint, MenuDesign, toolStripSeparator1, MenuExportToExcel, MenuCustomView });
            BtnTools.Image = (System.Drawing.Image)resources.GetObject("BtnTools.Image");
            BtnTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            BtnTools.Name = "BtnTools";
            BtnTools.Size = new System.Drawing.Size(86, 24);
            BtnTools.Text = "أدوات";
            // 
            // MenuPreview
            // 
            MenuPreview.Name = "MenuPreview";
            MenuPreview.Size = new System.Drawing.Size(209, 26);
            MenuPreview.Text = "معاينة";
            MenuPreview.Click += MenuPreview_Click;
            // 
            // MenuPrint
            // 
            MenuPrint.Checked = true;
            MenuPrint.CheckState = CheckState.Checked;
            MenuPrint.Name = "MenuPrint";
            MenuPrint.Size = new System.Drawing.Size(209, 26);
            MenuPrint.Text = "طباعة";
            MenuPrint.Click += MenuPrint_Click;
            // 
            // MenuDesign
            // 
            MenuDesign.Name = "MenuDesign";
            MenuDesign.Size = new System.Drawing.Size(209, 26);
            MenuDesign.Text = "تصميم";
            MenuDesign.Click += MenuDesign_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(206, 6);
            // 
            // MenuExportToExcel
            // 
            MenuExportToExcel.Name = "MenuExportToExcel";
            MenuExportToExcel.Size = new System.Drawing.Size(209, 26);
            MenuExportToExcel.Text = "تصدير إلى إكسل ...";
            MenuExportToExcel.Click += MenuExportToExcel_Click;
            // 
            // MenuCustomView
            // 
            MenuCustomView.Name = "MenuCustomView";
            MenuCustomView.Size = new System.Drawing.Size(209, 26);
            MenuCustomView.Text = "تخصيص المظهر";
            MenuCustomView.Click += MenuCustomView_Click;
            // 
            // LblHint
            // 
            LblHint.Name = "LblHint";
            LblHint.Size = new System.Drawing.Size(812, 20);
            LblHint.Spring = true;
            LblHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            LblHint.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PnlBottom
            // 
            PnlBottom.Controls.Add(dataGridViewEx1);
            PnlBottom.Dock = DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(0, 620);
            PnlBottom.Margin = new Padding(4);
            PnlBottom.Name = "PnlBottom";
            PnlBottom.Size = new System.Drawing.Size(915, 46);
            PnlBottom.TabIndex = 27;
            // 
            // dataGridViewEx1
            // 
            dataGridViewEx1.AllowUserToAddRows = false;
            dataGridViewEx1.AllowUserToDeleteRows = false;
            dataGridViewEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewEx1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewEx1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewEx1.Columns.AddRange(new DataGridViewColumn[] { البيان, get, Column1, outmony });
            dataGridViewEx1.Location = new System.Drawing.Point(4, 0);
            dataGridViewEx1.Margin = new Padding(4);
            dataGridViewEx1.MultiSelect = false;
            dataGridViewEx1.Name = "dataGridViewEx1";
            dataGridViewEx1.RowHeadersWidth = 51;
            dataGridViewEx1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewEx1.Size = new System.Drawing.Size(913, 42);
            dataGridViewEx1.TabIndex = 139;
            dataGridViewEx1.Visible = false;
            dataGridViewEx1.CellContentClick += dataGridViewEx1_CellContentClick;
            // 
            // البيان
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            البيان.DefaultCellStyle = dataGridViewCellStyle1;
            البيان.HeaderText = "البيان";
            البيان.MinimumWidth = 6;
            البيان.Name = "البيان";
            // 
            // get
            // 
            get.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            get.DefaultCellStyle = dataGridViewCellStyle2;
            get.HeaderText = "إيرادات";
            get.MinimumWidth = 6;
            get.Name = "get";
            get.Resizable = DataGridViewTriState.True;
            get.Width = 215;
            // 
            // Column1
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            Column1.DefaultCellStyle = dataGridViewCellStyle3;
            Column1.HeaderText = "البيان";
            Column1.MinimumWidth = 6;
            Column1.Name = "Column1";
            // 
            // outmony
            // 
            outmony.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            outmony.DefaultCellStyle = dataGridViewCellStyle4;
            outmony.HeaderText = "مصروفات";
            outmony.MinimumWidth = 6;
            outmony.Name = "outmony";
            outmony.Resizable = DataGridViewTriState.True;
            outmony.Width = 215;
            // 
            // PnlTop
            // 
            PnlTop.Controls.Add(CmbPayType);
            PnlTop.Controls.Add(LblPayType);
            PnlTop.Controls.Add(CmbChangeDate);
            PnlTop.Controls.Add(kryptonLabel8);
            PnlTop.Controls.Add(dtEndDate);
            PnlTop.Controls.Add(LblEndDate);
            PnlTop.Controls.Add(dtStartDate);
            PnlTop.Controls.Add(LblStartDate);
            PnlTop.Controls.Add(TxtSearch);
            PnlTop.Controls.Add(LblSearch);
            PnlTop.Dock = DockStyle.Top;
            PnlTop.Location = new System.Drawing.Point(0, 0);
            PnlTop.Margin = new Padding(4);
            PnlTop.Name = "PnlTop";
            PnlTop.Size = new System.Drawing.Size(915, 113);
            PnlTop.TabIndex = 28;
            // 
            // CmbPayType
            // 
            CmbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbPayType.DropDownWidth = 168;
            CmbPayType.Location = new System.Drawing.Point(13, 48);
            CmbPayType.Margin = new Padding(4);
            CmbPayType.Name = "CmbPayType";
            CmbPayType.Size = new System.Drawing.Size(204, 22);
            CmbPayType.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CmbPayType.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CmbPayType.TabIndex = 127;
            CmbPayType.SelectedIndexChanged += CmbPayType_SelectedIndexChanged;
            // 
            // LblPayType
            // 
            LblPayType.AutoSize = false;
            LblPayType.Location = new System.Drawing.Point(218, 49);
            LblPayType.Margin = new Padding(4);
            LblPayType.Name = "LblPayType";
            LblPayType.Size = new System.Drawing.Size(97, 21);
            LblPayType.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LblPayType.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            LblPayType.TabIndex = 128;
            LblPayType.Values.Text = "نوع طريقة الدفع";
            // 
            // CmbChangeDate
            // 
            CmbChangeDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CmbChangeDate.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbChangeDate.DropDownWidth = 168;
            CmbChangeDate.Items.AddRange(new object[] { "بدون", "يوم", "أسبوع", "شهر", "ثلاثة أشهر", "ستة أشهر", "سنة" });
            CmbChangeDate.Location = new System.Drawing.Point(684, 17);
            CmbChangeDate.Margin = new Padding(4);
            CmbChangeDate.Name = "CmbChangeDate";
            CmbChangeDate.Size = new System.Drawing.Size(139, 22);
            CmbChangeDate.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CmbChangeDate.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CmbChangeDate.TabIndex = 123;
            CmbChangeDate.SelectedIndexChanged += CmbChangeDate_SelectedIndexChanged;
            // 
            // kryptonLabel8
            // 
            kryptonLabel8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            kryptonLabel8.AutoSize = false;
            kryptonLabel8.Location = new System.Drawing.Point(830, 15);
            kryptonLabel8.Margin = new Padding(4);
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Size = new System.Drawing.Size(111, 21);
            kryptonLabel8.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kryptonLabel8.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            kryptonLabel8.TabIndex = 124;
            kryptonLabel8.Values.Text = "التاريخ";
            // 
            // dtEndDate
            // 
            dtEndDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dtEndDate.CustomFormat = "dd/MM/yyyy";
            dtEndDate.Format = DateTimePickerFormat.Custom;
            dtEndDate.Location = new System.Drawing.Point(684, 80);
            dtEndDate.Margin = new Padding(4);
            dtEndDate.Name = "dtEndDate";
            dtEndDate.Size = new System.Drawing.Size(138, 24);
            dtEndDate.TabIndex = 21;
            dtEndDate.ValueChanged += dtEndDate_ValueChanged;
            // 
            // LblEndDate
            // 
            LblEndDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblEndDate.AutoSize = false;
            LblEndDate.Location = new System.Drawing.Point(830, 79);
            LblEndDate.Margin = new Padding(4);
            LblEndDate.Name = "LblEndDate";
            LblEndDate.Size = new System.Drawing.Size(62, 21);
            LblEndDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LblEndDate.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            LblEndDate.TabIndex = 22;
            LblEndDate.Values.Text = "إلى";
            // 
            // dtStartDate
            // 
            dtStartDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dtStartDate.CustomFormat = "dd/MM/yyyy";
            dtStartDate.Format = DateTimePickerFormat.Custom;
            dtStartDate.Location = new System.Drawing.Point(684, 48);
            dtStartDate.Margin = new Padding(4);
            dtStartDate.Name = "dtStartDate";
            dtStartDate.Size = new System.Drawing.Size(138, 24);
            dtStartDate.TabIndex = 21;
            dtStartDate.ValueChanged += dtStartDate_ValueChanged;
            // 
            // LblStartDate
            // 
            LblStartDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblStartDate.AutoSize = false;
            LblStartDate.Location = new System.Drawing.Point(830, 47);
            LblStartDate.Margin = new Padding(4);
            LblStartDate.Name = "LblStartDate";
            LblStartDate.Size = new System.Drawing.Size(58, 21);
            LblStartDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LblStartDate.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            LblStartDate.TabIndex = 22;
            LblStartDate.Values.Text = "من";
            // 
            // TxtSearch
            // 
            TxtSearch.ButtonSpecs.AddRange(new ButtonSpecAny[] { BtnClearSearch });
            TxtSearch.Location = new System.Drawing.Point(13, 15);
            TxtSearch.Margin = new Padding(4);
            TxtSearch.Name = "TxtSearch";
            TxtSearch.Size = new System.Drawing.Size(204, 24);
            TxtSearch.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TxtSearch.TabIndex = 17;
            TxtSearch.KeyDown += TxtSearch_KeyDown;
            // 
            // BtnClearSearch
            // 
            BtnClearSearch.Edge = PaletteRelativeEdgeAlign.Near;
            BtnClearSearch.Image = (System.Drawing.Image)accountant.Properties.Resources.delete;
            BtnClearSearch.UniqueName = "2D4DFC044BD642233B9024686EFBFEF0";
            BtnClearSearch.Click += BtnClearSearch_Click;
            // 
            // LblSearch
            // 
            LblSearch.Location = new System.Drawing.Point(224, 17);
            LblSearch.Margin = new Padding(4);
            LblSearch.Name = "LblSearch";
            LblSearch.Size = new System.Drawing.Size(38, 21);
            LblSearch.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LblSearch.TabIndex = 18;
            LblSearch.Values.Text = "بحث";
            // 
            // DataGridMain
            // 
            DataGridMain.AllowUserToAddRows = false;
            DataGridMain.AllowUserToDeleteRows = false;
            DataGridMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            DataGridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridMain.Dock = DockStyle.Fill;
            DataGridMain.Location = new System.Drawing.Point(0, 113);
            DataGridMain.Margin = new Padding(4);
            DataGridMain.Name = "DataGridMain";
            DataGridMain.ReadOnly = true;
            DataGridMain.RowHeadersVisible = false;
            DataGridMain.RowHeadersWidth = 51;
            DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridMain.Size = new System.Drawing.Size(915, 507);
            DataGridMain.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            DataGridMain.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DataGridMain.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            DataGridMain.TabIndex = 24;
            // 
            // FrmvwBills
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(915, 692);
            Controls.Add(DataGridMain);
            Controls.Add(PnlTop);
            Controls.Add(PnlBottom);
            Controls.Add(StatusBar);
            Margin = new Padding(4);
            Name = "FrmvwBills";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تقرير بحث";
            Load += FrmReport_Load;
            StatusBar.ResumeLayout(false);
            StatusBar.PerformLayout();
            PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewEx1).EndInit();
            PnlTop.ResumeLayout(false);
            PnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CmbPayType).EndInit();
            ((System.ComponentModel.ISupportInitialize)CmbChangeDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
