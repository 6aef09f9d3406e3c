using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// The item card «بطاقة صنف». Its controls carry the ControlNames of tbMat's [DataGUI]
    /// attributes and are filled and read through DataGUIAttribute. Saving inserts or updates
    /// tbMat and keeps the item's picture in tbPicture, which the POS tiles (vwMatInCash) join.
    /// </summary>
    public partial class FrmMat : KryptonForm
    {
        /// <summary>The store «المستودع الاول» that new items belong to.</summary>
        static readonly Guid DefaultStore = new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2");

        private readonly Guid guid;
        private readonly bool isNew;
        /// <summary>The picture as stored: JPEG bytes, or none (an empty blob) when none is chosen.</summary>
        private byte[] picture = new byte[0];

        /// <summary>
        /// isNew: a new item; guid is then the item selected in the tree (or Guid.Empty), whose
        /// group and unit the new item starts with. Otherwise guid is the item to edit.
        /// </summary>
        public FrmMat(Guid guid, bool isNew)
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.guid = guid;
            this.isNew = isNew;
            CmbGroupName.Items.AddRange(tbMat.GetUniqueList("GroupName").ToArray<object>());
            tbMat mat = tbMat.FindBy("Guid", guid);
            if (isNew)
                DataGUIAttribute.AssignFormValues(this, new tbMat { GroupName = mat.GroupName, unite = mat.unite, code = NextCode() });
            else
            {
                DataGUIAttribute.AssignFormValues(this, mat);
                picture = LoadPicture(guid);
                PicMat.Image = dbFiles.ByteArrayToImage(picture);
            }
            Lang.TranslateAllControls(this);
        }

        /// <summary>One more than the largest numeric item code; empty when it cannot be read.</summary>
        static string NextCode()
        {
            try
            {
                return (tbMat.GetMaxNumber("CAST(code AS INTEGER)") + 1).ToString();
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        private void BtnPicture_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All Files (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                using (Image image = Image.FromFile(dialog.FileName))
                    picture = ImagesMisc.Image2ByteArray(ImagesMisc.resizeImage(image, new Size(200, 200)));
                PicMat.Image = dbFiles.ByteArrayToImage(picture);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (isNew ? !FrmMain.currentuser.CanAdd : !FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An edit starts from the stored row, so the columns the card does not show
            // (CurrentQty, StoreGuid) keep their values.
            tbMat mat = isNew ? new tbMat { Guid = Guid.NewGuid(), StoreGuid = DefaultStore } : tbMat.FindBy("Guid", guid);
            DataGUIAttribute.AssignObjectValues(this, mat);
            if (mat.name.Length == 0)
            {
                MessageBox.Show(Lang.GetTranslate("يجب إدخال اسم الصنف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DBConnectSqlite.StartTransAction();
            if (isNew)
                mat.Insert();
            else
                mat.Update();
            SavePicture(mat.Guid);
            if (DBConnectSqlite.CommitTransAction())
            {
                new FrmConfirm().ShowDialog();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        static byte[] LoadPicture(Guid matGuid)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT Pic FROM tbPicture WHERE ParentGuid = @ParentGuid", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ParentGuid", matGuid);
            object pic = DBConnectSqlite.DBCommand.ExecuteScalar();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return pic as byte[] ?? new byte[0];
        }

        /// <summary>Replaces the item's tbPicture row, inside the save's transaction.</summary>
        void SavePicture(Guid matGuid)
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbPicture WHERE ParentGuid = @ParentGuid";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ParentGuid", matGuid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbPicture (Guid, ParentGuid, Pic) VALUES (@Guid, @ParentGuid, @Pic)";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid.NewGuid());
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ParentGuid", matGuid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", picture);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
    }
}
