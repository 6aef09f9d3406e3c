namespace DataBaseTemplate
{
    partial class FrmBill
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.DataGridMain = new DataGridViewEx();
            this.colguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colparentguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmatguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.MenuReport = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.MenuContextReport = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.MenuPreview = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MenuDesign = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.LblDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dtBilldate = new System.Windows.Forms.DateTimePicker();
            this.LblAgent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtSelect = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.BtnAddAgent = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.BtnSearch = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtStore = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.BtnStore = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.LblPayType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.CmbPayType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtBarCode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblNotes = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtNote = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtQty = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblMinPrice = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtMinPrice = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.LblAll = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LblTotal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LblDiscount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtDiscount = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Txtdiscountval = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblExtra = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtExtra = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblExtraVal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtExtraVal = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblMatFee = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtMatFee = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblNet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LblTotalNet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LblPayment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtPayment = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.LblRemain = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TxtRemain = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.amountst = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LblTotal1 = new System.Windows.Forms.Label();
            this.LblTotalNet1 = new System.Windows.Forms.Label();
            this.TxtMatFee1 = new System.Windows.Forms.Label();
            this.BtnNew = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnAddPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnPrint = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.BtnDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnConvertoBill = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.copyFrom = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.share_invoice = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnMenuSendEmail = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnSearchForMat = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnDailySells = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnUserCash = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnExtraFees = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).BeginInit();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.DataGridMain);
            this.PnlMain.Controls.Add(this.panel2);
            this.PnlMain.Controls.Add(this.panel1);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 28);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(1050, 562);
            this.PnlMain.TabIndex = 0;
            // 
            // DataGridMain
            // 
            this.DataGridMain.AllowUserToAddRows = false;
            this.DataGridMain.AllowUserToDeleteRows = false;
            this.DataGridMain.AllowUserToResizeRows = false;
            this.DataGridMain.AutoGenerateColumns = false;
            this.DataGridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colguid,
            this.colparentguid,
            this.colmatguid,
            this.colNo,
            this.colMat,
            this.colqty,
            this.colprice,
            this.disVal,
            this.ColTaxValue,
            this.coltotal,
            this.colnote});
            this.DataGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridMain.Location = new System.Drawing.Point(0, 104);
            this.DataGridMain.MultiSelect = false;
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.Size = new System.Drawing.Size(1050, 352);
            this.DataGridMain.TabIndex = 1;
            this.DataGridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGrid_CellBeginEdit);
            this.DataGridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellEndEdit);
            this.DataGridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridMain_CellEnter);
            this.DataGridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid_KeyDown);
            // 
            // colguid
            // 
            this.colguid.DataPropertyName = "guid";
            this.colguid.HeaderText = "guid";
            this.colguid.Name = "colguid";
            this.colguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colguid.Visible = false;
            // 
            // colparentguid
            // 
            this.colparentguid.DataPropertyName = "parentguid";
            this.colparentguid.HeaderText = "parentguid";
            this.colparentguid.Name = "colparentguid";
            this.colparentguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colparentguid.Visible = false;
            // 
            // colmatguid
            // 
            this.colmatguid.DataPropertyName = "matguid";
            this.colmatguid.HeaderText = "matguid";
            this.colmatguid.Name = "colmatguid";
            this.colmatguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colmatguid.Visible = false;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "number";
            this.colNo.HeaderText = "م";
            this.colNo.Name = "colNo";
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 40;
            // 
            // colMat
            // 
            this.colMat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMat.DataPropertyName = "mat";
            this.colMat.HeaderText = "الصنف";
            this.colMat.Name = "colMat";
            this.colMat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colqty
            // 
            this.colqty.DataPropertyName = "qty";
            this.colqty.HeaderText = "الكمية";
            this.colqty.Name = "colqty";
            this.colqty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colqty.Width = 90;
            // 
            // colprice
            // 
            this.colprice.DataPropertyName = "price";
            this.colprice.HeaderText = "السعر";
            this.colprice.Name = "colprice";
            this.colprice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colprice.Width = 110;
            // 
            // disVal
            // 
            this.disVal.DataPropertyName = "disVal";
            this.disVal.HeaderText = "الخصم";
            this.disVal.Name = "disVal";
            this.disVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.disVal.Width = 80;
            // 
            // ColTaxValue
            // 
            this.ColTaxValue.DataPropertyName = "TaxValue";
            this.ColTaxValue.HeaderText = "الضريبة %";
            this.ColTaxValue.Name = "ColTaxValue";
            this.ColTaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColTaxValue.Width = 80;
            // 
            // coltotal
            // 
            this.coltotal.DataPropertyName = "total";
            this.coltotal.HeaderText = "الإجمالي";
            this.coltotal.Name = "coltotal";
            this.coltotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coltotal.Width = 120;
            // 
            // colnote
            // 
            this.colnote.DataPropertyName = "note";
            this.colnote.HeaderText = "ملاحظات";
            this.colnote.Name = "colnote";
            this.colnote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colnote.Width = 170;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.LblDate);
            this.panel1.Controls.Add(this.dtBilldate);
            this.panel1.Controls.Add(this.LblAgent);
            this.panel1.Controls.Add(this.TxtSelect);
            this.panel1.Controls.Add(this.kryptonLabel1);
            this.panel1.Controls.Add(this.TxtStore);
            this.panel1.Controls.Add(this.LblPayType);
            this.panel1.Controls.Add(this.CmbPayType);
            this.panel1.Controls.Add(this.kryptonLabel5);
            this.panel1.Controls.Add(this.TxtBarCode);
            this.panel1.Controls.Add(this.LblNotes);
            this.panel1.Controls.Add(this.TxtNote);
            this.panel1.Controls.Add(this.kryptonLabel2);
            this.panel1.Controls.Add(this.TxtQty);
            this.panel1.Controls.Add(this.LblMinPrice);
            this.panel1.Controls.Add(this.TxtMinPrice);
            this.panel1.Controls.Add(this.kryptonLabel3);
            this.panel1.Controls.Add(this.kryptonTextBox1);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1050, 104);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label1.Location = new System.Drawing.Point(688, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "فاتورة مبيع";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = false;
            this.LblDate.Location = new System.Drawing.Point(802, 40);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(72, 20);
            this.LblDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.TabIndex = 4;
            this.LblDate.Values.Text = "التاريخ";
            this.LblDate.Paint += new System.Windows.Forms.PaintEventHandler(this.LblDate_Paint);
            // 
            // dtBilldate
            // 
            this.dtBilldate.Enabled = false;
            this.dtBilldate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBilldate.Location = new System.Drawing.Point(678, 40);
            this.dtBilldate.Name = "dtBilldate";
            this.dtBilldate.Size = new System.Drawing.Size(119, 20);
            this.dtBilldate.TabIndex = 5;
            // 
            // LblAgent
            // 
            this.LblAgent.AutoSize = false;
            this.LblAgent.Location = new System.Drawing.Point(601, 40);
            this.LblAgent.Name = "LblAgent";
            this.LblAgent.Size = new System.Drawing.Size(67, 20);
            this.LblAgent.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAgent.TabIndex = 6;
            this.LblAgent.Values.Text = "الحساب";
            // 
            // TxtSelect
            // 
            this.TxtSelect.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.BtnAddAgent,
            this.BtnSearch});
            this.TxtSelect.Location = new System.Drawing.Point(315, 40);
            this.TxtSelect.Name = "TxtSelect";
            this.TxtSelect.Size = new System.Drawing.Size(282, 21);
            this.TxtSelect.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSelect.TabIndex = 7;
            this.TxtSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSelect_KeyDown);
            // 
            // BtnAddAgent
            // 
            this.BtnAddAgent.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.BtnAddAgent.UniqueName = "B1D1A0C2E3F4405A9B8C7D6E5F4A3B21";
            this.BtnAddAgent.Click += new System.EventHandler(this.BtnAddAgent_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.UniqueName = "E3BBAC1E54F946ADA49433CFF1391045";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSeacrh_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.Location = new System.Drawing.Point(239, 40);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(67, 20);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 8;
            this.kryptonLabel1.Values.Text = "المستودع";
            // 
            // TxtStore
            // 
            this.TxtStore.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.BtnStore});
            this.TxtStore.Location = new System.Drawing.Point(10, 40);
            this.TxtStore.Name = "TxtStore";
            this.TxtStore.Size = new System.Drawing.Size(224, 21);
            this.TxtStore.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtStore.TabIndex = 9;
            this.TxtStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStore_KeyDown);
            // 
            // BtnStore
            // 
            this.BtnStore.UniqueName = "C4E5F60718294A3B8C9D0E1F2A3B4C5D";
            this.BtnStore.Click += new System.EventHandler(this.BtnSeacrhStore_Click);
            // 
            // LblPayType
            // 
            this.LblPayType.AutoSize = false;
            this.LblPayType.Location = new System.Drawing.Point(964, 72);
            this.LblPayType.Name = "LblPayType";
            this.LblPayType.Size = new System.Drawing.Size(76, 20);
            this.LblPayType.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayType.TabIndex = 10;
            this.LblPayType.Values.Text = "طريقة الدفع";
            // 
            // CmbPayType
            // 
            this.CmbPayType.Items.AddRange(new object[] {
            "نقدي",
            "آجل",
            "شبكة",
            "تحويل بنكي"});
            this.CmbPayType.Location = new System.Drawing.Point(821, 72);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Size = new System.Drawing.Size(138, 21);
            this.CmbPayType.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.TabIndex = 11;
            this.CmbPayType.SelectedIndexChanged += new System.EventHandler(this.CmbPayType_SelectedIndexChanged);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.AutoSize = false;
            this.kryptonLabel5.Location = new System.Drawing.Point(745, 72);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(72, 20);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.TabIndex = 12;
            this.kryptonLabel5.Values.Text = "الباركود";
            // 
            // TxtBarCode
            // 
            this.TxtBarCode.Location = new System.Drawing.Point(535, 72);
            this.TxtBarCode.Name = "TxtBarCode";
            this.TxtBarCode.Size = new System.Drawing.Size(205, 21);
            this.TxtBarCode.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBarCode.TabIndex = 13;
            this.TxtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtBarCode_KeyDown);
            this.TxtBarCode.Enter += new System.EventHandler(this.TxtBarCode_Enter);
            // 
            // LblNotes
            // 
            this.LblNotes.AutoSize = false;
            this.LblNotes.Location = new System.Drawing.Point(458, 72);
            this.LblNotes.Name = "LblNotes";
            this.LblNotes.Size = new System.Drawing.Size(72, 20);
            this.LblNotes.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNotes.TabIndex = 14;
            this.LblNotes.Values.Text = "ملاحظات";
            // 
            // TxtNote
            // 
            this.TxtNote.Location = new System.Drawing.Point(10, 72);
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.Size = new System.Drawing.Size(444, 21);
            this.TxtNote.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNote.TabIndex = 15;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.AutoSize = false;
            this.kryptonLabel2.Location = new System.Drawing.Point(592, 8);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(91, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel2.TabIndex = 16;
            this.kryptonLabel2.Values.Text = "الكمية المتوفرة";
            // 
            // TxtQty
            // 
            this.TxtQty.Location = new System.Drawing.Point(506, 8);
            this.TxtQty.Name = "TxtQty";
            this.TxtQty.ReadOnly = true;
            this.TxtQty.Size = new System.Drawing.Size(81, 21);
            this.TxtQty.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtQty.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtQty.TabIndex = 17;
            this.TxtQty.TabStop = false;
            // 
            // LblMinPrice
            // 
            this.LblMinPrice.AutoSize = false;
            this.LblMinPrice.Location = new System.Drawing.Point(415, 8);
            this.LblMinPrice.Name = "LblMinPrice";
            this.LblMinPrice.Size = new System.Drawing.Size(86, 20);
            this.LblMinPrice.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMinPrice.TabIndex = 18;
            this.LblMinPrice.Values.Text = "أقل سعر مسموح";
            // 
            // TxtMinPrice
            // 
            this.TxtMinPrice.Location = new System.Drawing.Point(329, 8);
            this.TxtMinPrice.Name = "TxtMinPrice";
            this.TxtMinPrice.ReadOnly = true;
            this.TxtMinPrice.Size = new System.Drawing.Size(81, 21);
            this.TxtMinPrice.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtMinPrice.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMinPrice.TabIndex = 19;
            this.TxtMinPrice.TabStop = false;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.AutoSize = false;
            this.kryptonLabel3.Location = new System.Drawing.Point(243, 8);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.TabIndex = 20;
            this.kryptonLabel3.Values.Text = "ضريبة السطر";
            this.kryptonLabel3.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel3_Paint);
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(158, 8);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.ReadOnly = true;
            this.kryptonTextBox1.Size = new System.Drawing.Size(81, 21);
            this.kryptonTextBox1.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.kryptonTextBox1.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTextBox1.TabIndex = 21;
            this.kryptonTextBox1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(10, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(138, 22);
            this.checkBox1.TabIndex = 22;
            this.checkBox1.Text = "ضريبة القيمة المضافة";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.novat);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LblAll);
            this.panel2.Controls.Add(this.LblTotal);
            this.panel2.Controls.Add(this.LblDiscount);
            this.panel2.Controls.Add(this.TxtDiscount);
            this.panel2.Controls.Add(this.kryptonLabel4);
            this.panel2.Controls.Add(this.Txtdiscountval);
            this.panel2.Controls.Add(this.LblExtra);
            this.panel2.Controls.Add(this.TxtExtra);
            this.panel2.Controls.Add(this.LblExtraVal);
            this.panel2.Controls.Add(this.TxtExtraVal);
            this.panel2.Controls.Add(this.LblMatFee);
            this.panel2.Controls.Add(this.TxtMatFee);
            this.panel2.Controls.Add(this.LblNet);
            this.panel2.Controls.Add(this.LblTotalNet);
            this.panel2.Controls.Add(this.LblPayment);
            this.panel2.Controls.Add(this.TxtPayment);
            this.panel2.Controls.Add(this.LblRemain);
            this.panel2.Controls.Add(this.TxtRemain);
            this.panel2.Controls.Add(this.kryptonLabel6);
            this.panel2.Controls.Add(this.amountst);
            this.panel2.Controls.Add(this.LblTotal1);
            this.panel2.Controls.Add(this.LblTotalNet1);
            this.panel2.Controls.Add(this.TxtMatFee1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 456);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1050, 106);
            this.panel2.TabIndex = 23;
            // 
            // LblAll
            // 
            this.LblAll.AutoSize = false;
            this.LblAll.Location = new System.Drawing.Point(964, 10);
            this.LblAll.Name = "LblAll";
            this.LblAll.Size = new System.Drawing.Size(76, 20);
            this.LblAll.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAll.TabIndex = 24;
            this.LblAll.Values.Text = "الإجمالي";
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = false;
            this.LblTotal.Location = new System.Drawing.Point(840, 8);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(119, 24);
            this.LblTotal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.LblTotal.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.LblTotal.TabIndex = 25;
            this.LblTotal.Values.Text = "0.0";
            // 
            // LblDiscount
            // 
            this.LblDiscount.AutoSize = false;
            this.LblDiscount.Location = new System.Drawing.Point(764, 10);
            this.LblDiscount.Name = "LblDiscount";
            this.LblDiscount.Size = new System.Drawing.Size(72, 20);
            this.LblDiscount.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDiscount.TabIndex = 26;
            this.LblDiscount.Values.Text = "الخصم %";
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.Location = new System.Drawing.Point(678, 8);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Size = new System.Drawing.Size(81, 21);
            this.TxtDiscount.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscount.TabIndex = 27;
            this.TxtDiscount.TextChanged += new System.EventHandler(this.TxtDiscount_TextChanged);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.AutoSize = false;
            this.kryptonLabel4.Location = new System.Drawing.Point(592, 10);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.TabIndex = 28;
            this.kryptonLabel4.Values.Text = "قيمة الخصم";
            // 
            // Txtdiscountval
            // 
            this.Txtdiscountval.Location = new System.Drawing.Point(506, 8);
            this.Txtdiscountval.Name = "Txtdiscountval";
            this.Txtdiscountval.Size = new System.Drawing.Size(81, 21);
            this.Txtdiscountval.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txtdiscountval.TabIndex = 29;
            this.Txtdiscountval.TextChanged += new System.EventHandler(this.TxtDiscountVal_TextChanged);
            // 
            // LblExtra
            // 
            this.LblExtra.AutoSize = false;
            this.LblExtra.Location = new System.Drawing.Point(420, 10);
            this.LblExtra.Name = "LblExtra";
            this.LblExtra.Size = new System.Drawing.Size(81, 20);
            this.LblExtra.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtra.TabIndex = 30;
            this.LblExtra.Values.Text = "الإضافي %";
            // 
            // TxtExtra
            // 
            this.TxtExtra.Location = new System.Drawing.Point(334, 8);
            this.TxtExtra.Name = "TxtExtra";
            this.TxtExtra.Size = new System.Drawing.Size(81, 21);
            this.TxtExtra.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtra.TabIndex = 31;
            this.TxtExtra.TextChanged += new System.EventHandler(this.TxtDiscount_TextChanged);
            // 
            // LblExtraVal
            // 
            this.LblExtraVal.AutoSize = false;
            this.LblExtraVal.Location = new System.Drawing.Point(243, 10);
            this.LblExtraVal.Name = "LblExtraVal";
            this.LblExtraVal.Size = new System.Drawing.Size(86, 20);
            this.LblExtraVal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtraVal.TabIndex = 32;
            this.LblExtraVal.Values.Text = "قيمة الإضافي";
            // 
            // TxtExtraVal
            // 
            this.TxtExtraVal.Location = new System.Drawing.Point(158, 8);
            this.TxtExtraVal.Name = "TxtExtraVal";
            this.TxtExtraVal.Size = new System.Drawing.Size(81, 21);
            this.TxtExtraVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtraVal.TabIndex = 33;
            this.TxtExtraVal.TextChanged += new System.EventHandler(this.TxtExtraVal_TextChanged);
            // 
            // LblMatFee
            // 
            this.LblMatFee.AutoSize = false;
            this.LblMatFee.Location = new System.Drawing.Point(964, 42);
            this.LblMatFee.Name = "LblMatFee";
            this.LblMatFee.Size = new System.Drawing.Size(76, 20);
            this.LblMatFee.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMatFee.TabIndex = 34;
            this.LblMatFee.Values.Text = "الضريبة";
            // 
            // TxtMatFee
            // 
            this.TxtMatFee.Location = new System.Drawing.Point(840, 40);
            this.TxtMatFee.Name = "TxtMatFee";
            this.TxtMatFee.ReadOnly = true;
            this.TxtMatFee.Size = new System.Drawing.Size(119, 21);
            this.TxtMatFee.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtMatFee.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMatFee.TabIndex = 35;
            this.TxtMatFee.TabStop = false;
            this.TxtMatFee.TextChanged += new System.EventHandler(this.TxtMatFee_TextChanged);
            // 
            // LblNet
            // 
            this.LblNet.AutoSize = false;
            this.LblNet.Location = new System.Drawing.Point(764, 42);
            this.LblNet.Name = "LblNet";
            this.LblNet.Size = new System.Drawing.Size(72, 20);
            this.LblNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNet.TabIndex = 36;
            this.LblNet.Values.Text = "الصافي";
            // 
            // LblTotalNet
            // 
            this.LblTotalNet.AutoSize = false;
            this.LblTotalNet.Location = new System.Drawing.Point(620, 38);
            this.LblTotalNet.Name = "LblTotalNet";
            this.LblTotalNet.Size = new System.Drawing.Size(138, 26);
            this.LblTotalNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNet.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.LblTotalNet.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.LblTotalNet.TabIndex = 37;
            this.LblTotalNet.Values.Text = "0.0";
            // 
            // LblPayment
            // 
            this.LblPayment.AutoSize = false;
            this.LblPayment.Location = new System.Drawing.Point(544, 42);
            this.LblPayment.Name = "LblPayment";
            this.LblPayment.Size = new System.Drawing.Size(72, 20);
            this.LblPayment.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayment.TabIndex = 38;
            this.LblPayment.Values.Text = "المدفوع";
            // 
            // TxtPayment
            // 
            this.TxtPayment.Location = new System.Drawing.Point(430, 40);
            this.TxtPayment.Name = "TxtPayment";
            this.TxtPayment.Size = new System.Drawing.Size(110, 21);
            this.TxtPayment.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPayment.TabIndex = 39;
            this.TxtPayment.TextChanged += new System.EventHandler(this.TxtPayment_TextChanged);
            // 
            // LblRemain
            // 
            this.LblRemain.AutoSize = false;
            this.LblRemain.Location = new System.Drawing.Point(353, 42);
            this.LblRemain.Name = "LblRemain";
            this.LblRemain.Size = new System.Drawing.Size(72, 20);
            this.LblRemain.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRemain.TabIndex = 40;
            this.LblRemain.Values.Text = "المتبقي";
            // 
            // TxtRemain
            // 
            this.TxtRemain.Location = new System.Drawing.Point(239, 40);
            this.TxtRemain.Name = "TxtRemain";
            this.TxtRemain.ReadOnly = true;
            this.TxtRemain.Size = new System.Drawing.Size(110, 21);
            this.TxtRemain.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtRemain.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemain.TabIndex = 41;
            this.TxtRemain.TabStop = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.AutoSize = false;
            this.kryptonLabel6.Location = new System.Drawing.Point(964, 76);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(76, 20);
            this.kryptonLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel6.TabIndex = 42;
            this.kryptonLabel6.Values.Text = "المبلغ كتابة";
            // 
            // amountst
            // 
            this.amountst.AutoSize = false;
            this.amountst.Location = new System.Drawing.Point(239, 74);
            this.amountst.Name = "amountst";
            this.amountst.Size = new System.Drawing.Size(721, 24);
            this.amountst.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountst.TabIndex = 43;
            // 
            // LblTotal1
            // 
            this.LblTotal1.Location = new System.Drawing.Point(162, 74);
            this.LblTotal1.Name = "LblTotal1";
            this.LblTotal1.Size = new System.Drawing.Size(67, 20);
            this.LblTotal1.TabIndex = 44;
            this.LblTotal1.Text = "0.0";
            this.LblTotal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblTotal1.Visible = false;
            // 
            // LblTotalNet1
            // 
            this.LblTotalNet1.Location = new System.Drawing.Point(86, 74);
            this.LblTotalNet1.Name = "LblTotalNet1";
            this.LblTotalNet1.Size = new System.Drawing.Size(67, 20);
            this.LblTotalNet1.TabIndex = 45;
            this.LblTotalNet1.Text = "0.0";
            this.LblTotalNet1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblTotalNet1.Visible = false;
            // 
            // TxtMatFee1
            // 
            this.TxtMatFee1.Location = new System.Drawing.Point(10, 74);
            this.TxtMatFee1.Name = "TxtMatFee1";
            this.TxtMatFee1.Size = new System.Drawing.Size(67, 20);
            this.TxtMatFee1.TabIndex = 46;
            this.TxtMatFee1.Text = "0.0";
            this.TxtMatFee1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TxtMatFee1.Visible = false;
            // 
            // PnlTop
            // 
            this.PnlTop.Controls.Add(this.bindingNavigator1);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1050, 28);
            this.PnlTop.TabIndex = 47;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(1050, 25);
            this.bindingNavigator1.TabIndex = 48;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Text = "الأول";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Text = "السابق";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(60, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            this.bindingNavigatorPositionItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Text = "التالي";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Text = "الأخير";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.BtnNew);
            this.PnlBottom.Controls.Add(this.BtnAdd);
            this.PnlBottom.Controls.Add(this.BtnEdit);
            this.PnlBottom.Controls.Add(this.BtnAddPrint);
            this.PnlBottom.Controls.Add(this.BtnPrint);
            this.PnlBottom.Controls.Add(this.BtnDelete);
            this.PnlBottom.Controls.Add(this.BtnCancel);
            this.PnlBottom.Controls.Add(this.BtnConvertoBill);
            this.PnlBottom.Controls.Add(this.copyFrom);
            this.PnlBottom.Controls.Add(this.share_invoice);
            this.PnlBottom.Controls.Add(this.kryptonButton1);
            this.PnlBottom.Controls.Add(this.kryptonButton3);
            this.PnlBottom.Controls.Add(this.BtnMenuSendEmail);
            this.PnlBottom.Controls.Add(this.BtnSearchForMat);
            this.PnlBottom.Controls.Add(this.kryptonButton2);
            this.PnlBottom.Controls.Add(this.BtnDailySells);
            this.PnlBottom.Controls.Add(this.BtnUserCash);
            this.PnlBottom.Controls.Add(this.BtnExtraFees);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 590);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(1050, 100);
            this.PnlBottom.TabIndex = 49;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(945, 6);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(95, 41);
            this.BtnNew.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNew.TabIndex = 50;
            this.BtnNew.Values.Text = "جديد F7";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(840, 6);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(100, 41);
            this.BtnAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.TabIndex = 51;
            this.BtnAdd.Values.Text = "إضافة F6";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(840, 6);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(100, 41);
            this.BtnEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.TabIndex = 52;
            this.BtnEdit.Values.Text = "تعديل F8";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAddPrint
            // 
            this.BtnAddPrint.Location = new System.Drawing.Point(711, 6);
            this.BtnAddPrint.Name = "BtnAddPrint";
            this.BtnAddPrint.Size = new System.Drawing.Size(124, 41);
            this.BtnAddPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAddPrint.TabIndex = 53;
            this.BtnAddPrint.Values.Text = "إضافة و طباعة F9";
            this.BtnAddPrint.Click += new System.EventHandler(this.BtnAddPrint_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.KryptonContextMenu = this.MenuReport;
            this.BtnPrint.Location = new System.Drawing.Point(606, 6);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(100, 41);
            this.BtnPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.TabIndex = 54;
            this.BtnPrint.Values.Text = "طباعة";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // MenuReport
            // 
            this.MenuReport.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.MenuContextReport});
            // 
            // MenuContextReport
            // 
            this.MenuContextReport.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.MenuPreview,
            this.MenuDesign});
            // 
            // MenuPreview
            // 
            this.MenuPreview.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuPreview.Text = "معاينة";
            this.MenuPreview.Click += new System.EventHandler(this.MenuPreview_Click);
            // 
            // MenuDesign
            // 
            this.MenuDesign.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuDesign.Text = "تصميم";
            this.MenuDesign.Click += new System.EventHandler(this.MenuDesign_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(520, 6);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(81, 41);
            this.BtnDelete.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.TabIndex = 55;
            this.BtnDelete.Values.Text = "حذف";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(420, 6);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(95, 41);
            this.BtnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.TabIndex = 56;
            this.BtnCancel.Values.Text = "إلغاء الأمر";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnConvertoBill
            // 
            this.BtnConvertoBill.Location = new System.Drawing.Point(291, 6);
            this.BtnConvertoBill.Name = "BtnConvertoBill";
            this.BtnConvertoBill.Size = new System.Drawing.Size(124, 41);
            this.BtnConvertoBill.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConvertoBill.TabIndex = 57;
            this.BtnConvertoBill.Values.Text = "تحويل إلى فاتورة";
            this.BtnConvertoBill.Visible = false;
            this.BtnConvertoBill.Click += new System.EventHandler(this.BtnConvertoBill_Click);
            // 
            // copyFrom
            // 
            this.copyFrom.Location = new System.Drawing.Point(162, 6);
            this.copyFrom.Name = "copyFrom";
            this.copyFrom.Size = new System.Drawing.Size(124, 41);
            this.copyFrom.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyFrom.TabIndex = 58;
            this.copyFrom.Values.Text = "نسخ من فاتورة مبيع";
            this.copyFrom.Visible = false;
            this.copyFrom.Click += new System.EventHandler(this.copyFrom_Click);
            // 
            // share_invoice
            // 
            this.share_invoice.Location = new System.Drawing.Point(10, 6);
            this.share_invoice.Name = "share_invoice";
            this.share_invoice.Size = new System.Drawing.Size(148, 41);
            this.share_invoice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.share_invoice.TabIndex = 59;
            this.share_invoice.Values.Text = "مشاركة الفاتورة مع الهيئة";
            this.share_invoice.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(916, 53);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(124, 41);
            this.kryptonButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton1.TabIndex = 60;
            this.kryptonButton1.Values.Text = "سند تسليم";
            this.kryptonButton1.Visible = false;
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(788, 53);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(124, 41);
            this.kryptonButton3.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton3.TabIndex = 61;
            this.kryptonButton3.Values.Text = "طباعة باركود";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // BtnMenuSendEmail
            // 
            this.BtnMenuSendEmail.Location = new System.Drawing.Point(659, 53);
            this.BtnMenuSendEmail.Name = "BtnMenuSendEmail";
            this.BtnMenuSendEmail.Size = new System.Drawing.Size(124, 41);
            this.BtnMenuSendEmail.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMenuSendEmail.TabIndex = 62;
            this.BtnMenuSendEmail.Values.Text = "إرسال بالبريد";
            this.BtnMenuSendEmail.Click += new System.EventHandler(this.BtnMenuSendEmail_Click);
            // 
            // BtnSearchForMat
            // 
            this.BtnSearchForMat.Location = new System.Drawing.Point(530, 53);
            this.BtnSearchForMat.Name = "BtnSearchForMat";
            this.BtnSearchForMat.Size = new System.Drawing.Size(124, 41);
            this.BtnSearchForMat.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearchForMat.TabIndex = 63;
            this.BtnSearchForMat.Values.Text = "بحث عن صنف";
            this.BtnSearchForMat.Click += new System.EventHandler(this.BtnSearchForMat_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(401, 53);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(124, 41);
            this.kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton2.TabIndex = 64;
            this.kryptonButton2.Values.Text = "حركة الأصناف";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // BtnDailySells
            // 
            this.BtnDailySells.Location = new System.Drawing.Point(272, 53);
            this.BtnDailySells.Name = "BtnDailySells";
            this.BtnDailySells.Size = new System.Drawing.Size(124, 41);
            this.BtnDailySells.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDailySells.TabIndex = 65;
            this.BtnDailySells.Values.Text = "المبيعات اليومية";
            this.BtnDailySells.Click += new System.EventHandler(this.BtnDailySells_Click);
            // 
            // BtnUserCash
            // 
            this.BtnUserCash.Location = new System.Drawing.Point(143, 53);
            this.BtnUserCash.Name = "BtnUserCash";
            this.BtnUserCash.Size = new System.Drawing.Size(124, 41);
            this.BtnUserCash.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUserCash.TabIndex = 66;
            this.BtnUserCash.Values.Text = "صندوق مستخدم";
            this.BtnUserCash.Click += new System.EventHandler(this.BtnUserCash_Click);
            // 
            // BtnExtraFees
            // 
            this.BtnExtraFees.Location = new System.Drawing.Point(14, 53);
            this.BtnExtraFees.Name = "BtnExtraFees";
            this.BtnExtraFees.Size = new System.Drawing.Size(124, 41);
            this.BtnExtraFees.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnExtraFees.TabIndex = 67;
            this.BtnExtraFees.Values.Text = "رسوم إضافية";
            this.BtnExtraFees.Click += new System.EventHandler(this.BtnExtraFees_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 690);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmBill";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاتورة";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBill_FormClosing);
            this.Load += new System.EventHandler(this.FrmTable_Load);
            this.PnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).EndInit();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        // The extra-fee handler (FrmBill.Events.cs) has no button among the declared fields.
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnExtraFees;
    }
}
