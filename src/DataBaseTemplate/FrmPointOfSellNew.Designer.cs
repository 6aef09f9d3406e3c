using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {
        /// <summary>
        /// Designer layout of the second touch sale screen for a 1280x800 display, right to left: the menu,
        /// the header fields with the payment-method button, the bill (navigator, grid, totals) on the right,
        /// group buttons and product tiles on the left, the large touch buttons and the other actions at the
        /// bottom. The control fields are declared in FrmPointOfSellNew.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.jصفيررقمالطلبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مبيعاتالاصنافToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقريرالمبيعاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.فتحجلسةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.غلقجلسةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.عرضسجلالجلساتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سجلالجلساتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonLabel5 = new KryptonLabel();
            this.TxtBarCode = new KryptonTextBox();
            this.LblAgent = new KryptonLabel();
            this.TxtSelect = new KryptonTextBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.TxtStore = new KryptonTextBox();
            this.LblDate = new KryptonLabel();
            this.dtBilldate = new System.Windows.Forms.DateTimePicker();
            this.LblPayType = new KryptonLabel();
            this.CmbPayType = new KryptonComboBox();
            this.kryptonLabel6 = new KryptonLabel();
            this.CmbMode = new KryptonComboBox();
            this.LblNotes = new KryptonLabel();
            this.TxtNote = new KryptonTextBox();
            this.LblMinPrice = new KryptonLabel();
            this.TxtMinPrice = new KryptonTextBox();
            this.kryptonLabel2 = new KryptonLabel();
            this.TxtQty = new KryptonTextBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonTextBox1 = new KryptonTextBox();
            this.LblSearch = new KryptonLabel();
            this.TxtSearch = new KryptonTextBox();
            this.BtnAddAgent = new ButtonSpecAny();
            this.BtnSearch = new ButtonSpecAny();
            this.BtnStore = new ButtonSpecAny();
            this.btnPaymentMethod1 = new System.Windows.Forms.Button();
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
            this.ColTaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTaxTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.TxtMatFee154 = new KryptonTextBox();
            this.kryptonLabel7 = new KryptonLabel();
            this.TxtMatFee = new KryptonLabel();
            this.LblNet = new KryptonLabel();
            this.LblTotalNet = new KryptonLabel();
            this.LblPayment = new KryptonLabel();
            this.TxtPayment = new KryptonTextBox();
            this.LblRemain = new KryptonLabel();
            this.TxtRemain = new KryptonTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LblTotalNew = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtDiscountNew = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtDiscountValNew = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtMatFeeNew = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LblTotalNetNew = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtPaymentNew = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtRemainNew = new System.Windows.Forms.TextBox();
            this.amountst = new System.Windows.Forms.Label();
            this.PnlMats = new System.Windows.Forms.Panel();
            this.PnlUpDown = new System.Windows.Forms.Panel();
            this.PnlGroups = new System.Windows.Forms.Panel();
            this.TableLayoutMats = new System.Windows.Forms.TableLayoutPanel();
            this.tablelayoutGroups = new System.Windows.Forms.TableLayoutPanel();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.BtnUp = new KryptonButton();
            this.BtnDown = new KryptonButton();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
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
            this.menuStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.panel2.SuspendLayout();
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
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jصفيررقمالطلبToolStripMenuItem,
            this.مبيعاتالاصنافToolStripMenuItem,
            this.تقريرالمبيعاتToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.PnlMats);
            this.panel4.Controls.Add(this.PnlUpDown);
            this.panel4.Controls.Add(this.PnlGroups);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 124);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(640, 554);
            this.panel4.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DataGridMain);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.bindingNavigator1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(640, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 554);
            this.panel1.TabIndex = 2;
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.button10);
            this.PnlBottom.Controls.Add(this.button9);
            this.PnlBottom.Controls.Add(this.button11);
            this.PnlBottom.Controls.Add(this.button12);
            this.PnlBottom.Controls.Add(this.button7);
            this.PnlBottom.Controls.Add(this.button8);
            this.PnlBottom.Controls.Add(this.button2);
            this.PnlBottom.Controls.Add(this.button1);
            this.PnlBottom.Controls.Add(this.button4);
            this.PnlBottom.Controls.Add(this.button3);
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
            this.PnlBottom.Location = new System.Drawing.Point(0, 678);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(1280, 122);
            this.PnlBottom.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.kryptonLabel5);
            this.panel2.Controls.Add(this.TxtBarCode);
            this.panel2.Controls.Add(this.LblAgent);
            this.panel2.Controls.Add(this.TxtSelect);
            this.panel2.Controls.Add(this.kryptonLabel1);
            this.panel2.Controls.Add(this.TxtStore);
            this.panel2.Controls.Add(this.LblDate);
            this.panel2.Controls.Add(this.dtBilldate);
            this.panel2.Controls.Add(this.LblPayType);
            this.panel2.Controls.Add(this.CmbPayType);
            this.panel2.Controls.Add(this.kryptonLabel6);
            this.panel2.Controls.Add(this.CmbMode);
            this.panel2.Controls.Add(this.LblNotes);
            this.panel2.Controls.Add(this.TxtNote);
            this.panel2.Controls.Add(this.LblMinPrice);
            this.panel2.Controls.Add(this.TxtMinPrice);
            this.panel2.Controls.Add(this.kryptonLabel2);
            this.panel2.Controls.Add(this.TxtQty);
            this.panel2.Controls.Add(this.kryptonLabel3);
            this.panel2.Controls.Add(this.kryptonTextBox1);
            this.panel2.Controls.Add(this.LblSearch);
            this.panel2.Controls.Add(this.TxtSearch);
            this.panel2.Controls.Add(this.btnPaymentMethod1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 100);
            this.panel2.TabIndex = 1;
            // 
            // jصفيررقمالطلبToolStripMenuItem
            // 
            this.jصفيررقمالطلبToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jصفيررقمالطلبToolStripMenuItem.Name = "jصفيررقمالطلبToolStripMenuItem";
            this.jصفيررقمالطلبToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.jصفيررقمالطلبToolStripMenuItem.Text = "تصفير رقم الطلب";
            this.jصفيررقمالطلبToolStripMenuItem.Click += new System.EventHandler(this.jصفيررقمالطلبToolStripMenuItem_Click);
            // 
            // مبيعاتالاصنافToolStripMenuItem
            // 
            this.مبيعاتالاصنافToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.مبيعاتالاصنافToolStripMenuItem.Name = "مبيعاتالاصنافToolStripMenuItem";
            this.مبيعاتالاصنافToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.مبيعاتالاصنافToolStripMenuItem.Text = "مبيعات الاصناف";
            this.مبيعاتالاصنافToolStripMenuItem.Click += new System.EventHandler(this.مبيعاتالاصنافToolStripMenuItem_Click);
            // 
            // تقريرالمبيعاتToolStripMenuItem
            // 
            this.تقريرالمبيعاتToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.تقريرالمبيعاتToolStripMenuItem.Name = "تقريرالمبيعاتToolStripMenuItem";
            this.تقريرالمبيعاتToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.تقريرالمبيعاتToolStripMenuItem.Text = "تقرير المبيعات";
            this.تقريرالمبيعاتToolStripMenuItem.Click += new System.EventHandler(this.تقريرالمبيعاتToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فتحجلسةToolStripMenuItem,
            this.غلقجلسةToolStripMenuItem,
            this.عرضسجلالجلساتToolStripMenuItem});
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem1.Text = "الجلسات";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // فتحجلسةToolStripMenuItem
            // 
            this.فتحجلسةToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.فتحجلسةToolStripMenuItem.Name = "فتحجلسةToolStripMenuItem";
            this.فتحجلسةToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.فتحجلسةToolStripMenuItem.Text = "فتح جلسة";
            this.فتحجلسةToolStripMenuItem.Click += new System.EventHandler(this.فتحجلسةToolStripMenuItem_Click);
            // 
            // غلقجلسةToolStripMenuItem
            // 
            this.غلقجلسةToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.غلقجلسةToolStripMenuItem.Name = "غلقجلسةToolStripMenuItem";
            this.غلقجلسةToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.غلقجلسةToolStripMenuItem.Text = "غلق جلسة";
            this.غلقجلسةToolStripMenuItem.Click += new System.EventHandler(this.غلقجلسةToolStripMenuItem_Click);
            // 
            // عرضسجلالجلساتToolStripMenuItem
            // 
            this.عرضسجلالجلساتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سجلالجلساتToolStripMenuItem,
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem});
            this.عرضسجلالجلساتToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.عرضسجلالجلساتToolStripMenuItem.Name = "عرضسجلالجلساتToolStripMenuItem";
            this.عرضسجلالجلساتToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.عرضسجلالجلساتToolStripMenuItem.Text = "عرض سجل الجلسات";
            this.عرضسجلالجلساتToolStripMenuItem.Click += new System.EventHandler(this.عرضسجلالجلساتToolStripMenuItem_Click);
            // 
            // سجلالجلساتToolStripMenuItem
            // 
            this.سجلالجلساتToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.سجلالجلساتToolStripMenuItem.Name = "سجلالجلساتToolStripMenuItem";
            this.سجلالجلساتToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.سجلالجلساتToolStripMenuItem.Text = "سجل الجلسات";
            this.سجلالجلساتToolStripMenuItem.Click += new System.EventHandler(this.سجلالجلساتToolStripMenuItem_Click);
            // 
            // تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem
            // 
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem.Name = "تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem";
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem.Text = "تقرير مبيعات المنتجات بالجلسة";
            this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem.Click += new System.EventHandler(this.تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.AutoSize = false;
            this.kryptonLabel5.Location = new System.Drawing.Point(888, 8);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(84, 22);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel5.TabIndex = 1;
            this.kryptonLabel5.Values.Text = "الباركود";
            // 
            // TxtBarCode
            // 
            this.TxtBarCode.Location = new System.Drawing.Point(734, 6);
            this.TxtBarCode.Name = "TxtBarCode";
            this.TxtBarCode.Size = new System.Drawing.Size(150, 23);
            this.TxtBarCode.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBarCode.TabIndex = 0;
            this.TxtBarCode.Enter += new System.EventHandler(this.TxtBarCode_Enter);
            this.TxtBarCode.TextChanged += new System.EventHandler(this.TxtBarCode_TextChanged);
            this.TxtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtBarCode_KeyDown);
            // 
            // LblAgent
            // 
            this.LblAgent.AutoSize = false;
            this.LblAgent.Location = new System.Drawing.Point(645, 8);
            this.LblAgent.Name = "LblAgent";
            this.LblAgent.Size = new System.Drawing.Size(84, 22);
            this.LblAgent.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAgent.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblAgent.TabIndex = 2;
            this.LblAgent.Values.Text = "العميل";
            // 
            // TxtSelect
            // 
            this.TxtSelect.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnAddAgent,
            this.BtnSearch});
            this.TxtSelect.Location = new System.Drawing.Point(491, 6);
            this.TxtSelect.Name = "TxtSelect";
            this.TxtSelect.Size = new System.Drawing.Size(150, 23);
            this.TxtSelect.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSelect.TabIndex = 3;
            this.TxtSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSelect_KeyDown);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.Location = new System.Drawing.Point(402, 8);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(84, 22);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "المستودع";
            // 
            // TxtStore
            // 
            this.TxtStore.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnStore});
            this.TxtStore.Location = new System.Drawing.Point(248, 6);
            this.TxtStore.Name = "TxtStore";
            this.TxtStore.Size = new System.Drawing.Size(150, 23);
            this.TxtStore.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtStore.TabIndex = 5;
            this.TxtStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStore_KeyDown);
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = false;
            this.LblDate.Location = new System.Drawing.Point(159, 8);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(84, 22);
            this.LblDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblDate.TabIndex = 6;
            this.LblDate.Values.Text = "التاريخ";
            // 
            // dtBilldate
            // 
            this.dtBilldate.CustomFormat = "dd/MM/yyyy";
            this.dtBilldate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBilldate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBilldate.Location = new System.Drawing.Point(5, 6);
            this.dtBilldate.Name = "dtBilldate";
            this.dtBilldate.Size = new System.Drawing.Size(150, 23);
            this.dtBilldate.TabIndex = 7;
            // 
            // LblPayType
            // 
            this.LblPayType.AutoSize = false;
            this.LblPayType.Location = new System.Drawing.Point(888, 40);
            this.LblPayType.Name = "LblPayType";
            this.LblPayType.Size = new System.Drawing.Size(84, 22);
            this.LblPayType.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayType.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblPayType.TabIndex = 8;
            this.LblPayType.Values.Text = "طريقة الدفع";
            // 
            // CmbPayType
            // 
            this.CmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPayType.DropDownWidth = 150;
            this.CmbPayType.Items.AddRange(new object[] {
            "نقدي",
            "آجل",
            "شبكة",
            "تحويل بنكي"});
            this.CmbPayType.Location = new System.Drawing.Point(734, 38);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Size = new System.Drawing.Size(150, 23);
            this.CmbPayType.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.TabIndex = 9;
            this.CmbPayType.SelectedIndexChanged += new System.EventHandler(this.CmbPayType_SelectedIndexChanged);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.AutoSize = false;
            this.kryptonLabel6.Location = new System.Drawing.Point(645, 40);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(84, 22);
            this.kryptonLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel6.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel6.TabIndex = 10;
            this.kryptonLabel6.Values.Text = "نوع الطلب";
            // 
            // CmbMode
            // 
            this.CmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMode.DropDownWidth = 150;
            this.CmbMode.Items.AddRange(new object[] {
            "سفري",
            "محلي"});
            this.CmbMode.Location = new System.Drawing.Point(491, 38);
            this.CmbMode.Name = "CmbMode";
            this.CmbMode.Size = new System.Drawing.Size(150, 23);
            this.CmbMode.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMode.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMode.TabIndex = 11;
            // 
            // LblNotes
            // 
            this.LblNotes.AutoSize = false;
            this.LblNotes.Location = new System.Drawing.Point(402, 40);
            this.LblNotes.Name = "LblNotes";
            this.LblNotes.Size = new System.Drawing.Size(84, 22);
            this.LblNotes.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNotes.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblNotes.TabIndex = 12;
            this.LblNotes.Values.Text = "ملاحظات";
            // 
            // TxtNote
            // 
            this.TxtNote.Location = new System.Drawing.Point(248, 38);
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.Size = new System.Drawing.Size(150, 23);
            this.TxtNote.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNote.TabIndex = 13;
            // 
            // LblMinPrice
            // 
            this.LblMinPrice.AutoSize = false;
            this.LblMinPrice.Location = new System.Drawing.Point(159, 40);
            this.LblMinPrice.Name = "LblMinPrice";
            this.LblMinPrice.Size = new System.Drawing.Size(84, 22);
            this.LblMinPrice.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMinPrice.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblMinPrice.TabIndex = 14;
            this.LblMinPrice.Values.Text = "أدنى سعر";
            // 
            // TxtMinPrice
            // 
            this.TxtMinPrice.Location = new System.Drawing.Point(5, 38);
            this.TxtMinPrice.Name = "TxtMinPrice";
            this.TxtMinPrice.Size = new System.Drawing.Size(150, 23);
            this.TxtMinPrice.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMinPrice.TabIndex = 15;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.AutoSize = false;
            this.kryptonLabel2.Location = new System.Drawing.Point(888, 72);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(84, 22);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel2.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel2.TabIndex = 16;
            this.kryptonLabel2.Values.Text = "الكمية المتوفرة";
            // 
            // TxtQty
            // 
            this.TxtQty.Location = new System.Drawing.Point(734, 70);
            this.TxtQty.Name = "TxtQty";
            this.TxtQty.ReadOnly = true;
            this.TxtQty.Size = new System.Drawing.Size(150, 23);
            this.TxtQty.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtQty.TabIndex = 17;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.AutoSize = false;
            this.kryptonLabel3.Location = new System.Drawing.Point(645, 72);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(84, 22);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel3.TabIndex = 18;
            this.kryptonLabel3.Values.Text = "ضريبة السطر";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(491, 70);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.ReadOnly = true;
            this.kryptonTextBox1.Size = new System.Drawing.Size(150, 23);
            this.kryptonTextBox1.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonTextBox1.TabIndex = 19;
            // 
            // LblSearch
            // 
            this.LblSearch.AutoSize = false;
            this.LblSearch.Location = new System.Drawing.Point(402, 72);
            this.LblSearch.Name = "LblSearch";
            this.LblSearch.Size = new System.Drawing.Size(84, 22);
            this.LblSearch.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSearch.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblSearch.TabIndex = 20;
            this.LblSearch.Values.Text = "بحث";
            // 
            // TxtSearch
            // 
            this.TxtSearch.Location = new System.Drawing.Point(248, 70);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new System.Drawing.Size(150, 23);
            this.TxtSearch.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSearch.TabIndex = 21;
            this.TxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSearch_KeyDown);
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
            // btnPaymentMethod1
            // 
            this.btnPaymentMethod1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaymentMethod1.BackColor = System.Drawing.Color.MidnightBlue;
            this.btnPaymentMethod1.FlatAppearance.BorderSize = 0;
            this.btnPaymentMethod1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaymentMethod1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaymentMethod1.ForeColor = System.Drawing.Color.White;
            this.btnPaymentMethod1.Location = new System.Drawing.Point(980, 0);
            this.btnPaymentMethod1.Name = "btnPaymentMethod1";
            this.btnPaymentMethod1.Size = new System.Drawing.Size(300, 100);
            this.btnPaymentMethod1.TabIndex = 22;
            this.btnPaymentMethod1.Text = "اختر طريقة الدفع";
            this.btnPaymentMethod1.UseVisualStyleBackColor = false;
            this.btnPaymentMethod1.Click += new System.EventHandler(this.btnPaymentMethod1_Click);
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
            this.ColTaxValue,
            this.colqty,
            this.colprice,
            this.coltotal,
            this.colnote,
            this.colDisVal,
            this.ColTaxTotal});
            this.DataGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridMain.Location = new System.Drawing.Point(0, 25);
            this.DataGridMain.MultiSelect = false;
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.RowTemplate.Height = 30;
            this.DataGridMain.Size = new System.Drawing.Size(640, 297);
            this.DataGridMain.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
            this.DataGridMain.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.TabIndex = 1;
            this.DataGridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGrid_CellBeginEdit);
            this.DataGridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridMain_CellContentClick);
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
            this.panel3.Controls.Add(this.TxtMatFee154);
            this.panel3.Controls.Add(this.kryptonLabel7);
            this.panel3.Controls.Add(this.TxtMatFee);
            this.panel3.Controls.Add(this.LblNet);
            this.panel3.Controls.Add(this.LblTotalNet);
            this.panel3.Controls.Add(this.LblPayment);
            this.panel3.Controls.Add(this.TxtPayment);
            this.panel3.Controls.Add(this.LblRemain);
            this.panel3.Controls.Add(this.TxtRemain);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.LblTotalNew);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.TxtDiscountNew);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.TxtDiscountValNew);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.TxtMatFeeNew);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.LblTotalNetNew);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.TxtPaymentNew);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.TxtRemainNew);
            this.panel3.Controls.Add(this.amountst);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 322);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 232);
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
            this.bindingNavigator1.Size = new System.Drawing.Size(640, 25);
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
            // ColTaxValue
            // 
            this.ColTaxValue.DataPropertyName = "TaxValue";
            this.ColTaxValue.HeaderText = "الضريبة %";
            this.ColTaxValue.Name = "ColTaxValue";
            this.ColTaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColTaxValue.Width = 55;
            // 
            // colqty
            // 
            this.colqty.DataPropertyName = "qty";
            this.colqty.HeaderText = "الكمية";
            this.colqty.Name = "colqty";
            this.colqty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colqty.Width = 55;
            // 
            // colprice
            // 
            this.colprice.DataPropertyName = "price";
            dataGridViewCellStyle2.Format = "N2";
            this.colprice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colprice.HeaderText = "السعر";
            this.colprice.Name = "colprice";
            this.colprice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colprice.Width = 75;
            // 
            // coltotal
            // 
            this.coltotal.DataPropertyName = "total";
            dataGridViewCellStyle3.Format = "N2";
            this.coltotal.DefaultCellStyle = dataGridViewCellStyle3;
            this.coltotal.HeaderText = "الإجمالي";
            this.coltotal.Name = "coltotal";
            this.coltotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coltotal.Width = 80;
            // 
            // colnote
            // 
            this.colnote.DataPropertyName = "note";
            this.colnote.HeaderText = "ملاحظات";
            this.colnote.Name = "colnote";
            this.colnote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colnote.Width = 75;
            // 
            // colDisVal
            // 
            this.colDisVal.DataPropertyName = "disVal";
            this.colDisVal.HeaderText = "الخصم";
            this.colDisVal.Name = "colDisVal";
            this.colDisVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisVal.Width = 55;
            // 
            // ColTaxTotal
            // 
            this.ColTaxTotal.HeaderText = "قيمة الضريبة";
            this.ColTaxTotal.Name = "ColTaxTotal";
            this.ColTaxTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColTaxTotal.Width = 70;
            // 
            // BtnClearCurrentRow
            // 
            this.BtnClearCurrentRow.Location = new System.Drawing.Point(430, 4);
            this.BtnClearCurrentRow.Name = "BtnClearCurrentRow";
            this.BtnClearCurrentRow.Size = new System.Drawing.Size(202, 34);
            this.BtnClearCurrentRow.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClearCurrentRow.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnClearCurrentRow.TabIndex = 23;
            this.BtnClearCurrentRow.Values.Text = "حذف السطر الحالي F11";
            this.BtnClearCurrentRow.Click += new System.EventHandler(this.BtnClearCurrentRow_Click);
            // 
            // BtnDeleteLastRow
            // 
            this.BtnDeleteLastRow.Location = new System.Drawing.Point(220, 4);
            this.BtnDeleteLastRow.Name = "BtnDeleteLastRow";
            this.BtnDeleteLastRow.Size = new System.Drawing.Size(202, 34);
            this.BtnDeleteLastRow.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeleteLastRow.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDeleteLastRow.TabIndex = 24;
            this.BtnDeleteLastRow.Values.Text = "حذف آخر سطر F10";
            this.BtnDeleteLastRow.Click += new System.EventHandler(this.BtnDeleteLastRow_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(10, 4);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(202, 34);
            this.kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton2.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton2.TabIndex = 25;
            this.kryptonButton2.Values.Text = "آخر سطر";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // LblAll
            // 
            this.LblAll.AutoSize = false;
            this.LblAll.Location = new System.Drawing.Point(562, 44);
            this.LblAll.Name = "LblAll";
            this.LblAll.Size = new System.Drawing.Size(76, 22);
            this.LblAll.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAll.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblAll.TabIndex = 26;
            this.LblAll.Values.Text = "الإجمالي";
            this.LblAll.Paint += new System.Windows.Forms.PaintEventHandler(this.LblAll_Paint);
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = false;
            this.LblTotal.Location = new System.Drawing.Point(480, 42);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(80, 24);
            this.LblTotal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.TabIndex = 27;
            this.LblTotal.Values.Text = "0.00";
            this.LblTotal.Paint += new System.Windows.Forms.PaintEventHandler(this.LblTotal_Paint);
            // 
            // LblDiscount
            // 
            this.LblDiscount.AutoSize = false;
            this.LblDiscount.Location = new System.Drawing.Point(404, 44);
            this.LblDiscount.Name = "LblDiscount";
            this.LblDiscount.Size = new System.Drawing.Size(76, 22);
            this.LblDiscount.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDiscount.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblDiscount.TabIndex = 28;
            this.LblDiscount.Values.Text = "الخصم %";
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.Location = new System.Drawing.Point(322, 42);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Size = new System.Drawing.Size(80, 23);
            this.TxtDiscount.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscount.TabIndex = 29;
            this.TxtDiscount.TextChanged += new System.EventHandler(this.TxtDiscount_TextChanged);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.AutoSize = false;
            this.kryptonLabel4.Location = new System.Drawing.Point(246, 44);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel4.TabIndex = 30;
            this.kryptonLabel4.Values.Text = "قيمة الخصم";
            // 
            // TxtDiscountVal
            // 
            this.TxtDiscountVal.Location = new System.Drawing.Point(164, 42);
            this.TxtDiscountVal.Name = "TxtDiscountVal";
            this.TxtDiscountVal.Size = new System.Drawing.Size(80, 23);
            this.TxtDiscountVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscountVal.TabIndex = 31;
            this.TxtDiscountVal.TextChanged += new System.EventHandler(this.TxtDiscountVal_TextChanged);
            // 
            // LblExtra
            // 
            this.LblExtra.AutoSize = false;
            this.LblExtra.Location = new System.Drawing.Point(88, 44);
            this.LblExtra.Name = "LblExtra";
            this.LblExtra.Size = new System.Drawing.Size(76, 22);
            this.LblExtra.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtra.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblExtra.TabIndex = 32;
            this.LblExtra.Values.Text = "الإضافة %";
            // 
            // TxtExtra
            // 
            this.TxtExtra.Location = new System.Drawing.Point(6, 42);
            this.TxtExtra.Name = "TxtExtra";
            this.TxtExtra.Size = new System.Drawing.Size(80, 23);
            this.TxtExtra.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtra.TabIndex = 33;
            this.TxtExtra.TextChanged += new System.EventHandler(this.TxtExtra_TextChanged);
            // 
            // LblExtraVal
            // 
            this.LblExtraVal.AutoSize = false;
            this.LblExtraVal.Location = new System.Drawing.Point(562, 70);
            this.LblExtraVal.Name = "LblExtraVal";
            this.LblExtraVal.Size = new System.Drawing.Size(76, 22);
            this.LblExtraVal.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExtraVal.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblExtraVal.TabIndex = 34;
            this.LblExtraVal.Values.Text = "قيمة الإضافة";
            // 
            // TxtExtraVal
            // 
            this.TxtExtraVal.Location = new System.Drawing.Point(480, 68);
            this.TxtExtraVal.Name = "TxtExtraVal";
            this.TxtExtraVal.Size = new System.Drawing.Size(80, 23);
            this.TxtExtraVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtraVal.TabIndex = 35;
            this.TxtExtraVal.TextChanged += new System.EventHandler(this.TxtExtraVal_TextChanged_1);
            // 
            // LblMatFee
            // 
            this.LblMatFee.AutoSize = false;
            this.LblMatFee.Location = new System.Drawing.Point(404, 70);
            this.LblMatFee.Name = "LblMatFee";
            this.LblMatFee.Size = new System.Drawing.Size(76, 22);
            this.LblMatFee.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMatFee.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblMatFee.TabIndex = 36;
            this.LblMatFee.Values.Text = "الضريبة";
            // 
            // TxtMatFee154
            // 
            this.TxtMatFee154.Location = new System.Drawing.Point(322, 68);
            this.TxtMatFee154.Name = "TxtMatFee154";
            this.TxtMatFee154.ReadOnly = true;
            this.TxtMatFee154.Size = new System.Drawing.Size(80, 23);
            this.TxtMatFee154.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMatFee154.TabIndex = 37;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.AutoSize = false;
            this.kryptonLabel7.Location = new System.Drawing.Point(246, 70);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel7.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel7.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel7.TabIndex = 38;
            this.kryptonLabel7.Values.Text = "ضريبة الفاتورة";
            // 
            // TxtMatFee
            // 
            this.TxtMatFee.AutoSize = false;
            this.TxtMatFee.Location = new System.Drawing.Point(164, 68);
            this.TxtMatFee.Name = "TxtMatFee";
            this.TxtMatFee.Size = new System.Drawing.Size(80, 24);
            this.TxtMatFee.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMatFee.TabIndex = 39;
            this.TxtMatFee.Values.Text = "0.00";
            // 
            // LblNet
            // 
            this.LblNet.AutoSize = false;
            this.LblNet.Location = new System.Drawing.Point(88, 70);
            this.LblNet.Name = "LblNet";
            this.LblNet.Size = new System.Drawing.Size(76, 22);
            this.LblNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNet.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblNet.TabIndex = 40;
            this.LblNet.Values.Text = "الصافي";
            // 
            // LblTotalNet
            // 
            this.LblTotalNet.AutoSize = false;
            this.LblTotalNet.Location = new System.Drawing.Point(6, 68);
            this.LblTotalNet.Name = "LblTotalNet";
            this.LblTotalNet.Size = new System.Drawing.Size(80, 24);
            this.LblTotalNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNet.TabIndex = 41;
            this.LblTotalNet.Values.Text = "0.00";
            // 
            // LblPayment
            // 
            this.LblPayment.AutoSize = false;
            this.LblPayment.Location = new System.Drawing.Point(562, 96);
            this.LblPayment.Name = "LblPayment";
            this.LblPayment.Size = new System.Drawing.Size(76, 22);
            this.LblPayment.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayment.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblPayment.TabIndex = 42;
            this.LblPayment.Values.Text = "المدفوع";
            // 
            // TxtPayment
            // 
            this.TxtPayment.Location = new System.Drawing.Point(480, 94);
            this.TxtPayment.Name = "TxtPayment";
            this.TxtPayment.Size = new System.Drawing.Size(80, 23);
            this.TxtPayment.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPayment.TabIndex = 43;
            this.TxtPayment.TextChanged += new System.EventHandler(this.TxtPayment_TextChanged);
            // 
            // LblRemain
            // 
            this.LblRemain.AutoSize = false;
            this.LblRemain.Location = new System.Drawing.Point(404, 96);
            this.LblRemain.Name = "LblRemain";
            this.LblRemain.Size = new System.Drawing.Size(76, 22);
            this.LblRemain.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRemain.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblRemain.TabIndex = 44;
            this.LblRemain.Values.Text = "المتبقي";
            // 
            // TxtRemain
            // 
            this.TxtRemain.Location = new System.Drawing.Point(322, 94);
            this.TxtRemain.Name = "TxtRemain";
            this.TxtRemain.ReadOnly = true;
            this.TxtRemain.Size = new System.Drawing.Size(80, 23);
            this.TxtRemain.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemain.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(562, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 32);
            this.label1.TabIndex = 46;
            this.label1.Text = "الإجمالي";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // LblTotalNew
            // 
            this.LblTotalNew.BackColor = System.Drawing.Color.White;
            this.LblTotalNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblTotalNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNew.Location = new System.Drawing.Point(480, 122);
            this.LblTotalNew.Name = "LblTotalNew";
            this.LblTotalNew.Size = new System.Drawing.Size(80, 32);
            this.LblTotalNew.TabIndex = 47;
            this.LblTotalNew.Text = "0.00";
            this.LblTotalNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(404, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 32);
            this.label2.TabIndex = 48;
            this.label2.Text = "الخصم %";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtDiscountNew
            // 
            this.TxtDiscountNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscountNew.Location = new System.Drawing.Point(322, 124);
            this.TxtDiscountNew.Name = "TxtDiscountNew";
            this.TxtDiscountNew.Size = new System.Drawing.Size(80, 27);
            this.TxtDiscountNew.TabIndex = 49;
            this.TxtDiscountNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtDiscountNew.TextChanged += new System.EventHandler(this.TxtDiscountNew_TextChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(246, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 32);
            this.label3.TabIndex = 50;
            this.label3.Text = "قيمة الخصم";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtDiscountValNew
            // 
            this.TxtDiscountValNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDiscountValNew.Location = new System.Drawing.Point(164, 124);
            this.TxtDiscountValNew.Name = "TxtDiscountValNew";
            this.TxtDiscountValNew.Size = new System.Drawing.Size(80, 27);
            this.TxtDiscountValNew.TabIndex = 51;
            this.TxtDiscountValNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtDiscountValNew.TextChanged += new System.EventHandler(this.TxtDiscountValNew_TextChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(88, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 32);
            this.label4.TabIndex = 52;
            this.label4.Text = "الضريبة";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtMatFeeNew
            // 
            this.TxtMatFeeNew.BackColor = System.Drawing.Color.White;
            this.TxtMatFeeNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtMatFeeNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMatFeeNew.Location = new System.Drawing.Point(6, 122);
            this.TxtMatFeeNew.Name = "TxtMatFeeNew";
            this.TxtMatFeeNew.Size = new System.Drawing.Size(80, 32);
            this.TxtMatFeeNew.TabIndex = 53;
            this.TxtMatFeeNew.Text = "0.00";
            this.TxtMatFeeNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(562, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 32);
            this.label5.TabIndex = 54;
            this.label5.Text = "الصافي";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTotalNetNew
            // 
            this.LblTotalNetNew.BackColor = System.Drawing.Color.White;
            this.LblTotalNetNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblTotalNetNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNetNew.Location = new System.Drawing.Point(480, 158);
            this.LblTotalNetNew.Name = "LblTotalNetNew";
            this.LblTotalNetNew.Size = new System.Drawing.Size(80, 32);
            this.LblTotalNetNew.TabIndex = 55;
            this.LblTotalNetNew.Text = "0.00";
            this.LblTotalNetNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(404, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 32);
            this.label6.TabIndex = 56;
            this.label6.Text = "المدفوع";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtPaymentNew
            // 
            this.TxtPaymentNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaymentNew.Location = new System.Drawing.Point(322, 160);
            this.TxtPaymentNew.Name = "TxtPaymentNew";
            this.TxtPaymentNew.Size = new System.Drawing.Size(80, 27);
            this.TxtPaymentNew.TabIndex = 57;
            this.TxtPaymentNew.Text = "0.0";
            this.TxtPaymentNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtPaymentNew.TextChanged += new System.EventHandler(this.TxtPaymentNew_TextChanged);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(246, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 32);
            this.label7.TabIndex = 58;
            this.label7.Text = "المتبقي";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtRemainNew
            // 
            this.TxtRemainNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemainNew.Location = new System.Drawing.Point(164, 160);
            this.TxtRemainNew.Name = "TxtRemainNew";
            this.TxtRemainNew.ReadOnly = true;
            this.TxtRemainNew.Size = new System.Drawing.Size(80, 27);
            this.TxtRemainNew.TabIndex = 59;
            this.TxtRemainNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtRemainNew.Click += new System.EventHandler(this.TxtRemainNew_Click);
            // 
            // amountst
            // 
            this.amountst.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountst.Location = new System.Drawing.Point(4, 196);
            this.amountst.Name = "amountst";
            this.amountst.Size = new System.Drawing.Size(632, 30);
            this.amountst.TabIndex = 60;
            this.amountst.Text = "";
            this.amountst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.amountst.Click += new System.EventHandler(this.amountst_Click);
            // 
            // PnlMats
            // 
            this.PnlMats.Controls.Add(this.TableLayoutMats);
            this.PnlMats.AutoScroll = true;
            this.PnlMats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMats.Location = new System.Drawing.Point(0, 60);
            this.PnlMats.Name = "PnlMats";
            this.PnlMats.Size = new System.Drawing.Size(640, 442);
            this.PnlMats.TabIndex = 0;
            // 
            // PnlUpDown
            // 
            this.PnlUpDown.Controls.Add(this.button6);
            this.PnlUpDown.Controls.Add(this.button5);
            this.PnlUpDown.Controls.Add(this.BtnUp);
            this.PnlUpDown.Controls.Add(this.BtnDown);
            this.PnlUpDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlUpDown.Location = new System.Drawing.Point(0, 502);
            this.PnlUpDown.Name = "PnlUpDown";
            this.PnlUpDown.Size = new System.Drawing.Size(640, 52);
            this.PnlUpDown.TabIndex = 1;
            // 
            // PnlGroups
            // 
            this.PnlGroups.Controls.Add(this.tablelayoutGroups);
            this.PnlGroups.AutoScroll = true;
            this.PnlGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlGroups.Location = new System.Drawing.Point(0, 0);
            this.PnlGroups.Name = "PnlGroups";
            this.PnlGroups.Size = new System.Drawing.Size(640, 60);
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
            this.TableLayoutMats.Size = new System.Drawing.Size(640, 442);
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
            this.tablelayoutGroups.Size = new System.Drawing.Size(640, 60);
            this.tablelayoutGroups.TabIndex = 0;
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(482, 4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(150, 44);
            this.button6.TabIndex = 61;
            this.button6.Text = "▲";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(324, 4);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(150, 44);
            this.button5.TabIndex = 62;
            this.button5.Text = "▼";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(166, 4);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(150, 44);
            this.BtnUp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnUp.TabIndex = 63;
            this.BtnUp.Values.Text = "أعلى PgUp";
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(8, 4);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(150, 44);
            this.BtnDown.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDown.TabIndex = 64;
            this.BtnDown.Values.Text = "أسفل PgDn";
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // button10
            // 
            this.button10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.Location = new System.Drawing.Point(1154, 6);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(120, 64);
            this.button10.TabIndex = 65;
            this.button10.Text = "حفظ";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.Location = new System.Drawing.Point(1028, 6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 64);
            this.button9.TabIndex = 66;
            this.button9.Text = "حفظ وطباعة";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button11
            // 
            this.button11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.Location = new System.Drawing.Point(902, 6);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(120, 64);
            this.button11.TabIndex = 67;
            this.button11.Text = "فاتورة جديدة";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.Location = new System.Drawing.Point(776, 6);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(120, 64);
            this.button12.TabIndex = 68;
            this.button12.Text = "إعادة طباعة";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Crimson;
            this.button7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.Location = new System.Drawing.Point(650, 6);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(120, 64);
            this.button7.TabIndex = 69;
            this.button7.Text = "نقدي";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            this.button8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.ForeColor = System.Drawing.Color.Red;
            this.button8.Location = new System.Drawing.Point(524, 6);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(120, 64);
            this.button8.TabIndex = 70;
            this.button8.Text = "شبكة";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.MidnightBlue;
            this.button2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(398, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 64);
            this.button2.TabIndex = 71;
            this.button2.Text = "سفري";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(272, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 64);
            this.button1.TabIndex = 72;
            this.button1.Text = "محلي";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(146, 6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(120, 64);
            this.button4.TabIndex = 73;
            this.button4.Text = "حذف السطر";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(20, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 64);
            this.button3.TabIndex = 74;
            this.button3.Text = "حذف آخر صنف";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(1201, 76);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(74, 40);
            this.BtnNew.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNew.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnNew.TabIndex = 75;
            this.BtnNew.Values.Text = "جديد F7";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(1122, 76);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(74, 40);
            this.BtnAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnAdd.TabIndex = 76;
            this.BtnAdd.Values.Text = "إضافة F6";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(1122, 76);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(74, 40);
            this.BtnEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnEdit.TabIndex = 77;
            this.BtnEdit.Values.Text = "تعديل F8";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAddPrint
            // 
            this.BtnAddPrint.Location = new System.Drawing.Point(1043, 76);
            this.BtnAddPrint.Name = "BtnAddPrint";
            this.BtnAddPrint.Size = new System.Drawing.Size(74, 40);
            this.BtnAddPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAddPrint.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnAddPrint.TabIndex = 78;
            this.BtnAddPrint.Values.Text = "إضافة و طباعة F9";
            this.BtnAddPrint.Click += new System.EventHandler(this.BtnAddPrint_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.KryptonContextMenu = this.MenuReport;
            this.BtnPrint.Location = new System.Drawing.Point(964, 76);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(74, 40);
            this.BtnPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.TabIndex = 79;
            this.BtnPrint.Values.Text = "طباعة";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(885, 76);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(74, 40);
            this.BtnDelete.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDelete.TabIndex = 80;
            this.BtnDelete.Values.Text = "حذف";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnConvertoBill
            // 
            this.BtnConvertoBill.Location = new System.Drawing.Point(806, 76);
            this.BtnConvertoBill.Name = "BtnConvertoBill";
            this.BtnConvertoBill.Size = new System.Drawing.Size(74, 40);
            this.BtnConvertoBill.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConvertoBill.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnConvertoBill.TabIndex = 81;
            this.BtnConvertoBill.Values.Text = "تحويل إلى فاتورة";
            this.BtnConvertoBill.Click += new System.EventHandler(this.BtnConvertoBill_Click);
            // 
            // BtnMenuSendEmail
            // 
            this.BtnMenuSendEmail.Location = new System.Drawing.Point(727, 76);
            this.BtnMenuSendEmail.Name = "BtnMenuSendEmail";
            this.BtnMenuSendEmail.Size = new System.Drawing.Size(74, 40);
            this.BtnMenuSendEmail.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMenuSendEmail.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnMenuSendEmail.TabIndex = 82;
            this.BtnMenuSendEmail.Values.Text = "إرسال بالبريد";
            this.BtnMenuSendEmail.Click += new System.EventHandler(this.BtnMenuSendEmail_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(648, 76);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(74, 40);
            this.BtnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnCancel.TabIndex = 83;
            this.BtnCancel.Values.Text = "إلغاء الأمر";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnDailySells
            // 
            this.BtnDailySells.Location = new System.Drawing.Point(569, 76);
            this.BtnDailySells.Name = "BtnDailySells";
            this.BtnDailySells.Size = new System.Drawing.Size(74, 40);
            this.BtnDailySells.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDailySells.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnDailySells.TabIndex = 84;
            this.BtnDailySells.Values.Text = "المبيعات اليومية";
            this.BtnDailySells.Click += new System.EventHandler(this.BtnDailySells_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(490, 76);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(74, 40);
            this.kryptonButton3.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton3.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton3.TabIndex = 85;
            this.kryptonButton3.Values.Text = "حركة الأصناف";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // BtnUserCash
            // 
            this.BtnUserCash.Location = new System.Drawing.Point(411, 76);
            this.BtnUserCash.Name = "BtnUserCash";
            this.BtnUserCash.Size = new System.Drawing.Size(74, 40);
            this.BtnUserCash.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUserCash.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnUserCash.TabIndex = 86;
            this.BtnUserCash.Values.Text = "تقرير المبيعات";
            this.BtnUserCash.Click += new System.EventHandler(this.BtnUserCash_Click);
            // 
            // BtnSearchForMat
            // 
            this.BtnSearchForMat.Location = new System.Drawing.Point(332, 76);
            this.BtnSearchForMat.Name = "BtnSearchForMat";
            this.BtnSearchForMat.Size = new System.Drawing.Size(74, 40);
            this.BtnSearchForMat.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearchForMat.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnSearchForMat.TabIndex = 87;
            this.BtnSearchForMat.Values.Text = "بحث عن صنف";
            this.BtnSearchForMat.Click += new System.EventHandler(this.BtnSearchForMat_Click);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Location = new System.Drawing.Point(253, 76);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(74, 40);
            this.kryptonButton4.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton4.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton4.TabIndex = 88;
            this.kryptonButton4.Values.Text = "فتح جلسة";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonButton5
            // 
            this.kryptonButton5.Location = new System.Drawing.Point(174, 76);
            this.kryptonButton5.Name = "kryptonButton5";
            this.kryptonButton5.Size = new System.Drawing.Size(74, 40);
            this.kryptonButton5.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton5.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton5.TabIndex = 89;
            this.kryptonButton5.Values.Text = "غلق جلسة";
            this.kryptonButton5.Click += new System.EventHandler(this.kryptonButton5_Click);
            // 
            // kryptonButton6
            // 
            this.kryptonButton6.Location = new System.Drawing.Point(95, 76);
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Size = new System.Drawing.Size(74, 40);
            this.kryptonButton6.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton6.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton6.TabIndex = 90;
            this.kryptonButton6.Values.Text = "سجل الجلسات";
            this.kryptonButton6.Click += new System.EventHandler(this.kryptonButton6_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(16, 76);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(74, 40);
            this.kryptonButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonButton1.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton1.TabIndex = 91;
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
            // FrmPointOfSellNew
            // 
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PnlBottom);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmPointOfSellNew";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نقطة البيع";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBill_FormClosing);
            this.Load += new System.EventHandler(this.FrmTable_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.PnlMats.ResumeLayout(false);
            this.PnlUpDown.ResumeLayout(false);
            this.PnlGroups.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
