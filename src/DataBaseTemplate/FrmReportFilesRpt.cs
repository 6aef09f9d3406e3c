/*
 * Lists stored FastReport report definitions in a read-only grid and lets the user print, preview,
 * design, export, extract or replace them. The Load handler runs InitGrid and then FillGrid:
 * InitGrid binds a Guid-filtered result so the columns, filter manager and custom view exist, then
 * FillGrid reloads all rows and appends three button columns. A click in one of these button
 * columns calls the matching attachment handler, which reads the record's Guid from the current
 * row and then uses tbReports.FindBy or Reports.InitReport. The print, preview and design menus
 * all build a report through Readyreport from the rows of the filter manager's bound view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;

namespace DataBaseTemplate
{
    public class FrmReportFilesRpt : KryptonForm
    {
        /// <summary>
        /// Passed to DataGridColumns.SetCustomView, FrmCustomView and Reports.GenerateReport, so it
        /// selects both the saved column layout and the generated report.
        /// </summary>
        string ReportTitle = string.Empty;
        /// <summary>
        /// Created in InitGrid. FillGrid, the custom view menu and Readyreport all use it, so
        /// InitGrid must run before any of them.
        /// </summary>
        DgvFilterPopup.DgvFilterManager dgvManager;
        /// <summary>
        /// These three button columns are created in FillGrid, and CellClick matches a clicked
        /// column against their Index values.
        /// </summary>
        private DataGridViewButtonColumn BtnDesign;
        private DataGridViewButtonColumn btnExtract;
        private DataGridViewButtonColumn BtnReplace;

        private DataGridViewEx DataGridMain;
        private StatusStrip StatusBar;
        private ToolStripSplitButton BtnTools;
        private ToolStripMenuItem MenuExportToExcel;
        private ToolStripMenuItem MenuCustomView;
        private ToolStripStatusLabel LblHint;
        private Panel PnlBottom;
        private KryptonLabel LblAmountOut;
        private KryptonLabel LblAmountIn;
        private KryptonLabel LblBalance;
        private Panel PnlTop;
        private KryptonTextBox TxtSearch;
        private KryptonLabel LblSearch;
        private ButtonSpecAny BtnClearSearch;
        private ToolStripMenuItem MenuPreview;
        private ToolStripMenuItem MenuPrint;
        private ToolStripMenuItem MenuDesign;
        private ToolStripSeparator toolStripSeparator1;
        private KryptonButton BtnFreeDesign;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The mouse and row events are wired here, and the grid cell events are wired in
        /// InitializeComponent. The two menu items are translated one by one after the bulk
        /// translation of the split button.
        /// </summary>
        public FrmReportFilesRpt(string ReportTitle)
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Text = ReportTitle;
            this.ReportTitle = ReportTitle;
            this.DataGridMain.MouseDoubleClick += new MouseEventHandler(DataGridMain_MouseDoubleClick);
            this.DataGridMain.MouseDown += new MouseEventHandler(DataGridMain_MouseDown);

            this.DataGridMain.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridMain_RowsAdded);
            this.DataGridMain.RowsRemoved += new DataGridViewRowsRemovedEventHandler(DataGridMain_RowsRemoved);
            
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
            Lang.TranslateToolStip(StatusBar);
            Lang.TranslateToolStipSplitButton(BtnTools);
            MenuPreview.Text = Lang.GetTranslate(MenuPreview.Text);
            MenuDesign.Text = Lang.GetTranslate(MenuDesign.Text);
        }
        
        

        /// <summary>
        /// InitGrid must come first, because FillGrid uses the dgvManager that InitGrid creates.
        /// </summary>
        private void FrmReport_Load(object sender, EventArgs e)
        {
            InitGrid();
            this.FillGrid();
        }

       private void FillGrid()
        {
            try
            {
                // Filters are switched off before the data source is replaced. Any exception from
                // this call is ignored so the reload still goes ahead.
                dgvManager.ActivateAllFilters(false);
            }
            catch
            {

            }

            // With no arguments Fill loads every record, unlike the Guid-filtered Fill in
            // InitGrid.
            tbReports.Fill();
            DataGridMain.DataSource = tbReports.dtData;
            // Mono makes new columns for a new source (.NET keeps the bound ones): they are laid
            // out again as InitGrid laid out the first ones.
            DataGUIAttribute.FillGrid(DataGridMain, typeof(tbReports));
            DataGridColumns.SetCustomView(DataGridMain, ReportTitle);

             // The button columns are unbound and are added after the custom view is applied.
             // UseColumnTextForButtonValue makes every cell show the column's Text rather than a
             // cell value.
             BtnDesign = new DataGridViewButtonColumn();
             BtnDesign.HeaderText = Lang.GetTranslate( "تصميم");
             BtnDesign.Text = Lang.GetTranslate( "تصميم");
             BtnDesign.UseColumnTextForButtonValue = true;
            this.DataGridMain.Columns.Add(this.BtnDesign);

             btnExtract = new DataGridViewButtonColumn();
             btnExtract.HeaderText = Lang.GetTranslate( "إستخراج");
             btnExtract.Text = Lang.GetTranslate( "إستخراج");
             btnExtract.UseColumnTextForButtonValue = true;
            this.DataGridMain.Columns.Add(this.btnExtract);

             BtnReplace = new DataGridViewButtonColumn();
             BtnReplace.HeaderText = Lang.GetTranslate( "إستبدال");
             BtnReplace.Text = Lang.GetTranslate( "إستبدال");
             BtnReplace.UseColumnTextForButtonValue = true;
            this.DataGridMain.Columns.Add(this.BtnReplace);
            
            // The filters are mapped again because the column set has changed. A failure here
            // leaves the grid usable without filters.
            try
            {
                SetColumnsFilter(DataGridMain);
            }
            catch { }
        }
        /// <summary>
        /// Runs the binding, layout and filter setup once, before any full data load.
        /// </summary>
        private void InitGrid()
        {
            tbReports.Fill("Guid", Guid.Empty);
            DataGridMain.DataSource = tbReports.dtData;
            
            DataGUIAttribute.FillGrid(DataGridMain, typeof(tbReports));

            // The manager is attached to the grid only after the first binding, so
            // SetColumnsFilter can find typed columns.
            dgvManager = new DgvFilterPopup.DgvFilterManager(DataGridMain);

            SetColumnsFilter(DataGridMain);
             
            CalcTotal();
            
            
            DataGridColumns.SetCustomView(DataGridMain, ReportTitle);
        }
        private void DataGridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// A right-click moves the current cell to the clicked cell, so later actions that read
        /// CurrentRow use that row. A click on a header or on empty space gives an index of -1, and
        /// the resulting exception is swallowed.
        /// </summary>
        private void DataGridMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hti = this.DataGridMain.HitTest(e.X, e.Y);
                    this.DataGridMain.CurrentCell = DataGridMain[hti.ColumnIndex, hti.RowIndex];

                }
            }
            catch { }
        }

        private void DataGridMain_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            CalcTotal();
        }

        private void DataGridMain_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            CalcTotal();
        }

        private void CalcTotal()
        {
        }


        private float CalcColumnTotal(DataGridView datagrid, DataGridViewColumn dgvcolumn)
        {
            float Total = 0;
            foreach (DataGridViewRow row in datagrid.Rows)
            {
                if (row.Visible)
                {
                    float vv = 0;
                    float.TryParse(row.Cells[dgvcolumn.Name].Value.ToString(), out vv);
                    Total += vv;
                }
            }
            return Total;
        }

        /// <summary>
        /// Chooses a popup filter from each column's ValueType. Int32 and Double get a numeric
        /// range filter, DateTime gets a date range filter and String gets a text box filter.
        /// Columns of any other type get no filter.
        /// </summary>
        private void SetColumnsFilter(DataGridView datagridview)
        {
            foreach (DataGridViewColumn col in DataGridMain.Columns)
            {
                if (col.ValueType.Equals(typeof(System.Int32)))
                    dgvManager[col.Name] = new DgvFilterPopup.DgvNumRangeColumnFilter();
                if (col.ValueType.Equals(typeof(System.Double)))
                    dgvManager[col.Name] = new DgvFilterPopup.DgvNumRangeColumnFilter();
                if (col.ValueType.Equals(typeof(System.DateTime)))
                    dgvManager[col.Name] = new DgvFilterPopup.DgvDateRangeColumnFilter();
                if (col.ValueType.Equals(typeof(System.String)))
                    dgvManager[col.Name] = new DgvFilterPopup.DgvTextBoxColumnFilter();

            }
        }

        private void MenuExportToExcel_Click(object sender, EventArgs e)
        {
            // Excel export is gated by the same CanPrint permission as printing. Without it the
            // user sees a warning and nothing is exported.
            if (!FrmMain.currentuser.CanPrint)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ExcelXLSX.ExportToExcel(DataGridMain);
        }

        private void MenuCustomView_Click(object sender, EventArgs e)
        {
            //turn off all active filter
            dgvManager.ActivateAllFilters(false);

            // Filters were turned off just before this, so the dialog sees every column and row
            // unfiltered.
            FrmCustomView frm = new FrmCustomView(ReportTitle, DataGridMain);
            // OK reapplies the saved layout to the grid. Any other result closes this whole form.
            if (frm.ShowDialog() == DialogResult.OK)
                DataGridColumns.SetCustomView(DataGridMain, ReportTitle);

            else
                this.Close();
        }

        /// <summary>
        /// Enter runs the search with the box text. Delete clears the box and shows every row
        /// again.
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
        /// Every row is made visible first, so each search starts from the full list rather than
        /// from the last result.
        /// </summary>
        private void SearchGrid(string SearchValue)
        {
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                row.Visible = true;
            }

            // An empty or whitespace-only value leaves all rows shown.
            if (SearchValue.Trim().Length == 0)
            {
                CalcTotal();
                return;
            }

            // The match ignores case and surrounding spaces and only checks visible columns. A
            // cell that does not match hides the row. The first matching cell shows the row again
            // and stops the scan of that row. For example, searching " ab " matches a cell holding
            // "xABy".
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                foreach (DataGridViewCell column in row.Cells)
                {
                    if (DataGridMain.Columns[column.ColumnIndex].Visible)
                    {
                        string strGridCellExp = column.Value.ToString();
                        
                        if (strGridCellExp.Trim().ToLower().Contains(SearchValue.Trim().ToLower()))
                        {
                            row.Visible = true;
                            break;
                        }
                        else
                        {
                            // Binding is suspended around the hide because WinForms refuses to
                            // hide the row at the currency manager's position while binding is
                            // active.
                            CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[DataGridMain.DataSource];
                            currencyManager1.SuspendBinding();
                            row.Visible = false;
                            currencyManager1.ResumeBinding();
                        }
                    }
                }
            }

            CalcTotal();
        }

        private void BtnClearSearch_Click(object sender, EventArgs e)
        {
            TxtSearch.Text = string.Empty;
            SearchGrid(string.Empty);
        }

        /// <summary>
        /// Generates a report layout for ReportTitle from the grid and a table copied from the
        /// filter manager's bound view. The same kind of table is then registered as the "data"
        /// source. It always returns true.
        /// </summary>
        private bool Readyreport(FastReport.Report rpt)
        {
            Reports.GenerateReport(ReportTitle, DataGridMain, dgvManager.mBoundDataView.ToTable());
            Reports.InitReport(rpt, string.Empty, false);
            // The report parameter UserName is filled with the logged-in user's name.
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            rpt.RegisterData(dgvManager.mBoundDataView.ToTable(), "data"); // Passing filled data set
            return true;
        }
        private void MenuDesign_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                Reports.DesignReport(rpt);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                rpt.Show();
        }

        private void MenuPrint_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
                rpt.Print();
        }

        private void DataGridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            }

        /// <summary>
        /// A click on a header row (RowIndex -1) is ignored. Otherwise the column is compared with
        /// the three button columns. The called handlers act on DataGridMain.CurrentRow rather than
        /// on e.RowIndex.
        /// </summary>
        private void DataGridMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == btnExtract.Index)
            {
                MenuExtractAttachment_Click(sender,new EventArgs());
            }
            else if (e.ColumnIndex == BtnReplace.Index)
            {
                MenuDeleteAttachment_Click(sender, new EventArgs());
            }
            else if (e.ColumnIndex == BtnDesign.Index)
            {
                MenuPreviewAttach_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Loads the report by the name in the current row through Reports.InitReport and opens the
        /// FastReport designer on it.
        /// </summary>
        private void MenuPreviewAttach_Click(object sender, EventArgs e)
        {
            Guid guid = (System.Guid)DataGridMain["Guid", DataGridMain.CurrentRow.Index].Value;
            string ReportName = (string)DataGridMain["ReportName", DataGridMain.CurrentRow.Index].Value;
                FastReport.Report report = new FastReport.Report();
   
                         Reports.InitReport(report,ReportName,false);
                    
                    report.Design();
        }

        private void MenuExtractAttachment_Click(object sender, EventArgs e)
        {
            // Saves the stored ReportData text of the current row's record to a file the user
            // picks. The suggested name is the report's name.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            dialog.Filter = "All Files (*.*)|*.*";

            Guid guid = (System.Guid)DataGridMain["Guid", DataGridMain.CurrentRow.Index].Value;
            tbReports report = tbReports.FindBy("guid",  guid);

            dialog.FileName = report.ReportName;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // ".frx" is appended unless the name already ends with it in any letter case.
                    // For example, "Sales" becomes "Sales.frx", while "A.FRX" is kept as is.
                    if (!dialog.FileName.ToLower().EndsWith(".frx"))
                    {
                        dialog.FileName += ".frx";
                    }
                    System.IO.File.WriteAllText(dialog.FileName, report.ReportData);
                    ShowConfirm();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Replaces the stored ReportData of the current row's record with the text of a chosen
        /// .frx file. The question defaults to No, so pressing Enter cancels.
        /// </summary>
        private void MenuDeleteAttachment_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Lang.GetTranslate( "هل أنت متأكد من إستبدال ملف التصميم بملف آخر ؟"),Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            Guid guid = (System.Guid)DataGridMain["Guid", DataGridMain.CurrentRow.Index].Value;
            tbReports report = tbReports.FindBy("guid",  guid);
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "Report File";
            openFile.Filter = "Report File (*.frx)|*.frx";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // The assignment and Update run inside an SQLite transaction. The confirmation is
                // shown only when CommitTransAction reports success.
                DBConnectSqlite.StartTransAction();
                report.ReportData = System.IO.File.ReadAllText(openFile.FileName);
                report.Update();
                if (DBConnectSqlite.CommitTransAction())
                {
                    ShowConfirm();
                }
            }
        }
        private void ShowConfirm()
        {
            FrmConfirm frm = new FrmConfirm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the FastReport designer on a new, empty report, with no data source registered.
        /// </summary>
        private void BtnFreeDesign_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            rpt.Design();
        }

        /// <summary>
        /// Disposes the designer-created components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the right-to-left layout. The grid is added first so that its Fill dock takes the
        /// space left by the top panel, the bottom panel and the status strip. The search box, its
        /// label and the bottom totals panel start hidden, and the grid is read-only with full-row
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportFilesRpt));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.StatusBar = new StatusStrip();
            this.BtnTools = new ToolStripSplitButton();
            this.MenuPreview = new ToolStripMenuItem();
            this.MenuPrint = new ToolStripMenuItem();
            this.MenuDesign = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuExportToExcel = new ToolStripMenuItem();
            this.MenuCustomView = new ToolStripMenuItem();
            this.LblHint = new ToolStripStatusLabel();
            this.PnlBottom = new Panel();
            this.LblAmountOut = new KryptonLabel();
            this.LblAmountIn = new KryptonLabel();
            this.LblBalance = new KryptonLabel();
            this.DataGridMain = new DataGridViewEx();
            this.PnlTop = new Panel();
            this.BtnFreeDesign = new KryptonButton();
            this.TxtSearch = new KryptonTextBox();
            this.BtnClearSearch = new ButtonSpecAny();
            this.LblSearch = new KryptonLabel();
            this.StatusBar.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).BeginInit();
            this.PnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new ToolStripItem[] {
            this.BtnTools,
            this.LblHint});
            this.StatusBar.Location = new Point(0, 540);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new Size(784, 22);
            this.StatusBar.TabIndex = 25;
            this.StatusBar.Text = "statusStrip1";
            // 
            // BtnTools
            // 
            this.BtnTools.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuPreview,
            this.MenuPrint,
            this.MenuDesign,
            this.toolStripSeparator1,
            this.MenuExportToExcel,
            this.MenuCustomView});
            this.BtnTools.Image = ((Image)(resources.GetObject("BtnTools.Image")));
            this.BtnTools.ImageTransparentColor = Color.Magenta;
            this.BtnTools.Name = "BtnTools";
            this.BtnTools.Size = new Size(68, 20);
            this.BtnTools.Text = "أدوات";
            // 
            // MenuPreview
            // 
            this.MenuPreview.Name = "MenuPreview";
            this.MenuPreview.Size = new Size(167, 22);
            this.MenuPreview.Text = "معاينة";
            this.MenuPreview.Click += new EventHandler(this.MenuPreview_Click);
            // 
            // MenuPrint
            // 
            this.MenuPrint.Name = "MenuPrint";
            this.MenuPrint.Size = new Size(167, 22);
            this.MenuPrint.Text = "طباعة";
            this.MenuPrint.Click += new EventHandler(this.MenuPrint_Click);
            // 
            // MenuDesign
            // 
            this.MenuDesign.Name = "MenuDesign";
            this.MenuDesign.Size = new Size(167, 22);
            this.MenuDesign.Text = "تصميم";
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
            this.MenuExportToExcel.Text = "تصدير إلى إكسل ...";
            this.MenuExportToExcel.Click += new EventHandler(this.MenuExportToExcel_Click);
            // 
            // MenuCustomView
            // 
            this.MenuCustomView.Name = "MenuCustomView";
            this.MenuCustomView.Size = new Size(167, 22);
            this.MenuCustomView.Text = "تخصيص المظهر";
            this.MenuCustomView.Click += new EventHandler(this.MenuCustomView_Click);
            // 
            // LblHint
            // 
            this.LblHint.Name = "LblHint";
            this.LblHint.Size = new Size(769, 17);
            this.LblHint.Spring = true;
            this.LblHint.Text = "";
            this.LblHint.TextAlign = ContentAlignment.MiddleRight;
            this.LblHint.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.LblAmountOut);
            this.PnlBottom.Controls.Add(this.LblAmountIn);
            this.PnlBottom.Controls.Add(this.LblBalance);
            this.PnlBottom.Dock = DockStyle.Bottom;
            this.PnlBottom.Location = new Point(0, 510);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new Size(784, 30);
            this.PnlBottom.TabIndex = 27;
            this.PnlBottom.Visible = false;
            // 
            // LblAmountOut
            // 
            this.LblAmountOut.AutoSize = false;
            this.LblAmountOut.Location = new Point(220, 3);
            this.LblAmountOut.Name = "LblAmountOut";
            this.LblAmountOut.Size = new Size(203, 26);
            this.LblAmountOut.StateCommon.ShortText.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblAmountOut.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblAmountOut.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblAmountOut.TabIndex = 17;
            this.LblAmountOut.Values.Text = "المدفوعات 0.0";
            // 
            // LblAmountIn
            // 
            this.LblAmountIn.AutoSize = false;
            this.LblAmountIn.Location = new Point(429, 3);
            this.LblAmountIn.Name = "LblAmountIn";
            this.LblAmountIn.Size = new Size(203, 26);
            this.LblAmountIn.StateCommon.ShortText.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblAmountIn.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblAmountIn.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblAmountIn.TabIndex = 17;
            this.LblAmountIn.Values.Text = "المقبوضات 0.0";
            // 
            // LblBalance
            // 
            this.LblBalance.AutoSize = false;
            this.LblBalance.Location = new Point(11, 3);
            this.LblBalance.Name = "LblBalance";
            this.LblBalance.Size = new Size(203, 26);
            this.LblBalance.StateCommon.ShortText.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblBalance.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblBalance.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblBalance.TabIndex = 17;
            this.LblBalance.Values.Text = "الرصيد 0.0";
            // 
            // DataGridMain
            // 
            this.DataGridMain.AllowUserToAddRows = false;
            this.DataGridMain.AllowUserToDeleteRows = false;
            this.DataGridMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.DataGridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridMain.Dock = DockStyle.Fill;
            this.DataGridMain.Location = new Point(0, 49);
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.ReadOnly = true;
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.RowTemplate.Height = 25;
            this.DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridMain.Size = new Size(784, 461);
            this.DataGridMain.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
            this.DataGridMain.StateCommon.DataCell.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.TabIndex = 24;
            this.DataGridMain.CellClick += new DataGridViewCellEventHandler(this.DataGridMain_CellClick);
            this.DataGridMain.CellContentClick += new DataGridViewCellEventHandler(this.DataGridMain_CellContentClick);
            // 
            // PnlTop
            // 
            this.PnlTop.Controls.Add(this.BtnFreeDesign);
            this.PnlTop.Controls.Add(this.TxtSearch);
            this.PnlTop.Controls.Add(this.LblSearch);
            this.PnlTop.Dock = DockStyle.Top;
            this.PnlTop.Location = new Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new Size(784, 49);
            this.PnlTop.TabIndex = 28;
            // 
            // BtnFreeDesign
            // 
            this.BtnFreeDesign.Location = new Point(704, 12);
            this.BtnFreeDesign.Name = "BtnFreeDesign";
            this.BtnFreeDesign.Size = new Size(68, 25);
            this.BtnFreeDesign.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnFreeDesign.TabIndex = 19;
            this.BtnFreeDesign.Values.Text = "تصميم حر";
            this.BtnFreeDesign.Click += new EventHandler(this.BtnFreeDesign_Click);
            // 
            // TxtSearch
            // 
            this.TxtSearch.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnClearSearch});
            this.TxtSearch.Location = new Point(11, 12);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new Size(175, 21);
            this.TxtSearch.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TxtSearch.TabIndex = 17;
            this.TxtSearch.Visible = false;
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
            this.LblSearch.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LblSearch.TabIndex = 18;
            this.LblSearch.Values.Text = "بحث";
            this.LblSearch.Visible = false;
            // 
            // FrmReportFilesRpt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.DataGridMain);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlBottom);
            this.Controls.Add(this.StatusBar);
            this.Name = "FrmReportFilesRpt";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تقرير بحث";
            this.Load += new EventHandler(this.FrmReport_Load);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).EndInit();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
