using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmConfirm
    {
        private IContainer components = null;
        private KryptonLabel LblMessage;
        private KryptonButton BtnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            LblMessage = new KryptonLabel();
            BtnOK = new KryptonButton();
            SuspendLayout();
            // 
            // LblMessage
            // 
            LblMessage.AutoSize = false;
            LblMessage.Location = new System.Drawing.Point(12, 18);
            LblMessage.Name = "LblMessage";
            LblMessage.Size = new System.Drawing.Size(236, 24);
            LblMessage.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LblMessage.TabIndex = 1;
            LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblMessage.Values.Text = "تمت العملية بنجاح";
            // 
            // BtnOK
            // 
            BtnOK.DialogResult = DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(90, 56);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(80, 25);
            BtnOK.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BtnOK.TabIndex = 0;
            BtnOK.Values.Text = "موافق";
            BtnOK.Click += BtnOK_Click;
            // 
            // FrmConfirm
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnOK;
            ClientSize = new System.Drawing.Size(260, 93);
            Controls.Add(BtnOK);
            Controls.Add(LblMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmConfirm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تأكيد";
            ResumeLayout(false);
        }
        #endregion
    }
}
