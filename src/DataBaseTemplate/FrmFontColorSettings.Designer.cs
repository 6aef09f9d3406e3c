using System.ComponentModel;

namespace DataBaseTemplate
{
    partial class FrmFontColorSettings
    {
        private System.Windows.Forms.Panel PnlMain;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnEdit;
        private System.Windows.Forms.Panel PnlBottom;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BkColor;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnFontColor;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnFont;
        private System.Windows.Forms.Label LblFontColorExample;
        private System.Windows.Forms.GroupBox groupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnBKColorPrice;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnFontColorPrice;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnFontPrice;
        private System.Windows.Forms.Label LblFontColorPriceExample;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown udRowHeight;
        private System.Windows.Forms.NumericUpDown udColumnsCount;
        private System.Windows.Forms.GroupBox groupBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton BtnPnlBackColor;
        private System.Windows.Forms.Label LblPnlBackColor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown udGroupRowHeight;
        private System.Windows.Forms.NumericUpDown udGroupColumnsCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown udGroupHeight;

        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PnlMain = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.udGroupHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.udGroupRowHeight = new System.Windows.Forms.NumericUpDown();
            this.udGroupColumnsCount = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BtnPnlBackColor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.LblPnlBackColor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.udRowHeight = new System.Windows.Forms.NumericUpDown();
            this.udColumnsCount = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnBKColorPrice = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnFontColorPrice = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnFontPrice = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.LblFontColorPriceExample = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BkColor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnFontColor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnFont = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.LblFontColorExample = new System.Windows.Forms.Label();
            this.BtnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BtnEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.PnlMain.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupColumnsCount)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udColumnsCount)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.groupBox4);
            this.PnlMain.Controls.Add(this.groupBox3);
            this.PnlMain.Controls.Add(this.label2);
            this.PnlMain.Controls.Add(this.label1);
            this.PnlMain.Controls.Add(this.udRowHeight);
            this.PnlMain.Controls.Add(this.udColumnsCount);
            this.PnlMain.Controls.Add(this.groupBox2);
            this.PnlMain.Controls.Add(this.groupBox1);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 0);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(346, 552);
            this.PnlMain.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.udGroupHeight);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.udGroupRowHeight);
            this.groupBox4.Controls.Add(this.udGroupColumnsCount);
            this.groupBox4.Location = new System.Drawing.Point(18, 452);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(316, 94);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "إعدادات الفئات";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(154, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "عرض لوحة الفئات";
            // 
            // udGroupHeight
            // 
            this.udGroupHeight.Location = new System.Drawing.Point(28, 11);
            this.udGroupHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udGroupHeight.Name = "udGroupHeight";
            this.udGroupHeight.Size = new System.Drawing.Size(120, 20);
            this.udGroupHeight.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "إرتفاع السطر";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(154, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "عدد الأعمدة";
            // 
            // udGroupRowHeight
            // 
            this.udGroupRowHeight.Location = new System.Drawing.Point(28, 63);
            this.udGroupRowHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udGroupRowHeight.Name = "udGroupRowHeight";
            this.udGroupRowHeight.Size = new System.Drawing.Size(120, 20);
            this.udGroupRowHeight.TabIndex = 2;
            // 
            // udGroupColumnsCount
            // 
            this.udGroupColumnsCount.Location = new System.Drawing.Point(28, 37);
            this.udGroupColumnsCount.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udGroupColumnsCount.Name = "udGroupColumnsCount";
            this.udGroupColumnsCount.Size = new System.Drawing.Size(120, 20);
            this.udGroupColumnsCount.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnPnlBackColor);
            this.groupBox3.Controls.Add(this.LblPnlBackColor);
            this.groupBox3.Location = new System.Drawing.Point(18, 333);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 113);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "لون الخلفية العام";
            // 
            // BtnPnlBackColor
            // 
            this.BtnPnlBackColor.Location = new System.Drawing.Point(6, 83);
            this.BtnPnlBackColor.Name = "BtnPnlBackColor";
            this.BtnPnlBackColor.Size = new System.Drawing.Size(68, 25);
            this.BtnPnlBackColor.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPnlBackColor.TabIndex = 1;
            this.BtnPnlBackColor.Values.Text = "لون الخلفية";
            this.BtnPnlBackColor.Click += new System.EventHandler(this.BtnPnlBackColor_Click);
            // 
            // LblPnlBackColor
            // 
            this.LblPnlBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblPnlBackColor.Location = new System.Drawing.Point(6, 30);
            this.LblPnlBackColor.Name = "LblPnlBackColor";
            this.LblPnlBackColor.Size = new System.Drawing.Size(304, 47);
            this.LblPnlBackColor.TabIndex = 0;
            this.LblPnlBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 311);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "إرتفاع السطر";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "عدد الأعمدة";
            // 
            // udRowHeight
            // 
            this.udRowHeight.Location = new System.Drawing.Point(46, 307);
            this.udRowHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udRowHeight.Name = "udRowHeight";
            this.udRowHeight.Size = new System.Drawing.Size(120, 20);
            this.udRowHeight.TabIndex = 1;
            // 
            // udColumnsCount
            // 
            this.udColumnsCount.Location = new System.Drawing.Point(46, 281);
            this.udColumnsCount.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udColumnsCount.Name = "udColumnsCount";
            this.udColumnsCount.Size = new System.Drawing.Size(120, 20);
            this.udColumnsCount.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnBKColorPrice);
            this.groupBox2.Controls.Add(this.BtnFontColorPrice);
            this.groupBox2.Controls.Add(this.BtnFontPrice);
            this.groupBox2.Controls.Add(this.LblFontColorPriceExample);
            this.groupBox2.Location = new System.Drawing.Point(18, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(316, 127);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "الخط و اللون للسعر";
            // 
            // BtnBKColorPrice
            // 
            this.BtnBKColorPrice.Location = new System.Drawing.Point(80, 91);
            this.BtnBKColorPrice.Name = "BtnBKColorPrice";
            this.BtnBKColorPrice.Size = new System.Drawing.Size(68, 25);
            this.BtnBKColorPrice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBKColorPrice.TabIndex = 1;
            this.BtnBKColorPrice.Values.Text = "لون الخلفية";
            this.BtnBKColorPrice.Click += new System.EventHandler(this.BtnBKColorPrice_Click);
            // 
            // BtnFontColorPrice
            // 
            this.BtnFontColorPrice.Location = new System.Drawing.Point(6, 91);
            this.BtnFontColorPrice.Name = "BtnFontColorPrice";
            this.BtnFontColorPrice.Size = new System.Drawing.Size(68, 25);
            this.BtnFontColorPrice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFontColorPrice.TabIndex = 2;
            this.BtnFontColorPrice.Values.Text = "لون الخط";
            this.BtnFontColorPrice.Click += new System.EventHandler(this.BtnFontColorPrice_Click);
            // 
            // BtnFontPrice
            // 
            this.BtnFontPrice.Location = new System.Drawing.Point(242, 91);
            this.BtnFontPrice.Name = "BtnFontPrice";
            this.BtnFontPrice.Size = new System.Drawing.Size(68, 25);
            this.BtnFontPrice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFontPrice.TabIndex = 0;
            this.BtnFontPrice.Values.Text = "الخط";
            this.BtnFontPrice.Click += new System.EventHandler(this.BtnFontPrice_Click);
            // 
            // LblFontColorPriceExample
            // 
            this.LblFontColorPriceExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblFontColorPriceExample.Location = new System.Drawing.Point(6, 30);
            this.LblFontColorPriceExample.Name = "LblFontColorPriceExample";
            this.LblFontColorPriceExample.Size = new System.Drawing.Size(304, 47);
            this.LblFontColorPriceExample.TabIndex = 5;
            this.LblFontColorPriceExample.Text = "مثال عن الخط و اللون";
            this.LblFontColorPriceExample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BkColor);
            this.groupBox1.Controls.Add(this.BtnFontColor);
            this.groupBox1.Controls.Add(this.BtnFont);
            this.groupBox1.Controls.Add(this.LblFontColorExample);
            this.groupBox1.Location = new System.Drawing.Point(18, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(316, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "الخط و اللون لاسم الصنف";
            // 
            // BkColor
            // 
            this.BkColor.Location = new System.Drawing.Point(80, 91);
            this.BkColor.Name = "BkColor";
            this.BkColor.Size = new System.Drawing.Size(68, 25);
            this.BkColor.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BkColor.TabIndex = 1;
            this.BkColor.Values.Text = "لون الخلفية";
            this.BkColor.Click += new System.EventHandler(this.BkColor_Click);
            // 
            // BtnFontColor
            // 
            this.BtnFontColor.Location = new System.Drawing.Point(6, 91);
            this.BtnFontColor.Name = "BtnFontColor";
            this.BtnFontColor.Size = new System.Drawing.Size(68, 25);
            this.BtnFontColor.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFontColor.TabIndex = 2;
            this.BtnFontColor.Values.Text = "لون الخط";
            this.BtnFontColor.Click += new System.EventHandler(this.BtnFontColor_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(242, 91);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(68, 25);
            this.BtnFont.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFont.TabIndex = 0;
            this.BtnFont.Values.Text = "الخط";
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // LblFontColorExample
            // 
            this.LblFontColorExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblFontColorExample.Location = new System.Drawing.Point(6, 30);
            this.LblFontColorExample.Name = "LblFontColorExample";
            this.LblFontColorExample.Size = new System.Drawing.Size(304, 47);
            this.LblFontColorExample.TabIndex = 5;
            this.LblFontColorExample.Text = "مثال عن الخط و اللون";
            this.LblFontColorExample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(12, 8);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(68, 25);
            this.BtnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Values.Text = "إلغاء الأمر";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(254, 8);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(68, 25);
            this.BtnEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.TabIndex = 2;
            this.BtnEdit.Values.Text = "حفظ";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // PnlBottom
            // 
            this.PnlBottom.Controls.Add(this.BtnCancel);
            this.PnlBottom.Controls.Add(this.BtnEdit);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 552);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(346, 42);
            this.PnlBottom.TabIndex = 1;
            // 
            // FrmFontColorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 594);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFontColorSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "إعدادات الخط و اللون";
            this.Load += new System.EventHandler(this.FrmTable_Load);
            this.PnlMain.ResumeLayout(false);
            this.PnlMain.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGroupColumnsCount)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udColumnsCount)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.PnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
