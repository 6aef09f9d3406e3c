using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmSelect
    {
        private IContainer components = null;
        private Panel PnlTop;
        private KryptonLabel LblSearch;
        private KryptonTextBox TxtSearch;
        private DataGridViewEx DataGridMain;
        private Panel PnlBottom;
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
            PnlTop = new Panel();
            LblSearch = new KryptonLabel();
            TxtSearch = new KryptonTextBox();
            DataGridMain = new DataGridViewEx();
            PnlBottom = new Panel();
            BtnOK = new KryptonButton();
            BtnCancel = new KryptonButton();
            PnlTop.SuspendLayout();
            ((ISupportInitialize)DataGridMain).BeginInit();
            PnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // PnlTop
            // 
            PnlTop.Controls.Add(LblSearch);
            PnlTop.Controls.Add(TxtSearch);
            PnlTop.Dock = DockStyle.Top;
            PnlTop.Location = new System.Drawing.Point(0, 0);
            PnlTop.Name = "PnlTop";
            PnlTop.Size = new System.Drawing.Size(584, 40);
            PnlTop.TabIndex = 0;
            // 
            // LblSearch
            // 
            LblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblSearch.Location = new System.Drawing.Point(530, 11);
            LblSearch.Name = "LblSearch";
            LblSearch.Size = new System.Drawing.Size(40, 17);
            LblSearch.TabIndex = 1;
            LblSearch.Values.Text = "بحث";
            // 
            // TxtSearch
            // 
            TxtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtSearch.Location = new System.Drawing.Point(12, 10);
            TxtSearch.Name = "TxtSearch";
            TxtSearch.RightToLeft = RightToLeft.Yes;
            TxtSearch.Size = new System.Drawing.Size(510, 20);
            TxtSearch.TabIndex = 0;
            TxtSearch.TextChanged += TxtSearch_TextChanged;
            // 
            // DataGridMain
            // 
            DataGridMain.AllowUserToAddRows = false;
            DataGridMain.AllowUserToDeleteRows = false;
            DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridMain.Dock = DockStyle.Fill;
            DataGridMain.Location = new System.Drawing.Point(0, 40);
            DataGridMain.MultiSelect = false;
            DataGridMain.Name = "DataGridMain";
            DataGridMain.ReadOnly = true;
            DataGridMain.RowHeadersVisible = false;
            DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridMain.Size = new System.Drawing.Size(584, 275);
            DataGridMain.TabIndex = 1;
            DataGridMain.CellDoubleClick += DataGridMain_CellDoubleClick;
            // 
            // PnlBottom
            // 
            PnlBottom.Controls.Add(BtnOK);
            PnlBottom.Controls.Add(BtnCancel);
            PnlBottom.Dock = DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(0, 315);
            PnlBottom.Name = "PnlBottom";
            PnlBottom.Size = new System.Drawing.Size(584, 46);
            PnlBottom.TabIndex = 2;
            // 
            // BtnOK
            // 
            BtnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnOK.Location = new System.Drawing.Point(490, 10);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(80, 25);
            BtnOK.TabIndex = 0;
            BtnOK.Values.Text = "موافق";
            BtnOK.Click += BtnOK_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(400, 10);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(80, 25);
            BtnCancel.TabIndex = 1;
            BtnCancel.Values.Text = "إلغاء";
            BtnCancel.Click += BtnCancel_Click;
            // 
            // FrmSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(584, 361);
            Controls.Add(DataGridMain);
            Controls.Add(PnlBottom);
            Controls.Add(PnlTop);
            MinimizeBox = false;
            Name = "FrmSelect";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "إختيار";
            Load += FrmSelect_Load;
            PnlTop.ResumeLayout(false);
            PnlTop.PerformLayout();
            ((ISupportInitialize)DataGridMain).EndInit();
            PnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
