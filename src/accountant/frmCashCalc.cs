/*
 * A payment dialog shows the invoice net total, the amount paid, the remaining balance and the
 * payment type. Typing in the cash box recomputes the remaining balance. Pressing Enter stores the
 * paid amount and the chosen type in static fields and closes with OK, or with Abort for a
 * deferred payment that has no customer. Escape cancels. Because the fields are static, the caller
 * reads them after the dialog closes, and they carry over between instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace accountant
{

    public class FrmCashCalc: KryptonForm
    {
        public static float cash = 0;
        public static string PayType = string.Empty;
        public Guid accguid;
        private TextBox TxtTotalNet;
        private Label LblFixCost;
        private Label LblCash;
        private TextBox TxtCash;
        private Label Lblremain;
        private TextBox TxtRemain;
        private KryptonComboBox CmbPayType;
        private float totalnet = 0;

        private KryptonLabel LblPayType;

        ///<summary>
        ///	Required designer variable.
        ///    </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmCashCalc(float totalnet, Guid accguid)
        {
            this.InitializeComponent();
            this.totalnet = totalnet;
            this.accguid = accguid;
            TxtTotalNet.Text = totalnet.ToString(DataGUIAttribute.CurrencyFormat);
            // Paid is prefilled with the total, so the remaining balance starts at zero.
            TxtCash.Text = totalnet.ToString(DataGUIAttribute.CurrencyFormat);
            CmbPayType.SelectedIndex = 0;
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            Lang.TranslateAllControls(this);
            Lang.TranslateComboBox(CmbPayType);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // A failed parse sets cash to 0.
                float.TryParse(TxtCash.Text, out cash);
                // Index 1 is the second pay type in the list. It requires a customer account, and
                // without one the dialog returns Abort.
                if (accguid.Equals(Guid.Empty) && CmbPayType.SelectedIndex == 1)
                {
                    MessageBox.Show(Lang.GetTranslate("يجب إختيار العميل في حال كانت طريقة الدفع آجل"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.Abort;
                }
                else
                {
                    // The stored type is the displayed text, which may have been translated by
                    // TranslateComboBox.
                    PayType = CmbPayType.Text;
                    DialogResult = DialogResult.OK;
                }
            }
            else if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }

            // The base handler still runs after Enter or Escape has been handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TxtTotalNet_TextChanged(object sender, EventArgs e)
        {
            // Editing the total box does not change totalnet. The remaining balance still uses the
            // constructor value.
            UpdateRemain();
        }

        private void TxtCash_TextChanged(object sender, EventArgs e)
        {
            UpdateRemain();
        }

        private void UpdateRemain()
        {
            float.TryParse(TxtCash.Text, out cash);
            // A negative result means change is due. For example, a total of 150 with 200 paid
            // gives -50.
            TxtRemain.Text = (totalnet - cash).ToString(DataGUIAttribute.CurrencyFormat);
        }

        ///<summary>
        ///	Clean up any resources being used.
        ///    </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        ///    </summary>
        private void InitializeComponent()
        {
            this.TxtTotalNet = new TextBox();
            this.LblFixCost = new Label();
            this.LblCash = new Label();
            this.TxtCash = new TextBox();
            this.Lblremain = new Label();
            this.TxtRemain = new TextBox();
            this.CmbPayType = new KryptonComboBox();
            this.LblPayType = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).BeginInit();
            this.SuspendLayout();
            // 
            // TxtTotalNet
            // 
            this.TxtTotalNet.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TxtTotalNet.Location = new Point(12, 139);
            this.TxtTotalNet.Name = "TxtTotalNet";
            this.TxtTotalNet.Size = new Size(549, 33);
            this.TxtTotalNet.TabIndex = 1;
            this.TxtTotalNet.TextAlign = HorizontalAlignment.Center;
            this.TxtTotalNet.TextChanged += new EventHandler(this.TxtTotalNet_TextChanged);
            // 
            // LblFixCost
            // 
            this.LblFixCost.AutoSize = true;
            this.LblFixCost.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblFixCost.Location = new Point(424, 104);
            this.LblFixCost.Name = "LblFixCost";
            this.LblFixCost.Size = new Size(137, 23);
            this.LblFixCost.TabIndex = 1;
            this.LblFixCost.Text = "صافي الفاتورة";
            // 
            // LblCash
            // 
            this.LblCash.AutoSize = true;
            this.LblCash.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblCash.Location = new Point(479, 194);
            this.LblCash.Name = "LblCash";
            this.LblCash.Size = new Size(80, 23);
            this.LblCash.TabIndex = 3;
            this.LblCash.Text = "المدفوع";
            // 
            // TxtCash
            // 
            this.TxtCash.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TxtCash.Location = new Point(12, 228);
            this.TxtCash.Name = "TxtCash";
            this.TxtCash.Size = new Size(549, 33);
            this.TxtCash.TabIndex = 0;
            this.TxtCash.TextAlign = HorizontalAlignment.Center;
            this.TxtCash.TextChanged += new EventHandler(this.TxtCash_TextChanged);
            // 
            // Lblremain
            // 
            this.Lblremain.AutoSize = true;
            this.Lblremain.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Lblremain.Location = new Point(479, 307);
            this.Lblremain.Name = "Lblremain";
            this.Lblremain.Size = new Size(82, 23);
            this.Lblremain.TabIndex = 5;
            this.Lblremain.Text = "المتبقي";
            // 
            // TxtRemain
            // 
            this.TxtRemain.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TxtRemain.Location = new Point(12, 343);
            this.TxtRemain.Name = "TxtRemain";
            this.TxtRemain.ReadOnly = true;
            this.TxtRemain.Size = new Size(549, 33);
            this.TxtRemain.TabIndex = 2;
            this.TxtRemain.TextAlign = HorizontalAlignment.Center;
            // 
            // CmbPayType
            // 
            this.CmbPayType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CmbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbPayType.DropDownWidth = 168;
            this.CmbPayType.Items.AddRange(new object[] {
            "نقدي",
            "آجل",
            "شبكة",
            "تحويل بنكي"});
            this.CmbPayType.Location = new Point(12, 61);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Size = new Size(549, 19);
            this.CmbPayType.StateCommon.ComboBox.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.StateCommon.Item.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CmbPayType.TabIndex = 21;
            // 
            // LblPayType
            // 
            this.LblPayType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.LblPayType.AutoSize = false;
            this.LblPayType.Location = new Point(437, 12);
            this.LblPayType.Name = "LblPayType";
            this.LblPayType.Size = new Size(124, 43);
            this.LblPayType.StateCommon.ShortText.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            this.LblPayType.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.LblPayType.TabIndex = 22;
            this.LblPayType.Values.Text = "طريقة الدفع";
            // 
            // FrmCashCalc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(573, 411);
            this.Controls.Add(this.CmbPayType);
            this.Controls.Add(this.LblPayType);
            this.Controls.Add(this.Lblremain);
            this.Controls.Add(this.TxtRemain);
            this.Controls.Add(this.LblCash);
            this.Controls.Add(this.TxtCash);
            this.Controls.Add(this.LblFixCost);
            this.Controls.Add(this.TxtTotalNet);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCashCalc";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "نافذة التحصيل";
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
