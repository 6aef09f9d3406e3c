/*
 * Loads the numbers of every sell-type bill header once, offers them as suggestions in the text
 * box, and on OK accepts the typed text only when it parses as an integer found in that list. The
 * OK check reads the list the constructor filled. The caller reads the chosen number from the
 * public field after the dialog closes with OK. Cancel and Escape close through the button's
 * DialogResult.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Chooses a sell bill by its number: the box suggests the sell bills' numbers, and OK closes
    /// with DialogResult.OK only for the number of an existing sell bill, left in number. Its
    /// callers copy a sell bill into a sell return and reprint a POS (sell) bill.
    /// </summary>
    public class FrmSearchInvoice : KryptonForm
    {
        /// <summary>
        /// TryParse writes this on every OK press, so after a rejected try it can hold the rejected
        /// value or 0. Only a close with DialogResult.OK means it names an existing sell bill.
        /// </summary>
        public int number;
        private List<int> numbers = new List<int>();
        private KryptonLabel LblNumber;
        private KryptonTextBox TxtNumber;
        private KryptonButton BtnOK;
        private KryptonButton BtnCancel;
        private System.ComponentModel.IContainer components = null;

        public FrmSearchInvoice()
        {
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            SQLiteCommand command = new SQLiteCommand("SELECT number FROM tbBillHeader WHERE billtype = @billtype ORDER BY number", DBConnectSqlite.DBConnection);
            command.Parameters.AddWithValue("@billtype", (int)types.bills.sell);
            // The list is read once per dialog, so a bill saved while the dialog is open is
            // neither suggested nor accepted.
            using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    numbers.Add(Convert.ToInt32(reader["number"]));
            var source = new AutoCompleteStringCollection();
            source.AddRange(numbers.Select(n => n.ToString()).ToArray());
            TxtNumber.AutoCompleteCustomSource = source;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Trim lets " 15 " match. Text such as "15a" or an empty box fails the parse, and the
            // number of a bill of another type fails Contains; both cases show the message.
            if (int.TryParse(TxtNumber.Text.Trim(), out number) && numbers.Contains(number))
            {
                // Setting DialogResult on a modal form closes it, so no Close call is needed.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The translated message is followed by the typed text, untrimmed, on a new line.
                // The form stays open for another try.
                MessageBox.Show(Lang.GetTranslate("لا توجد فاتورة مبيعات بهذا الرقم") + "\r\n" + TxtNumber.Text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            LblNumber.Values.Text = "رقم الفاتورة";
            // 
            // TxtNumber
            // 
            TxtNumber.AutoCompleteMode = AutoCompleteMode.Suggest;
            TxtNumber.AutoCompleteSource = AutoCompleteSource.CustomSource;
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
            // FrmSearchInvoice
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
            Name = "FrmSearchInvoice";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بحث عن فاتورة";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
