using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    partial class FrmMatSearch
    {
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            LblNumber = new KryptonLabel();
            TxtNumber = new KryptonTextBox();
            kryptonLabel1 = new KryptonLabel();
            CmbSearchBy = new System.Windows.Forms.ComboBox();
            kryptonButton2 = new KryptonButton();
            SuspendLayout();
            // 
            // LblNumber
            // 
            LblNumber.Location = new System.Drawing.Point(207, 51);
            LblNumber.Name = "LblNumber";
            LblNumber.Size = new System.Drawing.Size(78, 17);
            LblNumber.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LblNumber.TabIndex = 18;
            LblNumber.Values.Text = "معطيات البحث";
            // 
            // TxtNumber
            // 
            TxtNumber.AutoCompleteMode = AutoCompleteMode.Suggest;
            TxtNumber.AutoCompleteSource = AutoCompleteSource.CustomSource;
            TxtNumber.Location = new System.Drawing.Point(13, 51);
            TxtNumber.Name = "TxtNumber";
            TxtNumber.RightToLeft = RightToLeft.Yes;
            TxtNumber.Size = new System.Drawing.Size(188, 18);
            TxtNumber.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TxtNumber.TabIndex = 17;
            TxtNumber.TextChanged += TxtNumber_TextChanged;
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(207, 12);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(83, 17);
            kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kryptonLabel1.TabIndex = 20;
            kryptonLabel1.Values.Text = "ابحث باستخدام";
            // 
            // CmbSearchBy
            // 
            CmbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbSearchBy.FormattingEnabled = true;
            CmbSearchBy.Items.AddRange(new object[] { "باركود", "الأسم" });
            CmbSearchBy.Location = new System.Drawing.Point(13, 12);
            CmbSearchBy.Name = "CmbSearchBy";
            CmbSearchBy.Size = new System.Drawing.Size(187, 21);
            CmbSearchBy.TabIndex = 22;
            CmbSearchBy.SelectedIndexChanged += CmbSearchBy_SelectedIndexChanged;
            // 
            // kryptonButton2
            // 
            kryptonButton2.Location = new System.Drawing.Point(119, 82);
            kryptonButton2.Name = "kryptonButton2";
            kryptonButton2.Size = new System.Drawing.Size(81, 25);
            kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kryptonButton2.TabIndex = 23;
            kryptonButton2.Values.Text = "بحث";
            kryptonButton2.Click += kryptonButton2_Click;
            // 
            // FrmMatSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(301, 119);
            Controls.Add(kryptonButton2);
            Controls.Add(CmbSearchBy);
            Controls.Add(kryptonLabel1);
            Controls.Add(LblNumber);
            Controls.Add(TxtNumber);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMatSearch";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بحث عن صنف";
            Load += FrmMatSearch_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion



    }
}
