/*
 * Collects free text and hands it back through a public field. OK copies the box's text unchanged
 * and closes the dialog, with no trimming or check. Cancel or Escape closes with Cancel and leaves
 * the field as it was.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Asks for a search text (the bill screen looks up an account by the name typed); OK closes
    /// with DialogResult.OK and leaves the text in number.
    /// </summary>
    public class FrmSearchInvoiceString : KryptonForm
    {
        /// <summary>
        /// It starts empty, so a caller reading it after Cancel gets an empty string, not null.
        /// </summary>
        public string number = string.Empty;
        private KryptonLabel LblNumber;
        private KryptonTextBox TxtNumber;
        private KryptonButton BtnOK;
        private KryptonButton BtnCancel;
        private System.ComponentModel.IContainer components = null;

        public FrmSearchInvoiceString()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The text is copied untrimmed, so an empty box still returns OK with an empty string.
            number = TxtNumber.Text;
            DialogResult = DialogResult.OK;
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
            LblNumber = new KryptonLabel();
            TxtNumber = new KryptonTextBox();
            BtnOK = new KryptonButton();
            BtnCancel = new KryptonButton();
            SuspendLayout();
            // 
            // LblNumber
            // 
            LblNumber.Location = new Point(207, 15);
            LblNumber.Name = "LblNumber";
            LblNumber.Size = new Size(83, 17);
            LblNumber.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblNumber.TabIndex = 2;
            LblNumber.Values.Text = "نص البحث";
            // 
            // TxtNumber
            // 
            TxtNumber.Location = new Point(13, 15);
            TxtNumber.Name = "TxtNumber";
            TxtNumber.RightToLeft = RightToLeft.Yes;
            TxtNumber.Size = new Size(188, 20);
            TxtNumber.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtNumber.TabIndex = 0;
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
            // FrmSearchInvoiceString
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(301, 88);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(TxtNumber);
            Controls.Add(LblNumber);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSearchInvoiceString";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بحث";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
