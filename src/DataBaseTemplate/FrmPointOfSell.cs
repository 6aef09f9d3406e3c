/*
 * Runs the bill entry screen for one bill type. Headers of that type are loaded into a
 * BindingSource that drives the navigator, and each change of position refills the header
 * controls, body grid, payment and tax from the current header. A header with an empty guid is an
 * unsaved bill, so it gets the default store and account instead; NewFill and BtnNew_Click prepare
 * such a bill, and Clear removes those placeholder rows. Add checks the screen, writes a log
 * entry, then inserts body, header, session records and payments in one SQLite transaction; only
 * after the commit does it print, add the header to the list and move to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using types;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSell : KryptonForm
    {
        /// <summary>
        /// Guid of the bill to show first; InitBinding moves to it when it is not Guid.Empty,
        /// otherwise the last bill stays current.
        /// </summary>
        private System.Guid guid;
        /// <summary>
        /// Wraps tbBillHeader.lstData after it is filtered to billtype, so every position in it is
        /// a header of this form's bill type.
        /// </summary>
        private BindingSource bs;
        /// <summary>
        /// Fixed for the life of the form. It sets the title, the header filter, the report file,
        /// which payment and discount controls are shown, the next bill number and the log text.
        /// </summary>
        private bills billtype;
        /// <summary>
        /// True while the screen holds an unsaved bill. FrmTable_Load then starts a new bill,
        /// FillForm sets it when no bills exist, and Add clears it after a commit.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// Built over the whole form with no excluded names. Each load path calls MarkAsClean
        /// afterwards, so only edits made by the user count as changes.
        /// </summary>
        public WinformsDirtyTracking.DirtyTracker dirtytracker;
        /// <summary>
        /// First row of tbPointOfSellSettings, read at the end of the constructor.
        /// </summary>
        private tbPointOfSellSettings po;
        private tbMat mat_important;

        /// <summary>
        /// Controls of the form, assigned in InitializeComponent, which the constructor calls
        /// before anything else touches them.
        /// </summary>
        private KryptonTextBox TxtDiscountVal;
        private KryptonButton BtnCancel;
        private KryptonButton BtnDelete;
        private KryptonButton BtnEdit;
        private KryptonButton BtnAdd;
        private BindingNavigator bindingNavigator1;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private Panel PnlBottom;
        private KryptonButton BtnNew;
        private DateTimePicker dtBilldate;
        private KryptonTextBox TxtSelect;
        private KryptonDropButton BtnPrint;
        private KryptonContextMenu MenuReport;
        private KryptonContextMenuItems MenuContextReport;
        private KryptonContextMenuItem MenuPreview;
        private KryptonContextMenuItem MenuDesign;
        private ButtonSpecAny BtnSearch;
        private DataGridViewEx DataGridMain;
        private Panel panel1;
        private KryptonTextBox TxtDiscount;
        private KryptonLabel LblTotal;
        private KryptonLabel LblTotalNet;
        private KryptonLabel LblDiscount;
        private Panel panel2;
        private KryptonComboBox CmbPayType;
        private KryptonLabel LblDate;
        private KryptonLabel LblPayType;
        private KryptonTextBox TxtNote;
        private KryptonLabel LblAgent;
        private KryptonLabel LblNotes;
        private KryptonLabel LblAll;
        private KryptonLabel LblNet;
        private KryptonTextBox TxtStore;
        private ButtonSpecAny BtnStore;
        private KryptonLabel kryptonLabel1;
        private KryptonButton BtnMenuSendEmail;
        private KryptonTextBox TxtQty;
        private KryptonLabel kryptonLabel2;
        private KryptonButton BtnConvertoBill;
        private KryptonLabel kryptonLabel4;
        private KryptonTextBox TxtBarCode;
        private KryptonLabel kryptonLabel5;
        private KryptonTextBox TxtPayment;
        private KryptonLabel LblPayment;
        private KryptonTextBox TxtRemain;
        private KryptonLabel LblRemain;
        private KryptonButton BtnAddPrint;
        private ButtonSpecAny BtnAddAgent;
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
        private KryptonTextBox TxtExtra;
        private KryptonLabel LblExtra;
        private KryptonTextBox TxtMatFee;
        private KryptonLabel LblMatFee;
        private KryptonButton BtnSearchForMat;
        private KryptonTextBox TxtMinPrice;
        private KryptonLabel LblMinPrice;
        private KryptonButton kryptonButton1;
        private KryptonButton kryptonButton2;
        private KryptonLabel kryptonLabel3;
        private KryptonTextBox kryptonTextBox1;
        private KryptonButton kryptonButton3;
        private KryptonLabel amountst;
        private KryptonComboBox CmbMode;
        private KryptonLabel kryptonLabel6;
        /// <summary>
        /// Grid columns. Add reads cells by the column Name of colmatguid, colqty and colprice, so
        /// renaming a column changes which cell is read.
        /// </summary>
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
        private KryptonButton kryptonButton4;
        private KryptonButton kryptonButton5;
        private KryptonButton kryptonButton6;

        /// <summary>
        /// When true, Add asks the user to confirm before it assigns a number and saves.
        /// </summary>
        private bool ShowConfirmMSG = true;
        /// <summary>
        /// Report file used for printing: offer.frx for offers, billpoint.frx for every other bill
        /// type.
        /// </summary>
        private string filenamerpt = string.Empty;
        /// <summary>
        /// Taken from the first tbCashSettings row. When true, Add opens FrmCashCalc so the amount
        /// paid can be entered before payments are recorded.
        /// </summary>
        private bool ShowCash = false;
        /// <summary>
        /// Holds the amount returned by FrmCashCalc during the last Add that showed it.
        /// </summary>
        private float Paymentsforcahsbill = 0f;
        private decimal discount = 0m;
        private decimal extra = 0m;
        private decimal discountval = 0m;
        private decimal extraval = 0m;
        private decimal total = 0m;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form for one bill type. Both settings tables are filled and their first row
        /// is read, so each needs at least one row or the indexer throws. Controls are translated,
        /// the store box is locked for users without the store-change permission, and
        /// billin/billout bills hide the payment type, discount, extra and fee controls. BtnEdit
        /// starts visible and BtnAdd hidden; FrmTable_Load swaps them when the form opens on a new
        /// bill.
        /// </summary>
        public FrmPointOfSell(System.Guid guid, bills billtype, bool isNew)
        {
            InitializeComponent();

            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            dirtytracker = new WinformsDirtyTracking.DirtyTracker(this, Array.Empty<string>());
            TxtSelect.Tag = new vwAccoutnSelect();
            this.guid = guid;
            this.billtype = billtype;

            tbCashSettings.Fill();
            ShowCash = tbCashSettings.lstData[0].ShowCash;

            switch (billtype)
            {
                case bills.buy:
                    Text = "فاتورة شراء";
                    break;
                case bills.sell:
                    Text = "فاتورة مبيع";
                    break;
                case bills.returnbuy:
                    Text = "فاتورة مرتجع شراء";
                    break;
                case bills.returnsell:
                    Text = "فاتورة مرتجع مبيعات";
                    break;
                case bills.offer:
                    Text = "عرض سعر";
                    break;
                case bills.billin:
                    Text = "فاتورة إدخال";
                    break;
                case bills.billout:
                    Text = "فاتورة إخراج";
                    break;
            }

            Lang.TranslateAllControls(this);
            Lang.TranslateComboBox(CmbPayType);
            MenuPreview.Text = Lang.GetTranslate(MenuPreview.Text);
            MenuDesign.Text = Lang.GetTranslate(MenuDesign.Text);

            if (!FrmMain.currentuser.IsAdmin)
                TxtStore.Enabled = IsPermissionGranted("السماح بتغيير المستودع");

            Lang.TranslateAllGridColumns(DataGridMain);

            filenamerpt = billtype == bills.offer ? "offer.frx" : "billpoint.frx";
            BtnConvertoBill.Visible = billtype == bills.offer;

            if (billtype == bills.billin || billtype == bills.billout)
            {
                CmbPayType.Visible = false;
                LblPayType.Visible = false;
                TxtDiscount.Visible = false;
                TxtExtra.Visible = false;
                LblExtra.Visible = false;
                LblDiscount.Visible = false;
                TxtExtraVal.Visible = false;
                TxtDiscountVal.Visible = false;
                kryptonLabel4.Visible = false;
                TxtMatFee.Visible = false;
                LblMatFee.Visible = false;
            }

            BtnEdit.Visible = true;
            BtnAdd.Visible = false;

            if (TxtBarCode.Focused) ChangeKeyBoard.SetInputLanguageByName("english");

            colprice.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;
            coltotal.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;

            this.isNew = isNew;
            tbPointOfSellSettings.Fill();
            po = tbPointOfSellSettings.lstData[0];
            InitGroups();
        }

        /// <summary>
        /// Admins always get true. Otherwise the translated name is mapped back to its stored
        /// original with Lang.GetOriginal, and the user's tbUsersPermissions row for that name
        /// supplies the answer.
        /// </summary>
        private bool IsPermissionGranted(string PermissionName)
        {
            if (FrmMain.currentuser.IsAdmin) return true;

            PermissionName = Lang.GetOriginal(PermissionName);
            tbUsersPermissions permission = tbUsersPermissions.FindBy("UserGuid", FrmMain.currentuser.guid, PermissionName);
            return permission.PermissionValue;
        }

        /// <summary>
        /// Binds the data first, so the bill and position already exist before a new bill is
        /// started. The dirty tracker is then marked clean, and focus goes to the barcode box,
        /// placed first in tab order.
        /// </summary>
        private void FrmTable_Load(object sender, EventArgs e)
        {
            InitBinding();

            ((Control)kryptonLabel5).Visible = true;
            ((Control)TxtBarCode).Visible = true;

            if (isNew)
            {
                // Runs the same path as the New button, including AddNew on the binding source, so
                // the form opens on an empty unsaved bill.
                BtnNew.PerformClick();
                ((Control)BtnAdd).Visible = true;
                ((Control)BtnEdit).Visible = false;
            }

            dirtytracker.MarkAsClean();
            DataGridMain.MoveToColumn(colMat.Name);

            ((Control)TxtBarCode).TabIndex = 0;
            TxtBarCode.Focus();
        }

        /// <summary>
        /// Subscribes to PositionChanged before moving, so MoveLast and the jump to the requested
        /// guid each refill the screen. FillForm is called directly first because the initial
        /// position raises no event.
        /// </summary>
        private void InitBinding()
        {
            tbBillHeader.Fill("billtype", billtype);
            bs = new BindingSource(tbBillHeader.lstData, string.Empty);
            bindingNavigator1.BindingSource = bs;
            bs.PositionChanged += bs_PositionChanged;
            FillForm();
            bs.MoveLast();

            if (!guid.Equals(Guid.Empty))
                bs.Position = tbBillHeader.lstData.FindIndex(billheader => billheader.guid == guid);
        }

        /// <summary>
        /// Refreshes the screen after a move. For a placeholder header with an empty guid, Add is
        /// shown, Delete is disabled, the grid is loaded for Guid.Empty, and the default store and
        /// account are set before FillForm runs. If anything in the try block throws, the catch
        /// applies the same default store, account and tax, so the screen still has usable
        /// defaults.
        /// </summary>
        private void bs_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                tbBillHeader current = (tbBillHeader)bs.Current;
                if (current.guid.Equals(Guid.Empty))
                {
                    BtnAdd.Visible = true;
                    BtnEdit.Visible = false;
                    BtnDelete.Enabled = false;
                    FillBillBody(Guid.Empty);

                    tbStore store;
                    // A user with the store-change permission gets the fixed default store; anyone
                    // else gets the store whose UserGuid is their own guid.
                    if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                        store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                    else
                        store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

                    vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
                    TxtStore.Tag = store;
                    TxtStore.Text = store.Number + "-" + store.Name;
                    TxtSelect.Tag = account;
                    TxtSelect.Text = account.Code + "-" + account.Name;
                    FillTax(new tbBillHeader());
                }
                FillForm();
                dirtytracker.MarkAsClean();
            }
            catch
            {
                tbStore store;
                if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                    store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                else
                    store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

                vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
                TxtStore.Tag = store;
                TxtStore.Text = store.Number + "-" + store.Name;
                TxtSelect.Tag = account;
                TxtSelect.Text = account.Code + "-" + account.Name;
                FillTax(new tbBillHeader());
                dirtytracker.MarkAsClean();
            }
        }

        /// <summary>
        /// Copies the current header onto the controls, then resolves its account and store guids
        /// so each box holds the full object in Tag and shows "number-name" or "code-name" text.
        /// Pay type and mode strings are matched to fixed combo indexes; a value that matches none
        /// leaves the previous selection. With an empty list it falls back to NewFill and marks the
        /// screen as a new bill.
        /// </summary>
        private void FillForm()
        {
            if (bs.Count > 0)
            {
                tbBillHeader header = (tbBillHeader)bs.Current;
                DataGUIAttribute.AssignFormValues<tbBillHeader>(this, header);
                bindingNavigatorPositionItem.Text = header.number.ToString();

                vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", header.accountguid);
                TxtSelect.Tag = account;
                TxtSelect.Text = account.Code + "-" + account.Name;

                tbStore store = tbStore.FindBy("Guid", header.storeguid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number + "-" + store.Name;

                // Pay type is stored as the untranslated Arabic text (cash, deferred, card
                // network, bank transfer), so these indexes must follow the order of CmbPayType's
                // items.
                if (header.paytype.Equals("نقدي")) CmbPayType.SelectedIndex = 0;
                else if (header.paytype.Equals("آجل")) CmbPayType.SelectedIndex = 1;
                else if (header.paytype.Equals("شبكة")) CmbPayType.SelectedIndex = 2;
                else if (header.paytype.Equals("تحويل بنكي")) CmbPayType.SelectedIndex = 3;

                // Mode has two stored values mapped to indexes 0 and 1; CmbMode's items must stay
                // in that order.
                if (header.mode.Equals("سفري")) CmbMode.SelectedIndex = 0;
                else if (header.mode.Equals("محلي")) CmbMode.SelectedIndex = 1;

                // billdated holds DateTime ticks, the value Add stores from the date part of the
                // picker.
                dtBilldate.Value = new DateTime(header.billdated);
                GetPayement(header);
                FillBillBody(header.guid);

                BtnDelete.Enabled = true;
                BtnEdit.Visible = true;
                BtnAdd.Visible = false;
            }
            else
            {
                NewFill();
                BtnDelete.Enabled = false;
                BtnEdit.Visible = false;
                BtnAdd.Visible = true;
                isNew = true;
            }
        }

        /// <summary>
        /// Resets the screen to a blank bill. A fresh header's values are assigned and then
        /// cleared, the picker is cut to midnight, and default store and account are set. Payment,
        /// body grid and tax are then loaded for an empty header or Guid.Empty, and the tracker is
        /// marked clean last so these defaults are not counted as edits.
        /// </summary>
        private void NewFill()
        {
            DataGUIAttribute.AssignFormValues<tbBillHeader>(this, new tbBillHeader());
            DataGUIAttribute.ClearFormControls<tbBillHeader>(this, new tbBillHeader());
            dtBilldate.Value = dtBilldate.Value.Date;
            TxtStore.Tag = new tbStore();
            TxtStore.Text = string.Empty;
            CmbPayType.SelectedIndex = 0;
            CmbMode.SelectedIndex = 0;
            bindingNavigatorPositionItem.Text = string.Empty;

            tbStore store;
            if (IsPermissionGranted("السماح بتغيير المستودع"))
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

            vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number + "-" + store.Name;
            TxtSelect.Tag = account;
            TxtSelect.Text = account.Code + "-" + account.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;

            GetPayement(new tbBillHeader());
            FillBillBody(Guid.Empty);
            FillTax(new tbBillHeader());
            dirtytracker.MarkAsClean();
        }

        /// <summary>
        /// Removes every placeholder header whose guid is empty. BtnNew_Click calls it before
        /// adding a new placeholder, and Add calls it after a saved header has joined the list.
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < bs.Count; i++)
            {
                tbBillHeader header = (tbBillHeader)bs[i];
                if (header.guid.Equals(Guid.Empty))
                    bs.Remove(header);
            }
        }

        /// <summary>
        /// Prepares an unsaved bill. NewFill resets the controls, then the store and account
        /// defaults are applied again after AddNew and MoveLast, because the position change
        /// refills the screen. The tracker is cleaned last, and focus goes to the barcode box.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            NewFill();
            BtnAdd.Visible = true;
            BtnEdit.Visible = false;
            isNew = true;
            BtnDelete.Enabled = false;
            Clear();
            // The new row becomes current, which raises PositionChanged and fills its defaults.
            // Mono's AddNew leaves the position where it was, so MoveLast moves to the new row.
            bs.AddNew();
            bs.MoveLast();

            tbStore store;
            if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

            vwAccoutnSelect account = vwAccoutnSelect.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number + "-" + store.Name;
            TxtSelect.Tag = account;
            TxtSelect.Text = account.Code + "-" + account.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;

            dirtytracker.MarkAsClean();
            bindingNavigatorPositionItem.Text = string.Empty;
            DataGridMain.MoveToColumn(colMat.Name);
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }

        /// <summary>
        /// Saves the screen as a new bill and returns true only after the transaction commits.
        /// Checks run in this order: the user's add right, a chosen account, a chosen store,
        /// minimum quantity for every row, then per row min/max quantity and both minimum price
        /// checks. At least one row must have a material, and the user must confirm when
        /// ShowConfirmMSG is set. Each failure returns false before anything is written.
        /// </summary>
        private bool Add(bool print)
        {
            if (!FrmMain.currentuser.CanAdd)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            tbBillHeader header = new tbBillHeader();
            header.guid = Guid.NewGuid();
            // Copies control values into the new header. The fields set below override or add to
            // what the controls provide.
            DataGUIAttribute.AssignObjectValues<tbBillHeader>(this, header);

            vwAccoutnSelect account = (vwAccoutnSelect)TxtSelect.Tag;
            if (account.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            header.accountguid = account.Guid;
            header.mode = CmbMode.Text;
            header.hash = header.sync = header.qr_code = "0";
            // GetCounter is called on the header, which has a new guid but no number yet.
            header.counter = header.GetCounter().ToString();

            tbStore store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            decimal qty;
            // Each grid row must hold a Guid in the material cell and a non-null quantity, or the
            // cast or ToString throws. A quantity that does not parse leaves qty at 0.
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                Guid matGuid = (Guid)row.Cells[colmatguid.Name].Value;
                decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                if (!CheckMinQty(matGuid, (float)qty))
                    return false;
            }

            int matCount = 0;
            decimal price;
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                Guid matGuid = (Guid)row.Cells[colmatguid.Name].Value;
                decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);

                if (!CheckMinMaxQty(matGuid, (float)qty)) return false;
                if (!CheckMinPrice(matGuid, price)) return false;
                if (!CheckMinPriceSet(matGuid, price)) return false;

                // Rows whose material guid is empty pass the checks but do not count, so a grid
                // holding only blank rows is refused below.
                if (!matGuid.Equals(Guid.Empty)) matCount++;
            }

            if (matCount <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (ShowConfirmMSG &&
                MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الإضافة ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return false;

            header.storeguid = store.Guid;
            // Numbering is per bill type: if the highest sell number is 41, the new sell bill gets
            // 42. The number is taken only after confirmation, just before saving.
            header.number = tbBillHeader.GetMaxNumber("number", billtype) + 1;
            header.billtype = billtype;
            header.paytype = Lang.GetOriginal(CmbPayType.Text);
            // Only the date part is kept, so the ticks stored are those of midnight on the picked
            // day.
            header.billdated = dtBilldate.Value.Date.Ticks;
            header.amountst = amountst.Text;
            header.cash = TxtPayment.Text;

            tblogs log = new tblogs();
            log.username = FrmMain.currentuser.name.ToString();
            // Generic text built from the translated enum name. The switch below replaces it for
            // each listed type; a type not listed keeps this text.
            log.action = " إضافة فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + header.number;
            switch (billtype)
            {
                case bills.buy:
                    log.action = " إضافة فاتورة شراء رقم: " + header.number;
                    break;
                case bills.sell:
                    log.action = " إضافة فاتورة مبيعات رقم: " + header.number;
                    break;
                case bills.returnbuy:
                    log.action = " إضافة فاتورة مرتجع مشتريات رقم: " + header.number;
                    break;
                case bills.returnsell:
                    log.action = " إضافة فاتورة مرتجع مبيعات رقم: " + header.number;
                    break;
                case bills.offer:
                    log.action = " إضافة فاتورة عرض سعر رقم: " + header.number;
                    break;
                case bills.billin:
                    log.action = " إضافة فاتورة ادخال رقم: " + header.number;
                    break;
                case bills.billout:
                    log.action = " إضافة فاتورة اخراج رقم: " + header.number;
                    break;
            }
            // The log time is formatted with en-US culture, whatever culture the application runs
            // under.
            log.date = DateTime.Now.ToString(new CultureInfo("en-US"));
            log.Insert();

            if (ShowCash)
            {
                // The dialog gets the header's net total and account. On OK, the static cash value
                // replaces the payment text read below.
                accountant.FrmCashCalc cashCalc = new accountant.FrmCashCalc(header.totalnet, header.accountguid);
                if (cashCalc.ShowDialog() == DialogResult.OK)
                {
                    TxtPayment.Text = accountant.FrmCashCalc.cash.ToString();
                    Paymentsforcahsbill = accountant.FrmCashCalc.cash;
                }
            }

            // Next payment numbers are taken from the current maxima before the transaction starts
            // and passed to AddPay. An empty or unparseable payment text leaves payment at 0.
            int payInNumber = tbPay.GetMaxNumber("number", pay.payin) + 1;
            int payOutNumber = tbPay.GetMaxNumber("number", pay.payout) + 1;
            decimal payment;
            decimal.TryParse(TxtPayment.Text, out payment);

            header.userguid = FrmMain.currentuser.guid;

            // Body rows, header, session report, payments and session rows are written inside one
            // transaction. The header's guid links them all, so it is set before AddBillBody runs.
            DBConnectSqlite.StartTransAction();
            AddBillBody(header.guid);
            header.Insert();
            // With an open session the sale is added to its total and recorded against it, as
            // FrmPointOfSellNew does, so the session's item report (FrmSession) lists its lines.
            if (header.check(FrmMain.currentuser.name.ToString()) != 0)
                header.insert_report(header.setnewtotal(header.totalnet.ToString(), FrmMain.currentuser.name.ToString()), header.guid, FrmMain.currentuser.name.ToString(), header.number.ToString(), header.totalnet.ToString());
            // AddPay receives the header and the pay numbers worked out above.
            AddPay(header, payInNumber, payOutNumber, payment);
            new tbBillBody().InsertSession();

            // The guid is copied before the header is added to the binding source, and printing
            // uses this copy.
            Guid billGuid = header.guid;
            // Nothing below runs unless the commit succeeds. On failure Add returns false, and the
            // screen keeps its values and stays marked as new.
            if (DBConnectSqlite.CommitTransAction())
            {
                if (print)
                {
                    PrintFromGuid(billGuid);
                    // For sell bills, when the print setting is on, a second print of the same
                    // bill follows.
                    if (tbBillSettings.getprint() && billtype == bills.sell)
                        PrintFromGuidWithout(billGuid);
                }
                // The saved header joins the list, the placeholder is removed, and MoveLast makes
                // the saved bill current, which refills the screen from it.
                bs.Add(header);
                ShowConfirm();
                Clear();
                bs.MoveLast();
            }
            else
                return false;

            BtnAdd.Visible = false;
            BtnEdit.Visible = true;
            dirtytracker.MarkAsClean();
            isNew = false;
            return true;
        }

        /// <summary>
        /// Encodes the text as UTF-8 and returns those bytes in Base64; for example "ab" becomes
        /// the bytes 0x61 0x62, which encode to "YWI=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(bytes);
        }
    }
}
