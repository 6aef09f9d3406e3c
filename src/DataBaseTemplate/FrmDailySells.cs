/*
 * Shows sales per item between two picked dates in a read-only grid, with their sum below it. The
 * constructor builds and translates the controls, then loads at once; the show button reloads for
 * the picked range. Each load refills vwDailySellsRAW's shared list, binds the grid to it and sums
 * TotalSellPrice for the total.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Sales per item (vwDailySellsRAW: sell bills not held) between two dates, today at first,
    /// with the total. The bill screens open it as the daily sales and as the items' movement; the
    /// title they give is its caption.
    /// </summary>
    public class FrmDailySells : KryptonForm
    {
        private KryptonLabel LblFrom;
        private DateTimePicker DtFrom;
        private KryptonLabel LblTo;
        private DateTimePicker DtTo;
        private KryptonButton BtnShow;
        private DataGridViewEx DataGridMain;
        private DataGridViewTextBoxColumn mat;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn TotalSellPrice;
        private KryptonLabel LblTotal;
        private System.ComponentModel.IContainer components = null;

        public FrmDailySells(string title)
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Text = title;
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridMain);
            // Both pickers still hold their default value, the current date, so the first load
            // covers today only.
            ShowSells();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            ShowSells();
        }

        private void ShowSells()
        {
            // billdated holds the bill day's ticks, so both ends are whole days.
            vwDailySellsRAW.Fill(DtFrom.Value.Date, DtTo.Value.Date);
            // With AutoGenerateColumns off, only the mat, Qty and TotalSellPrice columns show,
            // matched by DataPropertyName.
            DataGridMain.DataSource = vwDailySellsRAW.lstData;
            // An empty range sums to 0, so the label still shows a total.
            LblTotal.Text = Lang.GetTranslate("إجمالي المبيعات") + ": " + vwDailySellsRAW.lstData.Sum(m => m.TotalSellPrice).ToString(DataGUIAttribute.CurrencyFormat);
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
            mat = new DataGridViewTextBoxColumn();
            Qty = new DataGridViewTextBoxColumn();
            TotalSellPrice = new DataGridViewTextBoxColumn();
            LblTotal = new KryptonLabel();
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
            DataGridMain.Columns.AddRange(new DataGridViewColumn[] { mat, Qty, TotalSellPrice });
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
            // mat
            // 
            mat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            mat.DataPropertyName = "mat";
            mat.HeaderText = "الصنف";
            mat.Name = "mat";
            mat.ReadOnly = true;
            // 
            // Qty
            // 
            Qty.DataPropertyName = "Qty";
            Qty.DefaultCellStyle.Format = "N2";
            Qty.HeaderText = "إجمالي الكمية";
            Qty.Name = "Qty";
            Qty.ReadOnly = true;
            Qty.Width = 120;
            // 
            // TotalSellPrice
            // 
            TotalSellPrice.DataPropertyName = "TotalSellPrice";
            TotalSellPrice.DefaultCellStyle.Format = "N2";
            TotalSellPrice.HeaderText = "إجمالي المبيعات";
            TotalSellPrice.Name = "TotalSellPrice";
            TotalSellPrice.ReadOnly = true;
            TotalSellPrice.Width = 120;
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
            // FrmDailySells
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 462);
            Controls.Add(LblTotal);
            Controls.Add(DataGridMain);
            Controls.Add(BtnShow);
            Controls.Add(DtTo);
            Controls.Add(LblTo);
            Controls.Add(DtFrom);
            Controls.Add(LblFrom);
            Name = "FrmDailySells";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "المبيعات اليومية";
            ((System.ComponentModel.ISupportInitialize)DataGridMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
