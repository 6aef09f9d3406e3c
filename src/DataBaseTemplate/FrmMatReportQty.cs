/*
 * Shows a read-only grid of material quantities and their values, either across all stores or for
 * one chosen store, with four value totals beneath it. On load InitGrid binds an initial view so
 * the filter manager can be built over the grid's columns. FillGrid then rebinds to the all-stores
 * or per-store view, chosen by the tbStore held in TxtStore's Tag, and reattaches the column
 * filters and the saved custom view each time. Text search hides rows, and each row add, row
 * removal or search recomputes the totals from visible rows only. The tools menu prints, previews
 * or designs a FastReport built from the filter manager's bound view, exports the grid to Excel,
 * or edits the custom view.
 */
using ComponentFactory.Krypton.Toolkit;
using DgvFilterPopup;
using FastReport;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public class FrmMatReportQty : KryptonForm
    {
        /// <summary>
        /// Created in InitGrid over DataGridMain, so FillGrid, SetColumnsFilter and Readyreport all
        /// depend on InitGrid having run first.
        /// </summary>
        private DgvFilterManager dgvManager;
        private DataGridViewEx DataGridMain;
        private StatusStrip StatusBar;
        private ToolStripSplitButton BtnTools;
        private ToolStripMenuItem MenuExportToExcel;
        private ToolStripMenuItem MenuCustomView;
        private ToolStripStatusLabel LblHint;
        private Panel PnlTop;
        private KryptonTextBox TxtSearch;
        private KryptonLabel LblSearch;
        private ButtonSpecAny BtnClearSearch;
        private ToolStripMenuItem MenuPreview;
        private ToolStripMenuItem MenuPrint;
        private ToolStripMenuItem MenuDesign;
        private ToolStripSeparator toolStripSeparator1;
        private Panel PnlBottom;
        private KryptonLabel LblQtyOut;
        private KryptonLabel LblQtyIn;
        private KryptonLabel LblStartQty;
        private KryptonTextBox TxtStore;
        private ButtonSpecAny BtnStore;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel LblQty;
        /// <summary>
        /// Serves both as the window caption and as the key under which the custom column view is
        /// saved and restored.
        /// </summary>
        private string ReportTitle = string.Empty;
        private IContainer components = null;

        public FrmMatReportQty(string ReportTitle)
        {
            InitializeComponent();
            this.kryptonLabel1.Text = Lang.GetTranslate("المستودع");
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.Text = ReportTitle;
            this.ReportTitle = ReportTitle;
            // An empty tbStore here means no store is chosen; FillGrid reads its empty Guid as a
            // request for all stores.
            this.TxtStore.Tag = new tbStore();

            // Grid events are wired here rather than in InitializeComponent; the row handlers keep
            // the bottom totals in step with the bound rows.
            this.DataGridMain.MouseDoubleClick += new MouseEventHandler(this.DataGridMain_MouseDoubleClick);
            this.DataGridMain.MouseDown += new MouseEventHandler(this.DataGridMain_MouseDown);
            this.DataGridMain.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridMain_RowsAdded);
            this.DataGridMain.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DataGridMain_RowsRemoved);
        }

        private void FrmReport_Load(object sender, EventArgs e)
        {
            // InitGrid must come first because it creates dgvManager, which FillGrid uses straight
            // away.
            this.InitGrid();
            this.FillGrid();
        }

        private void FillGrid()
        {
            // Filters are switched off before the data source is replaced, so no filter stays
            // applied to columns about to be rebuilt.
            this.dgvManager.ActivateAllFilters(false);
            var store = (tbStore)this.TxtStore.Tag;            
            // Guid.Empty selects the all-stores view; any other Guid loads the per-store view
            // restricted on StoreGuid.
            if (store.Guid.Equals(Guid.Empty))
            {
                vwMatQty.Fill();
                this.DataGridMain.DataSource = vwMatQty.dtData;
                DataGUIAttribute.FillGrid(this.DataGridMain, typeof(vwMatQty));
            }
            else
            {
                vwMatQtyStore.Fill("StoreGuid", store.Guid);
                this.DataGridMain.DataSource = vwMatQtyStore.dtData;
                DataGUIAttribute.FillGrid(this.DataGridMain, typeof(vwMatQtyStore));
            }
            // Filters are assigned to columns by name, so they are set again after every rebind.
            this.SetColumnsFilter(this.DataGridMain);
            // So must the saved custom view: Mono makes new columns for a new source.
            DataGridColumns.SetCustomView(this.DataGridMain, this.ReportTitle);
        }

        private void InitGrid()
        {
            // Filling on an empty Guid gives the grid its column set before the filter manager is
            // built over it; FillGrid loads the real rows next.
            vwMatQty.Fill("Guid", Guid.Empty);
            this.DataGridMain.DataSource = vwMatQty.dtData;
            DataGUIAttribute.FillGrid(this.DataGridMain, typeof(vwMatQty));

            this.dgvManager = new DgvFilterManager(this.DataGridMain);
            this.SetColumnsFilter(this.DataGridMain);
            this.CalcTotal();
            DataGridColumns.SetCustomView(this.DataGridMain, this.ReportTitle);
        }

        private void DataGridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the record whose Guid is in the current row; with no current row or no
                // Guid column the exception is swallowed and nothing opens.
                Guid guid = (Guid)this.DataGridMain["Guid", this.DataGridMain.CurrentRow.Index].Value;
                FrmTable frmTable = new FrmTable(guid);
                frmTable.ShowDialog();
            }
            catch { }
        }

        private void DataGridMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click moves the current cell to the cell under the pointer; clicks
                // outside any cell give index -1 and the resulting exception is swallowed.
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo info = this.DataGridMain.HitTest(e.X, e.Y);
                    this.DataGridMain.CurrentCell = this.DataGridMain[info.ColumnIndex, info.RowIndex];
                }
            }
            catch { }
        }

        private void DataGridMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.CalcTotal();
        }

        private void DataGridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.CalcTotal();
        }

        /// <summary>
        /// The columns StartQtyPrice, QtyInPrice, QtyOutPrice and QtyPrice must exist in the bound
        /// data, because the totals look them up by name (spelt as the views name them: Mono
        /// matches grid column names case-sensitively).
        /// </summary>
        private void CalcTotal()
        {
            float startpriceTotal = this.CalcColumnTotal(this.DataGridMain, this.DataGridMain.Columns["StartQtyPrice"]);
            float qtyInTotal = this.CalcColumnTotal(this.DataGridMain, this.DataGridMain.Columns["QtyInPrice"]);
            float qtyOutTotal = this.CalcColumnTotal(this.DataGridMain, this.DataGridMain.Columns["QtyOutPrice"]);
            float qtyTotal = this.CalcColumnTotal(this.DataGridMain, this.DataGridMain.Columns["QtyPrice"]);
            this.LblQty.Text = string.Format(Lang.GetTranslate("قيمة الكمية الحالية ") + " {0:" + DataGUIAttribute.CurrencyFormat + "}", qtyTotal);
            this.LblQtyIn.Text = string.Format(Lang.GetTranslate("قيمة الكمية الداخلة") + " {0:" + DataGUIAttribute.CurrencyFormat + "}", qtyInTotal);
            this.LblQtyOut.Text = string.Format(Lang.GetTranslate("قيمة الكمية الخارجة") + " {0:" + DataGUIAttribute.CurrencyFormat + "}", qtyOutTotal);
            this.LblStartQty.Text = string.Format(Lang.GetTranslate(" قيمة بضاعة أول المدة ") + " {0:" + DataGUIAttribute.CurrencyFormat + "}", startpriceTotal);
        }

        /// <summary>
        /// Sums the parsed text of one column over visible rows only, so search-hidden rows drop
        /// out of the totals. Text that does not parse adds 0: cells "12.5", "abc" and "7.5" give
        /// 20.
        /// </summary>
        private float CalcColumnTotal(DataGridView datagrid, DataGridViewColumn dgvcolumn)
        {
            float num = 0.0f;

            foreach (DataGridViewRow dgvrow in datagrid.Rows)
            {
                if (dgvrow.Visible)
                {
                    float result = 0;
                    float.TryParse(dgvrow.Cells[dgvcolumn.Name].Value.ToString(), out result);
                    num += result;
                }
            }

            return num;
        }

        private void SetColumnsFilter(DataGridView datagridview)
        {
            foreach (DataGridViewColumn dgvcolumn in this.DataGridMain.Columns)
            {
                // Int and double columns get a numeric range filter, DateTime a date range and
                // string a text box; columns of any other type get no filter here.
                if (dgvcolumn.ValueType.Equals(typeof(int)))
                    this.dgvManager[dgvcolumn.Name] = (DgvBaseColumnFilter)new DgvNumRangeColumnFilter();
                if (dgvcolumn.ValueType.Equals(typeof(double)))
                    this.dgvManager[dgvcolumn.Name] = (DgvBaseColumnFilter)new DgvNumRangeColumnFilter();
                if (dgvcolumn.ValueType.Equals(typeof(DateTime)))
                    this.dgvManager[dgvcolumn.Name] = (DgvBaseColumnFilter)new DgvDateRangeColumnFilter();
                if (dgvcolumn.ValueType.Equals(typeof(string)))
                    this.dgvManager[dgvcolumn.Name] = (DgvBaseColumnFilter)new DgvTextBoxColumnFilter();
            }
        }

        private void MenuExportToExcel_Click(object sender, EventArgs e)
        {
            // Excel export is gated by the same CanPrint permission as printing.
            if (!FrmMain.currentuser.CanPrint)
            {
                MessageBox.Show("لا تملك صلاحية للقيام بهذا العمل", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ExcelXLSX.ExportToExcel(DataGridMain);
        }

        private void MenuCustomView_Click(object sender, EventArgs e)
        {
            this.dgvManager.ActivateAllFilters(false);
            FrmCustomView frmCustomView = new FrmCustomView(ReportTitle, this.DataGridMain);
            if (frmCustomView.ShowDialog() == DialogResult.OK)
                DataGridColumns.SetCustomView(this.DataGridMain, ReportTitle);
            else
                this.Close();
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search on the box's text; Delete clears the box and shows every row
            // again.
            if (e.KeyData == Keys.Return)
                this.SearchGrid(this.TxtSearch.Text);
            else if (e.KeyData == Keys.Delete)
            {
                this.TxtSearch.Text = string.Empty;
                this.SearchGrid(string.Empty);
            }
        }

        private void SearchGrid(string SearchValue)
        {
            // Every row is made visible first, so each search starts from the full set rather than
            // narrowing the last result.
            foreach (DataGridViewRow dgvr in this.DataGridMain.Rows)
            {
                dgvr.Visible = true;
            }
            if (!(SearchValue.Trim().Length > 0))
            {
                this.CalcTotal();
            }
            else
            {
                foreach (DataGridViewRow dgvr in this.DataGridMain.Rows)
                {
                    foreach (DataGridViewCell dgvcell in dgvr.Cells)
                    {
                        if (this.DataGridMain.Columns[dgvcell.ColumnIndex].Visible)
                        {
                            string SourceValue = dgvcell.Value.ToString();
                            // Matching ignores case and surrounding spaces: searching " Ab "
                            // matches a cell "CABLE" because "cable" contains "ab". A row ends
                            // visible only if some cell in a visible column matches, because a
                            // later match sets it visible again after an earlier cell hid it.
                            if (SourceValue.Trim().ToLower().Contains(SearchValue.Trim().ToLower()))
                            {
                                dgvr.Visible = true;
                                break;
                            }
                            // A bound grid cannot hide the row at the currency manager's current
                            // position, so binding is suspended around the hide (enough on .NET;
                            // under Mono HideRow moves the position off the row first).
                            CurrencyManager cm = (CurrencyManager)this.BindingContext[this.DataGridMain.DataSource];
                            cm.SuspendBinding();
                            this.DataGridMain.HideRow(dgvr);
                            cm.ResumeBinding();
                        }
                    }
                }
                this.CalcTotal();
            }
        }

        private void BtnClearSearch_Click(object sender, EventArgs e)
        {
            this.TxtSearch.Text = string.Empty;
            this.SearchGrid(string.Empty);
        }

        private bool Readyreport(Report rpt)
        {
            // Loads the main layout plus separate header and footer layouts whose bands are
            // grafted into it.
            Reports.InitReport(rpt, "matqtyrpt.frx", false);

            Report headerReport = new Report();
            Reports.InitReport(headerReport, "header.frx", false);

            tbSMSSettings setting = new tbSMSSettings();
            rpt.SetParameterValue("taxnumber", setting.getShopName());
            rpt.SetParameterValue("company", setting.getSender());
            rpt.SetParameterValue("address", setting.getAddress());

            Report footerReport = new Report();
            Reports.InitReport(footerReport, "footer.frx", false);

            ReportPage reportPage = (ReportPage)rpt.AllObjects.OfType<ReportPage>().First();
            // The shared header and footer bands replace the page's own only when the page already
            // defines such a band.
            if (reportPage.ReportTitle != null)
                reportPage.ReportTitle = headerReport.AllObjects.OfType<ReportTitleBand>().First();
            if (reportPage.PageFooter != null)
                reportPage.PageFooter = footerReport.AllObjects.OfType<PageFooterBand>().First();

            // The report's "data" source is a table copied from the filter manager's bound view at
            // this moment.
            rpt.RegisterData(this.dgvManager.mBoundDataView.ToTable(), "data");

            return true;
        }

        private void MenuDesign_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            if (this.Readyreport(report))
                Reports.DesignReport(report);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            if (this.Readyreport(report))
                report.Show();
        }

        private void MenuPrint_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            if (this.Readyreport(report))
                report.Print();
        }

        private void TxtStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Looks stores up by the typed name. One hit is taken directly, no hit opens the
                // picker over a list refilled with a single-space name, and several hits open the
                // picker over those hits.
                tbStore.Fill("name", this.TxtStore.Text);
                if (tbStore.dtData.Rows.Count == 1)
                {
                    // The row only supplies the Guid; FindBy loads the full store record kept in
                    // the Tag.
                    var _store = tbStore.FindBy("guid", (Guid)tbStore.dtData.Rows[0]["guid"]);
                    this.TxtStore.Tag = _store;
                    this.TxtStore.Text = _store.Number.ToString() + "-" + _store.Name;
                    this.FillGrid();
                }
                else if (tbStore.dtData.Rows.Count == 0)
                {
                    tbStore.Fill("name", " ");
                    this.ShowSelectStore();
                }
                else
                {
                    this.ShowSelectStore();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete returns to the all-stores view by putting an empty store back in the Tag.
                this.TxtStore.Tag = new tbStore();
                this.TxtStore.Text = string.Empty;
                this.FillGrid();
            }
        }
        
        private void ShowSelectStore()
        {
            // The picker lists whatever tbStore.dtData currently holds, so callers fill it before
            // this call.
            var frm = new FrmSelect(Lang.GetTranslate("إختيار مستودع"), typeof(tbStore), tbStore.dtData, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                var _store = tbStore.FindBy("guid", frm.guid);
                this.TxtStore.Tag = _store;
                this.TxtStore.Text = _store.Number.ToString() + "-" + _store.Name;
                this.FillGrid();
            }
            else
            {
                // Cancelling the picker clears the choice and shows all stores again.
                this.TxtStore.Tag = new tbStore();
                this.TxtStore.Text = string.Empty;
                this.FillGrid();
            }
        }
        
        private void BtnSeacrhStore_Click(object sender, EventArgs e)
        {
            // The search button behaves exactly like pressing Enter in the store box.
            this.TxtStore_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The label text set here is overwritten by the
        /// translated text in the constructor. The grid, docked Fill, is added to Controls before
        /// the docked panels and status bar, so WinForms docks them first and the grid takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMatReportQty));
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            this.StatusBar = new StatusStrip();
            this.BtnTools = new ToolStripSplitButton();
            this.MenuPreview = new ToolStripMenuItem();
            this.MenuPrint = new ToolStripMenuItem();
            this.MenuDesign = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuExportToExcel = new ToolStripMenuItem();
            this.MenuCustomView = new ToolStripMenuItem();
            this.LblHint = new ToolStripStatusLabel();
            this.PnlTop = new Panel();
            this.TxtStore = new KryptonTextBox();
            this.BtnStore = new ButtonSpecAny();
            this.kryptonLabel1 = new KryptonLabel();
            this.TxtSearch = new KryptonTextBox();
            this.BtnClearSearch = new ButtonSpecAny();
            this.LblSearch = new KryptonLabel();
            this.PnlBottom = new Panel();
            this.LblQty = new KryptonLabel();
            this.LblQtyOut = new KryptonLabel();
            this.LblQtyIn = new KryptonLabel();
            this.LblStartQty = new KryptonLabel();
            this.DataGridMain = new DataGridViewEx();
            this.StatusBar.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            ((ISupportInitialize)this.DataGridMain).BeginInit();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new ToolStripItem[] { this.BtnTools, this.LblHint });
            this.StatusBar.Location = new Point(0, 540);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new Size(1112, 22);
            this.StatusBar.TabIndex = 25;
            this.StatusBar.Text = "statusStrip1";
            // 
            // BtnTools
            // 
            this.BtnTools.DropDownItems.AddRange(new ToolStripItem[] { this.MenuPreview, this.MenuPrint, this.MenuDesign, this.toolStripSeparator1, this.MenuExportToExcel, this.MenuCustomView });
            this.BtnTools.Image = (Image)resources.GetObject("BtnTools.Image");
            this.BtnTools.ImageTransparentColor = Color.Magenta;
            this.BtnTools.Name = "BtnTools";
            this.BtnTools.Size = new Size(68, 20);
            this.BtnTools.Text = Lang.GetTranslate("أدوات");
            // 
            // MenuPreview
            // 
            this.MenuPreview.Name = "MenuPreview";
            this.MenuPreview.Size = new Size(167, 22);
            this.MenuPreview.Text = Lang.GetTranslate("معاينة");
            this.MenuPreview.Click += new EventHandler(this.MenuPreview_Click);
            // 
            // MenuPrint
            // 
            this.MenuPrint.Name = "MenuPrint";
            this.MenuPrint.Size = new Size(167, 22);
            this.MenuPrint.Text = Lang.GetTranslate("طباعة");
            this.MenuPrint.Click += new EventHandler(this.MenuPrint_Click);
            // 
            // MenuDesign
            // 
            this.MenuDesign.Name = "MenuDesign";
            this.MenuDesign.Size = new Size(167, 22);
            this.MenuDesign.Text = Lang.GetTranslate("تصميم");
            this.MenuDesign.Click += new EventHandler(this.MenuDesign_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(164, 6);
            // 
            // MenuExportToExcel
            // 
            this.MenuExportToExcel.Name = "MenuExportToExcel";
            this.MenuExportToExcel.Size = new Size(167, 22);
            this.MenuExportToExcel.Text = Lang.GetTranslate("تصدير إلى إكسل ...");
            this.MenuExportToExcel.Click += new EventHandler(this.MenuExportToExcel_Click);
            // 
            // MenuCustomView
            // 
            this.MenuCustomView.Name = "MenuCustomView";
            this.MenuCustomView.Size = new Size(167, 22);
            this.MenuCustomView.Text = Lang.GetTranslate("تخصيص المظهر");
            this.MenuCustomView.Click += new EventHandler(this.MenuCustomView_Click);
            // 
            // LblHint
            // 
            this.LblHint.Name = "LblHint";
            this.LblHint.Size = new Size(1029, 17);
            this.LblHint.Spring = true;
            this.LblHint.TextAlign = ContentAlignment.MiddleRight;
            this.LblHint.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // PnlTop
            // 
            this.PnlTop.Controls.Add(this.TxtStore);
            this.PnlTop.Controls.Add(this.kryptonLabel1);
            this.PnlTop.Controls.Add(this.TxtSearch);
            this.PnlTop.Controls.Add(this.LblSearch);
            this.PnlTop.Dock = DockStyle.Top;
            this.PnlTop.Location = new Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new Size(1112, 49);
            this.PnlTop.TabIndex = 28;
            // 
            // TxtStore
            // 
            this.TxtStore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.TxtStore.ButtonSpecs.AddRange(new ButtonSpecAny[] { this.BtnStore });
            this.TxtStore.Location = new Point(772, 12);
            this.TxtStore.Name = "TxtStore";
            this.TxtStore.Size = new Size(267, 21);
            this.TxtStore.StateCommon.Content.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.TxtStore.TabIndex = 28;
            this.TxtStore.KeyDown += new KeyEventHandler(this.TxtStore_KeyDown);
            // 
            // BtnStore
            // 
            this.BtnStore.Image = accountant.Properties.Resources.BtnSearch;
            this.BtnStore.UniqueName = "E3BBAC1E54F946ADA49433CFF1391045";
            this.BtnStore.Click += new EventHandler(this.BtnSeacrhStore_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.kryptonLabel1.Location = new Point(1045, 14);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(56, 17);
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.kryptonLabel1.TabIndex = 29;
            this.kryptonLabel1.Values.Text = "المستودع";
            // 
            // TxtSearch
            // 
            this.TxtSearch.ButtonSpecs.AddRange(new ButtonSpecAny[] { this.BtnClearSearch });
            this.TxtSearch.Location = new Point(11, 12);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new Size(175, 21);
            this.TxtSearch.StateCommon.Content.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.TxtSearch.TabIndex = 17;
            this.TxtSearch.KeyDown += new KeyEventHandler(this.TxtSearch_KeyDown);
            // 
            // BtnClearSearch
            // 
            this.BtnClearSearch.Edge = PaletteRelativeEdgeAlign.Near;
            this.BtnClearSearch.Image = accountant.Properties.Resources.delete;
            this.BtnClearSearch.UniqueName = "2D4DFC044BD642233B9024686EFBFEF0";
            this.BtnClearSearch.Click += new EventHandler(this.BtnClearSearch_Click);
            // 
            // LblSearch
            // 
            this.LblSearch.Location = new Point(192, 14);
            this.LblSearch.Name = "LblSearch";
            this.LblSearch.Size = new Size(32, 17);
            this.LblSearch.StateCommon.ShortText.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LblSearch.TabIndex = 18;
            this.LblSearch.Values.Text = "بحث";
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.LblQty);
            this.PnlBottom.Controls.Add(this.LblQtyOut);
            this.PnlBottom.Controls.Add(this.LblQtyIn);
            this.PnlBottom.Controls.Add(this.LblStartQty);
            this.PnlBottom.Dock = DockStyle.Bottom;
            this.PnlBottom.Location = new Point(0, 454);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new Size(1112, 86);
            this.PnlBottom.TabIndex = 29;
            // 
            // LblQty
            // 
            this.LblQty.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LblQty.AutoSize = false;
            this.LblQty.Location = new Point(709, 41);
            this.LblQty.Name = "LblQty";
            this.LblQty.Size = new Size(387, 26);
            this.LblQty.StateCommon.ShortText.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblQty.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblQty.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblQty.TabIndex = 18;
            this.LblQty.Values.Text = "قيمة الكمية الحالية 0.0";
            // 
            // LblQtyOut
            // 
            this.LblQtyOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LblQtyOut.AutoSize = false;
            this.LblQtyOut.Location = new Point(316, 41);
            this.LblQtyOut.Name = "LblQtyOut";
            this.LblQtyOut.Size = new Size(387, 26);
            this.LblQtyOut.StateCommon.ShortText.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblQtyOut.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblQtyOut.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblQtyOut.TabIndex = 17;
            this.LblQtyOut.Values.Text = "قيمة الكمية الخارجة 0.0";
            // 
            // LblQtyIn
            // 
            this.LblQtyIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LblQtyIn.AutoSize = false;
            this.LblQtyIn.Location = new Point(316, 9);
            this.LblQtyIn.Name = "LblQtyIn";
            this.LblQtyIn.Size = new Size(387, 26);
            this.LblQtyIn.StateCommon.ShortText.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblQtyIn.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblQtyIn.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblQtyIn.TabIndex = 17;
            this.LblQtyIn.Values.Text = "قيمة الكمية الداخلة 0.0";
            // 
            // LblStartQty
            // 
            this.LblStartQty.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LblStartQty.AutoSize = false;
            this.LblStartQty.Location = new Point(700, 9);
            this.LblStartQty.Name = "LblStartQty";
            this.LblStartQty.Size = new Size(387, 26);
            this.LblStartQty.StateCommon.ShortText.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblStartQty.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblStartQty.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblStartQty.TabIndex = 17;
            this.LblStartQty.Values.Text = "قيمة بضاعة أول المدة 0.0";
            // 
            // DataGridMain
            // 
            this.DataGridMain.AllowUserToAddRows = false;
            this.DataGridMain.AllowUserToDeleteRows = false;
            this.DataGridMain.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(192, 255, 255);
            this.DataGridMain.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.DataGridMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridMain.Dock = DockStyle.Fill;
            this.DataGridMain.Location = new Point(0, 49);
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.ReadOnly = true;
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.RowHeadersWidth = 10;
            this.DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridMain.Size = new Size(1112, 405);
            this.DataGridMain.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
            this.DataGridMain.StateCommon.DataCell.Content.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DataGridMain.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.DataGridMain.TabIndex = 24;
            // 
            // FrmMatReportQty
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1112, 562);
            this.Controls.Add(this.DataGridMain);
            this.Controls.Add(this.PnlBottom);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.StatusBar);
            this.Name = "FrmMatReportQty";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تقرير بحث";
            this.Load += new EventHandler(this.FrmReport_Load);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridMain).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
