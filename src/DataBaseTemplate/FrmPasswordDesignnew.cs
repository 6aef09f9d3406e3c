/*
 * Password prompt shown modally: Enter or OK compares the typed text with tbAppInfo.GetPass(),
 * while Cancel or Escape closes with Cancel, and the caller reads DialogResult after ShowDialog.
 * FrmPasswordDesign adds nothing, so both names behave the same.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Asks for the password kept in tbAppInfo.pass before an edit or a delete. OK closes with
    /// DialogResult.OK only when the typed password is that one; a wrong one closes with Cancel,
    /// and the caller shows its no-permission message.
    /// </summary>
    public class FrmPasswordDesignnew : KryptonForm
    {
        private KryptonLabel LblPassword;
        private KryptonTextBox TxtPassword;
        private KryptonButton BtnOK;
        private KryptonButton BtnCancel;
        private System.ComponentModel.IContainer components = null;

        public FrmPasswordDesignnew()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Runs after InitializeComponent, since the controls it translates must already exist.
            Lang.TranslateAllControls(this);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed; the
            // comparison is exact and case-sensitive.
            DialogResult = TxtPassword.Text == tbAppInfo.GetPass() ? DialogResult.OK : DialogResult.Cancel;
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
            LblPassword = new KryptonLabel();
            TxtPassword = new KryptonTextBox();
            BtnOK = new KryptonButton();
            BtnCancel = new KryptonButton();
            SuspendLayout();
            // 
            // LblPassword
            // 
            LblPassword.Location = new Point(207, 15);
            LblPassword.Name = "LblPassword";
            LblPassword.Size = new Size(83, 17);
            LblPassword.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblPassword.TabIndex = 2;
            LblPassword.Values.Text = "كلمة المرور";
            // 
            // TxtPassword
            // 
            TxtPassword.Location = new Point(13, 15);
            TxtPassword.Name = "TxtPassword";
            TxtPassword.PasswordChar = '*';
            TxtPassword.RightToLeft = RightToLeft.Yes;
            TxtPassword.Size = new Size(188, 20);
            TxtPassword.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtPassword.TabIndex = 0;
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
            // FrmPasswordDesignnew
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(301, 88);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(TxtPassword);
            Controls.Add(LblPassword);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmPasswordDesignnew";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "كلمة المرور";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The same password dialog under the name the POS screens use.
    /// </summary>
    public class FrmPasswordDesign : FrmPasswordDesignnew
    {
    }
}
