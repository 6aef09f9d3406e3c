/*
 * Lists a user's sessions from tblogshistory.Fill and opens a session report when a row is
 * double-clicked. The constructor shows a notice about the double-click and then wires
 * CellDoubleClick, and GetDBs must be called afterwards to fill the grid. The columns bind by
 * DataPropertyName to uid, user, start, end, state and total. The handler reads the uid cell of
 * the clicked row and passes it to FrmSession.LoadSessionReport before showing that form modally.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace accountant.Forms
{
    public class FrmUserHistory1 : Form
    {
        private DataGridViewEx DataGridMain;
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn uid;
        private DataGridViewTextBoxColumn username;
        private DataGridViewTextBoxColumn start;
        private DataGridViewTextBoxColumn end;
        private DataGridViewTextBoxColumn state;
        private DataGridViewTextBoxColumn total;

        public FrmUserHistory1()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
            CenterToScreen();
            MessageBox.Show("لعرض تقارير مبيعات الاصناف على الجلسة يرجى الضغط مرتين الجلسة");
            // The handler is attached after InitializeComponent, so the grid and its uid column
            // exist before any double-click reaches it.
            this.DataGridMain.CellDoubleClick += DataGridMain_CellDoubleClick;
        }
        public void GetDBs(string username)
        {
            DataTable gg = new DataTable();
            gg.Clear();
            gg.Columns.Add("Column1");
            gg.Columns.Add("Column2");

            tblogshistory tblogs = new tblogshistory();

            this.DataGridMain.DataSource = tblogs.Fill(username);




        }
        private void DataGridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which has no data row to
            // read.
            if (e.RowIndex < 0)
                    return;

                // عمود uid موجود ومعرف باسم "uid" في التصميم
                string uid = DataGridMain.Rows[e.RowIndex].Cells["uid"].Value?.ToString();

                // A null or empty cell value shows a warning instead of a report. A new report
                // form is created on each double-click, and ShowDialog blocks until it closes.
                if (!string.IsNullOrEmpty(uid))
                {
                    DataBaseTemplate.FrmSession f = new DataBaseTemplate.FrmSession();
                    f.LoadSessionReport(uid);
                    f.ShowDialog();
                }
                else
                {
                    MessageBox.Show("تعذر العثور على معرف الجلسة.", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }
        


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            DataGridMain = new DataGridViewEx();
            uid = new DataGridViewTextBoxColumn();
            username = new DataGridViewTextBoxColumn();
            start = new DataGridViewTextBoxColumn();
            end = new DataGridViewTextBoxColumn();
            state = new DataGridViewTextBoxColumn();
            total = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)DataGridMain).BeginInit();
            SuspendLayout();
            // 
            // DataGridMain
            // 
            DataGridMain.AllowUserToAddRows = false;
            DataGridMain.AllowUserToDeleteRows = false;
            DataGridMain.AllowUserToResizeRows = false;
            DataGridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridMain.Columns.AddRange(new DataGridViewColumn[] { uid, username, start, end, state, total });
            DataGridMain.Location = new Point(-4, 0);
            DataGridMain.Margin = new Padding(4);
            DataGridMain.Name = "DataGridMain";
            DataGridMain.ReadOnly = true;
            DataGridMain.RowHeadersVisible = false;
            DataGridMain.RowHeadersWidth = 51;
            DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridMain.Size = new Size(942, 495);
            DataGridMain.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
            DataGridMain.StateCommon.DataCell.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DataGridMain.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            DataGridMain.TabIndex = 27;
            // 
            // uid
            // 
            uid.DataPropertyName = "uid";
            uid.HeaderText = "معرف الجلسة";
            uid.MinimumWidth = 6;
            uid.Name = "uid";
            uid.ReadOnly = true;
            uid.Width = 125;
            // 
            // username
            // 
            username.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            username.DataPropertyName = "user";
            username.HeaderText = "اسم المستخدم";
            username.MinimumWidth = 6;
            username.Name = "username";
            username.ReadOnly = true;
            // 
            // start
            // 
            start.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            start.DataPropertyName = "start";
            start.HeaderText = "تاريخ الفتح";
            start.MinimumWidth = 6;
            start.Name = "start";
            start.ReadOnly = true;
            // 
            // end
            // 
            end.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            end.DataPropertyName = "end";
            end.HeaderText = "تاريخ الاغلاق";
            end.MinimumWidth = 6;
            end.Name = "end";
            end.ReadOnly = true;
            // 
            // state
            // 
            state.DataPropertyName = "state";
            state.HeaderText = "الحالة";
            state.MinimumWidth = 6;
            state.Name = "state";
            state.ReadOnly = true;
            state.Width = 125;
            // 
            // total
            // 
            total.DataPropertyName = "total";
            total.HeaderText = "الاجمالي";
            total.MinimumWidth = 6;
            total.Name = "total";
            total.ReadOnly = true;
            total.Width = 125;
            // 
            // FrmUserHistory1
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(936, 493);
            Controls.Add(DataGridMain);
            Margin = new Padding(4);
            Name = "FrmUserHistory1";
            Text = "سجل حركة المستخدم";
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);

        }
    }
}
