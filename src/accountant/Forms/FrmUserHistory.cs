/*
 * Shows, in a read-only grid, the log rows that tblogs.Fill returns for a given user name. The
 * constructor only builds and translates the grid, so a caller must call GetDBs afterwards to load
 * data. The columns bind by DataPropertyName to the fields username, date and action of whatever
 * Fill returns.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace accountant.Forms
{
    public class FrmUserHistory : KryptonForm
    {
        private DataGridViewEx DataGridMain;
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn username;
        private DataGridViewTextBoxColumn date;
        private DataGridViewTextBoxColumn action;

        public FrmUserHistory()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
            CenterToScreen();
        }
        /// <summary>
        /// Each call replaces the grid's DataSource, so calling it again with another name reloads
        /// the grid rather than adding to it.
        /// </summary>
        public void GetDBs(string username)
        {
            DataTable gg = new DataTable();
            gg.Clear();
            gg.Columns.Add("Column1");
            gg.Columns.Add("Column2");

            tblogs tblogs = new tblogs();

            this.DataGridMain.DataSource = tblogs.Fill(username);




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
            username = new DataGridViewTextBoxColumn();
            date = new DataGridViewTextBoxColumn();
            action = new DataGridViewTextBoxColumn();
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
            DataGridMain.Columns.AddRange(new DataGridViewColumn[] { username, date, action });
            DataGridMain.Location = new Point(0, 0);
            DataGridMain.Name = "DataGridMain";
            DataGridMain.ReadOnly = true;
            DataGridMain.RowHeadersVisible = false;
            DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridMain.Size = new Size(581, 463);
            DataGridMain.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
            DataGridMain.StateCommon.DataCell.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DataGridMain.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            DataGridMain.TabIndex = 26;
            // 
            // username
            // 
            username.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            username.DataPropertyName = "username";
            username.HeaderText = "اسم المستخدم";
            username.Name = "username";
            username.ReadOnly = true;
            // 
            // date
            // 
            date.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            date.DataPropertyName = "date";
            date.HeaderText = "التاريخ والوقت";
            date.Name = "date";
            date.ReadOnly = true;
            // 
            // action
            // 
            action.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            action.DataPropertyName = "action";
            action.HeaderText = "الحدث";
            action.Name = "action";
            action.ReadOnly = true;
            // 
            // FrmUserHistory
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(581, 463);
            Controls.Add(DataGridMain);
            Name = "FrmUserHistory";
            Text = "سجل حركة المستخدم";
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);

        }
    }
}
