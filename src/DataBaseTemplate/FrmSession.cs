/*
 * Shows the rows of vwProductSalesInSession for one session id in a grid with fixed columns, and
 * sums their TotalPrice into a label. The id comes from one of three places: a caller invoking
 * LoadSessionReport before the form loads, the Load handler finding the current user's open row in
 * cash_drawer_new, or the Show button reading the text box. Load skips its lookup when the box
 * already holds an id, so a caller's earlier call is kept.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// The items sold in a cash session (vwProductSalesInSession: the lines of the bills that the
    /// POS recorded against the session), with their total. Opened without a session it shows the
    /// logged-in user's open session.
    /// </summary>
    public class FrmSession : KryptonForm
    {
        private KryptonLabel LblSession;
        private KryptonTextBox TxtSession;
        private KryptonButton BtnShow;
        private DataGridViewEx DataGridMain;
        private DataGridViewTextBoxColumn colProductName;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colUnitPrice;
        private DataGridViewTextBoxColumn colTotalPrice;
        private DataGridViewTextBoxColumn colInvoiceNumber;
        private KryptonLabel LblTotal;
        private System.ComponentModel.IContainer components = null;

        public FrmSession()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
        }

        public void LoadSessionReport(string sessionId)
        {
            TxtSession.Text = sessionId;
            long uid;
            SQLiteCommand command = new SQLiteCommand("SELECT ProductName, Quantity, UnitPrice, TotalPrice, InvoiceNumber FROM vwProductSalesInSession WHERE SessionID = @SessionID", DBConnectSqlite.DBConnection);
            // A numeric id is bound as a long so it compares as an integer. Any other text,
            // including an empty box, is bound as the string itself.
            command.Parameters.AddWithValue("@SessionID", long.TryParse(sessionId, out uid) ? (object)uid : sessionId);
            DataTable data = new DataTable();
            new SQLiteDataAdapter(command).Fill(data);
            DataGridMain.DataSource = data;
            // The total is rebuilt from the DataTable on each load. With no rows it is 0 in the
            // shared currency format.
            LblTotal.Text = Lang.GetTranslate("الإجمالي") + ": " + data.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["TotalPrice"])).ToString(DataGUIAttribute.CurrencyFormat);
        }

        private void FrmSession_Load(object sender, EventArgs e)
        {
            if (TxtSession.Text != string.Empty) return;
            SQLiteCommand command = new SQLiteCommand("SELECT uid FROM cash_drawer_new WHERE user = @user AND state = @state", DBConnectSqlite.DBConnection);
            command.Parameters.AddWithValue("@user", FrmMain.currentuser.name);
            command.Parameters.AddWithValue("@state", "open");
            // ExecuteScalar returns null when the user has no open session, which leaves the grid
            // empty. If several rows are open, only the first one is used.
            object uid = command.ExecuteScalar();
            if (uid != null)
                LoadSessionReport(uid.ToString());
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            LoadSessionReport(TxtSession.Text.Trim());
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
            LblSession = new KryptonLabel();
            TxtSession = new KryptonTextBox();
            BtnShow = new KryptonButton();
            DataGridMain = new DataGridViewEx();
            colProductName = new DataGridViewTextBoxColumn();
            colQuantity = new DataGridViewTextBoxColumn();
            colUnitPrice = new DataGridViewTextBoxColumn();
            colTotalPrice = new DataGridViewTextBoxColumn();
            colInvoiceNumber = new DataGridViewTextBoxColumn();
            LblTotal = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)DataGridMain).BeginInit();
            SuspendLayout();
            // 
            // LblSession
            // 
            LblSession.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblSession.Location = new Point(530, 14);
            LblSession.Name = "LblSession";
            LblSession.Size = new Size(80, 17);
            LblSession.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblSession.TabIndex = 10;
            LblSession.Values.Text = "رقم الجلسة";
            // 
            // TxtSession
            // 
            TxtSession.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TxtSession.Location = new Point(250, 12);
            TxtSession.Name = "TxtSession";
            TxtSession.Size = new Size(270, 20);
            TxtSession.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtSession.TabIndex = 0;
            // 
            // BtnShow
            // 
            BtnShow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnShow.Location = new Point(160, 10);
            BtnShow.Name = "BtnShow";
            BtnShow.Size = new Size(81, 25);
            BtnShow.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnShow.TabIndex = 2;
            BtnShow.Values.Text = "عرض";
            BtnShow.Click += BtnShow_Click;
            // 
            // DataGridMain
            // 
            DataGridMain.AllowUserToAddRows = false;
            DataGridMain.AllowUserToDeleteRows = false;
            DataGridMain.AllowUserToResizeRows = false;
            DataGridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridMain.AutoGenerateColumns = false;
            DataGridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridMain.Columns.AddRange(new DataGridViewColumn[] { colProductName, colQuantity, colUnitPrice, colTotalPrice, colInvoiceNumber });
            DataGridMain.Location = new Point(0, 45);
            DataGridMain.Name = "DataGridMain";
            DataGridMain.ReadOnly = true;
            DataGridMain.RowHeadersVisible = false;
            DataGridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridMain.Size = new Size(620, 380);
            DataGridMain.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
            DataGridMain.StateCommon.DataCell.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DataGridMain.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            DataGridMain.TabIndex = 3;
            // 
            // colProductName
            // 
            colProductName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colProductName.DataPropertyName = "ProductName";
            colProductName.HeaderText = "الصنف";
            colProductName.Name = "colProductName";
            colProductName.ReadOnly = true;
            // 
            // colQuantity
            // 
            colQuantity.DataPropertyName = "Quantity";
            colQuantity.DefaultCellStyle.Format = "N2";
            colQuantity.HeaderText = "الكمية";
            colQuantity.Name = "colQuantity";
            colQuantity.ReadOnly = true;
            // 
            // colUnitPrice
            // 
            colUnitPrice.DataPropertyName = "UnitPrice";
            colUnitPrice.DefaultCellStyle.Format = "N2";
            colUnitPrice.HeaderText = "السعر";
            colUnitPrice.Name = "colUnitPrice";
            colUnitPrice.ReadOnly = true;
            // 
            // colTotalPrice
            // 
            colTotalPrice.DataPropertyName = "TotalPrice";
            colTotalPrice.DefaultCellStyle.Format = "N2";
            colTotalPrice.HeaderText = "الإجمالي";
            colTotalPrice.Name = "colTotalPrice";
            colTotalPrice.ReadOnly = true;
            // 
            // colInvoiceNumber
            // 
            colInvoiceNumber.DataPropertyName = "InvoiceNumber";
            colInvoiceNumber.HeaderText = "رقم الفاتورة";
            colInvoiceNumber.Name = "colInvoiceNumber";
            colInvoiceNumber.ReadOnly = true;
            // 
            // LblTotal
            // 
            LblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            LblTotal.Location = new Point(320, 435);
            LblTotal.Name = "LblTotal";
            LblTotal.Size = new Size(290, 17);
            LblTotal.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblTotal.TabIndex = 12;
            // 
            // FrmSession
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 462);
            Controls.Add(LblTotal);
            Controls.Add(DataGridMain);
            Controls.Add(BtnShow);
            Controls.Add(TxtSession);
            Controls.Add(LblSession);
            Name = "FrmSession";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "مبيعات الأصناف في الجلسة";
            Load += FrmSession_Load;
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
