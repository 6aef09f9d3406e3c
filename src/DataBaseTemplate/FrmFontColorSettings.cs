/*
 * Lets the user edit the point-of-sale display settings: the font and colours for item names and
 * prices, a general panel background colour, and column, row and group sizes. The constructor
 * builds and translates the controls. Load then refreshes tbPointOfSellSettings and copies its
 * first record into the controls through UpdateControls. The colour and font buttons change the
 * preview labels directly, so those labels hold the pending choices. BtnEdit_Click reads the
 * labels and numeric boxes back into that same first record and updates it inside a transaction.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace DataBaseTemplate
{

    public partial class FrmFontColorSettings : KryptonForm
    {
        public FrmFontColorSettings()
        {
            InitializeComponent(); this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Translation runs after InitializeComponent because it walks controls that must
            // already exist.
            Lang.TranslateAllControls(this);
            FillCmb();

        }

        private void FrmTable_Load(object sender, EventArgs e)
        {
            InitBinding();

        }


        void InitBinding()
        {
            // Fill reloads lstData before any code reads lstData[0], so the form assumes at least
            // one settings row exists.
            tbPointOfSellSettings.Fill();
            FillForm();
        }


        void FillForm()
        {
            var x = tbPointOfSellSettings.lstData[0];
            // UpdateControls fetches lstData[0] again itself, so it does not depend on the local
            // above.
            UpdateControls();
        }


        void NewFill()
        {
            DataGUIAttribute.AssignFormValues(this, new tbPointOfSellSettings());
            DataGUIAttribute.ClearFormControls(this, new tbPointOfSellSettings());
            FillCmb();
        }








        #region Buttons 


        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter cancels the save and nothing is
            // written.
            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            var x = tbPointOfSellSettings.lstData[0];
            // Colours and fonts are stored as strings; UpdateControls uses the matching
            // ConvertStringTo* calls to restore them.
            x.NameForeColor = TypesConvertor.ConvertColorToString(LblFontColorExample.ForeColor);
            x.NameBackColor = TypesConvertor.ConvertColorToString(LblFontColorExample.BackColor);
            x.NameFont = TypesConvertor.ConvertFontToString(LblFontColorExample.Font);
            x.PriceForeColor = TypesConvertor.ConvertColorToString(LblFontColorPriceExample.ForeColor);
            x.PriceBackColor = TypesConvertor.ConvertColorToString(LblFontColorPriceExample.BackColor);
            x.PriceFont = TypesConvertor.ConvertFontToString(LblFontColorPriceExample.Font);
            // NumericUpDown values are decimals; the designer limits these boxes to 0 through
            // 9999, so the int casts cannot overflow.
            x.ColumnsCount = (int)udColumnsCount.Value;
            x.RowHeight = (int)udRowHeight.Value;
            x.PanelBackColor = TypesConvertor.ConvertColorToString(LblPnlBackColor.BackColor);
            x.GroupColumnsCount = (int)udGroupColumnsCount.Value;
            x.GroupRowHeight = (int)udGroupRowHeight.Value;
            x.GroupHeight = (int)udGroupHeight.Value;
            // The confirmation dialog appears only when CommitTransAction reports success; on
            // failure the form stays open without a message from this code.
            DBConnectSqlite.StartTransAction();
            x.Update();
            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
            }
        }

        
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void ShowConfirm()
        {
            FrmConfirm frmConfirm = new FrmConfirm();
            frmConfirm.ShowDialog();
        }

        #endregion


        void FillCmb()
        {

        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        void UpdateControls()
        {
            var x = tbPointOfSellSettings.lstData[0];

            // Each preview label receives the stored font and colours, so any later edit starts
            // from the saved values.
            LblFontColorExample.ForeColor = TypesConvertor.ConvertStringToColor(x.NameForeColor);
            LblFontColorExample.BackColor = TypesConvertor.ConvertStringToColor(x.NameBackColor);
            LblFontColorExample.Font = TypesConvertor.ConvertStringToFont(x.NameFont);
            LblFontColorPriceExample.ForeColor = TypesConvertor.ConvertStringToColor(x.PriceForeColor);
            LblFontColorPriceExample.BackColor = TypesConvertor.ConvertStringToColor(x.PriceBackColor);
            LblFontColorPriceExample.Font = TypesConvertor.ConvertStringToFont(x.PriceFont);
            // Setting Value outside a box's 0 to 9999 range throws ArgumentOutOfRangeException, so
            // stored sizes must stay within it.
            udColumnsCount.Value = x.ColumnsCount;
            udRowHeight.Value = x.RowHeight;
            udGroupColumnsCount.Value = x.GroupColumnsCount;
            udGroupRowHeight.Value = x.GroupRowHeight;
            udGroupHeight.Value = x.GroupHeight;
            LblPnlBackColor.BackColor = TypesConvertor.ConvertStringToColor(x.PanelBackColor);
        }

        private void BtnFont_Click(object sender, EventArgs e)
        {            
            var font = GetFontColorDialog();
            // A null result means the font dialog was cancelled, and the preview keeps its current
            // font.
            if(font != null) LblFontColorExample.Font = font;
        }

        private void BkColor_Click(object sender, EventArgs e)
        {
            var clr = GetColorFromColorDialog(LblFontColorExample.BackColor);
            // Transparent is the cancel signal from GetColorFromColorDialog, so the label keeps
            // its colour when the dialog is dismissed.
            if (clr != System.Drawing.Color.Transparent)
            {
                LblFontColorExample.BackColor = clr;
            }
        }

        private void BtnFontColor_Click(object sender, EventArgs e)
        {
            var clr = GetColorFromColorDialog(LblFontColorExample.ForeColor);
            if (clr != System.Drawing.Color.Transparent)
            {
                LblFontColorExample.ForeColor = clr;
            }
        }

        /// <summary>
        /// The dialog opens on the colour passed in, for example the label's current back colour.
        /// It returns the picked colour on OK and Transparent otherwise.
        /// </summary>
        System.Drawing.Color GetColorFromColorDialog(System.Drawing.Color Color)
        {
            ColorDialog color = new ColorDialog();
            color.Color = Color;
            color.AllowFullOpen = true;
            if (color.ShowDialog() == DialogResult.OK)
            {
                return color.Color;
            }
            else return System.Drawing.Color.Transparent;                      
        }

        /// <summary>
        /// The font dialog opens on its own default font rather than the label's current one, and
        /// returns null unless OK is pressed.
        /// </summary>
        System.Drawing.Font GetFontColorDialog()
        {
            FontDialog color = new FontDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                return color.Font;
            }
            else return null;
        }

        private void BtnFontPrice_Click(object sender, EventArgs e)
        {
            var font = GetFontColorDialog();
            if (font != null) LblFontColorPriceExample.Font = font;
        }

        private void BtnBKColorPrice_Click(object sender, EventArgs e)
        {
            var clr = GetColorFromColorDialog(LblFontColorPriceExample.BackColor);
            if (clr != System.Drawing.Color.Transparent)
            {
                LblFontColorPriceExample.BackColor = clr;
            }
        }

        private void BtnFontColorPrice_Click(object sender, EventArgs e)
        {
            var clr = GetColorFromColorDialog(LblFontColorPriceExample.ForeColor);
            if (clr != System.Drawing.Color.Transparent)
            {
                LblFontColorPriceExample.ForeColor = clr;
            }
        }

        /// <summary>
        /// LblPnlBackColor serves only as a colour swatch; its BackColor is the value BtnEdit_Click
        /// saves as PanelBackColor.
        /// </summary>
        private void BtnPnlBackColor_Click(object sender, EventArgs e)
        {
            var clr = GetColorFromColorDialog(LblPnlBackColor.BackColor);
            if (clr != System.Drawing.Color.Transparent)
            {
                LblPnlBackColor.BackColor = clr;
            }
        }
    }
}
