/*
 * Windows Forms screen for entering, browsing, editing, deleting and printing repair cards, each a
 * tbMaintenance header with spare-part lines stored through tbMaintenaceBody, plus preparing and
 * sending customer SMS text. A BindingSource over tbMaintenance.lstData drives the screen: a
 * position change reloads the controls through FillForm, and an item whose guid is Guid.Empty
 * stands for a card that has not been saved yet. Add and Edit check rights, account, store, cost
 * and stock, then delete and rewrite the part lines and write the header inside one SQLite
 * transaction, and run printing, the confirmation dialog and SMS preparation only after the commit
 * succeeds. The parts grid is padded with blank rows to 51, and CalcBillBody and CalcPay recompute
 * the totals whenever a line, the cost or the payment changes. A dirty tracker is marked clean
 * after each load, fill and save, so closing the form can offer to save only what the user
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ZatcaIntegrationSDK;
using ComponentFactory.Krypton.Toolkit;

namespace DataBaseTemplate
{
    /// <summary>
    /// BtnAdd and BtnEdit sit at the same place and the code keeps exactly one of them visible:
    /// BtnAdd while an unsaved card is shown, BtnEdit for a stored one. F6, F8, F9 and the
    /// save-on-close path all choose between Add and Edit from that visibility, so any new path
    /// that shows a card must set both flags together.
    /// </summary>
    public class FrmMaintenance : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Card to show once the binding is built; Guid.Empty leaves the navigator on the last
        /// card.
        /// </summary>
        private Guid guid;
        /// <summary>
        /// Written by Send_SMS with the phone number the prepared message is meant for.
        /// </summary>
        string Mobile = string.Empty;
        /// <summary>
        /// Binding over tbMaintenance.lstData; its Current item is the card on screen, and an item
        /// with an empty guid is the placeholder that BtnNew adds for an unsaved card.
        /// </summary>
        System.Windows.Forms.BindingSource bs;
        
        /// <summary>
        /// Passed by the caller to open straight onto a blank card; later set to true whenever a
        /// blank card is shown and back to false after a successful save.
        /// </summary>
        bool isNew;

        /// <summary>
        /// Marked clean after each programmatic fill, so IsDirty reflects only edits made by the
        /// user; SimulatExit reads it when the form closes.
        /// </summary>
        public WinformsDirtyTracking.DirtyTracker dirtytracker;
        /// <summary>
        /// When false, Add and Edit skip their Yes/No confirmation, and Add also skips
        /// SendSMSMessage; SimulatExit sets it to false so that saving on close asks nothing more.
        /// </summary>
        bool ShowConfirmMSG = true;

        /// <summary>
        /// Sum of the grid's line totals, reset and rebuilt on each CalcBillBody call and shown in
        /// TxtPCCost.
        /// </summary>
        float totalpc = 0;

        /// <summary>
        /// Only stores isNew here; FrmTable_Load acts on it after the binding exists, because
        /// BtnNew needs bs to add its placeholder.
        /// </summary>
        public FrmMaintenance(Guid guid, bool isNew)
        {
            // Must run first: every later line uses controls that InitializeComponent creates.
            InitializeComponent();
            dirtytracker = new WinformsDirtyTracking.DirtyTracker(this);
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Loads the three combo lists from values already stored on cards; its SelectedIndex =
            // 0 also fires the state combo handler, which fills the message text.
            FillCmb();
            this.guid = guid;
            
            Lang.TranslateAllControls(this);
            // The state items are defined in their original language; they are translated here for
            // display, and the code converts them back with Lang.GetOriginal before comparing or
            // saving.
            Lang.TranslateComboBox(CmbMainState);

            // An empty account object rather than null, so Add and Edit can read Tag.Guid and find
            // Guid.Empty when no customer is chosen.
            TxtSelect.Tag = new vwAccoutnSelect();
            MenuPreview.Text = Lang.GetTranslate(MenuPreview.Text);
            MenuDesign.Text = Lang.GetTranslate(MenuDesign.Text);
            // Printer settings are loaded once here; BtnPrint, PrintFromGuid and the label
            // routines read lstData[0] from it.
            tbPrinter.Fill();
            BtnEdit.Visible = true;
            BtnAdd.Visible = false;
            
            // Admins keep the store box enabled; other users need the store-change permission to
            // pick another store.
            if (FrmMain.currentuser.IsAdmin == false)
            {
                TxtStore.Enabled = IsPermissionGranted("السماح بتغيير المستودع");
            }

            this.isNew = isNew;
        }

        /// <summary>
        /// Returns true for admins without a lookup; for other users it returns the PermissionValue
        /// stored for the current user guid and the given permission name.
        /// </summary>
        private bool IsPermissionGranted(String PermissionName)
        {
            if (FrmMain.currentuser.IsAdmin)
                return true;
            else
            {
                // The name is mapped through Lang.GetOriginal, so the lookup uses the
                // original-language key even if a translated name was passed.
                PermissionName = Lang.GetOriginal(PermissionName);
                tbUsersPermissions permiss = tbUsersPermissions.FindBy("UserGuid", FrmMain.currentuser.guid, PermissionName);
                return permiss.PermissionValue;
            }
        }
        /// <summary>
        /// Builds the binding, optionally starts a blank card, and clears the dirty flag so that
        /// the loading itself is never treated as a user change.
        /// </summary>
        private void FrmTable_Load(object sender, EventArgs e)
        {
            InitBinding();
            if (isNew)
            {
                // PerformClick runs BtnNew_Click, which adds the placeholder and fills defaults;
                // the button flags after it repeat what that handler also sets.
                BtnNew.PerformClick();
                BtnAdd.Visible = true;
                BtnEdit.Visible = false;
            }
            // Programmatic fills above changed controls; clearing here means closing right away
            // does not prompt to save.
            dirtytracker.MarkAsClean();
        }

        /// <summary>
        /// Loads every card, binds the list to the navigator and moves to the requested card or,
        /// when none was given, to the last one.
        /// </summary>
        private void InitBinding()
        {
            tbMaintenance.Fill();
            bs = new BindingSource(tbMaintenance.lstData, string.Empty);
            bindingNavigator1.BindingSource = bs;
            
            // Subscribed before the moves below, so MoveLast and the Position assignment reload
            // the form through bs_PositionChanged.
            bs.PositionChanged += new EventHandler(bs_PositionChanged);

            // Fills the form for the first item before moving; with an empty list this is the only
            // call and it sets up a blank card.
            FillForm();
            bs.MoveLast();
            if (!guid.Equals(Guid.Empty))
            {
                // FindIndex searches the loaded list by guid; the binding is set to that index.
                bs.Position = tbMaintenance.lstData.FindIndex(maintenance => maintenance.guid == guid);
            }
        }

        /// <summary>
        /// Runs on each navigator move. A placeholder card gets the user's default store and the
        /// Add state before FillForm reloads the rest.
        /// </summary>
        private void bs_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                tbMaintenance maintenance = (tbMaintenance)bs.Current;
                // An empty guid means the current item is the placeholder from bs.AddNew, not a
                // stored card.
                if (maintenance.guid.Equals(Guid.Empty))
                {
                    // Admins get the store with the fixed guid below; other users get the store
                    // linked to their own user guid. The same choice is repeated in the catch
                    // block, NewFill and BtnNew_Click.
                    tbStore store=new tbStore();
                    if(FrmMain.currentuser.IsAdmin)
                        store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                    else
                        store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
                    TxtStore.Tag = store;
                    TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                    BtnAdd.Visible = true;
                    BtnEdit.Visible = false;
                    BtnDelete.Enabled = false;
                }
                // FillForm then reloads all other controls from the current item, and the form is
                // marked clean because nothing here is a user edit.
                FillForm();
                dirtytracker.MarkAsClean();
            }
            catch
            {
                // If reading the current item or filling the form throws, the store box is still
                // set to the user's default store and the form is marked clean.
                tbStore store=new tbStore();
                if(FrmMain.currentuser.IsAdmin)
                    store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
                else
                    store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                dirtytracker.MarkAsClean();
            }
        }

        /// <summary>
        /// Copies the current card into the controls and shows its part lines; with an empty list
        /// it switches the form to a blank card instead.
        /// </summary>
        private void FillForm()
        {
            if (bs.Count > 0)
            {
                tbMaintenance maintenance = (tbMaintenance)bs.Current;
                // AssignFormValues copies the object's fields into the matching controls; dates,
                // account, state and store need the explicit steps that follow.
                DataGUIAttribute.AssignFormValues(this, maintenance);
                // MainDateD and MainEndDateD hold DateTime ticks, so new DateTime(ticks) gives
                // back the stored moment.
                dtMainDate.Value = new DateTime(maintenance.MainDateD);
                dtMainEndDate.Value = new DateTime(maintenance.MainEndDateD);
                // The time pickers load from the same ticks as the date pickers. Add and Edit
                // join the date pickers' dates with the time pickers' times.
                dtMainDateTime.Value = new DateTime(maintenance.MainDateD);
                dtMainEndDateTime.Value = new DateTime(maintenance.MainEndDateD);

                // The account is looked up by the stored guid and shown as "code-name"; its object
                // goes in the Tag, which Add and Edit read back.
                vwAccoutnSelect vwAccount = vwAccoutnSelect.FindBy("Guid", maintenance.accountguid);
                TxtSelect.Tag = vwAccount;
                TxtSelect.Text = vwAccount.Code.ToString() + "-" + vwAccount.Name;
                TxtMobile.Text = vwAccount.Mobile.ToString();

                // TxtSubject holds the phone number that SendSMSMessage sends to, so it follows
                // the account's mobile.
                TxtSubject.Text = vwAccount.Mobile.ToString();

                // The state is stored in its original language and translated for the combo.
                CmbMainState.Text = Lang.GetTranslate(maintenance.MainState);

                // The store is looked up by the card's StoreGuid and shown as "number-name"; the
                // Tag object is what Add and Edit save.
                tbStore store = tbStore.FindBy("Guid", maintenance.StoreGuid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                
                // Loads this card's part lines into the grid and recomputes the totals.
                FillBillBody(maintenance.guid);
                BtnDelete.Enabled = true;
                BtnEdit.Visible = true;
                BtnAdd.Visible = false;
            }
            else
            {
                // An empty list means there is nothing to show, so the form becomes a blank card
                // ready for Add.
                NewFill();
                BtnDelete.Enabled = false;
                BtnEdit.Visible = false;
                BtnAdd.Visible = true;
                isNew = true;
                CalcBillBody();
            }
        }

        /// <summary>
        /// Resets every control to a blank card with the user's default store, no customer and a
        /// grid of blank rows, then marks the form clean.
        /// </summary>
        private void NewFill()
        {
            // First applies a new object's default values, then clears the controls that the same
            // object describes.
            DataGUIAttribute.AssignFormValues(this, new tbMaintenance());
            DataGUIAttribute.ClearFormControls(this, new tbMaintenance());
            // Reloads the combo lists so that values saved on earlier cards appear as choices.
            FillCmb();
            tbStore store=new tbStore();
            if(FrmMain.currentuser.IsAdmin)
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
            TxtStore.Tag = store;
            TxtStore.Text = store.Number.ToString() + "-" + store.Name;

            // Reset to an empty account object so that Add's Guid.Empty check refuses a save
            // without a customer.
            TxtSelect.Tag =new vwAccoutnSelect();
            
            TxtAddress.Text = string.Empty;
            TxtSelect.Text = string.Empty;
            TxtSubject.Text = string.Empty;
            TxtMobile.Text = string.Empty;

            // Loads the lines for Guid.Empty and pads them with blank rows, giving a grid with no
            // parts.
            FillBillBody(Guid.Empty);
            CalcBillBody();
            dirtytracker.MarkAsClean();
        }

        /// <summary>
        /// Removes placeholder items (empty guid) from the binding, so that saved cards and a
        /// single new placeholder are what remain.
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < bs.Count ; i++)
            {
                tbMaintenance maintenance = (tbMaintenance)bs[i];
                if (maintenance.guid.Equals(Guid.Empty))
                {
                    bs.Remove(maintenance);
                }
            }
        }

        /// <summary>
        /// Starts a new card: blanks the form, replaces any old placeholder with a fresh one, picks
        /// the store and shows the next order number.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            NewFill();
            BtnAdd.Visible = true;
            BtnEdit.Visible = false;
            isNew = true;
            BtnDelete.Enabled = false;
            // Clear runs before AddNew so an earlier placeholder is removed and only the new one
            // stays in the list.
            Clear();
            
            // Drops the time part; a new card takes its time of day from the time picker.
            dtMainDate.Value = dtMainDate.Value.Date;

            tbStore store=new tbStore();
            if(FrmMain.currentuser.IsAdmin)
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            else
                store = tbStore.FindBy("UserGuid", FrmMain.currentuser.guid);
            // A user with the store-change right (admins always have it) starts on the fixed store
            // instead of their own.
            if (IsPermissionGranted("السماح بتغيير المستودع"))
            {
                store = tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"));
            }
            TxtAddress.Text=string.Empty;
            TxtStore.Tag = store;
            TxtStore.Text = store.Number.ToString() + "-" + store.Name;
            
            // AddNew appends a blank tbMaintenance with an empty guid. bs_PositionChanged treats
            // that as a new card and assigns the default store. Mono's AddNew does not move to the
            // new item, so the move is made here.
            bs.AddNew();
            bs.MoveLast();
            string bindPosition = bindingNavigatorPositionItem.Text??"";
            // The navigator keeps the placeholder's one-based position, while the order box
            // shows the stored maximum plus one, the number Add stores.
            int ReportNO = Convert.ToInt32(bindPosition);
            bindingNavigatorPositionItem.Text = ReportNO.ToString()??"";
            // The largest stored OrderNO plus one; if another card is saved first, Add still takes
            // a fresh maximum at save time.
            var OrderNO = tbMaintenance.GetMaxNumber("OrderNO") + 1;
            TxtOrderNo.Text= OrderNO.ToString()??"";
            // Called directly so TxtMessageBody is rebuilt with the new order number, even when
            // the state combo's index does not change.
            CmbMainState_SelectedIndexChanged_1(sender, e);
            TxtOrderNo.Text = OrderNO.ToString();
        }

        /// <summary>
        /// Saves the form as a new card and returns whether it was stored. The card header, its
        /// lines and the commit happen in one transaction; print is true for the Add-and-print
        /// paths.
        /// </summary>
        private bool Add(bool print)
        {
            // Users without the add right are stopped before anything is read or written.
            if (!FrmMain.currentuser.CanAdd)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            tbMaintenance maintenance = new tbMaintenance();

            vwAccoutnSelect vwAccount = (vwAccoutnSelect)TxtSelect.Tag;

            // The Tag still holds the empty account set by NewFill or by clearing the customer, so
            // no customer means no save.
            if (vwAccount.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            maintenance.accountguid = vwAccount.Guid;

            //نسخ القيم
            maintenance.guid = Guid.NewGuid();
            // Runs after the new guid is set; it copies the control values into the object, and
            // the explicit assignments below then override account, store, dates, user and order
            // number.
            DataGUIAttribute.AssignObjectValues(this, maintenance);

            // The store object comes from the Tag set by the store box or by the default-store
            // logic.
            tbStore store = (tbStore)TxtStore.Tag;


            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            maintenance.StoreGuid = store.Guid;
            // Date part from the date picker plus time of day from the time picker; for example a
            // date picker at midnight of some day and a time picker at 14:30 give 14:30 of that
            // day, stored as ticks.
            maintenance.MainDateD = (dtMainDate.Value.Date + dtMainDateTime.Value.TimeOfDay).Ticks;
            maintenance.MainEndDateD = (dtMainEndDate.Value.Date + dtMainEndDateTime.Value.TimeOfDay).Ticks;
            // Cost is read from the object after AssignObjectValues filled it, so zero or a
            // negative cost refuses the save.
            if (maintenance.Cost <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("يجب إدخال تكلفة الصيانة"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A part beyond the stock, for a user without that right, stops the save here.
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                if (!CheckMinMaxQty((Guid)row.Cells[colmatguid.Name].Value, DataGridMain.GetCellNumberValue(row.Index, colqty.Name)))
                    return false;
            }
            maintenance.UserGuid = FrmMain.currentuser.guid;
            // OrderNo is the stored maximum plus one, taken at save time. On a new card TxtOrderNo
            // shows the same number, taken when the card was started.
            maintenance.OrderNo = tbMaintenance.GetMaxNumber("OrderNO") + 1;
            if (ShowConfirmMSG)
            {
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الإضافة ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
                // SendSMSMessage returns false for a missing phone, an empty message or a No
                // answer, and each of these stops the save before anything is written.
                if (!SendSMSMessage())
                    return false;
            }
            // The state is saved in its original language, the form Send_SMS and FillForm compare
            // against.
            maintenance.MainState = Lang.GetOriginal(CmbMainState.Text);
            // Recomputes the totals from the grid so that the shown values match the lines about
            // to be written.
            CalcBillBody();
            //بدء الترانزاكشن
            DBConnectSqlite.StartTransAction();
            // Lines are written before the header, both inside the open transaction; if
            // CommitTransAction returns false the method returns false and the list stays
            // unchanged.
            AddBillBody(maintenance.guid);

            //إضافة الفاتورة 
            maintenance.Insert();

            //إعادة الترانزاكشن
            Guid guidAdded = maintenance.guid;
            if (DBConnectSqlite.CommitTransAction())
            {
                if (print)
                {
                    // Printing happens before bs.Add; PrintFromGuid reads the card back from the
                    // database by its guid, so only the committed data is needed.
                    PrintFromGuid(guidAdded);
                }
                
                // The saved card joins the list, Clear then drops the placeholder, and MoveLast
                // shows the saved card through bs_PositionChanged.
                bs.Add(maintenance);
                ShowConfirm();
                Clear();
                // Prepares the status SMS text for the saved state in the free-message box;
                // nothing is sent here.
                Send_SMS(maintenance,vwAccount);

                bs.MoveLast();
            }
            else
                return false;
            
            // The card now exists, so the form switches to edit mode and is marked clean.
            BtnAdd.Visible = false;
            BtnEdit.Visible = true;
            dirtytracker.MarkAsClean();
            isNew = false;
            
            return true;
        }

        /// <summary>
        /// After a successful save the form moves straight on to a fresh blank card.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (Add(false))
            {
                BtnNew.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }

        /// <summary>
        /// Sends TxtMessageBody to the phone in TxtSubject after asking the user. Returns false
        /// when the phone or text is empty or the user answers No; once a send is attempted it
        /// returns true whatever the status.
        /// </summary>
        private bool SendSMSMessage()
        {
            if (TxtSubject.Text.Trim().Length <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يوجد رقم هاتف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (TxtMessageBody.Text.Trim().Length <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يوجد نص للرسالة"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (MessageBox.Show(Lang.GetTranslate("هل ترغب في إرسال رسالة إلى الجوال ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return false;
            else
            {
                tbSMSSettings.Fill();
                tbSMSSettings cls = tbSMSSettings.lstData[0];
                string messageBody = TxtMessageBody.Text;
                // A status other than "1" is shown to the user through SendSMS.TestResult's text;
                // "1" shows the confirmation dialog.
                string status = SendSMS.SendMessage(TxtSubject.Text, messageBody);

                if (!status.Equals("1"))
                {
                    MessageBox.Show(SendSMS.TestResult(status));
                    
                }
                else
                {
                    FrmConfirm frm = new FrmConfirm();
                    frm.ShowDialog();
                }

                return true;
            }
        }

        /// <summary>
        /// Saves the form's values over the current card and rewrites its lines. Unlike Add, the
        /// order number is not changed and no SMS prompt is shown.
        /// </summary>
        private bool Edit()
        {
            if (!FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            

            // Works on the bound object itself, so the list item holds the new values as soon as
            // they are copied.
            tbMaintenance maintenance = (tbMaintenance)bs.Current;
            vwAccoutnSelect vwAccount = (vwAccoutnSelect)TxtSelect.Tag;
            if (vwAccount.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            //نسخ القيم
            maintenance.accountguid = vwAccount.Guid;

            // Copies the control values into the bound object before the account, date and store
            // values below overwrite their fields.
            DataGUIAttribute.AssignObjectValues(this, maintenance);

            maintenance.MainDateD = (dtMainDate.Value.Date + dtMainDateTime.Value.TimeOfDay).Ticks;
            maintenance.MainEndDateD = (dtMainEndDate.Value.Date + dtMainEndDateTime.Value.TimeOfDay).Ticks;

            tbStore store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            maintenance.StoreGuid = store.Guid;
            if (maintenance.Cost <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("يجب إدخال تكلفة الصيانة"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A part beyond the stock, for a user without that right, stops the save here.
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                if (!CheckMinMaxQty((Guid)row.Cells[colmatguid.Name].Value, DataGridMain.GetCellNumberValue(row.Index, colqty.Name)))
                    return false;
            }
            // The last user to save is recorded on the card.
            maintenance.UserGuid = FrmMain.currentuser.guid;
            if (ShowConfirmMSG)
            {
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
            }
            maintenance.MainState = Lang.GetOriginal(CmbMainState.Text);
            //بدء الترانزاكشن
            DBConnectSqlite.StartTransAction();
            // AddBillBody first deletes all lines stored for this card and then inserts the grid's
            // lines, so rows removed in the grid disappear from the database too.
            AddBillBody(maintenance.guid);

            //تعديل السجل 
            maintenance.Update();

            //إعادة الترانزاكشن
            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
                // Prepares the SMS text for the card's state in the free-message box after the
                // commit.
                Send_SMS(maintenance,vwAccount);
                
                dirtytracker.MarkAsClean();
                isNew = false;
            }
            else
                return false;
            return true;
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Deletes the current card and its lines after a rights check and a confirmation, then
        /// moves to a fresh blank card.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (!FrmMain.currentuser.CanDelete)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            tbMaintenance maintenance = (tbMaintenance)bs.Current;

            
            //بدء الترانزاكشن
            tbMaintenaceBody tbBody = new tbMaintenaceBody();
            DBConnectSqlite.StartTransAction();

            // The card's lines are deleted first and then the header, both in one transaction.
            tbBody.DeleteBy("ParentGuid", maintenance.guid);

            maintenance.Delete();
            
            //إعادة الترانزاكشن
            if (DBConnectSqlite.CommitTransAction())
            {
                // Only runs when the commit succeeds; otherwise the list and the form are left as
                // they were.
                bs.RemoveCurrent();
                bs.MoveLast();
                ShowConfirm();
                Clear();
                BtnNew.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }

        /// <summary>
        /// Close raises FormClosing, so SimulatExit still offers to save pending changes.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowConfirm()
        {
            FrmConfirm frm = new FrmConfirm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Fills the company, model and operator combos with the distinct values stored on cards,
        /// leaving their text empty.
        /// </summary>
        private void FillCmb()
        {
            CmbCompany.Items.Clear();
            CmbCompany.Items.AddRange(tbMaintenance.GetUniqueList("Company").ToArray());
            CmbCompany.Text = string.Empty;

            CmbModel.Items.Clear();
            CmbModel.Items.AddRange(tbMaintenance.GetUniqueList("Model").ToArray());
            CmbModel.Text = string.Empty;

            CmbOperator.Items.Clear();
            CmbOperator.Items.AddRange(tbMaintenance.GetUniqueList("Operator").ToArray());
            CmbOperator.Text = string.Empty;
            // The state combo is a drop-down list, so index 0 selects the first state; changing it
            // fires the handler that sets the message text.
            CmbMainState.SelectedIndex = 0;
        }

        /// <summary>
        /// Prepares the card report for the current card. It loads the card, its lines and its
        /// account into the static tables, swaps in the shared header and footer bands, and
        /// registers the data.
        /// </summary>
        private bool Readyreport(FastReport.Report rpt)
        {
            // Current is null only when the list is empty; an unsaved placeholder passes this
            // check and the report is prepared for its empty guid.
            if (this.bs.Current == null)
            {
                MessageBox.Show("يجب حفظ الفاتورة أولا", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                tbMaintenance maintenance = (tbMaintenance)bs.Current;
                
                Reports.InitReport(rpt, "Maintenance.frx", false);

                // Each Fill loads its static dtData, which RegisterData below hands to the report,
                // so the fills must run first.
                tbMaintenance.Fill(maintenance.guid);
                vwMaintenaceBody.Fill("parentguid", maintenance.guid);
                tbAccount.Fill(maintenance.accountguid);
                FastReport.Report rptHeader = new FastReport.Report();

                Reports.InitReport(rptHeader, "header.frx", false);
                FastReport.Report rptFooter = new FastReport.Report();

                Reports.InitReport(rptFooter, "footer.frx", false);
                // The header and footer bands come from separate report files so every report uses
                // the same ones.
                FastReport.ReportPage page = rpt.AllObjects.OfType<FastReport.ReportPage>().First();
                // A band is replaced only when the report page already has one; a page without a
                // title band stays without one.
                if (page.ReportTitle != null)
                    page.ReportTitle = rptHeader.AllObjects.OfType<FastReport.ReportTitleBand>().First();
                if (page.PageFooter != null)
                    page.PageFooter = rptFooter.AllObjects.OfType<FastReport.PageFooterBand>().First();
                rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

                // These names must match the data source names the report file uses.
                rpt.RegisterData(tbMaintenance.dtData, "فاتورة");
                rpt.RegisterData(tbAccount.dtData, "accdata");
                rpt.RegisterData(vwMaintenaceBody.dtData, "bodydata");
                
                return true;
            }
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

        /// <summary>
        /// Prints the card report and, when the printer settings ask for it, also prints the label
        /// through the label button's handler.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();

            if (Readyreport(rpt))
            {
                rpt.Print();
                // Reads the first printer settings row loaded in the constructor.
                if (tbPrinter.lstData[0].PrintOnAdd)
                {
                    kryptonDropButton1.PerformClick();
                }
            }
        }
        /// <summary>
        /// Prints the card report for a saved card without a print dialog, then the label when
        /// PrintOnAdd is set.
        /// </summary>
        private void PrintFromGuid(Guid guid)
        {
            FastReport.Report rpt = new FastReport.Report();
            // The card is read from the database by guid, not from the binding.
            tbMaintenance maintenance = tbMaintenance.FindBy("Guid", guid);
            Reports.InitReport(rpt, "Maintenance.frx", false);

            tbMaintenance.Fill(maintenance.guid);
            vwMaintenaceBody.Fill("parentguid", maintenance.guid);
            tbAccount.Fill(maintenance.accountguid);
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            FastReport.Report rptHeader = new FastReport.Report();

            Reports.InitReport(rptHeader, "header.frx", false);
            FastReport.Report rptFooter = new FastReport.Report();

            Reports.InitReport(rptFooter, "footer.frx", false);
            FastReport.ReportPage page = rpt.AllObjects.OfType<FastReport.ReportPage>().First();
            if (page.ReportTitle != null)
                page.ReportTitle = rptHeader.AllObjects.OfType<FastReport.ReportTitleBand>().First();
            if (page.PageFooter != null)
                page.PageFooter = rptFooter.AllObjects.OfType<FastReport.PageFooterBand>().First();

            rpt.RegisterData(tbMaintenance.dtData, "فاتورة");
            rpt.RegisterData(tbAccount.dtData, "accdata");
            rpt.RegisterData(vwMaintenaceBody.dtData, "bodydata");

            // Prints straight to the report's printer without asking the user.
            rpt.PrintSettings.ShowDialog = false;
            rpt.Print();

            if (tbPrinter.lstData[0].PrintOnAdd)
            {
                PrintLabelFromGuid(guid);
            }
        }

        /// <summary>
        /// Prints the label for a saved card on the label printer from the settings, without a
        /// print dialog.
        /// </summary>
        private void PrintLabelFromGuid(Guid guid)
        {
            FastReport.Report rpt = new FastReport.Report();
            tbMaintenance maintenance = tbMaintenance.FindBy("Guid", guid);
            Reports.InitReport(rpt, "label.frx", false);

            // The card just saved, not bs.Current: on add that is still the unsaved placeholder.
            tbMaintenance.Fill(maintenance.guid);
            vwMaintenaceBody.Fill("parentguid", maintenance.guid);
            tbAccount.Fill(maintenance.accountguid);
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);


            // The label report uses the data name "data" for the card, where the card report uses
            // another name.
            rpt.RegisterData(tbMaintenance.dtData, "data");
            rpt.RegisterData(tbAccount.dtData, "accdata");
            rpt.RegisterData(vwMaintenaceBody.dtData, "bodydata");


            rpt.PrintSettings.Printer = tbPrinter.lstData[0].LabelPrinter;
            
            rpt.PrintSettings.ShowDialog = false;
            rpt.Print();
        }

        /// <summary>
        /// Keyboard shortcuts: F6 adds, F7 starts a new card, F9 adds and prints, F8 saves changes.
        /// Add shortcuts work only while BtnAdd is visible and F8 only while BtnEdit is visible.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.F6)
            {
                
                if (BtnAdd.Visible)
                    BtnAdd.PerformClick();

            }
            else if (keyData == Keys.F7)
            {
            
                BtnNew.PerformClick();

            }
            else if (keyData == Keys.F9)
            {
                if (BtnAdd.Visible)

                    if (Add(true))
                        BtnNew.PerformClick();
            }
            else if (keyData == Keys.F8)
            {
                if (BtnEdit.Visible)

                    Edit();

            }
            
            // The base call always runs, so these keys still reach the focused control afterwards.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true to keep the form open. With pending changes, Yes saves without more prompts
        /// through Add or Edit, and a failed save keeps the form open; Cancel keeps it open; No
        /// closes without saving.
        /// </summary>
        private bool SimulatExit()
        {
            if (dirtytracker.IsDirty)
            {
                DialogResult dlgres = MessageBox.Show(Lang.GetTranslate("هل تريد حفظ التغيرات ؟"), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dlgres == DialogResult.Yes)
                {
                    // Turned off so that Add and Edit save without a second confirmation and Add
                    // skips the SMS prompt.
                    ShowConfirmMSG = false;
                    if (BtnAdd.Visible)
                    {
                        if (Add(false) == false)
                        {
                            return true;
                        }
                    }
                    else if (BtnEdit.Visible)
                    {
                        if (Edit() == false)
                        {
                            return true;
                        }
                    }
                }
                else if (dlgres == DialogResult.Cancel)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The closing is cancelled whenever SimulatExit returns true.
        /// </summary>
        private void FrmMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool cancel = SimulatExit();
            e.Cancel = cancel;
        }

        /// <summary>
        /// Enter looks up accounts by the typed name: one match is taken at once, none or several
        /// open the picker. Delete clears the customer.
        /// </summary>
        private void TxtSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Fill runs the name search and leaves the rows in vwAccoutnSelect.dtData, which
                // this method and ShowSelect read.
                vwAccoutnSelect.Fill("name", TxtSelect.Text);
                if (vwAccoutnSelect.dtData.Rows.Count == 1)
                {
                    vwAccoutnSelect vwAccount = vwAccoutnSelect.FindBy("guid", (Guid)vwAccoutnSelect.dtData.Rows[0]["guid"]);
                    
                    
                    TxtSelect.Tag = vwAccount;
                    TxtSelect.Text = vwAccount.Code.ToString() + "-" + vwAccount.Name;
                    TxtMobile.Text = vwAccount.Mobile.ToString();
                    // The phone also goes to TxtSubject, the number an SMS is sent to.
                    TxtSubject.Text = vwAccount.Mobile.ToString();
                    TxtAddress.Text = vwAccount.Address;
                    
                    
                }
                else if (vwAccoutnSelect.dtData.Rows.Count == 0)
                {
                    // With no match, the data is reloaded for a single-space search before the
                    // picker opens on it.
                    vwAccoutnSelect.Fill("name", " ");
                    ShowSelect();
                }
                else
                {
                    ShowSelect();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // The empty account object makes Add and Edit refuse a save until a customer is
                // chosen again.
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
                TxtMobile.Text = string.Empty;
                TxtAddress.Text = string.Empty;
                
                
            }
        }

        /// <summary>
        /// Opens the picker on the rows already in vwAccoutnSelect.dtData and copies the chosen
        /// account into the customer fields.
        /// </summary>
        private void ShowSelect()
        {
            FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelect), vwAccoutnSelect.dtData, false);
            if(frm.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect vwAccount = vwAccoutnSelect.FindBy("guid", frm.guid);

                TxtSelect.Tag = vwAccount;
                TxtSelect.Text = vwAccount.Code.ToString() + "-" + vwAccount.Name;
                TxtMobile.Text = vwAccount.Mobile.ToString();
                TxtSubject.Text = vwAccount.Mobile.ToString();
                TxtAddress.Text = vwAccount.Address;
               
            }
            else
            {
                // Cancelling the picker clears the customer, even if one was chosen before.
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
                TxtMobile.Text = string.Empty;
                TxtAddress.Text = string.Empty;
                
                
            }
        }

        /// <summary>
        /// The search button runs the same path as pressing Enter in the customer box.
        /// </summary>
        private void BtnSeacrh_Click(object sender, EventArgs e)
        {
            TxtSelect_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Store lookup by typed name, with the same one, none and several match rules as the
        /// customer box.
        /// </summary>
        private void TxtStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbStore.Fill("name", TxtStore.Text);
                if (tbStore.dtData.Rows.Count == 1)
                {
                    tbStore store = tbStore.FindBy("guid", (Guid)tbStore.dtData.Rows[0]["guid"]);
                    TxtStore.Tag = store;
                    TxtStore.Text = store.Number.ToString() + "-" + store.Name;
                }
                else if (tbStore.dtData.Rows.Count == 0)
                {
                    tbStore.Fill("name", " ");
                    ShowSelectStore();
                }
                else
                {
                    ShowSelectStore();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete leaves an empty store, which Add and Edit refuse.
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens the store picker on tbStore.dtData; cancelling leaves no store selected.
        /// </summary>
        private void ShowSelectStore()
        {
            FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار مستودع"), typeof(tbStore), tbStore.dtData, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                tbStore store = tbStore.FindBy("guid", frm.guid);
                TxtStore.Tag = store;
                TxtStore.Text = store.Number.ToString() + "-" + store.Name;
            }
            else
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }
        private void BtnSeacrhStore_Click(object sender, EventArgs e)
        {
            TxtStore_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Loads the lines of a card and pads them with blank rows up to 51. For example with 3
        /// stored lines, count is 47 and n is 3, so the loop adds rows numbered 4 to 51.
        /// </summary>
        private void FillBillBody(Guid parentguid)
        {
            vwMaintenaceBody.Fill("parentguid", parentguid);
            int count = 50 - vwMaintenaceBody.dtData.Rows.Count;
            int n = 50 - count;
            for (int i = n; i <= 50 ; i++)
            {
                // Values follow the column order of vwMaintenaceBody.dtData: three guids, the line
                // number, empty material text, three nulls and an empty note. The empty matguid is
                // what marks a row as blank everywhere else.
                vwMaintenaceBody.dtData.Rows.Add(new object[] { Guid.Empty, Guid.Empty, Guid.Empty, i + 1, string.Empty, null, null, null, string.Empty });
            }
            // The grid shows the static table itself, so later edits in the grid change
            // vwMaintenaceBody.dtData.
            DataGridMain.DataSource = vwMaintenaceBody.dtData;

            CalcBillBody();
        }

        /// <summary>
        /// Empties one grid row while keeping 51 rows: the row is removed, a blank one is appended,
        /// and all rows are renumbered. For example clearing index 2 shifts the later rows up and
        /// the numbers run 1 to 51 again.
        /// </summary>
        private void ClearDataGridRow(int rowindex)
        {
            vwMaintenaceBody.dtData.Rows.RemoveAt(rowindex);
            vwMaintenaceBody.dtData.Rows.Add(new object[] { Guid.Empty, Guid.Empty, Guid.Empty, rowindex, string.Empty, null, null, null, string.Empty });
            // Renumbering assumes 51 rows, indexes 0 to 50, as FillBillBody builds.
            for (int i = 0; i <= 50; i++)
            {
                DataGridMain[colNo.Name, i].Value = i + 1;
            }
            CalcBillBody();
        }

        /// <summary>
        /// Sums the lines that have a material. The fee for each line, price × FeePercent ×
        /// quantity / 100, goes to TxtExtraVal; line totals go to totalpc and TxtPCCost; CalcPay
        /// then updates the balances.
        /// </summary>
        private void CalcBillBody()
        {
            decimal stotPC = 0;
            decimal price = 0;
            decimal sival = 0;
            totalpc = 0;
            float total = 0;                                                      
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                Guid matguid = (Guid)row.Cells[colmatguid.Name].Value;
                // Blank padding rows have an empty matguid and add nothing.
                if (matguid.Equals(Guid.Empty))
                    continue;
                // A total that does not parse as a float leaves total at 0 for that row.
                float.TryParse(row.Cells[coltotal.Name].Value.ToString(), out total);

                tbMat mats = tbMat.FindBy("Guid", matguid);

                decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out sival);
                decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                // For example price 200, FeePercent 15 and quantity 2 give 200 × 15 × 2 / 100 =
                // 60.
                stotPC += price * mats.FeePercent * sival / 100;
                totalpc += total; 
            }

            TxtExtraVal.Text = stotPC.ToString(DataGUIAttribute.CurrencyFormat);
            TxtPCCost.Text = string.Format("{0:N2}", totalpc);
            CalcPay();
        }
        /// <summary>
        /// Works from the text boxes: the remaining amount is labour cost + parts cost + fee −
        /// payment, and profit is labour cost − parts cost. For example 100 + 400 + 60 − 150 = 410
        /// remaining, and 100 − 400 = −300 profit.
        /// </summary>
        private void CalcPay()
        {
            decimal payment = 0;
            // Text that does not parse as a decimal counts as 0, so an empty payment box means
            // nothing has been paid.
            decimal.TryParse(TxtPayment.Text, out payment);
            decimal lbcost = 0;
            decimal.TryParse(TxtCost.Text, out lbcost);
            decimal pccost = 0;
            decimal.TryParse(TxtPCCost.Text, out pccost);
            decimal extraval = 0;
            decimal.TryParse(TxtExtraVal.Text, out extraval);
            TxtRemain.Text = (lbcost + pccost + extraval - payment).ToString(DataGUIAttribute.CurrencyFormat);
            LblTotalNet.Text = (lbcost + pccost + extraval - payment).ToString(DataGUIAttribute.CurrencyFormat);
            TxtProfits.Text = (lbcost - pccost).ToString(DataGUIAttribute.CurrencyFormat);
        }
        /// <summary>
        /// Rewrites the stored lines of a card from the grid: all existing lines for the parent are
        /// deleted, then each row with a material is inserted with a new guid and a running number.
        /// </summary>
        private void AddBillBody(Guid parentguid)
        {
            int number = 1;
            tbMaintenaceBody body = new tbMaintenaceBody(); 

            body.parentguid = parentguid;
            // Deleting first means lines removed or changed in the grid leave no older copies
            // behind.
            body.DeleteBy("ParentGuid", parentguid);

            CalcBillBody();
            float price = 0;
            float qty = 0;
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                float.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                float.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                Guid matguid = (Guid)row.Cells[colmatguid.Name].Value;
                tbMaintenaceBody addbody = new tbMaintenaceBody();
                addbody.guid = Guid.NewGuid();
                addbody.parentguid = parentguid;
                // Numbers count only the inserted rows; for example materials in grid rows 1 and 3
                // are stored as numbers 1 and 2.
                addbody.number = number;
                addbody.matguid = matguid;
                addbody.qty = qty;
                addbody.price = price;
                addbody.note = row.Cells[colnote.Name].Value.ToString();
                
                // Add and Edit have already refused a part beyond the stock, so this check passes.
                CheckMinMaxQty(matguid, qty);
                

                // Blank rows are neither inserted nor counted.
                if (!matguid.Equals(Guid.Empty))
                {
                    if (!matguid.Equals(Guid.Empty))
                    {
                        addbody.Insert();
                    }
                    number++;
                }
                
            }
        }

        /// <summary>
        /// Handles a finished cell edit by column index: 4 picks a material, 5 and 6 recompute the
        /// line total. The indexes follow the column order set in InitializeComponent, so
        /// reordering columns breaks this switch.
        /// </summary>
        private void DataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float qty = 0;
            float price = 0;

            tbMat tbMat = new tbMat();
            switch (e.ColumnIndex)
            {
                // Material column: the typed text is searched, and a single match is taken;
                // several matches open the picker on them, none opens it on the full list.
                case 4:
                    string txt = DataGridMain.CurrentCell.Value.ToString();
                    tbMat.Fill(txt);
                    if (tbMat.dtData.Rows.Count == 1)
                    {
                        tbMat = tbMat.FindBy("guid", (Guid)tbMat.dtData.Rows[0]["guid"]);
                    }
                    else if (tbMat.dtData.Rows.Count > 1)
                    {
                        FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار صنف"), typeof(tbMat), tbMat.dtData, false);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            tbMat = tbMat.FindBy("guid", frm.guid);
                        }
                    }
                    else
                    {
                        // With no match the material table is reloaded for a single-space search
                        // before the picker opens.
                        tbMat.Fill(" ");
                        FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار صنف"), typeof(tbMat), tbMat.dtData, false);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            tbMat = tbMat.FindBy("guid", frm.guid);
                        }
                    }

                    // If nothing was chosen the row keeps its old values.
                    if (!tbMat.Guid.Equals(Guid.Empty))
                    {
                        DataGridMain.CurrentCell.Value = tbMat.code + "-" + tbMat.name;
                        DataGridMain[colmatguid.Name, e.RowIndex].Value = tbMat.Guid;
                        DataGridMain[colqty.Name, e.RowIndex].Value = 1;
                        // A new line starts at quantity 1 and the material's BuyPrice.
                        DataGridMain[colprice.Name, e.RowIndex].Value = DataGridMain[colprice.Name, e.RowIndex].Value = tbMat.BuyPrice;
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        // For example BuyPrice 25 and quantity 1 give a total of 25; changing the
                        // quantity to 3 then gives 75.
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                        DataGridMain.MoveToNextRow();
                        DataGridMain.MoveToFirstColumn();
                    }
                    break;
                // Quantity column: the total is recomputed from the current quantity and price.
                case 5:
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                    break;
                // Price column: the total is recomputed, then the cursor moves one column to the
                // left.
                case 6:
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                    DataGridMain.MoveToLeftColumn();
                    break;
                default:
                    break;
            }
            
            // Moves the cursor leftward, staying between the first visible column plus one and the
            // last visible column.
            DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            // Totals are refreshed after each cell edit.
            CalcBillBody();

        }


        /// <summary>
        /// Admins and users with the negative-sale right always pass. Other users are refused when
        /// the quantity is more than the stock shown by vwMatQty; for example stock 2 and quantity
        /// 3 give −1 and a warning naming the material.
        /// </summary>
        private bool CheckMinMaxQty(Guid matguid, float qty)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusSell)
                return true;
            tbMat mats = tbMat.FindBy("Guid", matguid);
            vwMatQty vwMat = vwMatQty.FindBy("Guid", matguid);
            if (vwMat.qty - qty < 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بالسالب") + Environment.NewLine + " الصنف " + mats.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses a price below the material's BuyPrice unless the user is an admin or has the
        /// below-cost price right.
        /// </summary>
        private bool CheckMinPrice(Guid matguid, decimal price)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusPrice)
                return true;
            tbMat mats = tbMat.FindBy("Guid", matguid);
            if (mats.BuyPrice > price)
            {
                    MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بسعر أقل من سعر الشراء") + Environment.NewLine + " الصنف " + mats.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A MinPrice of 0 means no floor; otherwise a lower price is refused for every user. For
        /// example MinPrice 50 and price 45 are refused.
        /// </summary>
        private bool CheckMinPriceSet(Guid matguid, decimal price)
        {
            tbMat mats = tbMat.FindBy("Guid", matguid);
            if (mats.MinPrice != 0)
            {
                if (mats.MinPrice > price)
                {
                    MessageBox.Show(Lang.GetTranslate("لا يمكن البيع بأقل من السعر المسموح") + Environment.NewLine + " الصنف " + mats.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Enter moves to the next cell the same way a finished edit does; Delete in the material
        /// column clears the whole row.
        /// </summary>
        private void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            }
            if (e.KeyData == Keys.Delete)
            {
                // Column 4 is the material column; Delete elsewhere has no effect here.
                if (DataGridMain.CurrentCell.ColumnIndex == 4)
                {
                    ClearDataGridRow(DataGridMain.CurrentRow.Index);
                    CalcBillBody();
                }
            }
        }

        /// <summary>
        /// Columns 3 (the hidden material guid) and 7 (the computed line total) cannot be edited by
        /// hand.
        /// </summary>
        private void DataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 3 || e.ColumnIndex == 7)
                e.Cancel = true;
        }

        /// <summary>
        /// Opens the account form for a new account and, if it returns OK, selects that account as
        /// the customer.
        /// </summary>
        private void BtnNewAgent_Click(object sender, EventArgs e)
        {
            FrmAccount frm = new FrmAccount(Guid.Empty, true, true);

            if ( frm.ShowDialog() == DialogResult.OK)
            {
                vwAccoutnSelect vwAccount = vwAccoutnSelect.FindBy("Guid", frm.AddedGuid);

                TxtSelect.Tag = vwAccount;
                TxtSelect.Text = vwAccount.Code.ToString() + "-" + vwAccount.Name;
                TxtMobile.Text = vwAccount.Mobile.ToString();
                TxtSubject.Text = vwAccount.Mobile.ToString();

            }
        }

        /// <summary>
        /// Saves and prints; unlike BtnAdd it leaves the saved card on screen instead of starting a
        /// new one.
        /// </summary>
        private void BtnAddPrint_Click(object sender, EventArgs e)
        {
            if (Add(true))
                dirtytracker.MarkAsClean();
        }

        /// <summary>
        /// Fills the free-message box with the settings template for the card's state, with the
        /// placeholders replaced. It only prepares the text; SendSMSMessage does the sending.
        /// </summary>
        private void Send_SMS(tbMaintenance maintenance, vwAccoutnSelect account)
        {
            tbSMSSettings.Fill();                                               
            // The account's mobile is written into the loaded settings object and then shown in
            // TxtSubject below.
            tbSMSSettings.lstData[0].Mobile = account.Mobile;
            if (tbSMSSettings.lstData[0].ShowMainMessage)
            {
                string messageBody = string.Empty;
                
                // Compares against the original-language state that Add and Edit save; a state
                // matching none of the four leaves the message empty.
                if (maintenance.MainState.Equals("قيد الصيانة"))
                {
                    // Each placeholder is replaced with the card's value; dates use the
                    // day/month/year and 24-hour time format, and the cost and order number use
                    // their default ToString.
                    messageBody = tbSMSSettings.lstData[0].MainMessageExe
                        .Replace("%العميل%", account.Name)
                        .Replace("%رقم الطلب%", maintenance.OrderNo.ToString())
                        .Replace("%التكلفة%", maintenance.Cost.ToString())                          
                        .Replace("%التاريخ%", maintenance.MainDate.ToString("dd/MM/yyyy HH:mm"))    
                        .Replace("%تاريخ التسليم%", maintenance.MainEndDate.ToString("dd/MM/yyyy HH:mm")) 
                        .Replace("%الصيانة%", maintenance.MainState);                                 
                }
                else if (maintenance.MainState.Equals("تم الإصلاح"))
                {
                    messageBody = tbSMSSettings.lstData[0].MainMessageReady
                        .Replace("%العميل%", account.Name)
                        .Replace("%رقم الطلب%", maintenance.OrderNo.ToString())
                        .Replace("%التكلفة%", maintenance.Cost.ToString())                          
                        .Replace("%التاريخ%", maintenance.MainDate.ToString("dd/MM/yyyy HH:mm"))    
                        .Replace("%تاريخ التسليم%", maintenance.MainEndDate.ToString("dd/MM/yyyy HH:mm")) 
                        .Replace("%الصيانة%", maintenance.MainState);                             
                }
                else if (maintenance.MainState.Equals("تم التسليم"))
                {
                    messageBody = tbSMSSettings.lstData[0].MainMessageRec
                        .Replace("%العميل%", account.Name)
                        .Replace("%رقم الطلب%", maintenance.OrderNo.ToString())
                        .Replace("%التكلفة%", maintenance.Cost.ToString())                           
                        .Replace("%التاريخ%", maintenance.MainDate.ToString("dd/MM/yyyy HH:mm"))     
                        .Replace("%تاريخ التسليم%", maintenance.MainEndDate.ToString("dd/MM/yyyy HH:mm"))    
                        .Replace("%الصيانة%", maintenance.MainState);                                
                }
                else if (maintenance.MainState.Equals("لا يمكن إصلاحه"))
                {
                    messageBody = tbSMSSettings.lstData[0].MainMessageFail
                        .Replace("%العميل%", account.Name)                                        
                        .Replace("%رقم الطلب%", maintenance.OrderNo.ToString())              
                        .Replace("%التكلفة%", maintenance.Cost.ToString())                         
                        .Replace("%التاريخ%", maintenance.MainDate.ToString("dd/MM/yyyy HH:mm"))    
                        .Replace("%تاريخ التسليم%", maintenance.MainEndDate.ToString("dd/MM/yyyy HH:mm")) 
                        .Replace("%الصيانة%", maintenance.MainState);                            
                }
                Mobile = tbSMSSettings.lstData[0].Mobile;
                TxtSubject.Text = tbSMSSettings.lstData[0].Mobile;
                TxtMessageBody.Text = messageBody;
                
                
            }
        }

        /// <summary>
        /// Recomputes totals on each change, so the balances follow the labour cost as it is typed.
        /// </summary>
        private void TxtCost_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        /// <summary>
        /// Recomputes totals on each change of the payment.
        /// </summary>
        private void TxtPayment_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        /// <summary>
        /// Previews the label for the current card.
        /// </summary>
        private void kryptonContextMenuItem1_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();

            if (Readyreportlabel(rpt))
                rpt.Show();
        }

        /// <summary>
        /// Opens the label report in the designer.
        /// </summary>
        private void kryptonContextMenuItem2_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();

            if (Readyreportlabel(rpt))
                Reports.DesignReport(rpt);
        }

        /// <summary>
        /// Prints the label for the current card without a dialog.
        /// </summary>
        private void kryptonDropButton1_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();

            if (Readyreportlabel(rpt))
                rpt.Print();
        }

        /// <summary>
        /// Prepares the label report for the current card on the label printer, with no print
        /// dialog; unlike Readyreport it adds no header or footer bands.
        /// </summary>
        private bool Readyreportlabel(FastReport.Report rpt)
        {
            if (this.bs.Current == null)
            {
                MessageBox.Show("يجب حفظ الفاتورة أولا", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                tbMaintenance maintenance = (tbMaintenance)bs.Current;
                
                Reports.InitReport(rpt, "label.frx", false);

                tbMaintenance.Fill(maintenance.guid);
                vwMaintenaceBody.Fill("parentguid", maintenance.guid);
                tbAccount.Fill(maintenance.accountguid);
                rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
                
                
                rpt.RegisterData(tbMaintenance.dtData, "data");
                rpt.RegisterData(tbAccount.dtData, "accdata");
                rpt.RegisterData(vwMaintenaceBody.dtData, "bodydata");

                // These printer settings apply to preview and design too, since the same method
                // prepares all three.
                rpt.PrintSettings.Printer = tbPrinter.lstData[0].LabelPrinter;
                
                rpt.PrintSettings.ShowDialog = false;

                return true;
            }
        }

        /// <summary>
        /// This and the other empty handlers below are attached to control events in
        /// InitializeComponent; removing one also needs removing its subscription there.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void TxtMessageBody_TextChanged(object sender, EventArgs e)
        {

        }

        private void TxtOrderNo_TextChanged(object sender, EventArgs e)
        {

        }

        private void LblID_Paint(object sender, PaintEventArgs e)
        {

        }

        private void kryptonLabel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TxtIMEI_TextChanged(object sender, EventArgs e)
        {

        }

        private void LblCompany_Paint(object sender, PaintEventArgs e)
        {

        }

        private void CmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void LblModel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TxtSelect_TextChanged(object sender, EventArgs e)
        {

        }

        private void LblAgent_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LblMobile_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TxtMobile_TextChanged(object sender, EventArgs e)
        {

        }

        private void TxtAddress_TextChanged(object sender, EventArgs e)
        {

        }

        private void kryptonLabel12_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LblOperator_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dtMainDateTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dtMainEndDateTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void kryptonLabel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void kryptonLabel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dtMainEndDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dtMainDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the default message text for the chosen state, using the order number currently
        /// in TxtOrderNo.
        /// </summary>
        private void CmbMainState_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The selected item is mapped back to its original-language text before comparing;
            // with no selection the text is empty and no branch matches.
            string state = Lang.GetOriginal(CmbMainState.SelectedItem?.ToString()??"");

            if (state.Equals("قيد الصيانة"))
            {
                TxtMessageBody.Text = "عزيزي العميل تم استلام جهازك ورقم الصيانة هو: "+TxtOrderNo.Text;
            }
            else if (state.Equals("تم الإصلاح"))
            {
                TxtMessageBody.Text = "عزيزي العميل تم اصلاح جهازك رقم الصيانة هو: "+TxtOrderNo.Text+" يرجى الاستلام";
            }
            else if (state.Equals("تم التسليم"))
            {
                TxtMessageBody.Text = "عزيزي العميل شكرا لتعاملك معنا";
            }
            else if (state.Equals("لا يمكن إصلاحه"))
            {
                TxtMessageBody.Text = "عزيزي العميل جهازك لا يمكن اصلاحه ورقم الصيانة: "+TxtOrderNo.Text;
            }
        }

        /// <summary>
        /// Sends the free message on demand; the result changes nothing on the form.
        /// </summary>
        private void sendBtu_Click(object sender, EventArgs e)
        {
            if (!SendSMSMessage())
            {

            }
        }

        private void TxtCode1_TextChanged(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorPositionItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// Creates and lays out all controls and attaches their handlers. The grid's column order
        /// fixes the indexes used in DataGrid_CellEndEdit and DataGrid_CellBeginEdit, and the state
        /// combo's items here are the original-language values the code compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenance));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sendBtu = new KryptonButton();
            this.TxtMessageBody = new KryptonTextBox();
            this.LblBody = new KryptonLabel();
            this.LblSubject = new KryptonLabel();
            this.TxtSubject = new KryptonTextBox();
            this.kryptonLabel12 = new KryptonLabel();
            this.TxtAddress = new KryptonTextBox();
            this.kryptonLabel11 = new KryptonLabel();
            this.TxtSecretCode = new KryptonTextBox();
            this.LblNet = new KryptonLabel();
            this.LblTotalNet = new KryptonLabel();
            this.TxtRemain = new KryptonTextBox();
            this.kryptonLabel9 = new KryptonLabel();
            this.TxtProfits = new KryptonTextBox();
            this.kryptonLabel10 = new KryptonLabel();
            this.TxtPayment = new KryptonTextBox();
            this.LblPCCost = new KryptonLabel();
            this.TxtPCCost = new KryptonTextBox();
            this.TxtExtraVal = new KryptonTextBox();
            this.TxtOrderNo = new KryptonTextBox();
            this.kryptonLabel7 = new KryptonLabel();
            this.LblNote = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.LblID = new KryptonLabel();
            this.LblRegDate = new KryptonLabel();
            this.TxtNote = new KryptonTextBox();
            this.TxtIssue = new KryptonTextBox();
            this.dtMainEndDateTime = new System.Windows.Forms.DateTimePicker();
            this.LblCost = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.LblOperator = new KryptonLabel();
            this.dtMainDateTime = new System.Windows.Forms.DateTimePicker();
            this.TxtCost = new KryptonTextBox();
            this.kryptonLabel5 = new KryptonLabel();
            this.CmbOperator = new KryptonComboBox();
            this.LblMobile = new KryptonLabel();
            this.dtMainDate = new System.Windows.Forms.DateTimePicker();
            this.TxtMobile = new KryptonTextBox();
            this.LblAgent = new KryptonLabel();
            this.CmbModel = new KryptonComboBox();
            this.TxtSelect = new KryptonTextBox();
            this.BtnNewAgent = new ButtonSpecAny();
            this.BtnSearch = new ButtonSpecAny();
            this.LblModel = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.CmbCompany = new KryptonComboBox();
            this.dtMainEndDate = new System.Windows.Forms.DateTimePicker();
            this.LblCompany = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.TxtIMEI = new KryptonTextBox();
            this.CmbMainState = new KryptonComboBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TxtStore = new KryptonTextBox();
            this.BtnStore = new ButtonSpecAny();
            this.kryptonLabel8 = new KryptonLabel();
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
            this.kryptonDropButton1 = new KryptonDropButton();
            this.kryptonContextMenu1 = new KryptonContextMenu();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new KryptonContextMenuItem();
            this.BtnAddPrint = new KryptonButton();
            this.BtnPrint = new KryptonDropButton();
            this.MenuReport = new KryptonContextMenu();
            this.MenuContextReport = new KryptonContextMenuItems();
            this.MenuPreview = new KryptonContextMenuItem();
            this.MenuDesign = new KryptonContextMenuItem();
            this.BtnCancel = new KryptonButton();
            this.BtnDelete = new KryptonButton();
            this.BtnEdit = new KryptonButton();
            this.BtnNew = new KryptonButton();
            this.BtnAdd = new KryptonButton();
            this.DataGridMain = new DataGridViewEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmatguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PnlMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbMainState)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.tabControl1);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 28);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(696, 621);
            this.PnlMain.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(696, 621);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.kryptonLabel12);
            this.tabPage1.Controls.Add(this.TxtAddress);
            this.tabPage1.Controls.Add(this.kryptonLabel11);
            this.tabPage1.Controls.Add(this.TxtSecretCode);
            this.tabPage1.Controls.Add(this.LblNet);
            this.tabPage1.Controls.Add(this.LblTotalNet);
            this.tabPage1.Controls.Add(this.TxtRemain);
            this.tabPage1.Controls.Add(this.kryptonLabel9);
            this.tabPage1.Controls.Add(this.TxtProfits);
            this.tabPage1.Controls.Add(this.kryptonLabel10);
            this.tabPage1.Controls.Add(this.TxtPayment);
            this.tabPage1.Controls.Add(this.LblPCCost);
            this.tabPage1.Controls.Add(this.TxtPCCost);
            this.tabPage1.Controls.Add(this.TxtExtraVal);
            this.tabPage1.Controls.Add(this.TxtOrderNo);
            this.tabPage1.Controls.Add(this.kryptonLabel7);
            this.tabPage1.Controls.Add(this.LblNote);
            this.tabPage1.Controls.Add(this.kryptonLabel6);
            this.tabPage1.Controls.Add(this.LblID);
            this.tabPage1.Controls.Add(this.LblRegDate);
            this.tabPage1.Controls.Add(this.TxtNote);
            this.tabPage1.Controls.Add(this.TxtIssue);
            this.tabPage1.Controls.Add(this.dtMainEndDateTime);
            this.tabPage1.Controls.Add(this.LblCost);
            this.tabPage1.Controls.Add(this.kryptonLabel4);
            this.tabPage1.Controls.Add(this.LblOperator);
            this.tabPage1.Controls.Add(this.dtMainDateTime);
            this.tabPage1.Controls.Add(this.TxtCost);
            this.tabPage1.Controls.Add(this.kryptonLabel5);
            this.tabPage1.Controls.Add(this.CmbOperator);
            this.tabPage1.Controls.Add(this.LblMobile);
            this.tabPage1.Controls.Add(this.dtMainDate);
            this.tabPage1.Controls.Add(this.TxtMobile);
            this.tabPage1.Controls.Add(this.LblAgent);
            this.tabPage1.Controls.Add(this.CmbModel);
            this.tabPage1.Controls.Add(this.TxtSelect);
            this.tabPage1.Controls.Add(this.LblModel);
            this.tabPage1.Controls.Add(this.kryptonLabel1);
            this.tabPage1.Controls.Add(this.CmbCompany);
            this.tabPage1.Controls.Add(this.dtMainEndDate);
            this.tabPage1.Controls.Add(this.LblCompany);
            this.tabPage1.Controls.Add(this.kryptonLabel2);
            this.tabPage1.Controls.Add(this.TxtIMEI);
            this.tabPage1.Controls.Add(this.CmbMainState);
            this.tabPage1.Controls.Add(this.kryptonLabel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(688, 595);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "عام";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sendBtu);
            this.groupBox1.Controls.Add(this.TxtMessageBody);
            this.groupBox1.Controls.Add(this.LblBody);
            this.groupBox1.Controls.Add(this.LblSubject);
            this.groupBox1.Controls.Add(this.TxtSubject);
            this.groupBox1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.groupBox1.Location = new System.Drawing.Point(111, 512);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 110);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "رسالة SMS حرة";
            // 
            // sendBtu
            // 
            this.sendBtu.Location = new System.Drawing.Point(380, 63);
            this.sendBtu.Name = "sendBtu";
            this.sendBtu.Size = new System.Drawing.Size(104, 41);
            this.sendBtu.StateCommon.Back.ImageStyle = PaletteImageStyle.TopRight;
            this.sendBtu.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendBtu.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.sendBtu.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.sendBtu.TabIndex = 69;
            this.sendBtu.Values.Image = accountant.Properties.Resources.sendbill;
            this.sendBtu.Values.Text = "إعادة ارسال";
            this.sendBtu.Click += new System.EventHandler(this.sendBtu_Click);
            // 
            // TxtMessageBody
            // 
            this.TxtMessageBody.Location = new System.Drawing.Point(37, 38);
            this.TxtMessageBody.Multiline = true;
            this.TxtMessageBody.Name = "TxtMessageBody";
            this.TxtMessageBody.Size = new System.Drawing.Size(230, 63);
            this.TxtMessageBody.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMessageBody.TabIndex = 68;
            this.TxtMessageBody.TextChanged += new System.EventHandler(this.TxtMessageBody_TextChanged);
            // 
            // LblBody
            // 
            this.LblBody.Location = new System.Drawing.Point(280, 61);
            this.LblBody.Name = "LblBody";
            this.LblBody.Size = new System.Drawing.Size(65, 17);
            this.LblBody.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBody.TabIndex = 67;
            this.LblBody.Values.Text = "نص الرسالة";
            // 
            // LblSubject
            // 
            this.LblSubject.Location = new System.Drawing.Point(280, 16);
            this.LblSubject.Name = "LblSubject";
            this.LblSubject.Size = new System.Drawing.Size(59, 17);
            this.LblSubject.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubject.TabIndex = 65;
            this.LblSubject.Values.Text = "رقم الهاتف";
            // 
            // TxtSubject
            // 
            this.TxtSubject.Location = new System.Drawing.Point(37, 14);
            this.TxtSubject.Name = "TxtSubject";
            this.TxtSubject.ReadOnly = true;
            this.TxtSubject.Size = new System.Drawing.Size(230, 21);
            this.TxtSubject.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSubject.TabIndex = 66;
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(460, 169);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(41, 17);
            this.kryptonLabel12.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel12.TabIndex = 64;
            this.kryptonLabel12.Values.Text = "العنوان";
            this.kryptonLabel12.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel12_Paint);
            // 
            // TxtAddress
            // 
            this.TxtAddress.Location = new System.Drawing.Point(134, 167);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.ReadOnly = true;
            this.TxtAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TxtAddress.Size = new System.Drawing.Size(320, 21);
            this.TxtAddress.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtAddress.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtAddress.TabIndex = 63;
            this.TxtAddress.TabStop = false;
            this.TxtAddress.TextChanged += new System.EventHandler(this.TxtAddress_TextChanged);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(459, 487);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(56, 17);
            this.kryptonLabel11.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel11.TabIndex = 62;
            this.kryptonLabel11.Values.Text = "رقم سري";
            // 
            // TxtSecretCode
            // 
            this.TxtSecretCode.Location = new System.Drawing.Point(133, 485);
            this.TxtSecretCode.Name = "TxtSecretCode";
            this.TxtSecretCode.Size = new System.Drawing.Size(320, 21);
            this.TxtSecretCode.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSecretCode.TabIndex = 19;
            // 
            // LblNet
            // 
            this.LblNet.AutoSize = false;
            this.LblNet.Location = new System.Drawing.Point(563, 458);
            this.LblNet.Name = "LblNet";
            this.LblNet.Size = new System.Drawing.Size(64, 26);
            this.LblNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNet.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblNet.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblNet.TabIndex = 59;
            this.LblNet.Values.Text = "المتبقي";
            // 
            // LblTotalNet
            // 
            this.LblTotalNet.AutoSize = false;
            this.LblTotalNet.Location = new System.Drawing.Point(522, 483);
            this.LblTotalNet.Name = "LblTotalNet";
            this.LblTotalNet.Size = new System.Drawing.Size(139, 26);
            this.LblTotalNet.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotalNet.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.LblTotalNet.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.LblTotalNet.TabIndex = 60;
            this.LblTotalNet.Values.Text = "0.0";
            // 
            // TxtRemain
            // 
            this.TxtRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtRemain.Location = new System.Drawing.Point(-116, 895);
            this.TxtRemain.Name = "TxtRemain";
            this.TxtRemain.ReadOnly = true;
            this.TxtRemain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TxtRemain.Size = new System.Drawing.Size(82, 21);
            this.TxtRemain.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtRemain.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemain.TabIndex = 58;
            this.TxtRemain.TabStop = false;
            this.TxtRemain.Visible = false;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(248, 357);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(63, 17);
            this.kryptonLabel9.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel9.TabIndex = 57;
            this.kryptonLabel9.Values.Text = "صافي الربح";
            this.kryptonLabel9.Visible = false;
            // 
            // TxtProfits
            // 
            this.TxtProfits.Location = new System.Drawing.Point(133, 355);
            this.TxtProfits.Name = "TxtProfits";
            this.TxtProfits.ReadOnly = true;
            this.TxtProfits.Size = new System.Drawing.Size(112, 21);
            this.TxtProfits.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtProfits.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtProfits.TabIndex = 15;
            this.TxtProfits.TabStop = false;
            this.TxtProfits.Visible = false;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(456, 384);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(46, 17);
            this.kryptonLabel10.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel10.TabIndex = 55;
            this.kryptonLabel10.Values.Text = "المدفوع";
            // 
            // TxtPayment
            // 
            this.TxtPayment.Location = new System.Drawing.Point(133, 382);
            this.TxtPayment.Name = "TxtPayment";
            this.TxtPayment.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TxtPayment.Size = new System.Drawing.Size(320, 21);
            this.TxtPayment.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPayment.TabIndex = 16;
            this.TxtPayment.TextChanged += new System.EventHandler(this.TxtPayment_TextChanged);
            // 
            // LblPCCost
            // 
            this.LblPCCost.Location = new System.Drawing.Point(251, 330);
            this.LblPCCost.Name = "LblPCCost";
            this.LblPCCost.Size = new System.Drawing.Size(65, 17);
            this.LblPCCost.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPCCost.TabIndex = 53;
            this.LblPCCost.Values.Text = "تكلفة القطع";
            // 
            // TxtPCCost
            // 
            this.TxtPCCost.Location = new System.Drawing.Point(133, 328);
            this.TxtPCCost.Name = "TxtPCCost";
            this.TxtPCCost.ReadOnly = true;
            this.TxtPCCost.Size = new System.Drawing.Size(112, 21);
            this.TxtPCCost.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtPCCost.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPCCost.TabIndex = 13;
            this.TxtPCCost.TabStop = false;
            // 
            // TxtExtraVal
            // 
            this.TxtExtraVal.Location = new System.Drawing.Point(341, 355);
            this.TxtExtraVal.Name = "TxtExtraVal";
            this.TxtExtraVal.ReadOnly = true;
            this.TxtExtraVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TxtExtraVal.Size = new System.Drawing.Size(112, 21);
            this.TxtExtraVal.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtExtraVal.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtExtraVal.TabIndex = 14;
            this.TxtExtraVal.TabStop = false;
            // 
            // TxtOrderNo
            // 
            this.TxtOrderNo.Location = new System.Drawing.Point(134, 5);
            this.TxtOrderNo.Name = "TxtOrderNo";
            this.TxtOrderNo.ReadOnly = true;
            this.TxtOrderNo.Size = new System.Drawing.Size(320, 21);
            this.TxtOrderNo.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtOrderNo.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtOrderNo.TabIndex = 0;
            this.TxtOrderNo.TabStop = false;
            this.TxtOrderNo.TextChanged += new System.EventHandler(this.TxtOrderNo_TextChanged);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.AutoSize = false;
            this.kryptonLabel7.Location = new System.Drawing.Point(456, 357);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(109, 17);
            this.kryptonLabel7.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel7.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel7.TabIndex = 51;
            this.kryptonLabel7.Values.Text = "قيمة الضريبة المضافة";
            // 
            // LblNote
            // 
            this.LblNote.Location = new System.Drawing.Point(459, 409);
            this.LblNote.Name = "LblNote";
            this.LblNote.Size = new System.Drawing.Size(52, 17);
            this.LblNote.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNote.TabIndex = 16;
            this.LblNote.Values.Text = "ملاحظات";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(460, 273);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(51, 17);
            this.kryptonLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel6.TabIndex = 16;
            this.kryptonLabel6.Values.Text = "المشكلة";
            // 
            // LblID
            // 
            this.LblID.Location = new System.Drawing.Point(460, 7);
            this.LblID.Name = "LblID";
            this.LblID.Size = new System.Drawing.Size(59, 17);
            this.LblID.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblID.TabIndex = 36;
            this.LblID.Values.Text = "رقم الطلب";
            this.LblID.Paint += new System.Windows.Forms.PaintEventHandler(this.LblID_Paint);
            // 
            // LblRegDate
            // 
            this.LblRegDate.Location = new System.Drawing.Point(458, 222);
            this.LblRegDate.Name = "LblRegDate";
            this.LblRegDate.Size = new System.Drawing.Size(75, 17);
            this.LblRegDate.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRegDate.TabIndex = 16;
            this.LblRegDate.Values.Text = "تاريخ الإستلام";
            // 
            // TxtNote
            // 
            this.TxtNote.Location = new System.Drawing.Point(133, 409);
            this.TxtNote.Multiline = true;
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.Size = new System.Drawing.Size(320, 43);
            this.TxtNote.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNote.TabIndex = 17;
            // 
            // TxtIssue
            // 
            this.TxtIssue.Location = new System.Drawing.Point(134, 273);
            this.TxtIssue.Multiline = true;
            this.TxtIssue.Name = "TxtIssue";
            this.TxtIssue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtIssue.Size = new System.Drawing.Size(320, 51);
            this.TxtIssue.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtIssue.TabIndex = 11;
            // 
            // dtMainEndDateTime
            // 
            this.dtMainEndDateTime.CustomFormat = "tt mm:hh";
            this.dtMainEndDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMainEndDateTime.Location = new System.Drawing.Point(165, 247);
            this.dtMainEndDateTime.Name = "dtMainEndDateTime";
            this.dtMainEndDateTime.ShowUpDown = true;
            this.dtMainEndDateTime.Size = new System.Drawing.Size(81, 20);
            this.dtMainEndDateTime.TabIndex = 10;
            this.dtMainEndDateTime.ValueChanged += new System.EventHandler(this.dtMainEndDateTime_ValueChanged);
            // 
            // LblCost
            // 
            this.LblCost.Location = new System.Drawing.Point(459, 330);
            this.LblCost.Name = "LblCost";
            this.LblCost.Size = new System.Drawing.Size(42, 17);
            this.LblCost.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCost.TabIndex = 16;
            this.LblCost.Values.Text = "التكلفة";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(251, 249);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(36, 17);
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.TabIndex = 32;
            this.kryptonLabel4.Values.Text = "الوقت";
            this.kryptonLabel4.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel4_Paint);
            // 
            // LblOperator
            // 
            this.LblOperator.Location = new System.Drawing.Point(457, 199);
            this.LblOperator.Name = "LblOperator";
            this.LblOperator.Size = new System.Drawing.Size(51, 17);
            this.LblOperator.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblOperator.TabIndex = 16;
            this.LblOperator.Values.Text = "المستلم";
            this.LblOperator.Paint += new System.Windows.Forms.PaintEventHandler(this.LblOperator_Paint);
            // 
            // dtMainDateTime
            // 
            this.dtMainDateTime.CustomFormat = "tt mm:hh";
            this.dtMainDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMainDateTime.Location = new System.Drawing.Point(165, 221);
            this.dtMainDateTime.Name = "dtMainDateTime";
            this.dtMainDateTime.ShowUpDown = true;
            this.dtMainDateTime.Size = new System.Drawing.Size(81, 20);
            this.dtMainDateTime.TabIndex = 8;
            this.dtMainDateTime.ValueChanged += new System.EventHandler(this.dtMainDateTime_ValueChanged);
            // 
            // TxtCost
            // 
            this.TxtCost.Location = new System.Drawing.Point(341, 328);
            this.TxtCost.Name = "TxtCost";
            this.TxtCost.Size = new System.Drawing.Size(112, 21);
            this.TxtCost.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCost.TabIndex = 12;
            this.TxtCost.TextChanged += new System.EventHandler(this.TxtCost_TextChanged);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(251, 223);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(36, 17);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.TabIndex = 31;
            this.kryptonLabel5.Values.Text = "الوقت";
            this.kryptonLabel5.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel5_Paint);
            // 
            // CmbOperator
            // 
            this.CmbOperator.DropDownWidth = 205;
            this.CmbOperator.Location = new System.Drawing.Point(134, 196);
            this.CmbOperator.Name = "CmbOperator";
            this.CmbOperator.Size = new System.Drawing.Size(320, 21);
            this.CmbOperator.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbOperator.TabIndex = 6;
            // 
            // LblMobile
            // 
            this.LblMobile.Location = new System.Drawing.Point(460, 143);
            this.LblMobile.Name = "LblMobile";
            this.LblMobile.Size = new System.Drawing.Size(59, 17);
            this.LblMobile.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMobile.TabIndex = 28;
            this.LblMobile.Values.Text = "رقم الجوال";
            this.LblMobile.Paint += new System.Windows.Forms.PaintEventHandler(this.LblMobile_Paint);
            // 
            // dtMainDate
            // 
            this.dtMainDate.CustomFormat = "dd/MM/yyyy";
            this.dtMainDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMainDate.Location = new System.Drawing.Point(342, 221);
            this.dtMainDate.Name = "dtMainDate";
            this.dtMainDate.Size = new System.Drawing.Size(112, 20);
            this.dtMainDate.TabIndex = 7;
            this.dtMainDate.ValueChanged += new System.EventHandler(this.dtMainDate_ValueChanged);
            // 
            // TxtMobile
            // 
            this.TxtMobile.Location = new System.Drawing.Point(134, 140);
            this.TxtMobile.Name = "TxtMobile";
            this.TxtMobile.ReadOnly = true;
            this.TxtMobile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TxtMobile.Size = new System.Drawing.Size(320, 21);
            this.TxtMobile.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.TxtMobile.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMobile.TabIndex = 4;
            this.TxtMobile.TabStop = false;
            this.TxtMobile.TextChanged += new System.EventHandler(this.TxtMobile_TextChanged);
            // 
            // LblAgent
            // 
            this.LblAgent.Location = new System.Drawing.Point(460, 115);
            this.LblAgent.Name = "LblAgent";
            this.LblAgent.Size = new System.Drawing.Size(41, 17);
            this.LblAgent.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAgent.TabIndex = 18;
            this.LblAgent.Values.Text = "العميل";
            this.LblAgent.Paint += new System.Windows.Forms.PaintEventHandler(this.LblAgent_Paint);
            // 
            // CmbModel
            // 
            this.CmbModel.DropDownWidth = 205;
            this.CmbModel.Location = new System.Drawing.Point(134, 86);
            this.CmbModel.Name = "CmbModel";
            this.CmbModel.Size = new System.Drawing.Size(320, 21);
            this.CmbModel.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbModel.TabIndex = 2;
            this.CmbModel.SelectedIndexChanged += new System.EventHandler(this.CmbModel_SelectedIndexChanged);
            // 
            // TxtSelect
            // 
            this.TxtSelect.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnNewAgent,
            this.BtnSearch});
            this.TxtSelect.Location = new System.Drawing.Point(134, 113);
            this.TxtSelect.Name = "TxtSelect";
            this.TxtSelect.Size = new System.Drawing.Size(320, 21);
            this.TxtSelect.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSelect.TabIndex = 3;
            this.TxtSelect.TextChanged += new System.EventHandler(this.TxtSelect_TextChanged);
            this.TxtSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSelect_KeyDown);
            // 
            // BtnNewAgent
            // 
            this.BtnNewAgent.Edge = PaletteRelativeEdgeAlign.Near;
            this.BtnNewAgent.Image = accountant.Properties.Resources.addNewAgent;
            this.BtnNewAgent.UniqueName = "38B2BCC718D646935D9DBF4C2417CAD0";
            this.BtnNewAgent.Click += new System.EventHandler(this.BtnNewAgent_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Image = accountant.Properties.Resources.BtnSearch;
            this.BtnSearch.UniqueName = "E3BBAC1E54F946ADA49433CFF1391045";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSeacrh_Click);
            // 
            // LblModel
            // 
            this.LblModel.Location = new System.Drawing.Point(460, 88);
            this.LblModel.Name = "LblModel";
            this.LblModel.Size = new System.Drawing.Size(45, 17);
            this.LblModel.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblModel.TabIndex = 26;
            this.LblModel.Values.Text = "الموديل";
            this.LblModel.Paint += new System.Windows.Forms.PaintEventHandler(this.LblModel_Paint);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(458, 248);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(73, 17);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 20;
            this.kryptonLabel1.Values.Text = "تاريخ التسليم";
            // 
            // CmbCompany
            // 
            this.CmbCompany.DropDownWidth = 205;
            this.CmbCompany.Location = new System.Drawing.Point(134, 59);
            this.CmbCompany.Name = "CmbCompany";
            this.CmbCompany.Size = new System.Drawing.Size(320, 21);
            this.CmbCompany.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbCompany.TabIndex = 1;
            this.CmbCompany.SelectedIndexChanged += new System.EventHandler(this.CmbCompany_SelectedIndexChanged);
            // 
            // dtMainEndDate
            // 
            this.dtMainEndDate.CustomFormat = "dd/MM/yyyy";
            this.dtMainEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMainEndDate.Location = new System.Drawing.Point(342, 247);
            this.dtMainEndDate.Name = "dtMainEndDate";
            this.dtMainEndDate.Size = new System.Drawing.Size(112, 20);
            this.dtMainEndDate.TabIndex = 9;
            this.dtMainEndDate.ValueChanged += new System.EventHandler(this.dtMainEndDate_ValueChanged);
            // 
            // LblCompany
            // 
            this.LblCompany.Location = new System.Drawing.Point(460, 61);
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Size = new System.Drawing.Size(86, 17);
            this.LblCompany.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCompany.TabIndex = 26;
            this.LblCompany.Values.Text = "الشركة المصنعة";
            this.LblCompany.Paint += new System.Windows.Forms.PaintEventHandler(this.LblCompany_Paint);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(459, 460);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(66, 17);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel2.TabIndex = 22;
            this.kryptonLabel2.Values.Text = "حالة الصيانة";
            // 
            // TxtIMEI
            // 
            this.TxtIMEI.Location = new System.Drawing.Point(134, 32);
            this.TxtIMEI.Name = "TxtIMEI";
            this.TxtIMEI.Size = new System.Drawing.Size(320, 21);
            this.TxtIMEI.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtIMEI.TabIndex = 0;
            this.TxtIMEI.TextChanged += new System.EventHandler(this.TxtIMEI_TextChanged);
            // 
            // CmbMainState
            // 
            this.CmbMainState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMainState.DropDownWidth = 205;
            this.CmbMainState.Items.AddRange(new object[] {
            "قيد الصيانة",
            "تم الإصلاح",
            "تم التسليم",
            "لا يمكن إصلاحه"});
            this.CmbMainState.Location = new System.Drawing.Point(133, 458);
            this.CmbMainState.Name = "CmbMainState";
            this.CmbMainState.Size = new System.Drawing.Size(320, 21);
            this.CmbMainState.StateCommon.Item.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMainState.TabIndex = 18;
            this.CmbMainState.SelectedIndexChanged += new System.EventHandler(this.CmbMainState_SelectedIndexChanged_1);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(460, 34);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(117, 17);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.TabIndex = 24;
            this.kryptonLabel3.Values.Text = "الرقم التسلسلي IMEI";
            this.kryptonLabel3.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel3_Paint);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TxtStore);
            this.tabPage2.Controls.Add(this.kryptonLabel8);
            this.tabPage2.Controls.Add(this.DataGridMain);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(688, 595);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "قطع الغيار";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TxtStore
            // 
            this.TxtStore.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.BtnStore});
            this.TxtStore.Location = new System.Drawing.Point(185, 6);
            this.TxtStore.Name = "TxtStore";
            this.TxtStore.Size = new System.Drawing.Size(320, 21);
            this.TxtStore.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtStore.TabIndex = 50;
            this.TxtStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStore_KeyDown);
            // 
            // BtnStore
            // 
            this.BtnStore.Image = accountant.Properties.Resources.BtnSearch;
            this.BtnStore.UniqueName = "E3BBAC1E54F946ADA49433CFF1391045";
            this.BtnStore.Click += new System.EventHandler(this.BtnSeacrhStore_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.AutoSize = false;
            this.kryptonLabel8.Location = new System.Drawing.Point(508, 8);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(74, 17);
            this.kryptonLabel8.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel8.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.kryptonLabel8.TabIndex = 51;
            this.kryptonLabel8.Values.Text = "المستودع";
            // 
            // PnlTop
            // 
            this.PnlTop.Controls.Add(this.bindingNavigator1);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(696, 28);
            this.PnlTop.TabIndex = 31;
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
            this.bindingNavigator1.Size = new System.Drawing.Size(696, 25);
            this.bindingNavigator1.TabIndex = 2;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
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
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            this.bindingNavigatorPositionItem.Click += new System.EventHandler(this.bindingNavigatorPositionItem_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.kryptonDropButton1);
            this.PnlBottom.Controls.Add(this.BtnAddPrint);
            this.PnlBottom.Controls.Add(this.BtnPrint);
            this.PnlBottom.Controls.Add(this.BtnCancel);
            this.PnlBottom.Controls.Add(this.BtnDelete);
            this.PnlBottom.Controls.Add(this.BtnEdit);
            this.PnlBottom.Controls.Add(this.BtnNew);
            this.PnlBottom.Controls.Add(this.BtnAdd);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 649);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(696, 62);
            this.PnlBottom.TabIndex = 1;
            // 
            // kryptonDropButton1
            // 
            this.kryptonDropButton1.KryptonContextMenu = this.kryptonContextMenu1;
            this.kryptonDropButton1.Location = new System.Drawing.Point(160, 9);
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Size = new System.Drawing.Size(104, 41);
            this.kryptonDropButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonDropButton1.TabIndex = 18;
            this.kryptonDropButton1.Values.Image = accountant.Properties.Resources.printbill;
            this.kryptonDropButton1.Values.Text = "باركود";
            this.kryptonDropButton1.Click += new System.EventHandler(this.kryptonDropButton1_Click);
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuItem2});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonContextMenuItem1.Text = "معاينة";
            this.kryptonContextMenuItem1.Click += new System.EventHandler(this.kryptonContextMenuItem1_Click);
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonContextMenuItem2.Text = "تصميم";
            this.kryptonContextMenuItem2.Click += new System.EventHandler(this.kryptonContextMenuItem2_Click);
            // 
            // BtnAddPrint
            // 
            this.BtnAddPrint.Location = new System.Drawing.Point(380, 9);
            this.BtnAddPrint.Name = "BtnAddPrint";
            this.BtnAddPrint.Size = new System.Drawing.Size(101, 41);
            this.BtnAddPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAddPrint.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnAddPrint.TabIndex = 16;
            this.BtnAddPrint.Values.Text = "إضافة و طباعة F9";
            this.BtnAddPrint.Click += new System.EventHandler(this.BtnAddPrint_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.KryptonContextMenu = this.MenuReport;
            this.BtnPrint.Location = new System.Drawing.Point(270, 9);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(104, 41);
            this.BtnPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.TabIndex = 15;
            this.BtnPrint.Values.Image = accountant.Properties.Resources.printbill;
            this.BtnPrint.Values.Text = "طباعة";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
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
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(12, 9);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(68, 41);
            this.BtnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.TabIndex = 14;
            this.BtnCancel.Values.Text = "إلغاء الأمر";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(86, 9);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(68, 41);
            this.BtnDelete.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.TabIndex = 13;
            this.BtnDelete.Values.Image = accountant.Properties.Resources.deletebill;
            this.BtnDelete.Values.Text = "حذف";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(487, 9);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(101, 41);
            this.BtnEdit.StateCommon.Back.ImageStyle = PaletteImageStyle.TopRight;
            this.BtnEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.TabIndex = 12;
            this.BtnEdit.Values.Image = accountant.Properties.Resources.edit;
            this.BtnEdit.Values.Text = "تعديل F8";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(594, 9);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(90, 41);
            this.BtnNew.StateCommon.Back.ImageStyle = PaletteImageStyle.TopRight;
            this.BtnNew.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNew.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.BtnNew.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.BtnNew.TabIndex = 11;
            this.BtnNew.Values.Image = accountant.Properties.Resources._new;
            this.BtnNew.Values.Text = "جديد F7";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(487, 9);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(101, 41);
            this.BtnAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.TabIndex = 17;
            this.BtnAdd.Values.Image = accountant.Properties.Resources.add;
            this.BtnAdd.Values.Text = "إضافة F6";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // DataGridMain
            // 
            this.DataGridMain.AllowUserToAddRows = false;
            this.DataGridMain.AllowUserToDeleteRows = false;
            this.DataGridMain.AllowUserToResizeColumns = false;
            this.DataGridMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.DataGridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.colNo,
            this.colmatguid,
            this.colMat,
            this.colqty,
            this.colprice,
            this.coltotal,
            this.colnote});
            this.DataGridMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DataGridMain.Location = new System.Drawing.Point(3, 79);
            this.DataGridMain.MultiSelect = false;
            this.DataGridMain.Name = "DataGridMain";
            this.DataGridMain.RowHeadersVisible = false;
            this.DataGridMain.Size = new System.Drawing.Size(682, 513);
            this.DataGridMain.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
            this.DataGridMain.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridMain.TabIndex = 3;
            this.DataGridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGrid_CellBeginEdit);
            this.DataGridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellEndEdit);
            this.DataGridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid_KeyDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "guid";
            this.dataGridViewTextBoxColumn1.HeaderText = "guid";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "parentguid";
            this.dataGridViewTextBoxColumn2.HeaderText = "parentguid";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "number";
            this.colNo.HeaderText = "م";
            this.colNo.Name = "colNo";
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 35;
            // 
            // colmatguid
            // 
            this.colmatguid.DataPropertyName = "matguid";
            this.colmatguid.HeaderText = "matguid";
            this.colmatguid.Name = "colmatguid";
            this.colmatguid.Visible = false;
            // 
            // colMat
            // 
            this.colMat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMat.DataPropertyName = "Mat";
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
            // 
            // colprice
            // 
            this.colprice.DataPropertyName = "price";
            dataGridViewCellStyle2.Format = "N2";
            this.colprice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colprice.HeaderText = "السعر الإفرادي";
            this.colprice.Name = "colprice";
            this.colprice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colprice.Width = 120;
            // 
            // coltotal
            // 
            this.coltotal.DataPropertyName = "Total";
            dataGridViewCellStyle3.Format = "N2";
            this.coltotal.DefaultCellStyle = dataGridViewCellStyle3;
            this.coltotal.HeaderText = "السعر الإجمالي";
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
            // 
            // FrmMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 711);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMaintenance";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بطاقة صيانة";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintenance_FormClosing);
            this.Load += new System.EventHandler(this.FrmTable_Load);
            this.PnlMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbMainState)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridMain)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container for components that need disposing; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtNote;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblNote;
        private Panel PnlMain;
        private Panel PnlTop;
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
        private DateTimePicker dtMainDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblRegDate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtCost;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblCost;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu MenuReport;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems MenuContextReport;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MenuPreview;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MenuDesign;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblOperator;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CmbOperator;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtSelect;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblAgent;
        private DateTimePicker dtMainEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CmbMainState;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtIMEI;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CmbModel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblModel;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CmbCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblCompany;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnNewAgent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblMobile;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtMobile;
        private DateTimePicker dtMainEndDateTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private DateTimePicker dtMainDateTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtIssue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        /// <summary>
        /// Read-only; shows the order number of the current card or the next one for a new card.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtOrderNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblID;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnAddPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton BtnPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnNew;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtExtraVal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Grid of part lines; it shows vwMaintenaceBody.dtData directly, padded with blank rows.
        /// </summary>
        private DataGridViewEx DataGridMain;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colmatguid;
        private DataGridViewTextBoxColumn colMat;
        private DataGridViewTextBoxColumn colqty;
        private DataGridViewTextBoxColumn colprice;
        private DataGridViewTextBoxColumn coltotal;
        private DataGridViewTextBoxColumn colnote;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtStore;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny BtnStore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblPCCost;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtPCCost;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtProfits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtRemain;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblNet;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblTotalNet;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtSecretCode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtAddress;
        /// <summary>
        /// Label print button; BtnPrint also triggers it when PrintOnAdd is set.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblSubject;
      
        private GroupBox groupBox1;
        /// <summary>
        /// Read-only phone number that SendSMSMessage sends to; it follows the chosen customer's
        /// mobile.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LblBody;
        /// <summary>
        /// Message text sent by SendSMSMessage; filled by the state combo handler and by Send_SMS.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TxtMessageBody;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sendBtu;
    }
}
