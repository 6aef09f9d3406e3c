using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSell : KryptonForm
    {
        /// <summary>
        /// Designer layout of the touch sale screen for a 1280x800 display, right to left: header fields
        /// on top, the bill (navigator, grid, totals) on the right, group buttons and product tiles on the
        /// left, action buttons at the bottom. The control fields are declared in FrmPointOfSell.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.LblDate = new KryptonLabel();
            this.dtBilldate = new System.Windows.Forms.DateTimePicker();
            this.LblAgent = new KryptonLabel();
            this.TxtSelect = new KryptonTextBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.TxtStore = new KryptonTextBox();
            this.LblPayType = new KryptonLabel();
            this.CmbPayType = new KryptonComboBox();
            this.kryptonLabel6 = new KryptonLabel();
            this.CmbMode = new KryptonComboBox();
            this.kryptonLabel5 = new KryptonLabel();
            this.TxtBarCode = new KryptonTextBox();
            this.LblNotes = new KryptonLabel();
            this.TxtNote = new KryptonTextBox();
            this.kryptonLabel2 = new KryptonLabel();
            this.TxtQty = new KryptonTextBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonTextBox1 = new KryptonTextBox();
            this.LblMinPrice = new KryptonLabel();
            this.TxtMinPrice = new KryptonTextBox();
            this.BtnAddAgent = new ButtonSpecAny();
            this.BtnSearch = new ButtonSpecAny();
            this.BtnStore = new ButtonSpecAny();
            this.DataGridMain = new DataGridViewEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.colguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmatguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colparentguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnClearCurrentRow = new KryptonButton();
            this.BtnDeleteLastRow = new KryptonButton();
            this.kryptonButton2 = new KryptonButton();
            this.LblAll = new KryptonLabel();
            this.LblTotal = new KryptonLabel();
            this.LblDiscount = new KryptonLabel();
            this.TxtDiscount = new KryptonTextBox();
            this.kryptonLabel4 = new KryptonLabel();
            this.TxtDiscountVal = new KryptonTextBox();
            this.LblExtra = new KryptonLabel();
            this.TxtExtra = new KryptonTextBox();
            this.LblExtraVal = new KryptonLabel();
            this.TxtExtraVal = new KryptonTextBox();
            this.LblMatFee = new KryptonLabel();
            this.TxtMatFee = new KryptonTextBox();
            this.LblNet = new KryptonLabel();
            this.LblTotalNet = new KryptonLabel();
            this.LblPayment = new KryptonLabel();
            this.TxtPayment = new KryptonTextBox();
            this.LblRemain = new KryptonLabel();
            this.TxtRemain = new KryptonTextBox();
            this.amountst = new KryptonLabel();
            this.PnlMats = new System.Windows.Forms.Panel();
            this.PnlUpDown = new System.Windows.Forms.Panel();
            this.PnlGroups = new System.Windows.Forms.Panel();
            this.TableLayoutMats = new System.Windows.Forms.TableLayoutPanel();
            this.tablelayoutGroups = new System.Windows.Forms.TableLayoutPanel();
            this.BtnUp = new KryptonButton();
            this.BtnDown = new KryptonButton();
            this.LblSearch = new KryptonLabel();
            this.TxtSearch = new KryptonTextBox();
            this.BtnNew = new KryptonButton();
            this.BtnAdd = new KryptonButton();
            this.BtnEdit = new KryptonButton();
            this.BtnAddPrint = new KryptonButton();
            this.BtnPrint = new KryptonDropButton();
            this.BtnDelete = new KryptonButton();
            this.BtnConvertoBill = new KryptonButton();
            this.BtnMenuSendEmail = new KryptonButton();
            this.BtnCancel = new KryptonButton();
            this.BtnDailySells = new KryptonButton();
            this.kryptonButton3 = new KryptonButton();
            this.BtnUserCash = new KryptonButton();
            this.BtnSearchForMat = new KryptonButton();
            this.kryptonButton4 = new KryptonButton();
            this.kryptonButton5 = new KryptonButton();
            this.kryptonButton6 = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.MenuReport = new KryptonContextMenu();
            this.MenuContextReport = new KryptonContextMenuItems();
            this.MenuPreview = new KryptonContextMenuItem();
            this.MenuDesign = new KryptonContextMenuItem();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).BeginInit();
            this.panel3.SuspendLayout();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.PnlMats.SuspendLayout();
            this.PnlUpDown.SuspendLayout();
            this.PnlGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.PnlMats);
            this.panel4.Controls.Add(this.PnlUpDown);
            this.panel4.Controls.Add(this.PnlGroups);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 76);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(680, 616);
            this.panel4.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DataGridMain);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.bindingNavigator1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(680, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 616);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LblDate);
            this.panel2.Controls.Add(this.dtBilldate);
            this.panel2.Controls.Add(this.LblAgent);
            this.panel2.Controls.Add(this.TxtSelect);
            this.panel2.Controls.Add(this.kryptonLabel1);
            this.panel2.Controls.Add(this.TxtStore);
            this.panel2.Controls.Add(this.LblPayType);
            this.panel2.Controls.Add(this.CmbPayType);
            this.panel2.Controls.Add(this.kryptonLabel6);
            this.panel2.Controls.Add(this.CmbMode);
            this.panel2.Controls.Add(this.kryptonLabel5);
            this.panel2.Controls.Add(this.TxtBarCode);
            this.panel2.Controls.Add(this.LblNotes);
            this.panel2.Controls.Add(this.TxtNote);
            this.panel2.Controls.Add(this.kryptonLabel2);
            this.panel2.Controls.Add(this.TxtQty);
            this.panel2.Controls.Add(this.kryptonLabel3);
            this.panel2.Controls.Add(this.kryptonTextBox1);
            this.panel2.Controls.Add(this.LblMinPrice);
            this.panel2.Controls.Add(this.TxtMinPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 76);
            this.panel2.TabIndex = 1;
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.BtnNew);
            this.PnlBottom.Controls.Add(this.BtnAdd);
            this.PnlBottom.Controls.Add(this.BtnEdit);
            this.PnlBottom.Controls.Add(this.BtnAddPrint);
            this.PnlBottom.Controls.Add(this.BtnPrint);
            this.PnlBottom.Controls.Add(this.BtnDelete);
            this.PnlBottom.Controls.Add(this.BtnConvertoBill);
            this.PnlBottom.Controls.Add(this.BtnMenuSendEmail);
            this.PnlBottom.Controls.Add(this.BtnCancel);
            this.PnlBottom.Controls.Add(this.BtnDailySells);
            this.PnlBottom.Controls.Add(this.kryptonButton3);
            this.PnlBottom.Controls.Add(this.BtnUserCash);
            this.PnlBottom.Controls.Add(this.BtnSearchForMat);
            this.PnlBottom.Controls.Add(this.kryptonButton4);
            this.PnlBottom.Controls.Add(this.kryptonButton5);
            this.PnlBottom.Controls.Add(this.kryptonButton6);
            this.PnlBottom.Controls.Add(this.kryptonButton1);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 692);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(1280, 108);
            this.PnlBottom.TabIndex = 4;
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = false;
            this.LblDate.Location = new System.Drawing.Point(1196, 12);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(76, 22);
            this.LblDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblDate.TabIndex = 1;
            this.LblDate.Values.Text = "التاريخ";
            // 
            // dtBilldate
            // 
            this.dtBilldate.CustomFormat = "dd/MM/yyyy";
            this.dtBilldate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBilldate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBilldate.Location = new System.Drawing.Point(1022, 10);
            this.dtBilldate.Name = "dtBilldate";
            this.dtBilldate.Size = new System.Drawing.Size(170, 23);
            this.dtBilldate.TabIndex = 2;
            // 
            // LblAgent
            // 
            this.LblAgent.AutoSize = false;
            this.LblAgent.Location = new System.Drawing.Point(942, 12);
            this.LblAgent.Name = "LblAgent";
            this.LblAgent.Size = new System.Drawing.Size(76, 22);
            this.LblAgent.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAgent.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblAgent.TabIndex = 3;
            this.LblAgent.Values.Text = "العميل";
            // 
            // TxtSelect
            // 
            this.TxtSelect.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnAddAgent,
            this.BtnSearch});
            this.TxtSelect.Location = new System.Drawing.Point(768, 10);
            this.TxtSelect.Name = "TxtSelect";
            this.TxtSelect.Size = new System.Drawing.Size(170, 23);
            this.TxtSelect.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSelect.TabIndex = 4;
            this.TxtSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSelect_KeyDown);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.Location = new System.Drawing.Point(688, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel1.TabIndex = 5;
            this.kryptonLabel1.Values.Text = "المستودع";
            // 
            // TxtStore
            // 
            this.TxtStore.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnStore});
            this.TxtStore.Location = new System.Drawing.Point(514, 10);
            this.TxtStore.Name = "TxtStore";
            this.TxtStore.Size = new System.Drawing.Size(170, 23);
            this.TxtStore.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtStore.TabIndex = 6;
            this.TxtStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStore_KeyDown);
            // 
            // LblPayType
            // 
            this.LblPayType.AutoSize = false;
            this.LblPayType.Location = new System.Drawing.Point(434, 12);
            this.LblPayType.Name = "LblPayType";
            this.LblPayType.Size = new System.Drawing.Size(76, 22);
            this.LblPayType.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayType.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblPayType.TabIndex = 7;
            this.LblPayType.Values.Text = "طريقة الدفع";
            // 
            // CmbPayType
            // 
            this.CmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPayType.DropDownWidth = 170;
            this.CmbPayType.Items.AddRange(new object[] {
            "نقدي",
            "آجل",
            "شبكة",
            "تحويل بنكي"});
            this.CmbPayType.Location = new System.Drawing.Point(260, 10);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Size = new System.Drawing.Size(170, 23);
            this.CmbPayType.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.TabIndex = 8;
            this.CmbPayType.SelectedIndexChanged += new System.EventHandler(this.CmbPayType_SelectedIndexChanged);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.AutoSize = false;
            this.kryptonLabel6.Location = new System.Drawing.Point(180, 12);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel6.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel6.TabIndex = 9;
            this.kryptonLabel6.Values.Text = "نوع الطلب";
            // 
            // CmbMode
            // 
            this.CmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMode.DropDownWidth = 170;
            this.CmbMode.Items.AddRange(new object[] {
            "سفري",
            "محلي"});
            this.CmbMode.Location = new System.Drawing.Point(6, 10);
            this.CmbMode.Name = "CmbMode";
            this.CmbMode.Size = new System.Drawing.Size(170, 23);
            this.CmbMode.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMode.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMode.TabIndex = 10;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.AutoSize = false;
            this.kryptonLabel5.Location = new System.Drawing.Point(1196, 46);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel5.TabIndex = 11;
            this.kryptonLabel5.Values.Text = "الباركود";
            // 
            // TxtBarCode
            // 
            this.TxtBarCode.Location = new System.Drawing.Point(1022, 44);
            this.TxtBarCode.Name = "TxtBarCode";
            this.TxtBarCode.Size = new System.Drawing.Size(170, 23);
            this.TxtBarCode.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBarCode.TabIndex = 0;
            this.TxtBarCode.Enter += new System.EventHandler(this.TxtBarCode_Enter);
            this.TxtBarCode.TextChanged += new System.EventHandler(this.TxtBarCode_TextChanged);
            this.TxtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtBarCode_KeyDown);
            // 
            // LblNotes
            // 
            this.LblNotes.AutoSize = false;
            this.LblNotes.Location = new System.Drawing.Point(942, 46);
            this.LblNotes.Name = "LblNotes";
            this.LblNotes.Size = new System.Drawing.Size(76, 22);
            this.LblNotes.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNotes.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblNotes.TabIndex = 12;
            this.LblNotes.Values.Text = "ملاحظات";
            // 
            // TxtNote
            // 
            this.TxtNote.Location = new System.Drawing.Point(768, 44);
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.Size = new System.Drawing.Size(170, 23);
            this.TxtNote.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNote.TabIndex = 13;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.AutoSize = false;
            this.kryptonLabel2.Location = new System.Drawing.Point(688, 46);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel2.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel2.TabIndex = 14;
            this.kryptonLabel2.Values.Text = "الكمية المتوفرة";
            // 
            // TxtQty
            // 
            this.TxtQty.Location = new System.Drawing.Point(514, 44);
            this.TxtQty.Name = "TxtQty";
            this.TxtQty.ReadOnly = true;
            this.TxtQty.Size = new System.Drawing.Size(170, 23);
            this.TxtQty.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtQty.TabIndex = 15;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.AutoSize = false;
            this.kryptonLabel3.Location = new System.Drawing.Point(434, 46);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel3.TabIndex = 16;
            this.kryptonLabel3.Values.Text = "ضريبة السطر";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(260, 44);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.ReadOnly = true;
            this.kryptonTextBox1.Size = new System.Drawing.Size(170, 23);
            this.kryptonTextBox1.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTextBox1.TabIndex = 17;
            // 
            // LblMinPrice
            // 
            this.LblMinPrice.AutoSize = false;
            this.LblMinPrice.Location = new System.Drawing.Point(180, 46);
            this.LblMinPrice.Name = "LblMinPrice";
            this.LblMinPrice.Size = new System.Drawing.Size(76, 22);
            this.LblMinPrice.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMinPrice.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblMinPrice.TabIndex = 18;
            this.LblMinPrice.Values.Text = "أدنى سعر";
            // 
            // TxtMinPrice
            // 
            this.TxtMinPrice.Location = new System.Drawing.Point(6, 44);
            this.TxtMinPrice.Name = "TxtMinPrice";
            this.TxtMinPrice.Size = new System.Drawing.Size(170, 23);
            this.TxtMinPrice.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMinPrice.TabIndex = 19;
            // 
            // BtnAddAgent
            // 
            this.BtnAddAgent.Edge = PaletteRelativeEdgeAlign.Near;
            this.BtnAddAgent.UniqueName = "A1C6F3B2D4E54F0A9B7C8D9E0F1A2B3C";
            this.BtnAddAgent.Click += new System.EventHandler(this.BtnAddAgent_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.UniqueName = "E3BBAC1E54F946ADA49433CFF1391045";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSeacrh_Click);
            // 
            // BtnStore
            // 
            this.BtnStore.UniqueName = "B2D7E4C3F5A64E1B8C9D0E1F2A3B4C5D";
            this.BtnStore.Click += new System.EventHandler(this.BtnSeacrhStore_Click);
            // 
            // DataGridMain
            // 
            this.DataGridMain.AllowUserToAddRows = false;
            this.DataGridMain.AllowUserToDeleteRows = false;
            this.DataGridMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.DataGridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridMain.ColumnHeadersHeight = 32;
            this.DataGridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colguid,
            this.colmatguid,
            this.colparentguid,
            this.colNo,
            this.colMat,
            this.colqty,
            this.colprice,
            this.ColTaxValue,
            this.coltotal,
            this.colnote,
            this.colDisVal});
            this.DataGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridMain.Location = new System.Drawing.Point(0, 25);
            this.DataGridMain.MultiSelect = false;
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.RowTemplate.Height = 30;
            this.DataGridMain.Size = new System.Drawing.Size(600, 391);
            this.DataGridMain.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
            this.DataGridMain.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.TabIndex = 1;
            this.DataGridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGrid_CellBeginEdit);
            this.DataGridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellEndEdit);
            this.DataGridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridMain_CellEnter);
            this.DataGridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BtnClearCurrentRow);
            this.panel3.Controls.Add(this.BtnDeleteLastRow);
            this.panel3.Controls.Add(this.kryptonButton2);
            this.panel3.Controls.Add(this.LblAll);
            this.panel3.Controls.Add(this.LblTotal);
            this.panel3.Controls.Add(this.LblDiscount);
            this.panel3.Controls.Add(this.TxtDiscount);
            this.panel3.Controls.Add(this.kryptonLabel4);
            this.panel3.Controls.Add(this.TxtDiscountVal);
            this.panel3.Controls.Add(this.LblExtra);
            this.panel3.Controls.Add(this.TxtExtra);
            this.panel3.Controls.Add(this.LblExtraVal);
            this.panel3.Controls.Add(this.TxtExtraVal);
            this.panel3.Controls.Add(this.LblMatFee);
            this.panel3.Controls.Add(this.TxtMatFee);
            this.panel3.Controls.Add(this.LblNet);
            this.panel3.Controls.Add(this.LblTotalNet);
            this.panel3.Controls.Add(this.LblPayment);
            this.panel3.Controls.Add(this.TxtPayment);
            this.panel3.Controls.Add(this.LblRemain);
            this.panel3.Controls.Add(this.TxtRemain);
            this.panel3.Controls.Add(this.amountst);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 416);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(600, 200);
            this.panel3.TabIndex = 2;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.bindingNavigator1.Size = new System.Drawing.Size(600, 25);
            this.bindingNavigator1.TabIndex = 0;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(44, 22);
            this.bindingNavigatorMoveFirstItem.Text = "الأول";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(44, 22);
            this.bindingNavigatorMovePreviousItem.Text = "السابق";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Move previous";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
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
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(70, 23);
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
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(44, 22);
            this.bindingNavigatorMoveNextItem.Text = "التالي";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Move next";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click_1);
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(44, 22);
            this.bindingNavigatorMoveLastItem.Text = "الأخير";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // colguid
            // 
            this.colguid.DataPropertyName = "guid";
            this.colguid.HeaderText = "guid";
            this.colguid.Name = "colguid";
            this.colguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colguid.Visible = false;
            // 
            // colmatguid
            // 
            this.colmatguid.DataPropertyName = "matguid";
            this.colmatguid.HeaderText = "matguid";
            this.colmatguid.Name = "colmatguid";
            this.colmatguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colmatguid.Visible = false;
            // 
            // colparentguid
            // 
            this.colparentguid.DataPropertyName = "parentguid";
            this.colparentguid.HeaderText = "parentguid";
            this.colparentguid.Name = "colparentguid";
            this.colparentguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colparentguid.Visible = false;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "number";
            this.colNo.HeaderText = "م";
            this.colNo.Name = "colNo";
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 35;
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
            this.colqty.Width = 60;
            // 
            // colprice
            // 
            this.colprice.DataPropertyName = "price";
            dataGridViewCellStyle2.Format = "N2";
            this.colprice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colprice.HeaderText = "السعر";
            this.colprice.Name = "colprice";
            this.colprice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colprice.Width = 80;
            // 
            // ColTaxValue
            // 
            this.ColTaxValue.DataPropertyName = "TaxValue";
            this.ColTaxValue.HeaderText = "الضريبة %";
            this.ColTaxValue.Name = "ColTaxValue";
            this.ColTaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColTaxValue.Width = 60;
            // 
            // coltotal
            // 
            this.coltotal.DataPropertyName = "total";
            dataGridViewCellStyle3.Format = "N2";
            this.coltotal.DefaultCellStyle = dataGridViewCellStyle3;
            this.coltotal.HeaderText = "الإجمالي";
            this.coltotal.Name = "coltotal";
            this.coltotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coltotal.Width = 90;
            // 
            // colnote
            // 
            this.colnote.DataPropertyName = "note";
            this.colnote.HeaderText = "ملاحظات";
            this.colnote.Name = "colnote";
            this.colnote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colnote.Width = 90;
            // 
            // colDisVal
            // 
            this.colDisVal.DataPropertyName = "disVal";
            this.colDisVal.HeaderText = "الخصم";
            this.colDisVal.Name = "colDisVal";
            this.colDisVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisVal.Width = 60;
            // 
            // BtnClearCurrentRow
            // 
            this.BtnClearCurrentRow.Location = new System.Drawing.Point(403, 6);
            this.BtnClearCurrentRow.Name = "BtnClearCurrentRow";
            this.BtnClearCurrentRow.Size = new System.Drawing.Size(189, 38);
            this.BtnClearCurrentRow.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClearCurrentRow.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnClearCurrentRow.TabIndex = 20;
            this.BtnClearCurrentRow.Values.Text = "حذف السطر الحالي F11";
            this.BtnClearCurrentRow.Click += new System.EventHandler(this.BtnClearCurrentRow_Click);
            // 
            // BtnDeleteLastRow
            // 
            this.BtnDeleteLastRow.Location = new System.Drawing.Point(206, 6);
            this.BtnDeleteLastRow.Name = "BtnDeleteLastRow";
            this.BtnDeleteLastRow.Size = new System.Drawing.Size(189, 38);
            this.BtnDeleteLastRow.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeleteLastRow.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDeleteLastRow.TabIndex = 21;
            this.BtnDeleteLastRow.Values.Text = "حذف آخر سطر F10";
            this.BtnDeleteLastRow.Click += new System.EventHandler(this.BtnDeleteLastRow_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(9, 6);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(189, 38);
            this.kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton2.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton2.TabIndex = 22;
            this.kryptonButton2.Values.Text = "آخر سطر";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // LblAll
            // 
            this.LblAll.AutoSize = false;
            this.LblAll.Location = new System.Drawing.Point(508, 54);
            this.LblAll.Name = "LblAll";
            this.LblAll.Size = new System.Drawing.Size(86, 22);
            this.LblAll.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAll.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblAll.TabIndex = 23;
            this.LblAll.Values.Text = "الإجمالي";
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = false;
            this.LblTotal.Location = new System.Drawing.Point(404, 52);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(100, 24);
            this.LblTotal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.TabIndex = 24;
            this.LblTotal.Values.Text = "0.00";
            // 
            // LblDiscount
            // 
            this.LblDiscount.AutoSize = false;
            this.LblDiscount.Location = new System.Drawing.Point(312, 54);
            this.LblDiscount.Name = "LblDiscount";
            this.LblDiscount.Size = new System.Drawing.Size(86, 22);
            this.LblDiscount.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDiscount.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblDiscount.TabIndex = 25;
            this.LblDiscount.Values.Text = "الخصم %";
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.Location = new System.Drawing.Point(208, 52);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Size = new System.Drawing.Size(100, 23);
            this.TxtDiscount.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscount.TabIndex = 26;
            this.TxtDiscount.TextChanged += new System.EventHandler(this.TxtDiscount_TextChanged);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.AutoSize = false;
            this.kryptonLabel4.Location = new System.Drawing.Point(116, 54);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(86, 22);
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel4.TabIndex = 27;
            this.kryptonLabel4.Values.Text = "قيمة الخصم";
            // 
            // TxtDiscountVal
            // 
            this.TxtDiscountVal.Location = new System.Drawing.Point(12, 52);
            this.TxtDiscountVal.Name = "TxtDiscountVal";
            this.TxtDiscountVal.Size = new System.Drawing.Size(100, 23);
            this.TxtDiscountVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscountVal.TabIndex = 28;
            this.TxtDiscountVal.TextChanged += new System.EventHandler(this.TxtDiscountVal_TextChanged);
            // 
            // LblExtra
            // 
            this.LblExtra.AutoSize = false;
            this.LblExtra.Location = new System.Drawing.Point(508, 86);
            this.LblExtra.Name = "LblExtra";
            this.LblExtra.Size = new System.Drawing.Size(86, 22);
            this.LblExtra.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtra.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblExtra.TabIndex = 29;
            this.LblExtra.Values.Text = "الإضافة %";
            // 
            // TxtExtra
            // 
            this.TxtExtra.Location = new System.Drawing.Point(404, 84);
            this.TxtExtra.Name = "TxtExtra";
            this.TxtExtra.Size = new System.Drawing.Size(100, 23);
            this.TxtExtra.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtra.TabIndex = 30;
            this.TxtExtra.TextChanged += new System.EventHandler(this.TxtExtra_TextChanged);
            // 
            // LblExtraVal
            // 
            this.LblExtraVal.AutoSize = false;
            this.LblExtraVal.Location = new System.Drawing.Point(312, 86);
            this.LblExtraVal.Name = "LblExtraVal";
            this.LblExtraVal.Size = new System.Drawing.Size(86, 22);
            this.LblExtraVal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtraVal.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblExtraVal.TabIndex = 31;
            this.LblExtraVal.Values.Text = "قيمة الإضافة";
            // 
            // TxtExtraVal
            // 
            this.TxtExtraVal.Location = new System.Drawing.Point(208, 84);
            this.TxtExtraVal.Name = "TxtExtraVal";
            this.TxtExtraVal.Size = new System.Drawing.Size(100, 23);
            this.TxtExtraVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtraVal.TabIndex = 32;
            this.TxtExtraVal.TextChanged += new System.EventHandler(this.TxtExtraVal_TextChanged_1);
            // 
            // LblMatFee
            // 
            this.LblMatFee.AutoSize = false;
            this.LblMatFee.Location = new System.Drawing.Point(116, 86);
            this.LblMatFee.Name = "LblMatFee";
            this.LblMatFee.Size = new System.Drawing.Size(86, 22);
            this.LblMatFee.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMatFee.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblMatFee.TabIndex = 33;
            this.LblMatFee.Values.Text = "الضريبة";
            // 
            // TxtMatFee
            // 
            this.TxtMatFee.Location = new System.Drawing.Point(12, 84);
            this.TxtMatFee.Name = "TxtMatFee";
            this.TxtMatFee.ReadOnly = true;
            this.TxtMatFee.Size = new System.Drawing.Size(100, 23);
            this.TxtMatFee.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMatFee.TabIndex = 34;
            // 
            // LblNet
            // 
            this.LblNet.AutoSize = false;
            this.LblNet.Location = new System.Drawing.Point(508, 118);
            this.LblNet.Name = "LblNet";
            this.LblNet.Size = new System.Drawing.Size(86, 22);
            this.LblNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNet.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblNet.TabIndex = 35;
            this.LblNet.Values.Text = "الصافي";
            // 
            // LblTotalNet
            // 
            this.LblTotalNet.AutoSize = false;
            this.LblTotalNet.Location = new System.Drawing.Point(404, 116);
            this.LblTotalNet.Name = "LblTotalNet";
            this.LblTotalNet.Size = new System.Drawing.Size(100, 24);
            this.LblTotalNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNet.TabIndex = 36;
            this.LblTotalNet.Values.Text = "0.00";
            // 
            // LblPayment
            // 
            this.LblPayment.AutoSize = false;
            this.LblPayment.Location = new System.Drawing.Point(312, 118);
            this.LblPayment.Name = "LblPayment";
            this.LblPayment.Size = new System.Drawing.Size(86, 22);
            this.LblPayment.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayment.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblPayment.TabIndex = 37;
            this.LblPayment.Values.Text = "المدفوع";
            // 
            // TxtPayment
            // 
            this.TxtPayment.Location = new System.Drawing.Point(208, 116);
            this.TxtPayment.Name = "TxtPayment";
            this.TxtPayment.Size = new System.Drawing.Size(100, 23);
            this.TxtPayment.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPayment.TabIndex = 38;
            this.TxtPayment.TextChanged += new System.EventHandler(this.TxtPayment_TextChanged);
            // 
            // LblRemain
            // 
            this.LblRemain.AutoSize = false;
            this.LblRemain.Location = new System.Drawing.Point(116, 118);
            this.LblRemain.Name = "LblRemain";
            this.LblRemain.Size = new System.Drawing.Size(86, 22);
            this.LblRemain.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRemain.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblRemain.TabIndex = 39;
            this.LblRemain.Values.Text = "المتبقي";
            // 
            // TxtRemain
            // 
            this.TxtRemain.Location = new System.Drawing.Point(12, 116);
            this.TxtRemain.Name = "TxtRemain";
            this.TxtRemain.ReadOnly = true;
            this.TxtRemain.Size = new System.Drawing.Size(100, 23);
            this.TxtRemain.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemain.TabIndex = 40;
            // 
            // amountst
            // 
            this.amountst.AutoSize = false;
            this.amountst.Location = new System.Drawing.Point(8, 150);
            this.amountst.Name = "amountst";
            this.amountst.Size = new System.Drawing.Size(584, 40);
            this.amountst.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountst.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.amountst.TabIndex = 41;
            this.amountst.Values.Text = "";
            // 
            // PnlMats
            // 
            this.PnlMats.Controls.Add(this.TableLayoutMats);
            this.PnlMats.AutoScroll = true;
            this.PnlMats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMats.Location = new System.Drawing.Point(0, 60);
            this.PnlMats.Name = "PnlMats";
            this.PnlMats.Size = new System.Drawing.Size(680, 504);
            this.PnlMats.TabIndex = 0;
            // 
            // PnlUpDown
            // 
            this.PnlUpDown.Controls.Add(this.BtnUp);
            this.PnlUpDown.Controls.Add(this.BtnDown);
            this.PnlUpDown.Controls.Add(this.LblSearch);
            this.PnlUpDown.Controls.Add(this.TxtSearch);
            this.PnlUpDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlUpDown.Location = new System.Drawing.Point(0, 564);
            this.PnlUpDown.Name = "PnlUpDown";
            this.PnlUpDown.Size = new System.Drawing.Size(680, 52);
            this.PnlUpDown.TabIndex = 1;
            // 
            // PnlGroups
            // 
            this.PnlGroups.Controls.Add(this.tablelayoutGroups);
            this.PnlGroups.AutoScroll = true;
            this.PnlGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlGroups.Location = new System.Drawing.Point(0, 0);
            this.PnlGroups.Name = "PnlGroups";
            this.PnlGroups.Size = new System.Drawing.Size(680, 60);
            this.PnlGroups.TabIndex = 2;
            // 
            // TableLayoutMats
            // 
            this.TableLayoutMats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutMats.ColumnCount = 4;
            this.TableLayoutMats.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutMats.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutMats.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutMats.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutMats.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutMats.Name = "TableLayoutMats";
            this.TableLayoutMats.RowCount = 1;
            this.TableLayoutMats.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TableLayoutMats.Size = new System.Drawing.Size(680, 504);
            this.TableLayoutMats.TabIndex = 0;
            // 
            // tablelayoutGroups
            // 
            this.tablelayoutGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tablelayoutGroups.ColumnCount = 4;
            this.tablelayoutGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablelayoutGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablelayoutGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablelayoutGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablelayoutGroups.Location = new System.Drawing.Point(0, 0);
            this.tablelayoutGroups.Name = "tablelayoutGroups";
            this.tablelayoutGroups.RowCount = 1;
            this.tablelayoutGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tablelayoutGroups.Size = new System.Drawing.Size(680, 60);
            this.tablelayoutGroups.TabIndex = 0;
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(562, 6);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(110, 40);
            this.BtnUp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnUp.TabIndex = 42;
            this.BtnUp.Values.Text = "أعلى ▲";
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(444, 6);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(110, 40);
            this.BtnDown.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDown.TabIndex = 43;
            this.BtnDown.Values.Text = "أسفل ▼";
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // LblSearch
            // 
            this.LblSearch.AutoSize = false;
            this.LblSearch.Location = new System.Drawing.Point(376, 15);
            this.LblSearch.Name = "LblSearch";
            this.LblSearch.Size = new System.Drawing.Size(60, 22);
            this.LblSearch.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSearch.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblSearch.TabIndex = 44;
            this.LblSearch.Values.Text = "بحث";
            // 
            // TxtSearch
            // 
            this.TxtSearch.Location = new System.Drawing.Point(8, 14);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new System.Drawing.Size(364, 23);
            this.TxtSearch.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSearch.TabIndex = 45;
            this.TxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSearch_KeyDown);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(1122, 6);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(150, 46);
            this.BtnNew.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNew.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnNew.TabIndex = 46;
            this.BtnNew.Values.Text = "جديد F7";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(964, 6);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(150, 46);
            this.BtnAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnAdd.TabIndex = 47;
            this.BtnAdd.Values.Text = "إضافة F6";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(964, 6);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(150, 46);
            this.BtnEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnEdit.TabIndex = 48;
            this.BtnEdit.Values.Text = "تعديل F8";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAddPrint
            // 
            this.BtnAddPrint.Location = new System.Drawing.Point(806, 6);
            this.BtnAddPrint.Name = "BtnAddPrint";
            this.BtnAddPrint.Size = new System.Drawing.Size(150, 46);
            this.BtnAddPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAddPrint.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnAddPrint.TabIndex = 49;
            this.BtnAddPrint.Values.Text = "إضافة و طباعة F9";
            this.BtnAddPrint.Click += new System.EventHandler(this.BtnAddPrint_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.KryptonContextMenu = this.MenuReport;
            this.BtnPrint.Location = new System.Drawing.Point(648, 6);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(150, 46);
            this.BtnPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.TabIndex = 50;
            this.BtnPrint.Values.Text = "طباعة";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(490, 6);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(150, 46);
            this.BtnDelete.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDelete.TabIndex = 51;
            this.BtnDelete.Values.Text = "حذف";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnConvertoBill
            // 
            this.BtnConvertoBill.Location = new System.Drawing.Point(332, 6);
            this.BtnConvertoBill.Name = "BtnConvertoBill";
            this.BtnConvertoBill.Size = new System.Drawing.Size(150, 46);
            this.BtnConvertoBill.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConvertoBill.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnConvertoBill.TabIndex = 52;
            this.BtnConvertoBill.Values.Text = "تحويل إلى فاتورة";
            this.BtnConvertoBill.Click += new System.EventHandler(this.BtnConvertoBill_Click);
            // 
            // BtnMenuSendEmail
            // 
            this.BtnMenuSendEmail.Location = new System.Drawing.Point(174, 6);
            this.BtnMenuSendEmail.Name = "BtnMenuSendEmail";
            this.BtnMenuSendEmail.Size = new System.Drawing.Size(150, 46);
            this.BtnMenuSendEmail.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMenuSendEmail.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnMenuSendEmail.TabIndex = 53;
            this.BtnMenuSendEmail.Values.Text = "إرسال بالبريد";
            this.BtnMenuSendEmail.Click += new System.EventHandler(this.BtnMenuSendEmail_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(16, 6);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(150, 46);
            this.BtnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnCancel.TabIndex = 54;
            this.BtnCancel.Values.Text = "إلغاء الأمر";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnDailySells
            // 
            this.BtnDailySells.Location = new System.Drawing.Point(1122, 56);
            this.BtnDailySells.Name = "BtnDailySells";
            this.BtnDailySells.Size = new System.Drawing.Size(150, 46);
            this.BtnDailySells.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDailySells.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDailySells.TabIndex = 55;
            this.BtnDailySells.Values.Text = "المبيعات اليومية";
            this.BtnDailySells.Click += new System.EventHandler(this.BtnDailySells_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(964, 56);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(150, 46);
            this.kryptonButton3.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton3.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton3.TabIndex = 56;
            this.kryptonButton3.Values.Text = "حركة الأصناف";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // BtnUserCash
            // 
            this.BtnUserCash.Location = new System.Drawing.Point(806, 56);
            this.BtnUserCash.Name = "BtnUserCash";
            this.BtnUserCash.Size = new System.Drawing.Size(150, 46);
            this.BtnUserCash.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUserCash.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnUserCash.TabIndex = 57;
            this.BtnUserCash.Values.Text = "تقرير المبيعات";
            this.BtnUserCash.Click += new System.EventHandler(this.BtnUserCash_Click);
            // 
            // BtnSearchForMat
            // 
            this.BtnSearchForMat.Location = new System.Drawing.Point(648, 56);
            this.BtnSearchForMat.Name = "BtnSearchForMat";
            this.BtnSearchForMat.Size = new System.Drawing.Size(150, 46);
            this.BtnSearchForMat.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearchForMat.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnSearchForMat.TabIndex = 58;
            this.BtnSearchForMat.Values.Text = "بحث عن صنف";
            this.BtnSearchForMat.Click += new System.EventHandler(this.BtnSearchForMat_Click);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Location = new System.Drawing.Point(490, 56);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(150, 46);
            this.kryptonButton4.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton4.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton4.TabIndex = 59;
            this.kryptonButton4.Values.Text = "فتح جلسة";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonButton5
            // 
            this.kryptonButton5.Location = new System.Drawing.Point(332, 56);
            this.kryptonButton5.Name = "kryptonButton5";
            this.kryptonButton5.Size = new System.Drawing.Size(150, 46);
            this.kryptonButton5.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton5.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton5.TabIndex = 60;
            this.kryptonButton5.Values.Text = "غلق جلسة";
            this.kryptonButton5.Click += new System.EventHandler(this.kryptonButton5_Click);
            // 
            // kryptonButton6
            // 
            this.kryptonButton6.Location = new System.Drawing.Point(174, 56);
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Size = new System.Drawing.Size(150, 46);
            this.kryptonButton6.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton6.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton6.TabIndex = 61;
            this.kryptonButton6.Values.Text = "سجل الجلسات";
            this.kryptonButton6.Click += new System.EventHandler(this.kryptonButton6_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(16, 56);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(150, 46);
            this.kryptonButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton1.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton1.TabIndex = 62;
            this.kryptonButton1.Values.Text = "تصفير رقم الطلب";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // MenuReport
            // 
            this.MenuReport.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.MenuContextReport});
            // 
            // MenuContextReport
            // 
            this.MenuContextReport.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.MenuPreview,
            this.MenuDesign});
            // 
            // MenuPreview
            // 
            this.MenuPreview.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuPreview.Text = "معاينة";
            this.MenuPreview.Click += new System.EventHandler(this.MenuPreview_Click);
            // 
            // MenuDesign
            // 
            this.MenuDesign.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuDesign.Text = "تصميم";
            this.MenuDesign.Click += new System.EventHandler(this.MenuDesign_Click);
            // 
            // FrmPointOfSell
            // 
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.PnlBottom);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Name = "FrmPointOfSell";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نقطة البيع";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBill_FormClosing);
            this.Load += new System.EventHandler(this.FrmTable_Load);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.PnlMats.ResumeLayout(false);
            this.PnlUpDown.ResumeLayout(false);
            this.PnlUpDown.PerformLayout();
            this.PnlGroups.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
