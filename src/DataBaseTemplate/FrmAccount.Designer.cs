using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmAccount
    {
        private IContainer components = null;
        private Panel PnlMain;
        private Panel PnlBottom;
        private KryptonButton BtnSave;
        private KryptonButton BtnCancel;
        private KryptonTextBox TxtCode;
        private KryptonLabel LblCode;
        private KryptonTextBox TxtName;
        private KryptonLabel LblName;
        private KryptonTextBox TxtMobile;
        private KryptonLabel LblMobile;
        private KryptonTextBox TxtEmail;
        private KryptonLabel LblEmail;
        private KryptonComboBox CmbAccType;
        private KryptonLabel LblAccType;
        private KryptonTextBox TaxNumber;
        private KryptonLabel LblTaxNumber;
        private KryptonTextBox cr;
        private KryptonLabel Lblcr;
        private KryptonTextBox TxtNote;
        private KryptonLabel LblNote;
        private KryptonTextBox TxtAddress;
        private KryptonLabel LblAddress;
        private KryptonTextBox street;
        private KryptonLabel Lblstreet;
        private KryptonTextBox extra_street;
        private KryptonLabel Lblextra_street;
        private KryptonTextBox building;
        private KryptonLabel Lblbuilding;
        private KryptonTextBox postal_code;
        private KryptonLabel Lblpostal_code;
        private KryptonTextBox city;
        private KryptonLabel Lblcity;
        private KryptonCheckBox ChkStartCash;
        private DateTimePicker dtCashDate;
        private KryptonLabel LblCashDate;
        private KryptonTextBox TxtAmountIn;
        private KryptonLabel LblAmountIn;
        private KryptonTextBox TxtAmountOut;
        private KryptonLabel LblAmountOut;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            PnlMain = new Panel();
            PnlBottom = new Panel();
            BtnSave = new KryptonButton();
            BtnCancel = new KryptonButton();
            TxtCode = new KryptonTextBox();
            LblCode = new KryptonLabel();
            TxtName = new KryptonTextBox();
            LblName = new KryptonLabel();
            TxtMobile = new KryptonTextBox();
            LblMobile = new KryptonLabel();
            TxtEmail = new KryptonTextBox();
            LblEmail = new KryptonLabel();
            CmbAccType = new KryptonComboBox();
            LblAccType = new KryptonLabel();
            TaxNumber = new KryptonTextBox();
            LblTaxNumber = new KryptonLabel();
            cr = new KryptonTextBox();
            Lblcr = new KryptonLabel();
            TxtNote = new KryptonTextBox();
            LblNote = new KryptonLabel();
            TxtAddress = new KryptonTextBox();
            LblAddress = new KryptonLabel();
            street = new KryptonTextBox();
            Lblstreet = new KryptonLabel();
            extra_street = new KryptonTextBox();
            Lblextra_street = new KryptonLabel();
            building = new KryptonTextBox();
            Lblbuilding = new KryptonLabel();
            postal_code = new KryptonTextBox();
            Lblpostal_code = new KryptonLabel();
            city = new KryptonTextBox();
            Lblcity = new KryptonLabel();
            ChkStartCash = new KryptonCheckBox();
            dtCashDate = new DateTimePicker();
            LblCashDate = new KryptonLabel();
            TxtAmountIn = new KryptonTextBox();
            LblAmountIn = new KryptonLabel();
            TxtAmountOut = new KryptonTextBox();
            LblAmountOut = new KryptonLabel();
            CmbAccType.Items.AddRange(new object[] { "عميل", "مورد" });
            PnlMain.SuspendLayout();
            PnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // PnlMain
            // 
            PnlMain.Controls.Add(LblCode);
            PnlMain.Controls.Add(TxtCode);
            PnlMain.Controls.Add(LblName);
            PnlMain.Controls.Add(TxtName);
            PnlMain.Controls.Add(LblMobile);
            PnlMain.Controls.Add(TxtMobile);
            PnlMain.Controls.Add(LblEmail);
            PnlMain.Controls.Add(TxtEmail);
            PnlMain.Controls.Add(LblAccType);
            PnlMain.Controls.Add(CmbAccType);
            PnlMain.Controls.Add(LblTaxNumber);
            PnlMain.Controls.Add(TaxNumber);
            PnlMain.Controls.Add(Lblcr);
            PnlMain.Controls.Add(cr);
            PnlMain.Controls.Add(LblNote);
            PnlMain.Controls.Add(TxtNote);
            PnlMain.Controls.Add(LblAddress);
            PnlMain.Controls.Add(TxtAddress);
            PnlMain.Controls.Add(Lblstreet);
            PnlMain.Controls.Add(street);
            PnlMain.Controls.Add(Lblextra_street);
            PnlMain.Controls.Add(extra_street);
            PnlMain.Controls.Add(Lblbuilding);
            PnlMain.Controls.Add(building);
            PnlMain.Controls.Add(Lblpostal_code);
            PnlMain.Controls.Add(postal_code);
            PnlMain.Controls.Add(Lblcity);
            PnlMain.Controls.Add(city);
            PnlMain.Controls.Add(ChkStartCash);
            PnlMain.Controls.Add(LblCashDate);
            PnlMain.Controls.Add(dtCashDate);
            PnlMain.Controls.Add(LblAmountIn);
            PnlMain.Controls.Add(TxtAmountIn);
            PnlMain.Controls.Add(LblAmountOut);
            PnlMain.Controls.Add(TxtAmountOut);
            PnlMain.Dock = DockStyle.Fill;
            PnlMain.Location = new System.Drawing.Point(0, 0);
            PnlMain.Name = "PnlMain";
            PnlMain.Size = new System.Drawing.Size(600, 330);
            PnlMain.TabIndex = 0;
            // 
            // LblCode
            // 
            LblCode.Location = new System.Drawing.Point(470, 17);
            LblCode.Name = "LblCode";
            LblCode.Size = new System.Drawing.Size(110, 17);
            LblCode.TabIndex = 100;
            LblCode.Values.Text = "الرمز";
            // 
            // TxtCode
            // 
            TxtCode.Location = new System.Drawing.Point(310, 15);
            TxtCode.Name = "TxtCode";
            TxtCode.RightToLeft = RightToLeft.Yes;
            TxtCode.ReadOnly = true;
            TxtCode.TabStop = false;
            TxtCode.Size = new System.Drawing.Size(150, 20);
            TxtCode.TabIndex = 0;
            // 
            // LblName
            // 
            LblName.Location = new System.Drawing.Point(470, 47);
            LblName.Name = "LblName";
            LblName.Size = new System.Drawing.Size(110, 17);
            LblName.TabIndex = 101;
            LblName.Values.Text = "الاسم";
            // 
            // TxtName
            // 
            TxtName.Location = new System.Drawing.Point(310, 45);
            TxtName.Name = "TxtName";
            TxtName.RightToLeft = RightToLeft.Yes;
            TxtName.Size = new System.Drawing.Size(150, 20);
            TxtName.TabIndex = 1;
            // 
            // LblMobile
            // 
            LblMobile.Location = new System.Drawing.Point(470, 77);
            LblMobile.Name = "LblMobile";
            LblMobile.Size = new System.Drawing.Size(110, 17);
            LblMobile.TabIndex = 102;
            LblMobile.Values.Text = "الجوال";
            // 
            // TxtMobile
            // 
            TxtMobile.Location = new System.Drawing.Point(310, 75);
            TxtMobile.Name = "TxtMobile";
            TxtMobile.RightToLeft = RightToLeft.Yes;
            TxtMobile.Size = new System.Drawing.Size(150, 20);
            TxtMobile.TabIndex = 2;
            // 
            // LblEmail
            // 
            LblEmail.Location = new System.Drawing.Point(470, 107);
            LblEmail.Name = "LblEmail";
            LblEmail.Size = new System.Drawing.Size(110, 17);
            LblEmail.TabIndex = 103;
            LblEmail.Values.Text = "الإيميل";
            // 
            // TxtEmail
            // 
            TxtEmail.Location = new System.Drawing.Point(310, 105);
            TxtEmail.Name = "TxtEmail";
            TxtEmail.RightToLeft = RightToLeft.Yes;
            TxtEmail.Size = new System.Drawing.Size(150, 20);
            TxtEmail.TabIndex = 3;
            // 
            // LblAccType
            // 
            LblAccType.Location = new System.Drawing.Point(470, 137);
            LblAccType.Name = "LblAccType";
            LblAccType.Size = new System.Drawing.Size(110, 17);
            LblAccType.TabIndex = 104;
            LblAccType.Values.Text = "نوع الحساب";
            // 
            // CmbAccType
            // 
            CmbAccType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbAccType.Location = new System.Drawing.Point(310, 135);
            CmbAccType.Name = "CmbAccType";
            CmbAccType.Size = new System.Drawing.Size(150, 20);
            CmbAccType.TabIndex = 4;
            // 
            // LblTaxNumber
            // 
            LblTaxNumber.Location = new System.Drawing.Point(470, 167);
            LblTaxNumber.Name = "LblTaxNumber";
            LblTaxNumber.Size = new System.Drawing.Size(110, 17);
            LblTaxNumber.TabIndex = 105;
            LblTaxNumber.Values.Text = "الرقم الضريبي";
            // 
            // TaxNumber
            // 
            TaxNumber.Location = new System.Drawing.Point(310, 165);
            TaxNumber.Name = "TaxNumber";
            TaxNumber.RightToLeft = RightToLeft.Yes;
            TaxNumber.Size = new System.Drawing.Size(150, 20);
            TaxNumber.TabIndex = 5;
            // 
            // Lblcr
            // 
            Lblcr.Location = new System.Drawing.Point(470, 197);
            Lblcr.Name = "Lblcr";
            Lblcr.Size = new System.Drawing.Size(110, 17);
            Lblcr.TabIndex = 106;
            Lblcr.Values.Text = "سجل تجاري";
            // 
            // cr
            // 
            cr.Location = new System.Drawing.Point(310, 195);
            cr.Name = "cr";
            cr.RightToLeft = RightToLeft.Yes;
            cr.Size = new System.Drawing.Size(150, 20);
            cr.TabIndex = 6;
            // 
            // LblNote
            // 
            LblNote.Location = new System.Drawing.Point(470, 227);
            LblNote.Name = "LblNote";
            LblNote.Size = new System.Drawing.Size(110, 17);
            LblNote.TabIndex = 107;
            LblNote.Values.Text = "ملاحظات";
            // 
            // TxtNote
            // 
            TxtNote.Location = new System.Drawing.Point(310, 225);
            TxtNote.Name = "TxtNote";
            TxtNote.RightToLeft = RightToLeft.Yes;
            TxtNote.Size = new System.Drawing.Size(150, 20);
            TxtNote.TabIndex = 7;
            // 
            // LblAddress
            // 
            LblAddress.Location = new System.Drawing.Point(165, 17);
            LblAddress.Name = "LblAddress";
            LblAddress.Size = new System.Drawing.Size(110, 17);
            LblAddress.TabIndex = 108;
            LblAddress.Values.Text = "العنوان";
            // 
            // TxtAddress
            // 
            TxtAddress.Location = new System.Drawing.Point(10, 15);
            TxtAddress.Name = "TxtAddress";
            TxtAddress.RightToLeft = RightToLeft.Yes;
            TxtAddress.Size = new System.Drawing.Size(150, 20);
            TxtAddress.TabIndex = 8;
            // 
            // Lblstreet
            // 
            Lblstreet.Location = new System.Drawing.Point(165, 47);
            Lblstreet.Name = "Lblstreet";
            Lblstreet.Size = new System.Drawing.Size(110, 17);
            Lblstreet.TabIndex = 109;
            Lblstreet.Values.Text = "الشارع";
            // 
            // street
            // 
            street.Location = new System.Drawing.Point(10, 45);
            street.Name = "street";
            street.RightToLeft = RightToLeft.Yes;
            street.Size = new System.Drawing.Size(150, 20);
            street.TabIndex = 9;
            // 
            // Lblextra_street
            // 
            Lblextra_street.Location = new System.Drawing.Point(165, 77);
            Lblextra_street.Name = "Lblextra_street";
            Lblextra_street.Size = new System.Drawing.Size(110, 17);
            Lblextra_street.TabIndex = 110;
            Lblextra_street.Values.Text = "الشارع الاضافي";
            // 
            // extra_street
            // 
            extra_street.Location = new System.Drawing.Point(10, 75);
            extra_street.Name = "extra_street";
            extra_street.RightToLeft = RightToLeft.Yes;
            extra_street.Size = new System.Drawing.Size(150, 20);
            extra_street.TabIndex = 10;
            // 
            // Lblbuilding
            // 
            Lblbuilding.Location = new System.Drawing.Point(165, 107);
            Lblbuilding.Name = "Lblbuilding";
            Lblbuilding.Size = new System.Drawing.Size(110, 17);
            Lblbuilding.TabIndex = 111;
            Lblbuilding.Values.Text = "رقم المبنى";
            // 
            // building
            // 
            building.Location = new System.Drawing.Point(10, 105);
            building.Name = "building";
            building.RightToLeft = RightToLeft.Yes;
            building.Size = new System.Drawing.Size(150, 20);
            building.TabIndex = 11;
            // 
            // Lblpostal_code
            // 
            Lblpostal_code.Location = new System.Drawing.Point(165, 137);
            Lblpostal_code.Name = "Lblpostal_code";
            Lblpostal_code.Size = new System.Drawing.Size(110, 17);
            Lblpostal_code.TabIndex = 112;
            Lblpostal_code.Values.Text = "الرمز البريدي";
            // 
            // postal_code
            // 
            postal_code.Location = new System.Drawing.Point(10, 135);
            postal_code.Name = "postal_code";
            postal_code.RightToLeft = RightToLeft.Yes;
            postal_code.Size = new System.Drawing.Size(150, 20);
            postal_code.TabIndex = 12;
            // 
            // Lblcity
            // 
            Lblcity.Location = new System.Drawing.Point(165, 167);
            Lblcity.Name = "Lblcity";
            Lblcity.Size = new System.Drawing.Size(110, 17);
            Lblcity.TabIndex = 113;
            Lblcity.Values.Text = "المدينة";
            // 
            // city
            // 
            city.Location = new System.Drawing.Point(10, 165);
            city.Name = "city";
            city.RightToLeft = RightToLeft.Yes;
            city.Size = new System.Drawing.Size(150, 20);
            city.TabIndex = 13;
            // 
            // ChkStartCash
            // 
            ChkStartCash.Location = new System.Drawing.Point(10, 195);
            ChkStartCash.Name = "ChkStartCash";
            ChkStartCash.Size = new System.Drawing.Size(265, 20);
            ChkStartCash.TabIndex = 14;
            ChkStartCash.Text = "رصيد أول المدة";
            ChkStartCash.UseVisualStyleBackColor = true;
            // 
            // LblCashDate
            // 
            LblCashDate.Location = new System.Drawing.Point(165, 227);
            LblCashDate.Name = "LblCashDate";
            LblCashDate.Size = new System.Drawing.Size(110, 17);
            LblCashDate.TabIndex = 115;
            LblCashDate.Values.Text = "تاريخ الرصيد";
            // 
            // dtCashDate
            // 
            dtCashDate.Format = DateTimePickerFormat.Short;
            dtCashDate.Location = new System.Drawing.Point(10, 225);
            dtCashDate.Name = "dtCashDate";
            dtCashDate.Size = new System.Drawing.Size(150, 20);
            dtCashDate.TabIndex = 15;
            // 
            // LblAmountIn
            // 
            LblAmountIn.Location = new System.Drawing.Point(165, 257);
            LblAmountIn.Name = "LblAmountIn";
            LblAmountIn.Size = new System.Drawing.Size(110, 17);
            LblAmountIn.TabIndex = 116;
            LblAmountIn.Values.Text = "مقبوضات";
            // 
            // TxtAmountIn
            // 
            TxtAmountIn.Location = new System.Drawing.Point(10, 255);
            TxtAmountIn.Name = "TxtAmountIn";
            TxtAmountIn.RightToLeft = RightToLeft.Yes;
            TxtAmountIn.Size = new System.Drawing.Size(150, 20);
            TxtAmountIn.TabIndex = 16;
            // 
            // LblAmountOut
            // 
            LblAmountOut.Location = new System.Drawing.Point(165, 287);
            LblAmountOut.Name = "LblAmountOut";
            LblAmountOut.Size = new System.Drawing.Size(110, 17);
            LblAmountOut.TabIndex = 117;
            LblAmountOut.Values.Text = "مدفوعات";
            // 
            // TxtAmountOut
            // 
            TxtAmountOut.Location = new System.Drawing.Point(10, 285);
            TxtAmountOut.Name = "TxtAmountOut";
            TxtAmountOut.RightToLeft = RightToLeft.Yes;
            TxtAmountOut.Size = new System.Drawing.Size(150, 20);
            TxtAmountOut.TabIndex = 17;
            // 
            // PnlBottom
            // 
            PnlBottom.Controls.Add(BtnSave);
            PnlBottom.Controls.Add(BtnCancel);
            PnlBottom.Dock = DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(0, 330);
            PnlBottom.Name = "PnlBottom";
            PnlBottom.Size = new System.Drawing.Size(600, 46);
            PnlBottom.TabIndex = 1;
            // 
            // BtnSave
            // 
            BtnSave.Location = new System.Drawing.Point(508, 10);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new System.Drawing.Size(80, 25);
            BtnSave.TabIndex = 0;
            BtnSave.Values.Text = "حفظ";
            BtnSave.Click += BtnSave_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(418, 10);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(80, 25);
            BtnCancel.TabIndex = 1;
            BtnCancel.Values.Text = "إلغاء";
            // 
            // FrmAccount
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(600, 376);
            Controls.Add(PnlMain);
            Controls.Add(PnlBottom);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAccount";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بطاقة عميل";
            PnlMain.ResumeLayout(false);
            PnlMain.PerformLayout();
            PnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
