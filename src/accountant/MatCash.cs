/*
 * A user control shows one item as a tile with its name, its price including the fee, an offer
 * price when a discount is active, and its picture. The constructor computes both prices from the
 * item, then styles every part from the first row of the point-of-sale settings. Clicking the
 * name, the regular price or the picture raises ControlClicked, and resizing the tile rescales its
 * parts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accountant
{

    [ToolboxItem(true)]
    public class MatCash : UserControl
    {
        public vwMatInCash mat;
        public event EventHandler ControlClicked;
        private Label LblName;
        private Label LblPrice;
        private PictureBox PicMat;
        private Panel panel1;
        private Panel panel3;
        private Label LblOfferPrice;
        private IContainer components = null;

        public MatCash(vwMatInCash mat)
        {
            InitializeComponent();

            LblName.Text = mat.name;
            LblPrice.Text = mat.SellPrice.ToString(DataGUIAttribute.CurrencyFormat);
            decimal discountVal = 0;
            // The offer counts only when ActivateOffer is set and today's date ticks fall within
            // FromDateD to ToDateD, both ends included.
            if (mat.ActivateOffer && DateTime.Now.Date.Ticks >= mat.FromDateD && DateTime.Now.Date.Ticks <= mat.ToDateD)
            { 
                // The fixed discount and the percentage discount are added together. For example,
                // SellPrice 200, DiscountVal 10 and DiscountPercent 5 give 10 + 10 = 20.
                discountVal = mat.DiscountVal + ((decimal)mat.SellPrice * mat.DiscountPercent / 100);
            }
            // The discounted price is scaled by (100 + FeePercent) / 100. With the figures above
            // and a fee of 15, (200 - 20) / 100 * 115 gives 207.
            LblOfferPrice.Text = ((mat.SellPrice - (float)discountVal) / 100f * (100 + (float)mat.FeePercent)).ToString(DataGUIAttribute.CurrencyFormat);
            if (discountVal <= 0)
            {
                LblOfferPrice.Text = string.Empty;
            }

            // This overwrites the text set earlier with the fee-inclusive price. For example, 200
            // / 100 * 115 gives 230.
            var price = mat.SellPrice / 100f * (100 + (float)mat.FeePercent);
            LblPrice.Text = price.ToString(DataGUIAttribute.CurrencyFormat);
            tbPointOfSellSettings.Fill();
            // Fill must run before indexing. An empty settings list makes this line throw.
            var drSett = tbPointOfSellSettings.lstData[0];
            panel1.BackColor = TypesConvertor.ConvertStringToColor(drSett.PanelBackColor);
            LblName.ForeColor = TypesConvertor.ConvertStringToColor(drSett.NameForeColor);
            LblName.BackColor = TypesConvertor.ConvertStringToColor(drSett.NameBackColor);
            LblPrice.ForeColor = TypesConvertor.ConvertStringToColor(drSett.PriceForeColor);
            LblPrice.BackColor = TypesConvertor.ConvertStringToColor(drSett.PriceBackColor);
            LblName.Font = TypesConvertor.ConvertStringToFont(drSett.NameFont);
            LblPrice.Font = TypesConvertor.ConvertStringToFont(drSett.PriceFont);
            LblOfferPrice.Font = TypesConvertor.ConvertStringToFont(drSett.PriceFont);

            if (discountVal <= 0)
            {
                LblOfferPrice.Text = string.Empty;
            }
            else
            {
                // The regular price is struck through when an offer is shown. This must follow the
                // font assignment above, or that assignment would replace the strikeout.
                LblPrice.Font = new Font(LblPrice.Font, FontStyle.Strikeout);
            }

            LblOfferPrice.ForeColor = TypesConvertor.ConvertStringToColor(drSett.PriceForeColor);
            LblOfferPrice.BackColor = TypesConvertor.ConvertStringToColor(drSett.PriceBackColor);
            PicMat.BackColor = TypesConvertor.ConvertStringToColor(drSett.PanelBackColor);

            // If the picture bytes cannot be converted, the error is swallowed and the picture
            // stays blank.
            try
            {
                PicMat.Image = dbFiles.ByteArrayToImage(mat.Pic);
            }
            catch
            {
            }
            this.mat = mat;
        }

        private void LblName_MouseHover(object sender, EventArgs e)
        {
        }

        private void LblName_MouseLeave(object sender, EventArgs e)
        {
        }

        private void MatCash_SizeChanged(object sender, EventArgs e)
        {
            // The parts scale with the tile. A height of 263 gives the name 87 and the price strip
            // 65.
            LblName.Height = Height / 3;
            panel3.Height = Height / 4;
            LblPrice.Width = panel3.Width / 2;
            LblOfferPrice.Width = panel3.Width / 2;
            PicMat.Width = Width / 3;
        }

        /// ''' <summary>
        /// ''' Happend when user clicked the control
        /// ''' </summary>

        private void CurrentControlClicked()
        {
            // When no handler is attached, a click does nothing.
            if ((ControlClicked != null)) ControlClicked(this, new EventArgs());
        }

        private void LblName_Click(object sender, EventArgs e)
        {
            CurrentControlClicked();
        }

        private void PicMat_Click(object sender, EventArgs e)
        {
            CurrentControlClicked();
        }

        private void LblPrice_Click(object sender, EventArgs e)
        {
            CurrentControlClicked();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblName = new Label();
            this.LblPrice = new Label();
            this.PicMat = new PictureBox();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.LblOfferPrice = new Label();
            ((ISupportInitialize)(this.PicMat)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblName
            // 
            this.LblName.BackColor = Color.FromArgb(255, 224, 192);
            this.LblName.Cursor = Cursors.Hand;
            this.LblName.Dock = DockStyle.Fill;
            this.LblName.Location = new Point(100, 0);
            this.LblName.Name = "LblName";
            this.LblName.Size = new Size(380, 219);
            this.LblName.TabIndex = 4;
            this.LblName.Text = "اسم الصنف";
            this.LblName.TextAlign = ContentAlignment.MiddleCenter;
            this.LblName.Click += new EventHandler(this.LblName_Click);
            this.LblName.MouseLeave += new EventHandler(this.LblName_MouseLeave);
            this.LblName.MouseHover += new EventHandler(this.LblName_MouseHover);
            // 
            // LblPrice
            // 
            this.LblPrice.BackColor = Color.FromArgb(255, 255, 192);
            this.LblPrice.Cursor = Cursors.Hand;
            this.LblPrice.Dock = DockStyle.Right;
            this.LblPrice.Location = new Point(250, 0);
            this.LblPrice.Name = "LblPrice";
            this.LblPrice.Size = new Size(230, 44);
            this.LblPrice.TabIndex = 3;
            this.LblPrice.Text = "السعر";
            this.LblPrice.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPrice.Click += new EventHandler(this.LblPrice_Click);
            this.LblPrice.MouseLeave += new EventHandler(this.LblName_MouseLeave);
            this.LblPrice.MouseHover += new EventHandler(this.LblName_MouseHover);
            // 
            // PicMat
            // 
            this.PicMat.BackColor = Color.FromArgb(192, 192, 255);
            this.PicMat.Cursor = Cursors.Hand;
            this.PicMat.Dock = DockStyle.Left;
            this.PicMat.Location = new Point(0, 0);
            this.PicMat.Name = "PicMat";
            this.PicMat.Size = new Size(100, 219);
            this.PicMat.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PicMat.TabIndex = 2;
            this.PicMat.TabStop = false;
            this.PicMat.Click += new EventHandler(this.PicMat_Click);
            this.PicMat.MouseLeave += new EventHandler(this.LblName_MouseLeave);
            this.PicMat.MouseHover += new EventHandler(this.LblName_MouseHover);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.LblName);
            this.panel1.Controls.Add(this.PicMat);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 263);
            this.panel1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LblPrice);
            this.panel3.Controls.Add(this.LblOfferPrice);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 219);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(480, 44);
            this.panel3.TabIndex = 5;
            // 
            // LblOfferPrice
            // 
            this.LblOfferPrice.BackColor = Color.FromArgb(255, 255, 192);
            this.LblOfferPrice.Cursor = Cursors.Hand;
            this.LblOfferPrice.Dock = DockStyle.Left;
            this.LblOfferPrice.Location = new Point(0, 0);
            this.LblOfferPrice.Name = "LblOfferPrice";
            this.LblOfferPrice.Size = new Size(230, 44);
            this.LblOfferPrice.TabIndex = 4;
            this.LblOfferPrice.Text = "السعر";
            this.LblOfferPrice.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MatCash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MatCash";
            this.Size = new Size(480, 263);
            this.SizeChanged += new EventHandler(this.MatCash_SizeChanged);
            ((ISupportInitialize)(this.PicMat)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
