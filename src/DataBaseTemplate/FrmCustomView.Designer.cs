using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmCustomView
    {
        private IContainer components = null;
        private DataGridView DataGridColumnsList;
        private DataGridViewCheckBoxColumn ColShow;
        private DataGridViewTextBoxColumn ColTitle;
        private DataGridViewTextBoxColumn ColWidth;
        private Panel PnlButtons;
        private KryptonButton BtnUp;
        private KryptonButton BtnDown;
        private KryptonButton BtnOK;
        private KryptonButton BtnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            DataGridColumnsList = new DataGridView();
            ColShow = new DataGridViewCheckBoxColumn();
            ColTitle = new DataGridViewTextBoxColumn();
            ColWidth = new DataGridViewTextBoxColumn();
            PnlButtons = new Panel();
            BtnUp = new KryptonButton();
            BtnDown = new KryptonButton();
            BtnOK = new KryptonButton();
            BtnCancel = new KryptonButton();
            ((ISupportInitialize)DataGridColumnsList).BeginInit();
            PnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // DataGridColumnsList
            // 
            DataGridColumnsList.AllowUserToAddRows = false;
            DataGridColumnsList.AllowUserToDeleteRows = false;
            DataGridColumnsList.AllowUserToResizeRows = false;
            DataGridColumnsList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridColumnsList.Columns.AddRange(new DataGridViewColumn[] { ColShow, ColTitle, ColWidth });
            DataGridColumnsList.Dock = DockStyle.Fill;
            DataGridColumnsList.MultiSelect = false;
            DataGridColumnsList.Name = "DataGridColumnsList";
            DataGridColumnsList.RowHeadersVisible = false;
            DataGridColumnsList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridColumnsList.TabIndex = 0;
            // 
            // ColShow
            // 
            ColShow.HeaderText = "إظهار";
            ColShow.Name = "ColShow";
            ColShow.Width = 60;
            // 
            // ColTitle
            // 
            ColTitle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColTitle.HeaderText = "العمود";
            ColTitle.Name = "ColTitle";
            ColTitle.ReadOnly = true;
            // 
            // ColWidth
            // 
            ColWidth.HeaderText = "العرض";
            ColWidth.Name = "ColWidth";
            ColWidth.Width = 70;
            // 
            // PnlButtons
            // 
            PnlButtons.Controls.Add(BtnUp);
            PnlButtons.Controls.Add(BtnDown);
            PnlButtons.Controls.Add(BtnOK);
            PnlButtons.Controls.Add(BtnCancel);
            PnlButtons.Dock = DockStyle.Bottom;
            PnlButtons.Name = "PnlButtons";
            PnlButtons.Size = new System.Drawing.Size(384, 41);
            PnlButtons.TabIndex = 1;
            // 
            // BtnUp
            // 
            BtnUp.Location = new System.Drawing.Point(296, 8);
            BtnUp.Name = "BtnUp";
            BtnUp.Size = new System.Drawing.Size(80, 25);
            BtnUp.TabIndex = 0;
            BtnUp.Values.Text = "أعلى";
            BtnUp.Click += BtnUp_Click;
            // 
            // BtnDown
            // 
            BtnDown.Location = new System.Drawing.Point(210, 8);
            BtnDown.Name = "BtnDown";
            BtnDown.Size = new System.Drawing.Size(80, 25);
            BtnDown.TabIndex = 1;
            BtnDown.Values.Text = "أسفل";
            BtnDown.Click += BtnDown_Click;
            // 
            // BtnOK
            // 
            BtnOK.Location = new System.Drawing.Point(94, 8);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(80, 25);
            BtnOK.TabIndex = 2;
            BtnOK.Values.Text = "موافق";
            BtnOK.Click += BtnOK_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(8, 8);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(80, 25);
            BtnCancel.TabIndex = 3;
            BtnCancel.Values.Text = "إلغاء";
            // 
            // FrmCustomView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(384, 421);
            Controls.Add(DataGridColumnsList);
            Controls.Add(PnlButtons);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCustomView";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تخصيص المظهر";
            ((ISupportInitialize)DataGridColumnsList).EndInit();
            PnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
