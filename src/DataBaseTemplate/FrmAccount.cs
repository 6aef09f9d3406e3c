using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// The customer card «بطاقة عميل». Its controls carry the ControlNames of tbAccount's
    /// [DataGUI] attributes. Adding inserts tbAccount with the next code and leaves the new
    /// account's Guid in AddedGuid, which the bill, POS and maintenance screens read after
    /// «إضافة عميل».
    /// </summary>
    public partial class FrmAccount : KryptonForm
    {
        /// <summary>The Guid of the account this card added; Guid.Empty until then.</summary>
        public Guid AddedGuid = Guid.Empty;

        private readonly Guid guid;
        private readonly bool isNew;
        private readonly bool closeOnAdd;

        /// <summary>
        /// isNew: a new account (guid is not used); otherwise guid is the account to edit.
        /// closeOnAdd: after adding, the card closes with OK (the screens that add a customer for
        /// the bill at hand); otherwise it stays open, emptied for the next account.
        /// </summary>
        public FrmAccount(Guid guid, bool isNew, bool closeOnAdd)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.guid = guid;
            this.isNew = isNew;
            this.closeOnAdd = closeOnAdd;
            if (isNew)
                NewFill();
            else
                DataGUIAttribute.AssignFormValues(this, tbAccount.FindBy("Guid", guid));
            Lang.TranslateAllControls(this);
        }

        void NewFill()
        {
            DataGUIAttribute.AssignFormValues(this, new tbAccount { Code = NextCode(), AccType = "عميل" });
        }

        /// <summary>The highest code plus one; the first account is 1.</summary>
        static int NextCode()
        {
            return tbAccount.GetMaxNumber("Code") + 1;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (isNew ? !FrmMain.currentuser.CanAdd : !FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tbAccount account = isNew ? new tbAccount() : tbAccount.FindBy("Guid", guid);
            DataGUIAttribute.AssignObjectValues(this, account);
            if (account.Name.Length == 0)
            {
                MessageBox.Show(Lang.GetTranslate("يجب إدخال الاسم"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (isNew)
            {
                account.Guid = Guid.NewGuid();
                // Taken again at save time, so two cards open at once do not share a code.
                account.Code = NextCode();
            }
            DBConnectSqlite.StartTransAction();
            if (isNew)
                account.Insert();
            else
                account.Update();
            if (!DBConnectSqlite.CommitTransAction())
                return;
            new FrmConfirm().ShowDialog();
            if (isNew)
                AddedGuid = account.Guid;
            if (isNew && !closeOnAdd)
            {
                NewFill();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
