/*
 * Manages the payment methods stored in the SQLite PaymentMethods table through a right-to-left
 * Krypton form. The grid shows each row's Id and Name. The add and delete buttons run
 * parameterised INSERT and DELETE commands on the shared DBConnectSqlite connection, then reload
 * the grid so it reflects the table. Adding trims the typed name and refuses names that are empty
 * or already stored. Deleting takes the first selected row's Id after a yes/no confirmation. The
 * grid is loaded in the constructor and again on Load, where InitBinding also runs.
 */
namespace DataBaseTemplate
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using accountant;

    public class FrmPrinterSettings2 : KryptonForm
    {
        private Guid guid;
        private Panel PnlMain;
        private KryptonButton BtnDelete;
        private KryptonButton BtnAdd;
        private Panel PnlBottom;
        private KryptonContextMenu MenuReport;
        private KryptonContextMenuItems MenuContextReport;
        private KryptonContextMenuItem MenuPreview;
        private KryptonContextMenuItem MenuDesign;
        private DataGridView dgvPaymentMethods;
        private TextBox TxtPaymentMethodName;
        private KryptonButton BtnEdit;
        private KryptonButton BtnNew;
        private IContainer components = null;
        public FrmPrinterSettings2(Guid guid)
        {
            this.InitializeComponent();
            // The window icon is taken from the running executable, so the form shows the
            // application's own icon.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            LoadPaymentMethods();
            this.guid = guid;
        }

        // تحميل طرق الدفع من قاعدة البيانات
        private void LoadPaymentMethods()
        {
            string query = "SELECT Id, Name FROM PaymentMethods";
            // A fresh DataTable is filled on every call, so reassigning DataSource replaces the
            // grid's rows rather than adding to them. The header lookups by "Id" and "Name" depend
            // on the SELECT keeping those column names.
            using (var adapter = new System.Data.SQLite.SQLiteDataAdapter(query, DBConnectSqlite.DBConnection))
            {
                var dataTable = new DataTable();
                adapter.Fill(dataTable);
                dgvPaymentMethods.DataSource = dataTable;

                dgvPaymentMethods.Columns["Id"].HeaderText = "المعرف";
                dgvPaymentMethods.Columns["Name"].HeaderText = "اسم طريقة الدفع";
            }
        }

        private void FrmTable_Load(object sender, EventArgs e)
        {
            // Mono's grid rebuilds its columns when the window is created, losing the headers
            // set in the constructor; loading again here sets them.
            LoadPaymentMethods();
            this.InitBinding();
        }
        #region Binding
        private void InitBinding()
        {
            tbPrinter.Fill();
            this.FillForm();
        
        }



        private void bs_PositionChanged(object sender, EventArgs e)
        {
            this.FillForm();
        }
        #endregion
        private void FillForm()
        {
            
           

        }

    


        #region Methods
        private void NewFill()
        {
            DataGUIAttribute.AssignFormValues<tbPrinter>(this, new tbPrinter());
            DataGUIAttribute.ClearFormControls<tbPrinter>(this, new tbPrinter());
          
        
        }
        #endregion
        #region Actions
        private void BtnNew_Click(object sender, EventArgs e)
        {
            NewFill();
      
        }

        // دالة للتحقق من وجود طريقة الدفع
        private bool IsPaymentMethodExist(string name)
        {
            // ExecuteScalar reads the single COUNT value and Convert.ToInt32 turns it into an int.
            // For example, if "Cash" is stored once, the count is 1, which is greater than 0, so
            // the method returns true.
            string query = "SELECT COUNT(*) FROM PaymentMethods WHERE Name = @Name";
            using (var command = new System.Data.SQLite.SQLiteCommand(query, DBConnectSqlite.DBConnection))
            {
                command.Parameters.AddWithValue("@Name", name);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        // دالة لإضافة طريقة دفع
        private void AddPaymentMethod(string name)
        {
            // This method inserts whatever name it receives; the duplicate and empty checks happen
            // in BtnAdd_Click before it is called.
            string query = "INSERT INTO PaymentMethods (Name) VALUES (@Name)";
            using (var command = new System.Data.SQLite.SQLiteCommand(query, DBConnectSqlite.DBConnection))
            {
                command.Parameters.AddWithValue("@Name", name);
                command.ExecuteNonQuery();
            }
        }

        // زر الإضافة
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Trimming happens before both checks. For example, "  Visa " becomes "Visa"; if a
            // Visa row exists, the else branch runs, and its single message covers both the empty
            // and the duplicate case.
            string name = TxtPaymentMethodName.Text.Trim();
            if (!string.IsNullOrEmpty(name) && !IsPaymentMethodExist(name))
            {
                AddPaymentMethod(name);
                // The grid is reloaded after the insert so it shows the new row with its Id.
                LoadPaymentMethods();
                MessageBox.Show("تمت إضافة طريقة الدفع بنجاح.");
            }
            else
            {
                MessageBox.Show("طريقة الدفع موجودة بالفعل أو الاسم غير صالح.");
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Permission is checked before the confirmation prompt, so a user without CanEdit
            // never sees the prompt. Button2 makes No the default answer, so pressing Enter
            // cancels.
            if (!FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show("لا تملك صلاحية للقيام بهذا العمل", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("هل أنت متأكد من التعديل ؟", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return;
            DBConnectSqlite.StartTransAction();
          

            if (DBConnectSqlite.CommitTransAction())
            {
                this.ShowConfirm();
            }
        }
        // دالة لحذف طريقة دفع
        private void DeletePaymentMethod(int id)
        {
            string query = "DELETE FROM PaymentMethods WHERE Id = @Id";
            using (var command = new System.Data.SQLite.SQLiteCommand(query, DBConnectSqlite.DBConnection))
            {
                command.Parameters.AddWithValue("@Id", id);
                command.ExecuteNonQuery();
            }
        }

        // زر الحذف
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The grid's SelectionMode is left at its default, so a row is in SelectedRows only
            // when it is selected as a whole, for example through its row header. A selected cell
            // alone leads to the "please select" message.
            if (dgvPaymentMethods.SelectedRows.Count > 0)
            {
                // Only the first selected row is used, even when several are selected. Its Id is
                // read before the prompt, so the row deleted is the one selected at the moment of
                // the click.
                int id = Convert.ToInt32(dgvPaymentMethods.SelectedRows[0].Cells["Id"].Value);
                var result = MessageBox.Show("هل أنت متأكد من حذف طريقة الدفع المحددة؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    DeletePaymentMethod(id);
                    LoadPaymentMethods();
                    MessageBox.Show("تم حذف طريقة الدفع بنجاح.");
                }
            }
            else
            {
                MessageBox.Show("يرجى تحديد طريقة دفع لحذفها.");
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// ShowDialog blocks until the confirmation form is closed.
        /// </summary>
        private void ShowConfirm()
        {
            FrmConfirm frmConfirm = new FrmConfirm();
            frmConfirm.ShowDialog();
        }
        #region Report
        private bool Readyreport(FastReport.Report rpt)
        {
          return true;
        }
        /// <summary>
        /// Each report action builds its own new Report and goes on to design, preview or print
        /// only when Readyreport returns true.
        /// </summary>
        private void MenuDesign_Click(object sender, EventArgs e)
        {


            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt))
          
                Reports.DesignReport(rpt);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();
            if (Readyreport(rpt)) rpt.Show();
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            FastReport.Report rpt = new FastReport.Report();

            if (Readyreport(rpt)) rpt.Print();
        }








        #endregion



        #endregion
        private void DataGridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 1)
                e.Cancel = true;
        }

        private void kryptonLabel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The designer's component container is released only on an explicit dispose, before the
        /// base form disposes itself.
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
        /// Builds the layout. The name box, add button and grid sit in the filling main panel. The
        /// delete, save and new buttons sit in a 52-pixel bottom strip, where save and new start
        /// hidden, so only add and delete can be reached by button. Load is wired to FrmTable_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlMain = new Panel();
            this.dgvPaymentMethods = new DataGridView();
            this.BtnDelete = new KryptonButton();
            this.BtnAdd = new KryptonButton();
            this.PnlBottom = new Panel();
            this.BtnEdit = new KryptonButton();
            this.BtnNew = new KryptonButton();
            this.MenuReport = new KryptonContextMenu();
            this.MenuContextReport = new KryptonContextMenuItems();
            this.MenuPreview = new KryptonContextMenuItem();
            this.MenuDesign = new KryptonContextMenuItem();
            this.TxtPaymentMethodName = new TextBox();
            this.PnlMain.SuspendLayout();
            ((ISupportInitialize)(this.dgvPaymentMethods)).BeginInit();
            this.PnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.TxtPaymentMethodName);
            this.PnlMain.Controls.Add(this.dgvPaymentMethods);
            this.PnlMain.Controls.Add(this.BtnAdd);
            this.PnlMain.Dock = DockStyle.Fill;
            this.PnlMain.Location = new Point(0, 0);
            this.PnlMain.Margin = new Padding(4);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new Size(624, 273);
            this.PnlMain.TabIndex = 0;
            // 
            // dgvPaymentMethods
            // 
            this.dgvPaymentMethods.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaymentMethods.Location = new Point(12, 57);
            this.dgvPaymentMethods.Name = "dgvPaymentMethods";
            this.dgvPaymentMethods.RowHeadersWidth = 51;
            this.dgvPaymentMethods.RowTemplate.Height = 26;
            this.dgvPaymentMethods.Size = new Size(600, 209);
            this.dgvPaymentMethods.TabIndex = 0;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new Point(13, 10);
            this.BtnDelete.Margin = new Padding(4);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new Size(79, 31);
            this.BtnDelete.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.TabIndex = 3;
            this.BtnDelete.Values.Text = "حذف";
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new Point(287, 13);
            this.BtnAdd.Margin = new Padding(4);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(79, 31);
            this.BtnAdd.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Values.Text = "إضافة";
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.BtnDelete);
            this.PnlBottom.Controls.Add(this.BtnEdit);
            this.PnlBottom.Controls.Add(this.BtnNew);
            this.PnlBottom.Dock = DockStyle.Bottom;
            this.PnlBottom.Location = new Point(0, 273);
            this.PnlBottom.Margin = new Padding(4);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new Size(624, 52);
            this.PnlBottom.TabIndex = 1;
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new Point(100, 10);
            this.BtnEdit.Margin = new Padding(4);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new Size(79, 31);
            this.BtnEdit.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.TabIndex = 2;
            this.BtnEdit.Values.Text = "حفظ";
            this.BtnEdit.Visible = false;
            this.BtnEdit.Click += new EventHandler(this.BtnEdit_Click);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new Point(186, 10);
            this.BtnNew.Margin = new Padding(4);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new Size(79, 31);
            this.BtnNew.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnNew.TabIndex = 0;
            this.BtnNew.Values.Text = "جديد";
            this.BtnNew.Visible = false;
            this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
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
            this.MenuPreview.Image = accountant.Properties.Resources.Preview;
            this.MenuPreview.StateNormal.ItemTextStandard.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MenuPreview.Text = "معاينة";
            this.MenuPreview.Click += new EventHandler(this.MenuPreview_Click);
            // 
            // MenuDesign
            // 
            this.MenuDesign.Image = accountant.Properties.Resources.Design;
            this.MenuDesign.StateNormal.ItemTextStandard.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MenuDesign.Text = "تصميم";
            this.MenuDesign.Click += new EventHandler(this.MenuDesign_Click);
            // 
            // TxtPaymentMethodName
            // 
            this.TxtPaymentMethodName.Location = new Point(398, 18);
            this.TxtPaymentMethodName.Name = "TxtPaymentMethodName";
            this.TxtPaymentMethodName.Size = new Size(214, 24);
            this.TxtPaymentMethodName.TabIndex = 3;
            // 
            // FrmPrinterSettings2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 325);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrinterSettings2";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "طرق الدفع";
            this.Load += new EventHandler(this.FrmTable_Load);
            this.PnlMain.ResumeLayout(false);
            this.PnlMain.PerformLayout();
            ((ISupportInitialize)(this.dgvPaymentMethods)).EndInit();
            this.PnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
