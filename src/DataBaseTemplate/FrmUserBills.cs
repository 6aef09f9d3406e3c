/*
 * Shows the cash bills and vouchers of the logged-in user between the two picked dates, with the
 * income, the expenses and their difference. The constructor builds and translates the controls,
 * then loads the rows once. The Show button reloads them with the dates as they then stand.
 * ShowBills fills the shared vwUserBills.lstData, binds the grid straight to that list, and writes
 * the three totals into the bottom labels.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// The logged-in user's cash box: the cash bills and vouchers of vwUserBills that the user made
    /// between two dates (today at first), with the income, the expenses and their difference.
    /// </summary>
    public class FrmUserBills : KryptonForm
    {
        private KryptonLabel LblFrom;
        private DateTimePicker DtFrom;
        private KryptonLabel LblTo;
        private DateTimePicker DtTo;
        private KryptonButton BtnShow;
        private DataGridViewEx DataGridMain;
        private DataGridViewTextBoxColumn number;
        private DataGridViewTextBoxColumn billtype;
        private DataGridViewTextBoxColumn paytype;
        private DataGridViewTextBoxColumn billdate;
        private DataGridViewTextBoxColumn AmountIn;
        private DataGridViewTextBoxColumn AmountOut;
        private KryptonLabel LblIn;
        private KryptonLabel LblOut;
        private KryptonLabel LblNet;
        private System.ComponentModel.IContainer components = null;

        public FrmUserBills(string title)
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Text = title;
            // Controls and grid headers are translated before the first load; the total labels are
            // written afterwards by ShowBills, which translates its own captions.
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
            // Loading here means the window opens already filled for the pickers' initial dates.
            ShowBills();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            ShowBills();
        }

        private void ShowBills()
        {
            // The grid is bound to the static list that this call has just refilled, so it always
            // shows the latest Fill.
            vwUserBills.Fill(DtFrom.Value, DtTo.Value, FrmMain.currentuser.guid, Guid.Empty);
            DataGridMain.DataSource = vwUserBills.lstData;
            // The sums run over the whole list; with no rows both are 0. Worked example: receipts
            // of 10 and 20 and no payouts give income 30, expenses 0 and a balance of 30.
            double amountIn = vwUserBills.lstData.Sum(b => b.AmountIn);
            double amountOut = vwUserBills.lstData.Sum(b => b.AmountOut);
            LblIn.Text = Lang.GetTranslate("إيرادات") + ": " + amountIn.ToString(DataGUIAttribute.CurrencyFormat);
            LblOut.Text = Lang.GetTranslate("مصروفات") + ": " + amountOut.ToString(DataGUIAttribute.CurrencyFormat);
            LblNet.Text = Lang.GetTranslate("الرصيد") + ": " + (amountIn - amountOut).ToString(DataGUIAttribute.CurrencyFormat);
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
            LblFrom = new KryptonLabel();
            DtFrom = new DateTimePicker();
            LblTo = new KryptonLabel();
            DtTo = new DateTimePicker();
            BtnShow = new KryptonButton();
            DataGridMain = new DataGridViewEx();
            number = new DataGridViewTextBoxColumn();
            billtype = new DataGridViewTextBoxColumn();
            paytype = new DataGridViewTextBoxColumn();
            billdate = new DataGridViewTextBoxColumn();
            AmountIn = new DataGridViewTextBoxColumn();
            AmountOut = new DataGridViewTextBoxColumn();
            LblIn = new KryptonLabel();
            LblOut = new KryptonLabel();
            LblNet = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)DataGridMain).BeginInit();
            SuspendLayout();
            // 
            // LblFrom
            // 
            LblFrom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblFrom.Location = new Point(560, 14);
            LblFrom.Name = "LblFrom";
            LblFrom.Size = new Size(40, 17);
            LblFrom.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblFrom.TabIndex = 10;
            LblFrom.Values.Text = "من";
            // 
            // DtFrom
            // 
            DtFrom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DtFrom.Format = DateTimePickerFormat.Short;
            DtFrom.Location = new Point(430, 12);
            DtFrom.Name = "DtFrom";
            DtFrom.Size = new Size(125, 20);
            DtFrom.TabIndex = 0;
            // 
            // LblTo
            // 
            LblTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblTo.Location = new Point(380, 14);
            LblTo.Name = "LblTo";
            LblTo.Size = new Size(40, 17);
            LblTo.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblTo.TabIndex = 11;
            LblTo.Values.Text = "إلى";
            // 
            // DtTo
            // 
            DtTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DtTo.Format = DateTimePickerFormat.Short;
            DtTo.Location = new Point(250, 12);
            DtTo.Name = "DtTo";
            DtTo.Size = new Size(125, 20);
            DtTo.TabIndex = 1;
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
            DataGridMain.Columns.AddRange(new DataGridViewColumn[] { number, billtype, paytype, billdate, AmountIn, AmountOut });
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
            // number
            // 
            number.DataPropertyName = "number";
            number.DefaultCellStyle.Format = "N0";
            number.HeaderText = "الرقم";
            number.Name = "number";
            number.ReadOnly = true;
            // 
            // billtype
            // 
            billtype.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            billtype.DataPropertyName = "billtype";
            billtype.HeaderText = "نوع العملية";
            billtype.Name = "billtype";
            billtype.ReadOnly = true;
            // 
            // paytype
            // 
            paytype.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            paytype.DataPropertyName = "paytype";
            paytype.HeaderText = "طريقة الدفع";
            paytype.Name = "paytype";
            paytype.ReadOnly = true;
            // 
            // billdate
            // 
            billdate.DataPropertyName = "billdate";
            billdate.DefaultCellStyle.Format = "dd/MM/yyyy";
            billdate.HeaderText = "التاريخ";
            billdate.Name = "billdate";
            billdate.ReadOnly = true;
            // 
            // AmountIn
            // 
            AmountIn.DataPropertyName = "AmountIn";
            AmountIn.DefaultCellStyle.Format = "N2";
            AmountIn.HeaderText = "إيرادات";
            AmountIn.Name = "AmountIn";
            AmountIn.ReadOnly = true;
            // 
            // AmountOut
            // 
            AmountOut.DataPropertyName = "AmountOut";
            AmountOut.DefaultCellStyle.Format = "N2";
            AmountOut.HeaderText = "مصروفات";
            AmountOut.Name = "AmountOut";
            AmountOut.ReadOnly = true;
            // 
            // LblIn
            // 
            LblIn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            LblIn.Location = new Point(420, 435);
            LblIn.Name = "LblIn";
            LblIn.Size = new Size(190, 17);
            LblIn.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblIn.TabIndex = 12;
            // 
            // LblOut
            // 
            LblOut.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            LblOut.Location = new Point(220, 435);
            LblOut.Name = "LblOut";
            LblOut.Size = new Size(190, 17);
            LblOut.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblOut.TabIndex = 13;
            // 
            // LblNet
            // 
            LblNet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            LblNet.Location = new Point(20, 435);
            LblNet.Name = "LblNet";
            LblNet.Size = new Size(190, 17);
            LblNet.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblNet.TabIndex = 14;
            // 
            // FrmUserBills
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 462);
            Controls.Add(LblNet);
            Controls.Add(LblOut);
            Controls.Add(LblIn);
            Controls.Add(DataGridMain);
            Controls.Add(BtnShow);
            Controls.Add(DtTo);
            Controls.Add(LblTo);
            Controls.Add(DtFrom);
            Controls.Add(LblFrom);
            Name = "FrmUserBills";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تقرير الصندوق";
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
