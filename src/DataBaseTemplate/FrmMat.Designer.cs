using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmMat
    {
        private IContainer components = null;
        private Panel PnlMain;
        private Panel PnlBottom;
        private KryptonButton BtnSave;
        private KryptonButton BtnCancel;
        private KryptonComboBox CmbGroupName;
        private KryptonLabel LblGroupName;
        private KryptonTextBox Txtcode;
        private KryptonLabel Lblcode;
        private KryptonTextBox Txtname;
        private KryptonLabel Lblname;
        private KryptonTextBox Txtunite;
        private KryptonLabel Lblunite;
        private KryptonTextBox TxtBarcode;
        private KryptonLabel LblBarcode;
        private KryptonTextBox TxtBuyPrice;
        private KryptonLabel LblBuyPrice;
        private KryptonTextBox TxtSellPrice;
        private KryptonLabel LblSellPrice;
        private KryptonTextBox TxtFeePercent;
        private KryptonLabel LblFeePercent;
        private KryptonTextBox TxtMinPrice;
        private KryptonLabel LblMinPrice;
        private KryptonTextBox TxtMinQty;
        private KryptonLabel LblMinQty;
        private KryptonCheckBox ChkShowInCash;
        private KryptonCheckBox ChkEndDate;
        private KryptonCheckBox ChkActivateOffer;
        private KryptonTextBox TxtDiscountPercent;
        private KryptonLabel LblDiscountPercent;
        private KryptonTextBox TxtDiscountVal;
        private KryptonLabel LblDiscountVal;
        private DateTimePicker dtFromDate;
        private KryptonLabel LblFromDate;
        private DateTimePicker dtToDate;
        private KryptonLabel LblToDate;
        private KryptonCheckBox ChkIsStartQty;
        private KryptonTextBox TxtStartQty;
        private KryptonLabel LblStartQty;
        private DateTimePicker dtStartDate;
        private KryptonLabel LblStartDate;
        private KryptonLabel LblPicture;
        private PictureBox PicMat;
        private KryptonButton BtnPicture;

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
            CmbGroupName = new KryptonComboBox();
            LblGroupName = new KryptonLabel();
            Txtcode = new KryptonTextBox();
            Lblcode = new KryptonLabel();
            Txtname = new KryptonTextBox();
            Lblname = new KryptonLabel();
            Txtunite = new KryptonTextBox();
            Lblunite = new KryptonLabel();
            TxtBarcode = new KryptonTextBox();
            LblBarcode = new KryptonLabel();
            TxtBuyPrice = new KryptonTextBox();
            LblBuyPrice = new KryptonLabel();
            TxtSellPrice = new KryptonTextBox();
            LblSellPrice = new KryptonLabel();
            TxtFeePercent = new KryptonTextBox();
            LblFeePercent = new KryptonLabel();
            TxtMinPrice = new KryptonTextBox();
            LblMinPrice = new KryptonLabel();
            TxtMinQty = new KryptonTextBox();
            LblMinQty = new KryptonLabel();
            ChkShowInCash = new KryptonCheckBox();
            ChkEndDate = new KryptonCheckBox();
            ChkActivateOffer = new KryptonCheckBox();
            TxtDiscountPercent = new KryptonTextBox();
            LblDiscountPercent = new KryptonLabel();
            TxtDiscountVal = new KryptonTextBox();
            LblDiscountVal = new KryptonLabel();
            dtFromDate = new DateTimePicker();
            LblFromDate = new KryptonLabel();
            dtToDate = new DateTimePicker();
            LblToDate = new KryptonLabel();
            ChkIsStartQty = new KryptonCheckBox();
            TxtStartQty = new KryptonTextBox();
            LblStartQty = new KryptonLabel();
            dtStartDate = new DateTimePicker();
            LblStartDate = new KryptonLabel();
            LblPicture = new KryptonLabel();
            PicMat = new PictureBox();
            BtnPicture = new KryptonButton();
            ((ISupportInitialize)PicMat).BeginInit();
            PnlMain.SuspendLayout();
            PnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // PnlMain
            // 
            PnlMain.Controls.Add(LblGroupName);
            PnlMain.Controls.Add(CmbGroupName);
            PnlMain.Controls.Add(Lblcode);
            PnlMain.Controls.Add(Txtcode);
            PnlMain.Controls.Add(Lblname);
            PnlMain.Controls.Add(Txtname);
            PnlMain.Controls.Add(Lblunite);
            PnlMain.Controls.Add(Txtunite);
            PnlMain.Controls.Add(LblBarcode);
            PnlMain.Controls.Add(TxtBarcode);
            PnlMain.Controls.Add(LblBuyPrice);
            PnlMain.Controls.Add(TxtBuyPrice);
            PnlMain.Controls.Add(LblSellPrice);
            PnlMain.Controls.Add(TxtSellPrice);
            PnlMain.Controls.Add(LblFeePercent);
            PnlMain.Controls.Add(TxtFeePercent);
            PnlMain.Controls.Add(LblMinPrice);
            PnlMain.Controls.Add(TxtMinPrice);
            PnlMain.Controls.Add(LblMinQty);
            PnlMain.Controls.Add(TxtMinQty);
            PnlMain.Controls.Add(ChkShowInCash);
            PnlMain.Controls.Add(ChkEndDate);
            PnlMain.Controls.Add(ChkActivateOffer);
            PnlMain.Controls.Add(LblDiscountPercent);
            PnlMain.Controls.Add(TxtDiscountPercent);
            PnlMain.Controls.Add(LblDiscountVal);
            PnlMain.Controls.Add(TxtDiscountVal);
            PnlMain.Controls.Add(LblFromDate);
            PnlMain.Controls.Add(dtFromDate);
            PnlMain.Controls.Add(LblToDate);
            PnlMain.Controls.Add(dtToDate);
            PnlMain.Controls.Add(ChkIsStartQty);
            PnlMain.Controls.Add(LblStartQty);
            PnlMain.Controls.Add(TxtStartQty);
            PnlMain.Controls.Add(LblStartDate);
            PnlMain.Controls.Add(dtStartDate);
            PnlMain.Controls.Add(LblPicture);
            PnlMain.Controls.Add(PicMat);
            PnlMain.Controls.Add(BtnPicture);
            PnlMain.Dock = DockStyle.Fill;
            PnlMain.Location = new System.Drawing.Point(0, 0);
            PnlMain.Name = "PnlMain";
            PnlMain.Size = new System.Drawing.Size(600, 430);
            PnlMain.TabIndex = 0;
            // 
            // LblGroupName
            // 
            LblGroupName.Location = new System.Drawing.Point(470, 17);
            LblGroupName.Name = "LblGroupName";
            LblGroupName.Size = new System.Drawing.Size(110, 17);
            LblGroupName.TabIndex = 100;
            LblGroupName.Values.Text = "الفئة";
            // 
            // CmbGroupName
            // 
            CmbGroupName.DropDownStyle = ComboBoxStyle.DropDown;
            CmbGroupName.Location = new System.Drawing.Point(310, 15);
            CmbGroupName.Name = "CmbGroupName";
            CmbGroupName.Size = new System.Drawing.Size(150, 20);
            CmbGroupName.TabIndex = 0;
            // 
            // Lblcode
            // 
            Lblcode.Location = new System.Drawing.Point(470, 47);
            Lblcode.Name = "Lblcode";
            Lblcode.Size = new System.Drawing.Size(110, 17);
            Lblcode.TabIndex = 101;
            Lblcode.Values.Text = "الرمز";
            // 
            // Txtcode
            // 
            Txtcode.Location = new System.Drawing.Point(310, 45);
            Txtcode.Name = "Txtcode";
            Txtcode.RightToLeft = RightToLeft.Yes;
            Txtcode.Size = new System.Drawing.Size(150, 20);
            Txtcode.TabIndex = 1;
            // 
            // Lblname
            // 
            Lblname.Location = new System.Drawing.Point(470, 77);
            Lblname.Name = "Lblname";
            Lblname.Size = new System.Drawing.Size(110, 17);
            Lblname.TabIndex = 102;
            Lblname.Values.Text = "اسم الصنف";
            // 
            // Txtname
            // 
            Txtname.Location = new System.Drawing.Point(310, 75);
            Txtname.Name = "Txtname";
            Txtname.RightToLeft = RightToLeft.Yes;
            Txtname.Size = new System.Drawing.Size(150, 20);
            Txtname.TabIndex = 2;
            // 
            // Lblunite
            // 
            Lblunite.Location = new System.Drawing.Point(470, 107);
            Lblunite.Name = "Lblunite";
            Lblunite.Size = new System.Drawing.Size(110, 17);
            Lblunite.TabIndex = 103;
            Lblunite.Values.Text = "الوحدة";
            // 
            // Txtunite
            // 
            Txtunite.Location = new System.Drawing.Point(310, 105);
            Txtunite.Name = "Txtunite";
            Txtunite.RightToLeft = RightToLeft.Yes;
            Txtunite.Size = new System.Drawing.Size(150, 20);
            Txtunite.TabIndex = 3;
            // 
            // LblBarcode
            // 
            LblBarcode.Location = new System.Drawing.Point(470, 137);
            LblBarcode.Name = "LblBarcode";
            LblBarcode.Size = new System.Drawing.Size(110, 17);
            LblBarcode.TabIndex = 104;
            LblBarcode.Values.Text = "رمز الباركود";
            // 
            // TxtBarcode
            // 
            TxtBarcode.Location = new System.Drawing.Point(310, 135);
            TxtBarcode.Name = "TxtBarcode";
            TxtBarcode.RightToLeft = RightToLeft.Yes;
            TxtBarcode.Size = new System.Drawing.Size(150, 20);
            TxtBarcode.TabIndex = 4;
            // 
            // LblBuyPrice
            // 
            LblBuyPrice.Location = new System.Drawing.Point(470, 167);
            LblBuyPrice.Name = "LblBuyPrice";
            LblBuyPrice.Size = new System.Drawing.Size(110, 17);
            LblBuyPrice.TabIndex = 105;
            LblBuyPrice.Values.Text = "سعر الشراء";
            // 
            // TxtBuyPrice
            // 
            TxtBuyPrice.Location = new System.Drawing.Point(310, 165);
            TxtBuyPrice.Name = "TxtBuyPrice";
            TxtBuyPrice.RightToLeft = RightToLeft.Yes;
            TxtBuyPrice.Size = new System.Drawing.Size(150, 20);
            TxtBuyPrice.TabIndex = 5;
            // 
            // LblSellPrice
            // 
            LblSellPrice.Location = new System.Drawing.Point(470, 197);
            LblSellPrice.Name = "LblSellPrice";
            LblSellPrice.Size = new System.Drawing.Size(110, 17);
            LblSellPrice.TabIndex = 106;
            LblSellPrice.Values.Text = "سعر المبيع";
            // 
            // TxtSellPrice
            // 
            TxtSellPrice.Location = new System.Drawing.Point(310, 195);
            TxtSellPrice.Name = "TxtSellPrice";
            TxtSellPrice.RightToLeft = RightToLeft.Yes;
            TxtSellPrice.Size = new System.Drawing.Size(150, 20);
            TxtSellPrice.TabIndex = 6;
            // 
            // LblFeePercent
            // 
            LblFeePercent.Location = new System.Drawing.Point(470, 227);
            LblFeePercent.Name = "LblFeePercent";
            LblFeePercent.Size = new System.Drawing.Size(110, 17);
            LblFeePercent.TabIndex = 107;
            LblFeePercent.Values.Text = "نسبة الضريبة";
            // 
            // TxtFeePercent
            // 
            TxtFeePercent.Location = new System.Drawing.Point(310, 225);
            TxtFeePercent.Name = "TxtFeePercent";
            TxtFeePercent.RightToLeft = RightToLeft.Yes;
            TxtFeePercent.Size = new System.Drawing.Size(150, 20);
            TxtFeePercent.TabIndex = 7;
            // 
            // LblMinPrice
            // 
            LblMinPrice.Location = new System.Drawing.Point(470, 257);
            LblMinPrice.Name = "LblMinPrice";
            LblMinPrice.Size = new System.Drawing.Size(110, 17);
            LblMinPrice.TabIndex = 108;
            LblMinPrice.Values.Text = "السعر المسموح";
            // 
            // TxtMinPrice
            // 
            TxtMinPrice.Location = new System.Drawing.Point(310, 255);
            TxtMinPrice.Name = "TxtMinPrice";
            TxtMinPrice.RightToLeft = RightToLeft.Yes;
            TxtMinPrice.Size = new System.Drawing.Size(150, 20);
            TxtMinPrice.TabIndex = 8;
            // 
            // LblMinQty
            // 
            LblMinQty.Location = new System.Drawing.Point(470, 287);
            LblMinQty.Name = "LblMinQty";
            LblMinQty.Size = new System.Drawing.Size(110, 17);
            LblMinQty.TabIndex = 109;
            LblMinQty.Values.Text = "الحد الأدنى";
            // 
            // TxtMinQty
            // 
            TxtMinQty.Location = new System.Drawing.Point(310, 285);
            TxtMinQty.Name = "TxtMinQty";
            TxtMinQty.RightToLeft = RightToLeft.Yes;
            TxtMinQty.Size = new System.Drawing.Size(150, 20);
            TxtMinQty.TabIndex = 9;
            // 
            // ChkShowInCash
            // 
            ChkShowInCash.Location = new System.Drawing.Point(10, 15);
            ChkShowInCash.Name = "ChkShowInCash";
            ChkShowInCash.Size = new System.Drawing.Size(265, 20);
            ChkShowInCash.TabIndex = 10;
            ChkShowInCash.Text = "إظهار في شاشة البيع";
            ChkShowInCash.UseVisualStyleBackColor = true;
            // 
            // ChkEndDate
            // 
            ChkEndDate.Location = new System.Drawing.Point(10, 45);
            ChkEndDate.Name = "ChkEndDate";
            ChkEndDate.Size = new System.Drawing.Size(265, 20);
            ChkEndDate.TabIndex = 11;
            ChkEndDate.Text = "تدقيق تاريخ الصلاحية";
            ChkEndDate.UseVisualStyleBackColor = true;
            // 
            // ChkActivateOffer
            // 
            ChkActivateOffer.Location = new System.Drawing.Point(10, 75);
            ChkActivateOffer.Name = "ChkActivateOffer";
            ChkActivateOffer.Size = new System.Drawing.Size(265, 20);
            ChkActivateOffer.TabIndex = 12;
            ChkActivateOffer.Text = "تفعيل العرض";
            ChkActivateOffer.UseVisualStyleBackColor = true;
            // 
            // LblDiscountPercent
            // 
            LblDiscountPercent.Location = new System.Drawing.Point(165, 107);
            LblDiscountPercent.Name = "LblDiscountPercent";
            LblDiscountPercent.Size = new System.Drawing.Size(110, 17);
            LblDiscountPercent.TabIndex = 113;
            LblDiscountPercent.Values.Text = "نسبة الخصم";
            // 
            // TxtDiscountPercent
            // 
            TxtDiscountPercent.Location = new System.Drawing.Point(10, 105);
            TxtDiscountPercent.Name = "TxtDiscountPercent";
            TxtDiscountPercent.RightToLeft = RightToLeft.Yes;
            TxtDiscountPercent.Size = new System.Drawing.Size(150, 20);
            TxtDiscountPercent.TabIndex = 13;
            // 
            // LblDiscountVal
            // 
            LblDiscountVal.Location = new System.Drawing.Point(165, 137);
            LblDiscountVal.Name = "LblDiscountVal";
            LblDiscountVal.Size = new System.Drawing.Size(110, 17);
            LblDiscountVal.TabIndex = 114;
            LblDiscountVal.Values.Text = "قيمة الخصم";
            // 
            // TxtDiscountVal
            // 
            TxtDiscountVal.Location = new System.Drawing.Point(10, 135);
            TxtDiscountVal.Name = "TxtDiscountVal";
            TxtDiscountVal.RightToLeft = RightToLeft.Yes;
            TxtDiscountVal.Size = new System.Drawing.Size(150, 20);
            TxtDiscountVal.TabIndex = 14;
            // 
            // LblFromDate
            // 
            LblFromDate.Location = new System.Drawing.Point(165, 167);
            LblFromDate.Name = "LblFromDate";
            LblFromDate.Size = new System.Drawing.Size(110, 17);
            LblFromDate.TabIndex = 115;
            LblFromDate.Values.Text = "من تاريخ";
            // 
            // dtFromDate
            // 
            dtFromDate.Format = DateTimePickerFormat.Short;
            dtFromDate.Location = new System.Drawing.Point(10, 165);
            dtFromDate.Name = "dtFromDate";
            dtFromDate.Size = new System.Drawing.Size(150, 20);
            dtFromDate.TabIndex = 15;
            // 
            // LblToDate
            // 
            LblToDate.Location = new System.Drawing.Point(165, 197);
            LblToDate.Name = "LblToDate";
            LblToDate.Size = new System.Drawing.Size(110, 17);
            LblToDate.TabIndex = 116;
            LblToDate.Values.Text = "إلى تاريخ";
            // 
            // dtToDate
            // 
            dtToDate.Format = DateTimePickerFormat.Short;
            dtToDate.Location = new System.Drawing.Point(10, 195);
            dtToDate.Name = "dtToDate";
            dtToDate.Size = new System.Drawing.Size(150, 20);
            dtToDate.TabIndex = 16;
            // 
            // ChkIsStartQty
            // 
            ChkIsStartQty.Location = new System.Drawing.Point(10, 225);
            ChkIsStartQty.Name = "ChkIsStartQty";
            ChkIsStartQty.Size = new System.Drawing.Size(265, 20);
            ChkIsStartQty.TabIndex = 17;
            ChkIsStartQty.Text = "بضاعة أول المدة";
            ChkIsStartQty.UseVisualStyleBackColor = true;
            // 
            // LblStartQty
            // 
            LblStartQty.Location = new System.Drawing.Point(165, 257);
            LblStartQty.Name = "LblStartQty";
            LblStartQty.Size = new System.Drawing.Size(110, 17);
            LblStartQty.TabIndex = 118;
            LblStartQty.Values.Text = "كمية أول المدة";
            // 
            // TxtStartQty
            // 
            TxtStartQty.Location = new System.Drawing.Point(10, 255);
            TxtStartQty.Name = "TxtStartQty";
            TxtStartQty.RightToLeft = RightToLeft.Yes;
            TxtStartQty.Size = new System.Drawing.Size(150, 20);
            TxtStartQty.TabIndex = 18;
            // 
            // LblStartDate
            // 
            LblStartDate.Location = new System.Drawing.Point(165, 287);
            LblStartDate.Name = "LblStartDate";
            LblStartDate.Size = new System.Drawing.Size(110, 17);
            LblStartDate.TabIndex = 119;
            LblStartDate.Values.Text = "تاريخ أول المدة";
            // 
            // dtStartDate
            // 
            dtStartDate.Format = DateTimePickerFormat.Short;
            dtStartDate.Location = new System.Drawing.Point(10, 285);
            dtStartDate.Name = "dtStartDate";
            dtStartDate.Size = new System.Drawing.Size(150, 20);
            dtStartDate.TabIndex = 19;
            // 
            // LblPicture
            // 
            LblPicture.Location = new System.Drawing.Point(470, 317);
            LblPicture.Name = "LblPicture";
            LblPicture.Size = new System.Drawing.Size(110, 17);
            LblPicture.TabIndex = 120;
            LblPicture.Values.Text = "الصورة";
            // 
            // PicMat
            // 
            PicMat.BorderStyle = BorderStyle.FixedSingle;
            PicMat.Location = new System.Drawing.Point(360, 315);
            PicMat.Name = "PicMat";
            PicMat.Size = new System.Drawing.Size(100, 100);
            PicMat.SizeMode = PictureBoxSizeMode.Zoom;
            PicMat.TabIndex = 121;
            PicMat.TabStop = false;
            // 
            // BtnPicture
            // 
            BtnPicture.Location = new System.Drawing.Point(250, 315);
            BtnPicture.Name = "BtnPicture";
            BtnPicture.Size = new System.Drawing.Size(100, 25);
            BtnPicture.TabIndex = 20;
            BtnPicture.Values.Text = "اختيار صورة";
            BtnPicture.Click += BtnPicture_Click;
            ((ISupportInitialize)PicMat).EndInit();
            // 
            // PnlBottom
            // 
            PnlBottom.Controls.Add(BtnSave);
            PnlBottom.Controls.Add(BtnCancel);
            PnlBottom.Dock = DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(0, 430);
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
            // FrmMat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(600, 476);
            Controls.Add(PnlMain);
            Controls.Add(PnlBottom);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMat";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بطاقة صنف";
            PnlMain.ResumeLayout(false);
            PnlMain.PerformLayout();
            PnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
