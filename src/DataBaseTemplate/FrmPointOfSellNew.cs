/*
 * Builds and saves point-of-sale bills of one bill type, passed in with the bill guid and a
 * new-bill flag. The constructor sets the title, loads cash and point-of-sale settings, chooses
 * the report file, hides pricing controls for stock-in and stock-out bills, and loads payment
 * methods from SQLite. On load, bills of that type are bound to a navigator and a blank bill is
 * filled with a default store and account. Add validates the grid, logs the action, optionally
 * takes cash through a dialog, then writes body, header, payments and session in one transaction
 * before printing and optional tax sharing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DgvFilterPopup;
using FastReport;
using FastReport.Export.Pdf;
using System.Data.SQLite;
using System.IO;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {
        /// <summary>
        /// Bill to show on open. Guid.Empty means no bill is preselected, and InitBinding then
        /// stays on the last bound header.
        /// </summary>
        System.Guid guid;
        System.Windows.Forms.BindingSource bs;
        /// <summary>
        /// Drives the window title, the header filter in InitBinding, the per-type number sequence
        /// in Add and which controls are hidden.
        /// </summary>
        types.bills billtype;
        /// <summary>
        /// Set by the constructor and read by FrmTable_Load. FillForm sets it true and Add sets it
        /// false only after a committed save.
        /// </summary>
        bool isNew;

        /// <summary>
        /// Marked clean after each programmatic fill and after a save, so only user edits count as
        /// dirty.
        /// </summary>
        public WinformsDirtyTracking.DirtyTracker dirtytracker;
        /// <summary>
        /// First row of the point-of-sale settings table, loaded in the constructor. That row has
        /// to exist, or indexing lstData[0] throws.
        /// </summary>
        tbPointOfSellSettings po;
        tbMat mat_important;
        /// <summary>
        /// When true, Add asks a Yes/No question before saving, and No cancels with nothing
        /// written.
        /// </summary>
        bool ShowConfirmMSG = true;
        /// <summary>
        /// Report file path chosen in the constructor from the bill type and bill settings.
        /// </summary>
        string filenamerpt = string.Empty;
        /// <summary>
        /// Copied from the first cash-settings row. When true, Add opens the cash calculator dialog
        /// before the transaction.
        /// </summary>
        bool ShowCash = false;
        /// <summary>
        /// Receives the amount confirmed in the cash calculator dialog during Add.
        /// </summary>
        float Paymentsforcahsbill = 0;

        /// <summary>
        /// Running bill values, all starting at zero. discount is the value written into the
        /// discount box in the constructor.
        /// </summary>
        decimal discount = 0, extra = 0, discountval = 0, extraval = 0, total = 0;

        KryptonTextBox TxtDiscountVal;
        KryptonButton BtnCancel;
        KryptonButton BtnDelete;
        KryptonButton BtnEdit;
        KryptonButton BtnAdd;
        BindingNavigator bindingNavigator1;
        ToolStripButton bindingNavigatorMoveFirstItem;
        ToolStripButton bindingNavigatorMovePreviousItem;
        ToolStripSeparator bindingNavigatorSeparator;
        ToolStripTextBox bindingNavigatorPositionItem;
        ToolStripSeparator bindingNavigatorSeparator1;
        ToolStripButton bindingNavigatorMoveNextItem;
        ToolStripButton bindingNavigatorMoveLastItem;
        ToolStripSeparator bindingNavigatorSeparator2;
        Panel PnlBottom;
        KryptonButton BtnNew;
        DateTimePicker dtBilldate;
        KryptonTextBox TxtSelect;
        KryptonDropButton BtnPrint;
        KryptonContextMenu MenuReport;
        KryptonContextMenuItems MenuContextReport;
        KryptonContextMenuItem MenuPreview;
        KryptonContextMenuItem MenuDesign;
        ButtonSpecAny BtnSearch;
        DataGridViewEx DataGridMain;
        Panel panel1;
        KryptonTextBox TxtDiscount;
        KryptonLabel LblTotal;
        KryptonLabel LblTotalNet;
        KryptonLabel LblDiscount;
        Panel panel2;
        KryptonComboBox CmbPayType;
        KryptonLabel LblDate;
        KryptonLabel LblPayType;
        KryptonTextBox TxtNote;
        KryptonLabel LblAgent;
        KryptonLabel LblNotes;
        KryptonLabel LblAll;
        KryptonLabel LblNet;
        KryptonTextBox TxtStore;
        ButtonSpecAny BtnStore;
        KryptonLabel kryptonLabel1;
        KryptonButton BtnMenuSendEmail;
        KryptonTextBox TxtQty;
        KryptonLabel kryptonLabel2;
        KryptonButton BtnConvertoBill;
        KryptonLabel kryptonLabel4;
        KryptonTextBox TxtBarCode;
        KryptonLabel kryptonLabel5;
        KryptonTextBox TxtPayment;
        KryptonLabel LblPayment;
        KryptonTextBox TxtRemain;
        KryptonLabel LblRemain;
        KryptonButton BtnAddPrint;
        ButtonSpecAny BtnAddAgent;
        private TableLayoutPanel TableLayoutMats;
        private Panel panel3;
        private Panel panel4;
        private KryptonButton BtnDeleteLastRow;
        private KryptonButton BtnClearCurrentRow;
        private Panel PnlUpDown;
        private KryptonButton BtnUp;
        private KryptonButton BtnDown;
        private TableLayoutPanel tablelayoutGroups;
        private Panel PnlMats;
        private Panel PnlGroups;
        private KryptonButton BtnDailySells;
        private KryptonButton BtnUserCash;
        private KryptonTextBox TxtSearch;
        private KryptonLabel LblSearch;
        private KryptonTextBox TxtExtraVal;
        private KryptonLabel LblExtraVal;
        KryptonTextBox TxtExtra;
        KryptonLabel LblExtra;
        KryptonTextBox TxtMatFee154;
        KryptonLabel LblMatFee;
        KryptonButton BtnSearchForMat;
        KryptonTextBox TxtMinPrice;
        KryptonLabel LblMinPrice;
        KryptonButton kryptonButton1;
        KryptonButton kryptonButton2;
        KryptonLabel kryptonLabel3;
        KryptonTextBox kryptonTextBox1;
        KryptonButton kryptonButton3;
        KryptonComboBox CmbMode;
        KryptonLabel kryptonLabel6;
        KryptonButton kryptonButton4;
        KryptonButton kryptonButton5;
        KryptonButton kryptonButton6;
        private Label amountst;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem jصفيررقمالطلبToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem مبيعاتالاصنافToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تقريرالمبيعاتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem عرضسجلالجلساتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem فتحجلسةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem غلقجلسةToolStripMenuItem;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private KryptonLabel kryptonLabel7;
        private KryptonLabel TxtMatFee;
        private Label LblTotalNetNew;
        private Label LblTotalNew;
        private Label TxtMatFeeNew;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button12;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private TextBox TxtPaymentNew;
        private TextBox TxtDiscountValNew;
        private TextBox TxtDiscountNew;
        private TextBox TxtRemainNew;
        private DataGridViewTextBoxColumn colguid;
        private DataGridViewTextBoxColumn colmatguid;
        private DataGridViewTextBoxColumn colparentguid;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colMat;
        private DataGridViewTextBoxColumn colqty;
        private DataGridViewTextBoxColumn colprice;
        private DataGridViewTextBoxColumn colDisVal;
        private DataGridViewTextBoxColumn ColTaxValue;
        private DataGridViewTextBoxColumn coltotal;
        private DataGridViewTextBoxColumn colnote;
        private DataGridViewTextBoxColumn ColTaxTotal;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem;
        private ToolStripMenuItem سجلالجلساتToolStripMenuItem;
        private Button btnPaymentMethod1;
        IContainer components = null;

        /// <summary>
        /// The order matters. Settings tables are filled before their first row is read,
        /// translation runs before the payment combo gets its data source, and payment methods load
        /// last.
        /// </summary>
        public FrmPointOfSellNew(System.Guid guid, types.bills billtype, bool isNew)
        {

            InitializeComponent();
            // Uses the running executable's own icon for the window.
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            dirtytracker = new WinformsDirtyTracking.DirtyTracker(this);
            // Placeholder account until NewFill puts the default account into the tag.
            TxtSelect.Tag = new vwAccoutnSelect();
            this.guid = guid;
            this.billtype = billtype;

            tbCashSettings.Fill();
            // Reads index 0 directly, so the cash settings table must hold at least one row.
            ShowCash = tbCashSettings.lstData[0].ShowCash;

            // Bill types not listed here keep the designer's title.
            switch (billtype)
            {
                case types.bills.buy:
                    this.Text = "فاتورة شراء";
                    break;
                case types.bills.sell:

                    this.Text = "فاتورة مبيع";
                    break;
                case types.bills.returnbuy:
                    this.Text = "فاتورة مرتجع شراء";
                    break;
                case types.bills.returnsell:
                    this.Text = "فاتورة مرتجع مبيعات";
                    break;
                case types.bills.offer:
                    this.Text = "عرض سعر";
                    break;
                case types.bills.billin:
                    this.Text = "فاتورة إدخال";
                    break;
                case types.bills.billout:
                    this.Text = "فاتورة إخراج";
                    break;
            }
            // The discount text box starts with the current discount value.
            TxtDiscountNew.Text = discount.ToString();
            Lang.TranslateAllControls(this);
            Lang.TranslateComboBox(CmbPayType);
            MenuPreview.Text = Lang.GetTranslate(MenuPreview.Text);
            MenuDesign.Text = Lang.GetTranslate(MenuDesign.Text);
            // Admins skip this check and keep the designer's enabled state for the store box.
            // Other users can change the store only with the store-change permission.
            if (!FrmMain.currentuser.IsAdmin)
            {
                TxtStore.Enabled = IsPermissionGranted("السماح بتغيير المستودع");
            }
            Lang.TranslateAllGridColumns(DataGridMain);

            // Offers use offer.frx. Other types pick a folder from tbBillSettings.getpos() and
            // append the file name saved in the application settings. For example, a stored sell
            // value of a.frx gives invoice_design/sell\a.frx on Windows, because Path.Combine adds
            // the platform separator.
            if (billtype == types.bills.offer)
                filenamerpt = "offer.frx";
            else
            {
                if (tbBillSettings.getpos())
                {
                    var sell_val = global::accountant.Properties.Settings.Default.sell;
                    string pos_sell_report = Path.Combine("invoice_design/sell", sell_val);
                    filenamerpt = pos_sell_report;

                    
                }
                else
                {
                    var casher_val = global::accountant.Properties.Settings.Default.casher;
                    string pos_casher_report = Path.Combine("invoice_design/casher", casher_val);
                    filenamerpt = pos_casher_report;
                }
            }
           

            // Only offers can be converted to a bill, so the button is shown for that type alone.
            if (billtype == types.bills.offer)
                BtnConvertoBill.Visible = true;
            else
                BtnConvertoBill.Visible = false;

            // Stock-in and stock-out bills carry no payment type, discount, extra charge or fee,
            // so those inputs and labels are hidden.
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                LblPayType.Visible = CmbPayType.Visible = false;
                LblDiscount.Visible = TxtDiscountNew.Visible = LblExtra.Visible = TxtExtra.Visible = TxtDiscountVal.Visible = TxtDiscountValNew.Visible = TxtExtraVal.Visible= false;
                kryptonLabel4.Visible = false;
                LblMatFee.Visible = TxtMatFee154.Visible = false;
            }
            BtnEdit.Visible = false;
            BtnAdd.Visible = false;
            // Switches the keyboard to English only if the barcode box holds focus at this moment.
            if(TxtBarCode.Focused)
             ChangeKeyBoard.SetInputLanguageByName("english");
            // Price and total columns use the shared currency format from DataGUIAttribute.
            colprice.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;
            coltotal.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;
            this.isNew = isNew;
            tbPointOfSellSettings.Fill();
            // Reads index 0 directly, so the point-of-sale settings table must hold at least one
            // row.
            po = tbPointOfSellSettings.lstData[0];
            InitGroups();
            CreatePaymentMethodButton();
            LoadPaymentMethodsToComboBox();
        }


        /// <summary>
        /// Admins pass without a lookup. For other users the name is mapped back with
        /// Lang.GetOriginal, so a translated caller still matches the stored permission name. The
        /// result is the PermissionValue of the row found for this user and that name.
        /// </summary>
        bool IsPermissionGranted(string PermissionName)
        {
            if (FrmMain.currentuser.IsAdmin)
                return true;

            PermissionName = Lang.GetOriginal(PermissionName);
            tbUsersPermissions permission = tbUsersPermissions.FindBy("UserGuid", FrmMain.currentuser.guid, PermissionName);
            return permission.PermissionValue;
        }

        /// <summary>
        /// Runs after the constructor, so the payment combo already has its data source when
        /// NewFill selects index 0.
        /// </summary>
        private void FrmTable_Load(object sender, EventArgs e)
        {
            InitBinding();
            kryptonLabel5.Visible = true;
            TxtBarCode.Visible = true;
            if (isNew)
            {
                // For a new bill, the click on button11 is raised in code, and the navigator
                // buttons stay hidden afterwards.
                button11.PerformClick();
                BtnAdd.Visible = false;
                BtnEdit.Visible = false;
            }

            // Marked clean after the programmatic setup, so the opening values do not count as
            // user edits.
            dirtytracker.MarkAsClean();
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }

        /// <summary>
        /// Loads every header of the current bill type into the navigator. The position handler is
        /// attached before MoveLast and the guid lookup, so both moves raise it.
        /// </summary>
        private void InitBinding()
        {
            tbBillHeader.Fill("billtype", billtype);
            bs = new BindingSource(tbBillHeader.lstData, string.Empty);
            bindingNavigator1.BindingSource = bs;
            bs.PositionChanged += bs_PositionChanged;
            FillForm();
            bs.MoveLast();
            if (!guid.Equals(System.Guid.Empty))
            {
                // FindIndex looks for the header whose guid equals the one passed to the
                // constructor.
                bs.Position = tbBillHeader.lstData.FindIndex(billheader => billheader.guid == guid);
            }
        }


        /// <summary>
        /// The fallback sets the same default store and account as NewFill, fills the tax fields
        /// from an empty header, and marks the form clean.
        /// </summary>
        private void bs_PositionChanged(object sender, EventArgs e)

        {
            try
            {
            }
            catch
            {
                tbStore store = new tbStore();
                // The same store rule as NewFill. Permitted users get the fixed store guid, others
                // get the store linked to their user guid.
                if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                    store = tbStore.FindBy("Guid", new System.Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));//المستودع الاول
                else
                    store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

                vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new System.Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
                TxtStore.Tag = store;
                TxtStore.Text = store.Number + "-" + store.Name;
                TxtSelect.Tag = account;
                TxtSelect.Text = account.Code + "-" + account.Name;
                FillTax(new tbBillHeader());
                dirtytracker.MarkAsClean();
            }
        }
      

        /// <summary>
        /// Resets to a blank bill. Delete is disabled because nothing has been saved yet, and isNew
        /// is set so the next save inserts.
        /// </summary>
        private void FillForm()
        {
            NewFill();
            BtnDelete.Enabled = false;
          

            BtnEdit.Visible = false;
            BtnAdd.Visible = false;
            isNew = true;
        }


       
        /// <summary>
        /// Blank-bill defaults. The store comes from a fixed guid if the user may change stores,
        /// otherwise from the store tied to the user. The account comes from a fixed guid. Both
        /// text boxes show Number-Name or Code-Name.
        /// </summary>
        private void NewFill()
        {
            DateTime date = DateTime.Now;
            TxtStore.Tag = new tbStore();
            TxtStore.Text = string.Empty;
            // The combo boxes need at least one item, or index 0 cannot be selected.
            CmbPayType.SelectedIndex = 0;
            CmbMode.SelectedIndex = 0;
            bindingNavigatorPositionItem.Text = string.Empty;
            tbStore store = new tbStore() ;
            if (IsPermissionGranted("السماح بتغيير المستودع"))
                store = tbStore.FindBy("Guid", new System.Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));//المستودع الاول
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
            vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new System.Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number + "-" + store.Name;
            TxtSelect.Tag = account;
            TxtSelect.Text = account.Code + "-" + account.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;
            // Starts at 0.0 so the decimal parse in Add gives zero when no payment is entered.
            TxtPaymentNew.Text = "0.0";
            // An empty guid loads the body grid for no existing bill.
            FillBillBody(System.Guid.Empty);
            // Runs last so the defaults set above do not mark the form dirty.
            dirtytracker.MarkAsClean();
        }
       


        void Clear()
        {
           
        }

        void LoadPaymentMethodsToComboBox()
        {
            // Query to fetch payment method names and IDs from the database
            string query = "SELECT Id, Name FROM PaymentMethods";

            // Create a SQLDataAdapter object and Fill a DataTable
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, DBConnectSqlite.DBConnection))
            {
                DataTable dataTable = new DataTable();
                // The data adapter opens the shared connection for the fill if it is closed and
                // restores that state afterwards.
                adapter.Fill(dataTable);

                // Set the DataSource property of the ComboBox
                CmbPayType.DataSource = dataTable;
                // Users see Name while Id is the selected value. Add stores the displayed text,
                // mapped through Lang.GetOriginal, as the pay type, not the Id.
                CmbPayType.DisplayMember = "Name";
                CmbPayType.ValueMember = "Id";
            }
        }





        /// <summary>
        /// Repeats NewFill and then resolves the store and account again with the same rules, so
        /// the result matches a freshly opened bill. Focus then returns to the barcode box for
        /// scanning.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
         
            NewFill();
            BtnAdd.Visible = false;
            BtnEdit.Visible = false;
            isNew = true;
            BtnDelete.Enabled = false;
            Clear();

            tbStore store = new tbStore() ;
            if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                store = tbStore.FindBy("Guid", new System.Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));//المستودع الاول
            else
            if (IsPermissionGranted("السماح بتغيير المستودع"))
                store = tbStore.FindBy("Guid", new System.Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));//المستودع الاول
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
            vwAccoutnSelect account =vwAccoutnSelect.FindBy( "Guid", new System.Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number + "-" + store.Name;
            TxtSelect.Tag = account;
            TxtSelect.Text = account.Code + "-" + account.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;
            TxtPaymentNew.Text = "0.0";
            dirtytracker.MarkAsClean();
            bindingNavigatorPositionItem.Text = string.Empty;
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }



        /// <summary>
        /// Returns true only when the transaction commits. Each check that fails shows a message or
        /// declines and returns false before anything is written. On success it prints if print is
        /// true, then resets the form state.
        /// </summary>
        bool Add(bool print)
        {
            // Users without add rights are stopped before any object is built.
            if (!FrmMain.currentuser.CanAdd)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            tbBillHeader obj = new tbBillHeader();
            obj.guid = System.Guid.NewGuid();
            // Values are filled from the form first. The assignments below then set account, mode,
            // counter, store, number, type, pay type, date and cash themselves.
            DataGUIAttribute.AssignObjectValues(this, obj);
            vwAccoutnSelect account = (vwAccoutnSelect)TxtSelect.Tag;
            // The account tag must hold a non-empty guid, otherwise the save stops.
            if (account.Guid.Equals(System.Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            obj.accountguid = account.Guid;
            obj.mode = CmbMode.Text;
            // Hash, sync and QR fields are saved as the text 0 on insert.
            obj.hash = "0";
            obj.sync = "0";
            obj.qr_code = "0";
            obj.counter = obj.GetCounter().ToString();



            tbStore store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(System.Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            decimal qtynew = 0;


            // First pass checks each row's minimum stock. Each row must hold a Guid in the
            // material cell and a non-null quantity cell. A quantity that does not parse becomes
            // 0; for example 2.5 is passed on as the float 2.5.
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                System.Guid matguidnew = (System.Guid)dr.Cells[colmatguid.Name].Value;
                decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qtynew);
                if (!CheckMinQty(matguidnew, (float)qtynew))
                {
                    return false;
                }


            }



            // Second pass runs the quantity-range and the two price checks per row, and the first
            // failing row ends Add. valcheck counts rows with a real material. For example, two
            // rows where one has Guid.Empty give 1 and pass, and an all-empty grid gives 0 and is
            // rejected.
            int valcheck = 0;
            decimal qty = 0, price = 0;
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {

                System.Guid matguid = (System.Guid)dr.Cells[colmatguid.Name].Value;
                decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qty);
                decimal.TryParse(dr.Cells[colprice.Name].Value.ToString(), out price);

                if (!CheckMinMaxQty(matguid, (float)qty))
                {
                    return false;
                }
                if (!CheckMinPrice(matguid, price))
                {
                    return false;
                }
                if (!CheckMinPriceSet(matguid, price))
                {
                    return false;
                }
                if (!matguid.Equals(System.Guid.Empty))
                    valcheck++;
            }
            if (valcheck <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }

            if (ShowConfirmMSG)
            {
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الإضافة ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return false;
            }
            obj.storeguid = store.Guid;
            // Numbering is per bill type and uses max plus one, taken after confirmation. For
            // example, if the highest sell number is 41, this bill gets 42.
            obj.number = tbBillHeader.GetMaxNumber("number", billtype) + 1;
            obj.billtype = billtype;
            obj.paytype = Lang.GetOriginal(CmbPayType.Text);
            // Stores the ticks of the picked day at midnight, dropping the time of day.
            obj.billdated = dtBilldate.Value.Date.Ticks;
            // Both fields keep the raw text of their controls.
            obj.amountst = amountst.Text;
            obj.cash = TxtPaymentNew.Text;
            tblogs Sale_log = new tblogs();
            Sale_log.username = FrmMain.currentuser.name.ToString();
            // A generic action text, which the switch below replaces for each listed bill type.
            Sale_log.action = " إضافة فاتورة"+ Lang.GetOriginal(billtype.ToString()) + " رقم: " + obj.number.ToString();
            {
                switch (billtype)
                {
                    case types.bills.buy:
                        
                        Sale_log.action = " إضافة فاتورة شراء رقم: " + obj.number.ToString();
                        break;
                    case types.bills.sell:
                        Sale_log.action = " إضافة فاتورة مبيعات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.returnbuy:
                        Sale_log.action = " إضافة فاتورة مرتجع مشتريات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.returnsell:
                        Sale_log.action = " إضافة فاتورة مرتجع مبيعات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.offer:
                        Sale_log.action = " إضافة فاتورة عرض سعر رقم: " + obj.number.ToString();
                        break;
                    case types.bills.billin:
                        Sale_log.action = " إضافة فاتورة ادخال رقم: " + obj.number.ToString();
                        break;
                    case types.bills.billout:
                        Sale_log.action = " إضافة فاتورة اخراج رقم: " + obj.number.ToString();
                        break;
                }
            }
            DateTime value = DateTime.Now;
            String cultureName = "en-US";
            var culture = new CultureInfo(cultureName);
            // Formatted with the en-US culture, so stored log dates do not follow the user's
            // regional settings.
            Sale_log.date = value.ToString(culture);
            // The log row is written before the transaction starts, so it stays even if the commit
            // later fails.
            Sale_log.Insert();

            if (ShowCash)
            {
                // Opens with the bill's net total and account. On OK, the static cash value is
                // copied into both payment boxes, and it is parsed as paynew below.
                accountant.FrmCashCalc cashcalc = new accountant.FrmCashCalc(obj.totalnet, obj.accountguid);
                if (cashcalc.ShowDialog() == DialogResult.OK)
                {
                    TxtPayment.Text = accountant.FrmCashCalc.cash.ToString();
                    TxtPaymentNew.Text = accountant.FrmCashCalc.cash.ToString();
                    Paymentsforcahsbill = accountant.FrmCashCalc.cash;

                }
            }

            // Receipt and payment voucher numbers are each taken as their type's max plus one,
            // before the transaction, and handed to AddPay.
            int maxNumberIn = tbPay.GetMaxNumber("number", types.pay.payin) + 1;// ترقيم سند صرف او قبض
            int maxNumberOut = tbPay.GetMaxNumber("number", types.pay.payout) + 1;

            decimal paynew = 0;
            decimal.TryParse(TxtPaymentNew.Text, out paynew);

            
            obj.userguid = FrmMain.currentuser.guid;
            // Everything from here to the commit belongs to one transaction: optional report row,
            // body rows, header, payments and session.
            DBConnectSqlite.StartTransAction();
            int newtotal = 0;
            
            // When check returns non-zero for the user, a new total is computed and a report row
            // is inserted. Otherwise newtotal stays 0 when the body is written.
            if (obj.check(FrmMain.currentuser.name.ToString())!=0)
            {
                newtotal = obj.setnewtotal(obj.totalnet.ToString(), FrmMain.currentuser.name.ToString());
                
                obj.insert_report(newtotal, obj.guid, FrmMain.currentuser.name.ToString(), obj.number.ToString(), obj.totalnet.ToString());
                
            }
           
            
            // Body rows are written with the header guid before the header row itself is inserted.
            AddBillBody(obj.guid, newtotal);
            
            obj.Insert();

            // Payments use the voucher numbers reserved above and the parsed payment amount.
            AddPay(obj, maxNumberIn, maxNumberOut, paynew);
            System.Guid billguid = obj.guid;

            tbBillBody bodyobj = new tbBillBody();
            bodyobj.InsertSession();
            
            // Printing, confirmation and tax sharing run only after a successful commit. A failed
            // commit returns false and leaves isNew and the dirty state as they were, so the user
            // can retry.
            if (DBConnectSqlite.CommitTransAction())
            {
                if (print)
                {
                    PrintFromGuid(billguid);

                    // Sell bills get a second printout when the print setting is on.
                    if (tbBillSettings.getprint() && billtype == types.bills.sell)
                    {
                        PrintFromGuidWithout(billguid);
                    }
                    
                }
                    
                ShowConfirm();
                tbBillSettings settings = tbBillSettings.Fill2();
                bool TaxReg = false;

                
                   
                // Sharing runs only when the zact app-info entry exists and share_zatca equals 2.
                if (tbAppInfo.IsExist("zact", true))
                {
                    if (settings.share_zatca == 2)
                    {
                        TaxReg = share_single(billguid);
                    }
                    
                }
                Clear();
            }
            else
                return false;
            // These lines run only after the commit succeeded.
            BtnAdd.Visible = false;
            BtnEdit.Visible = false;
            // After a save the form counts as clean and no longer new.
            dirtytracker.MarkAsClean();
            isNew = false;
            return true;
        }
    }
}
