/*
 * Shows the bills of one bill type in a form and lets the user move between them, start a new one,
 * or load one into the controls. The constructor sets the captions, the report design path, the
 * permission flags and the payment-method list for that bill type. On Load, InitBinding wraps the
 * headers in a BindingSource whose PositionChanged handler refills the form each time the position
 * moves. A header whose guid is Guid.Empty counts as the unsaved new bill and gets default store,
 * account and tax. Every fill ends with dirtytracker.MarkAsClean, so values loaded by code are not
 * taken as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using System.Management;
using System.Net.Sockets;
using System.IO;
using WinformsDirtyTracking;
using ZatcaIntegrationSDK;
using System.Security.Cryptography;
using System.Data.SQLite;

namespace DataBaseTemplate
{
    public partial class FrmBill : KryptonForm
    {

        /// <summary>
        /// Header to show when the form opens; Guid.Empty leaves the form on the last header of the
        /// list.
        /// </summary>
        private Guid guid;
        private BindingSource bs;
        /// <summary>
        /// Filters which headers InitBinding loads, and picks the captions, visible controls and
        /// report design chosen in the constructor.
        /// </summary>
        private types.bills billtype;
        /// <summary>
        /// When true on Load, the form starts a blank bill at once; FillForm and FillFormReturnSell
        /// also set it to true when the list is empty.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Public so other code can read or reset the dirty state; every fill here calls
        /// MarkAsClean afterwards.
        /// </summary>
        public DirtyTracker dirtytracker;
        private Guid newGuid;
        /// <summary>
        /// Fills CmbPayType from the PaymentMethods table, with Name shown and Id as the value.
        /// FillForm and NewFill later pick entries by index 0 to 3, so those indexes follow the row
        /// order this query returns, which has no ORDER BY.
        /// </summary>
        private void LoadPaymentMethodsToComboBox()
        {
            string query = "SELECT Id, Name FROM PaymentMethods";

            // Uses the shared connection; DbDataAdapter.Fill opens a closed connection itself and
            // closes it again afterwards.
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, DBConnectSqlite.DBConnection))
            {
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);

                // DisplayMember and ValueMember are set after DataSource, so for a moment the
                // combo box shows the rows' default text.
                CmbPayType.DataSource = dataTable;
                CmbPayType.DisplayMember = "Name"; // الحقل المعروض
                CmbPayType.ValueMember = "Id";    // الحقل المخزن
            }
        }




        #region constructor

        /// <summary>
        /// The order of steps matters here: the controls must exist before their captions and
        /// visibility are set, and the cash settings must be filled before their first row is read.
        /// The binding list is not loaded here; that happens in FrmTable_Load.
        /// </summary>
        public FrmBill(Guid guid, types.bills billtype, bool isNew)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            dirtytracker = new DirtyTracker(this);

            TxtSelect.Tag = new vwAccoutnSelectNew();

            this.guid = guid;
            this.billtype = billtype;

            // Reads the first settings row, so the cash settings table must hold at least one row
            // for the form to open.
            tbCashSettings.Fill();
            ShowCash = tbCashSettings.lstData[0].ShowCash; // هل نعرض نافذة دفع الفاتورة

            // Only buy, returnbuy, offer, billin and billout enable the date picker here; sell and
            // returnsell keep the designer's setting. Each type shows at most one extra button or
            // check box.
            switch (billtype)
            {
                case types.bills.buy:
                    Text = "فاتورة شراء";
                    label1.Text = "فاتورة شراء";
                    checkBox1.Visible = true;
                    dtBilldate.Enabled = true;
                    break;
                case types.bills.sell:
                    Text = "فاتورة مبيع";
                    label1.Text = "فاتورة مبيع";
                    kryptonButton1.Visible = true;
                    break;
                case types.bills.returnbuy:
                    Text = "فاتورة مرتجع شراء";
                    label1.Text = "فاتورة مرتجع شراء";
                    checkBox1.Visible = true;
                    dtBilldate.Enabled = true;
                    break;
                case types.bills.returnsell:
                    Text = "فاتورة مرتجع مبيعات";
                    label1.Text = "فاتورة مرتجع مبيعات";
                    copyFrom.Visible = true;
                    break;
                case types.bills.offer:
                    Text = "عرض سعر";
                    label1.Text = "عرض سعر";
                    dtBilldate.Enabled = true;
                    break;
                case types.bills.billin:
                    Text = "فاتورة إدخال";
                    label1.Text = "فاتورة إدخال";
                    dtBilldate.Enabled = true;
                    break;
                case types.bills.billout:
                    Text = "فاتورة إخراج";
                    label1.Text = "فاتورة إخراج";
                    dtBilldate.Enabled = true;
                    break;

            }
            // Called after the switch, so the Arabic captions set above are among the texts it
            // receives.
            Lang.TranslateAllControls(this);
            Lang.TranslateComboBox(CmbPayType);
            MenuPreview.Text = Lang.GetTranslate(MenuPreview.Text);
            MenuDesign.Text = Lang.GetTranslate(MenuDesign.Text);

            //ضبط المستودع بالافتراضي بداية
            if (!FrmMain.currentuser.IsAdmin)
            {
                // Only non-admins are limited here; for an admin the store box keeps its designer
                // state.
                TxtStore.Enabled = IsPermissionGranted("السماح بتغيير المستودع");
            }
            //ضبط المستودع بالافتراضي نهاية
            Lang.TranslateAllGridColumns(DataGridMain);
            string sell;
            string rsell;
            string casher;
            string purchase;
            string rpurchase;
            // Picks the report design file. Offer, billin and any other remaining type (such as
            // billout) use the sell setting. Buy and returnbuy use their own settings but still
            // inside the sell folder. Sell and returnsell switch to the casher folder when
            // tbBillSettings.getbill() is false.
            if (billtype == types.bills.offer)
            {
                // Example: if the sell setting is "a.frx", Path.Combine on Windows gives
                // "invoice_design/sell\a.frx", a path relative to the working directory.
                sell = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.sell);
                filenamerpt = sell;
            }
            else if (billtype == types.bills.sell)
            {

                if (tbBillSettings.getbill())
                {
                    sell = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.sell);
                    filenamerpt = sell;
                }
                else
                {
                    casher = System.IO.Path.Combine("invoice_design/casher", accountant.Properties.Settings.Default.casher);
                    filenamerpt = casher;
                }
            }
            else if (billtype == types.bills.returnsell)
            {

                if (tbBillSettings.getbill())
                {
                    rsell = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.Rsell);
                    filenamerpt = rsell;
                }
                else
                {
                    casher = System.IO.Path.Combine("invoice_design/casher", accountant.Properties.Settings.Default.casher);
                    filenamerpt = casher;
                }

            }
            else if (billtype == types.bills.buy)
            {
                // The purchase design is looked up in the sell folder, not in a separate folder.
                purchase = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.purchase);
                filenamerpt = purchase;
            }
            else if (billtype == types.bills.returnbuy)
            {
                rpurchase = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.Rpurchase);
                filenamerpt = rpurchase;
            }
            else if (billtype == types.bills.billin)
            {
                string billin = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.sell);
                filenamerpt = billin;

            }
            else
            {
                string billin = System.IO.Path.Combine("invoice_design/sell", accountant.Properties.Settings.Default.sell);
                filenamerpt = billin;
            }


            if (billtype == types.bills.offer)
                BtnConvertoBill.Visible = true;
            else BtnConvertoBill.Visible = false;



            // Input and output bills have no payment, discount, extra, fee or tax inputs, so these
            // controls and the tax column are hidden for those two types.
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                LblPayType.Visible = CmbPayType.Visible = false;
                LblDiscount.Visible = LblExtra.Visible = TxtDiscount.Visible = TxtExtra.Visible = false;
                Txtdiscountval.Visible = TxtExtraVal.Visible = false;
                kryptonLabel4.Visible = LblExtraVal.Visible = false;
                LblMatFee.Visible = TxtMatFee.Visible = false;
                ColTaxValue.Visible = false;
            }


            BtnEdit.Visible = true;




            share_invoice.Enabled = true;

            // Hidden until FrmTable_Load or a position change shows that the current header is
            // unsaved.
            BtnAdd.Visible = false;
            if (TxtBarCode.Focused)
                ChangeKeyBoard.SetInputLanguageByName("english");
            colprice.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;
            coltotal.DefaultCellStyle.Format = DataGUIAttribute.CurrencyFormat;

            this.isNew = isNew;

            // IsPermissionGranted already returns true for admins, so the admin test adds nothing
            // to the result. Each flag is true when the user has the permission or is an admin.
            if (!IsPermissionGranted("البيع بأقل من السعر المسموح") && !FrmMain.currentuser.IsAdmin)
            {
                AllowMinPrice = false;
            }
            else
            {
                AllowMinPrice = true;
            }
            if (!IsPermissionGranted("البيع بأقل من سعر الشراء") && !FrmMain.currentuser.IsAdmin)
            {
                AllowLessBuyPrice = false;
            }
            else
            {
                AllowLessBuyPrice = true;
            }
            // Unlike the two flags above, this one comes from a field on the user object, not from
            // the permissions table.
            if (!FrmMain.currentuser.CanMinusSell && !FrmMain.currentuser.IsAdmin)
            {
                AllowMinusSell = false;
            }
            else
            {
                AllowMinusSell = true;
            }
            // The minimum price box and its label are shown only to users allowed to sell below
            // the minimum price.
            LblMinPrice.Visible = TxtMinPrice.Visible = AllowMinPrice;
            // Runs last, after TranslateComboBox, and replaces the combo box's items with the
            // table rows.
            LoadPaymentMethodsToComboBox();
        }

        /// <summary>
        /// Admins skip the lookup. For anyone else, the name may come in translated, so it is first
        /// mapped back to its original text, because the permissions table is searched by the
        /// user's guid and that original name.
        /// </summary>
        bool IsPermissionGranted(string PermissionName)
        {
            if (FrmMain.currentuser.IsAdmin) return true;

            PermissionName = Lang.GetOriginal(PermissionName);
            var per = tbUsersPermissions.FindBy("UserGuid", FrmMain.currentuser.guid, PermissionName);
            return per.PermissionValue;

        }
        #endregion

        #region Methods

        /// <summary>
        /// InitBinding must run first, because the new-bill path calls Clear and AddNew on the
        /// BindingSource it creates.
        /// </summary>
        private void FrmTable_Load(object sender, EventArgs e)
        {
            InitBinding();
            if (isNew)
            {
                // Goes through the same handler as a user click, so a new bill opened this way
                // gets exactly the same defaults.
                this.BtnNew.PerformClick();
                BtnAdd.Visible = true;

                BtnEdit.Visible = false;
                share_invoice.Enabled = false;
            }

            // Marks the form clean once all loading and default-setting is done, so the user
            // starts with no pending changes.
            dirtytracker.MarkAsClean();
            DataGridMain.MoveToColumn(colMat.Name);
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();

        }

        /// <summary>
        /// Loads the headers of this bill type and wraps the list in a BindingSource that drives
        /// the navigator. The handler is attached before FillForm and MoveLast, so moving to the
        /// last header refills the form through bs_PositionChanged. FillForm is still called
        /// directly, because a list of zero or one header causes no position change.
        /// </summary>
        void InitBinding()
        {
            tbBillHeader.Fill("billtype", billtype);
            bs = new BindingSource(tbBillHeader.lstData, string.Empty);
            bindingNavigator1.BindingSource = bs;
            bs.PositionChanged += bs_PositionChanged;
            FillForm();
            bs.MoveLast();

            if (!guid.Equals(Guid.Empty))
            {
                // FindIndex gives -1 when no header has the given guid.
                bs.Position = tbBillHeader.lstData.FindIndex(billheader => billheader.guid == guid);
            }

        }

        /// <summary>
        /// Refills the form whenever the current header changes. When the list is empty, bs.Current
        /// is null and reading row.guid throws, so the catch sets the defaults instead.
        /// </summary>
        void bs_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                var row = (tbBillHeader)bs.Current;

                // An unsaved header built by AddNew has an empty guid. It gets an empty body, a
                // default store and account, and tax taken from a blank header, and delete, edit
                // and share are turned off.
                if (row.guid.Equals(Guid.Empty))
                {
                    BtnAdd.Visible = true;

                    BtnEdit.Visible = false;
                    share_invoice.Enabled = false;

                    BtnDelete.Enabled = false;
                    FillBillBody(Guid.Empty);
                    var store = new tbStore();
                    // Users allowed to change the store get one fixed store, found by its Guid;
                    // all other users get the store linked to their own user guid.
                    if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                        store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                    else
                        store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

                    // The default account is a single fixed record, looked up by its Guid.
                    var cachier = vwAccoutnSelectNew.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
                    TxtStore.Tag = store;
                    TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                    TxtSelect.Tag = cachier;
                    TxtSelect.Text = cachier.Code.ToString() + "-" + cachier.Name;
                    FillTax(new tbBillHeader());
                }
                // Runs for both saved and unsaved headers, so the values just set above can be
                // overwritten by what the header holds.
                FillForm();
                dirtytracker.MarkAsClean();
            }
            catch
            {
                // Any exception in the handler above lands here and puts back the same default
                // store, account, pay type and tax, with the form marked clean.
                var store = new tbStore();
                if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                    store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                else
                    store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
                var cachier = vwAccoutnSelectNew.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                TxtSelect.Tag = cachier;
                TxtSelect.Text = cachier.Code.ToString() + "-" + cachier.Name;
                FillTax(new tbBillHeader());
                // A blank header's empty pay type lands here too, having cleared the combo box.
                CmbPayType.Text = Lang.GetTranslate("نقدي");
                dirtytracker.MarkAsClean();
            }
        }

        /// <summary>
        /// Puts the current header on the controls: its plain values, the bill number in the
        /// navigator box, account and store as "code-name" text with the record in Tag, pay type,
        /// date, payments and body rows. Then it sets the buttons for a saved bill. With no
        /// headers, it falls back to a blank new bill.
        /// </summary>
        void FillForm()
        {
            if (bs.Count > 0)
            {
                var row = (tbBillHeader)bs.Current;
                DataGUIAttribute.AssignFormValues(this, row);
                // Shows the bill's own number instead of its position in the list.
                bindingNavigatorPositionItem.Text = row.number.ToString();
                CmbPayType.Text = Lang.GetTranslate(row.paytype);
                var account = vwAccoutnSelectNew.FindBy("Guid", row.accountguid);
                TxtSelect.Tag = account;
                TxtSelect.Text = account.Code.ToString() + "-" + account.Name;
                var store = tbStore.FindBy("Guid", row.storeguid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;

                // Maps the four stored pay-type texts to combo box indexes 0 to 3 in the order of
                // the loaded payment methods; any other text leaves the selection as set by the
                // Text assignment above.
                if (row.paytype.Equals("نقدي"))
                    CmbPayType.SelectedIndex = 0;
                else if (row.paytype.Equals("آجل")) CmbPayType.SelectedIndex = 1;
                else if (row.paytype.Equals("شبكة")) CmbPayType.SelectedIndex = 2;
                else if (row.paytype.Equals("تحويل بنكي")) CmbPayType.SelectedIndex = 3;


                // billdated holds a tick count, which this DateTime constructor reads directly.
                dtBilldate.Value = new DateTime(row.billdated);
                GetPayement(row);
                try
                {
                    float disvalue = 0;
                    bool parsedValue = float.TryParse(row.discountval.ToString(), out disvalue);
                    float discount = 0;
                    bool parsedValue1 = float.TryParse(row.discount.ToString(), out discount);
                }
                catch (Exception)
                {

                }



                // Loads the body rows whose parent is this header.
                FillBillBody(row.guid);


                BtnDelete.Enabled = true;


                BtnEdit.Visible = true;




                share_invoice.Enabled = true;

                BtnAdd.Visible = false;
            }
            else
            {
                // Same reset that BtnNew_Click uses, but no blank header is added to the list
                // here.
                NewFill();

                BtnDelete.Enabled = false;


                BtnEdit.Visible = false;




                share_invoice.Enabled = false;

                BtnAdd.Visible = true;
                isNew = true;
            }
        }

        /// <summary>
        /// Loads the current header onto the controls like FillForm does, then moves to the last
        /// header without refilling. It leaves the loaded values, body and Add button on screen
        /// while the position points elsewhere. It does not change the Edit, Delete or share
        /// buttons.
        /// </summary>
        void FillFormReturnSell()
        {
            if (bs.Count > 0)
            {
                var row = (tbBillHeader)bs.Current;
                DataGUIAttribute.AssignFormValues(this, row);
                bindingNavigatorPositionItem.Text = row.number.ToString();
                CmbPayType.Text = Lang.GetTranslate(row.paytype);
                var account = vwAccoutnSelectNew.FindBy("Guid", row.accountguid);
                TxtSelect.Tag = account;
                TxtSelect.Text = account.Code.ToString() + "-" + account.Name;
                var store = tbStore.FindBy("Guid", row.storeguid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;

                if (row.paytype.Equals("نقدي"))
                    CmbPayType.SelectedIndex = 0;
                else if (row.paytype.Equals("آجل")) CmbPayType.SelectedIndex = 1;
                else if (row.paytype.Equals("شبكة")) CmbPayType.SelectedIndex = 2;
                else if (row.paytype.Equals("تحويل بنكي")) CmbPayType.SelectedIndex = 3;

                dtBilldate.Value = new DateTime(row.billdated);
                GetPayement(row);
                FillBillBody(row.guid);
                // Left visible so the values now on screen can be saved as a bill.
                BtnAdd.Visible = true;
                // The handler is detached while moving, so the loaded bill is kept on the form.
                bs.PositionChanged -= bs_PositionChanged;
                bs.MoveLast();
                Clear();
                bs.PositionChanged += bs_PositionChanged;
                dirtytracker.MarkAsClean();
            }
            else
            {
                NewFill();

                BtnDelete.Enabled = false;


                BtnEdit.Visible = false;




                share_invoice.Enabled = false;

                BtnAdd.Visible = true;
                isNew = true;
            }
        }


        /// <summary>
        /// Resets every control to a blank header, then sets the default store and account, the
        /// first pay type, empty payment and remain boxes, an empty body and tax from a blank
        /// header. The navigator buttons are turned back on.
        /// </summary>
        void NewFill()
        {


            DataGUIAttribute.AssignFormValues(this, new tbBillHeader());
            // AssignFormValues writes the blank header's values and ClearFormControls then empties
            // the controls, in that order.
            DataGUIAttribute.ClearFormControls(this, new tbBillHeader());
            bindingNavigatorPositionItem.Enabled = true;
            bindingNavigatorMoveNextItem.Enabled = true;
            bindingNavigatorMoveLastItem.Enabled = true;
            bindingNavigatorMovePreviousItem.Enabled = true;
            bindingNavigatorMoveFirstItem.Enabled = true;
            // Keeps the picker's current day but drops its time of day.
            dtBilldate.Value = dtBilldate.Value.Date;
            TxtStore.Tag = new tbStore();
            TxtStore.Text = string.Empty;
            // Index 0 is the first row loaded from PaymentMethods.
            CmbPayType.SelectedIndex = 0;

            bindingNavigatorPositionItem.Text = string.Empty;

            var store = new tbStore();
            // This test has no separate admin check, but IsPermissionGranted returns true for
            // admins, so admins get the same fixed store as in the other defaults.
            if (IsPermissionGranted("السماح بتغيير المستودع"))
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

            var cachier = vwAccoutnSelectNew.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number.ToString() + "-" + store.Name;
            TxtSelect.Tag = cachier;
            TxtSelect.Text = cachier.Code.ToString() + "-" + cachier.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;
            // Payments are read from a blank header, so no payments are shown.
            GetPayement(new tbBillHeader());
            FillBillBody(Guid.Empty);
            FillTax(new tbBillHeader());
            dirtytracker.MarkAsClean();
        }

        /// <summary>
        /// Removes unsaved headers, those with an empty guid, from the binding list, so
        /// BtnNew_Click can add a fresh one.
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < bs.Count; i++)
            {
                tbBillHeader tbitem = (tbBillHeader)bs[i];
                if (tbitem.guid.Equals(Guid.Empty))
                {
                    bs.Remove(tbitem);
                }
            }
        }

        /// <summary>
        /// Report design path chosen in the constructor from the bill type and the saved settings.
        /// </summary>
        private string filenamerpt = string.Empty;

        /// <summary>
        /// Read from the first cash settings row in the constructor.
        /// </summary>
        private bool ShowCash = false;
        private float Paymentsforcahsbill = 0;

        #endregion

        #region Events

        /// <summary>
        /// Starts a new bill. The controls are reset first, and leftover unsaved headers are
        /// removed before a blank one is appended. Moving to it runs bs_PositionChanged along its
        /// unsaved-header path. The store, account and payment boxes are then set again and the
        /// form is marked clean, so these values win over anything the handler wrote.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {

            NewFill();

            BtnAdd.Visible = true;

            BtnEdit.Visible = false;
            share_invoice.Enabled = false;

            isNew = true;


            BtnDelete.Enabled = false;
            // Clear is called before AddNew, so at most one unsaved header is in the list at a
            // time.
            Clear();
            // BindingSource.AddNew appends a new header built by its parameterless constructor, so
            // its guid is Guid.Empty.
            bs.AddNew();
            // Mono's AddNew leaves the position where it was; the new header is the last one.
            bs.MoveLast();
            // The first two tests give the same fixed store; only users with neither the
            // permission nor admin rights get the store linked to their own guid.
            var store = new tbStore();
            if (IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin)
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else if (IsPermissionGranted("السماح بتغيير المستودع"))
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);

            var cachier = vwAccoutnSelectNew.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = store;
            TxtStore.Text = store.Number.ToString() + "-" + store.Name;
            TxtSelect.Tag = cachier;
            TxtSelect.Text = cachier.Code.ToString() + "-" + cachier.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;
            dirtytracker.MarkAsClean();
            // Cleared last, after the position-change handler has run and may have written the
            // blank header's number into it.
            bindingNavigatorPositionItem.Text = string.Empty;


        }

        #endregion

        #region Permissions

        /// <summary>
        /// Set in the constructor from the user's permissions and admin flag; they default to false
        /// until then.
        /// </summary>
        bool AllowMinPrice = false;
        bool AllowLessBuyPrice = false;
        bool AllowMinusSell = false;

        #endregion



        decimal discount = 0;
        decimal extra = 0;
        decimal discountval = 0;
        decimal extraval = 0;
        decimal total = 0;


        private bool ShowConfirmMSG = true;

        private int counterClick = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PnlMain;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnAdd;
        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Panel PnlBottom;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnNew;
        private System.Windows.Forms.DateTimePicker dtBilldate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtSelect;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton BtnPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu MenuReport;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems MenuContextReport;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MenuPreview;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MenuDesign;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnSearch;
        private DataGridViewEx DataGridMain;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtExtra;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtDiscount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblTotal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblExtra;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblTotalNet;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblDiscount;
        private System.Windows.Forms.Panel panel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CmbPayType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblPayType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblAgent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblNotes;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblAll;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblNet;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtStore;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnStore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnMenuSendEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtQty;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnConvertoBill;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtExtraVal;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox Txtdiscountval;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblExtraVal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtRemain;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblRemain;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnAddPrint;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnAddAgent;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnDailySells;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnUserCash;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtMatFee;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblMatFee;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnSearchForMat;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtMinPrice;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblMinPrice;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtBarCode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtNote;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private System.Windows.Forms.CheckBox checkBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel amountst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private System.Windows.Forms.Label TxtMatFee1;
        private System.Windows.Forms.Label LblTotalNet1;
        private System.Windows.Forms.Label LblTotal1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton copyFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colguid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colparentguid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colmatguid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn disVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnote;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton share_invoice;
    }
}
