/*
 * Builds one MailMessage from the typed fields and the caller's attachment, and sends it through
 * an SmtpClient set up from the settings object passed in. The constructor stores both objects and
 * fills the CC box and the attachment label. The send handler reads them again, so the settings
 * need host, port, sender address and SSL flag before the form is shown. Success shows a message
 * and closes the dialog with OK. Any exception from address parsing, the attachment or the SMTP
 * exchange is caught and shown, and the form stays open for another try.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Sends a bill's attachment by e-mail through the SMTP account in tbEmailSettings. The
    /// account's e-mail (CCEmail, set by the caller) goes in CC; the To addresses are typed, several
    /// separated by ',' or ';'. A sent mail closes the form with OK; an error is shown and the form
    /// stays open.
    /// </summary>
    public class FrmSendMail : KryptonForm
    {
        private tbEmailSettings settings;
        private DynamicAttachement attachment;
        private KryptonLabel LblTo;
        private KryptonTextBox TxtTo;
        private KryptonLabel LblCC;
        private KryptonTextBox TxtCC;
        private KryptonLabel LblSubject;
        private KryptonTextBox TxtSubject;
        private KryptonLabel LblBody;
        private KryptonTextBox TxtBody;
        private KryptonLabel LblAttachment;
        private KryptonButton BtnSend;
        private System.ComponentModel.IContainer components = null;

        public FrmSendMail(tbEmailSettings settings, DynamicAttachement attachment)
        {
            InitializeComponent();
            this.settings = settings;
            this.attachment = attachment;
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            TxtCC.Text = settings.CCEmail;
            LblAttachment.Text = attachment.attachFileName;
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient(settings.Host, settings.Port))
                {
                    message.From = new MailAddress(settings.Email);
                    foreach (string to in TxtTo.Text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                        message.To.Add(to.Trim());
                    // The CC box is added as one string; MailAddressCollection.Add also accepts
                    // several comma-separated addresses in that string.
                    if (!string.IsNullOrWhiteSpace(TxtCC.Text))
                        message.CC.Add(TxtCC.Text.Trim());
                    message.Subject = TxtSubject.Text;
                    message.Body = TxtBody.Text;
                    // ToArray copies the attachment bytes into a new stream. The message disposes
                    // that stream with its attachments at the end of the using block.
                    message.Attachments.Add(new Attachment(new MemoryStream(attachment.attachData.ToArray()), attachment.attachFileName));
                    client.EnableSsl = settings.EnableSsl;
                    // With no password the client sends without credentials.
                    if (!string.IsNullOrEmpty(settings.Password))
                        client.Credentials = new NetworkCredential(settings.Email, settings.Password);
                    client.Send(message);
                }
                MessageBox.Show(Lang.GetTranslate("تم إرسال البريد بنجاح"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal form only after the success message has
                // been acknowledged.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Lang.GetTranslate("تعذر إرسال البريد") + "\r\n" + ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            LblTo = new KryptonLabel();
            TxtTo = new KryptonTextBox();
            LblCC = new KryptonLabel();
            TxtCC = new KryptonTextBox();
            LblSubject = new KryptonLabel();
            TxtSubject = new KryptonTextBox();
            LblBody = new KryptonLabel();
            TxtBody = new KryptonTextBox();
            LblAttachment = new KryptonLabel();
            BtnSend = new KryptonButton();
            SuspendLayout();
            // 
            // LblTo
            // 
            LblTo.Location = new Point(340, 15);
            LblTo.Name = "LblTo";
            LblTo.Size = new Size(80, 17);
            LblTo.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblTo.TabIndex = 10;
            LblTo.Values.Text = "إلى";
            // 
            // TxtTo
            // 
            TxtTo.Location = new Point(13, 15);
            TxtTo.Name = "TxtTo";
            TxtTo.RightToLeft = RightToLeft.No;
            TxtTo.Size = new Size(320, 20);
            TxtTo.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtTo.TabIndex = 0;
            // 
            // LblCC
            // 
            LblCC.Location = new Point(340, 45);
            LblCC.Name = "LblCC";
            LblCC.Size = new Size(80, 17);
            LblCC.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblCC.TabIndex = 11;
            LblCC.Values.Text = "نسخة إلى";
            // 
            // TxtCC
            // 
            TxtCC.Location = new Point(13, 45);
            TxtCC.Name = "TxtCC";
            TxtCC.RightToLeft = RightToLeft.No;
            TxtCC.Size = new Size(320, 20);
            TxtCC.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtCC.TabIndex = 1;
            // 
            // LblSubject
            // 
            LblSubject.Location = new Point(340, 75);
            LblSubject.Name = "LblSubject";
            LblSubject.Size = new Size(80, 17);
            LblSubject.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblSubject.TabIndex = 12;
            LblSubject.Values.Text = "الموضوع";
            // 
            // TxtSubject
            // 
            TxtSubject.Location = new Point(13, 75);
            TxtSubject.Name = "TxtSubject";
            TxtSubject.RightToLeft = RightToLeft.Yes;
            TxtSubject.Size = new Size(320, 20);
            TxtSubject.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtSubject.TabIndex = 2;
            // 
            // LblBody
            // 
            LblBody.Location = new Point(340, 105);
            LblBody.Name = "LblBody";
            LblBody.Size = new Size(80, 17);
            LblBody.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblBody.TabIndex = 13;
            LblBody.Values.Text = "الرسالة";
            // 
            // TxtBody
            // 
            TxtBody.Location = new Point(13, 105);
            TxtBody.Multiline = true;
            TxtBody.Name = "TxtBody";
            TxtBody.RightToLeft = RightToLeft.Yes;
            TxtBody.ScrollBars = ScrollBars.Vertical;
            TxtBody.Size = new Size(320, 120);
            TxtBody.StateCommon.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtBody.TabIndex = 3;
            // 
            // LblAttachment
            // 
            LblAttachment.Location = new Point(120, 240);
            LblAttachment.Name = "LblAttachment";
            LblAttachment.Size = new Size(300, 17);
            LblAttachment.StateCommon.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblAttachment.TabIndex = 14;
            // 
            // BtnSend
            // 
            BtnSend.Location = new Point(13, 236);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new Size(90, 25);
            BtnSend.StateCommon.Content.ShortText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnSend.TabIndex = 4;
            BtnSend.Values.Text = "إرسال";
            BtnSend.Click += BtnSend_Click;
            // 
            // FrmSendMail
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(432, 274);
            Controls.Add(BtnSend);
            Controls.Add(LblAttachment);
            Controls.Add(TxtBody);
            Controls.Add(LblBody);
            Controls.Add(TxtSubject);
            Controls.Add(LblSubject);
            Controls.Add(TxtCC);
            Controls.Add(LblCC);
            Controls.Add(TxtTo);
            Controls.Add(LblTo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSendMail";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "إرسال بالبريد";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
