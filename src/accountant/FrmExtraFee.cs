/*
 * Shows one right-to-left dialog with a single text box. Enter runs the OK check through
 * AcceptButton, and Escape closes through CancelButton. The caller reads extrafee only after a
 * DialogResult.OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace accountant
{
    /// <summary>
    /// Asks for an extra fee that the bill screen adds to the bill's extra value; OK closes with
    /// DialogResult.OK only when the text is a number, left in extrafee.
    /// </summary>
    public class FrmExtraFee : KryptonForm
    {
        public decimal extrafee = 0;
        private KryptonLabel LblExtraFee;
        private KryptonTextBox TxtExtraFee;
        private KryptonButton BtnOK;
        private KryptonButton BtnCancel;
        private System.ComponentModel.IContainer components = null;

        public FrmExtraFee()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Runs after InitializeComponent because it translates the controls that call creates.
            Lang.TranslateAllControls(this);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // TryParse writes straight into extrafee and follows the current culture. A failed
            // attempt sets it to 0, even if the dialog is then cancelled.
            if (decimal.TryParse(TxtExtraFee.Text, out extrafee))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("أدخل قيمة صحيحة"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            LblExtraFee = new KryptonLabel();
            TxtExtraFee = new KryptonTextBox();
            BtnOK = new KryptonButton();
            BtnCancel = new KryptonButton();
            SuspendLayout();
            // 
            // LblExtraFee
            // 
            LblExtraFee.Location = new Point(207, 15);
            LblExtraFee.Name = "LblExtraFee";
            LblExtraFee.Size = new Size(83, 17);
            LblExtraFee.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblExtraFee.TabIndex = 2;
            LblExtraFee.Values.Text = "الرسوم الإضافية";
            // 
            // TxtExtraFee
            // 
            TxtExtraFee.Location = new Point(13, 15);
            TxtExtraFee.Name = "TxtExtraFee";
            TxtExtraFee.RightToLeft = RightToLeft.Yes;
            TxtExtraFee.Size = new Size(188, 20);
            TxtExtraFee.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtExtraFee.TabIndex = 0;
            // 
            // BtnOK
            // 
            BtnOK.Location = new Point(120, 50);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new Size(81, 25);
            BtnOK.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnOK.TabIndex = 1;
            BtnOK.Values.Text = "موافق";
            BtnOK.Click += BtnOK_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new Point(13, 50);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(81, 25);
            BtnCancel.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnCancel.TabIndex = 3;
            BtnCancel.Values.Text = "إلغاء";
            // 
            // FrmExtraFee
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(301, 88);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(TxtExtraFee);
            Controls.Add(LblExtraFee);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmExtraFee";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "رسوم إضافية";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
