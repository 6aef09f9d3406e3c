/*
 * Finds a material record by barcode or by name and opens it in FrmMat. The constructor loads the
 * tbMat data and fills the autocomplete list with barcodes. TxtNumber_TextChanged rebuilds that
 * list from barcodes or names, depending on CmbSearchBy's index. The search button, or Enter,
 * calls tbMat.FindBy with "barcode" or "name". A result whose Guid is Guid.Empty counts as no
 * match and raises a message; otherwise the search form closes and FrmMat opens modally for that
 * Guid.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public partial class FrmMatSearch : KryptonForm
    {
        /// <summary>
        /// Holds the latest FindBy result; the constructor assigns a new tbMat, so it is not null
        /// before the first search.
        /// </summary>
        private tbMat bill;
        private KryptonLabel LblNumber;
        private KryptonTextBox TxtNumber;
        private KryptonLabel kryptonLabel1;
        private ComboBox CmbSearchBy;
        private KryptonButton kryptonButton2;
        public FrmMatSearch()
        {
            InitializeComponent();
            bill = new tbMat();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            // Index 0 selects barcode mode, which matches the barcode suggestions built below.
            CmbSearchBy.SelectedIndex = 0;
            // Fill has to run before lstData is read on the next line, or the suggestion list
            // would be built from data that was never loaded.
            tbMat.Fill();
            var source = new AutoCompleteStringCollection();
            source.AddRange(tbMat.lstData.Select(x => x.Barcode).ToArray());
            TxtNumber.AutoCompleteCustomSource = source;

        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the search for the mode CmbSearchBy shows.
            if (keyData == Keys.Enter)
            {
                kryptonButton2_Click(new(), new());
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            // The base handler still runs after Enter or Escape, because this override never
            // returns true to mark the key as handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }



        private void BtnSearch_Click(object sender, EventArgs e)
        {
            bill = tbMat.FindBy("barcode", TxtNumber.Text);
            if (!bill.Guid.Equals(Guid.Empty))
            {
                FrmMat frm = new(bill.Guid, false);
                Close();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("لم يتم العثور على الصنف برقم الباركود") + "\r\n" + TxtNumber.Text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            bill = tbMat.FindBy("name", TxtNumber.Text);
            if (!bill.Guid.Equals(Guid.Empty))
            {
                FrmMat frm = new(bill.Guid, false);
                Close();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("لم يتم العثور على الصنف بالاسم") + "\r\n" + TxtNumber.Text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FrmMatSearch_Load(object sender, EventArgs e)
        {

        }

        private void CmbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the whole suggestion list from lstData on every keystroke: index 0 uses
        /// barcodes and any other index uses names. Changing the combo alone does nothing, because
        /// its handler is empty, so the suggestions switch only when the text next changes.
        /// </summary>
        private void TxtNumber_TextChanged(object sender, EventArgs e)
        {
            if (CmbSearchBy.SelectedIndex == 0)
            {
                var source = new AutoCompleteStringCollection();
                source.AddRange(tbMat.lstData.Select(x => x.Barcode).ToArray());
                TxtNumber.AutoCompleteCustomSource = source;
            }
            else
            {
                var source = new AutoCompleteStringCollection();
                source.AddRange(tbMat.lstData.Select(x => x.name).ToArray());
                TxtNumber.AutoCompleteCustomSource = source;
            }
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // Index 0 searches by barcode; any other index searches by name, so an added combo
            // item would also search by name.
            if (CmbSearchBy.SelectedIndex == 0)
            {
                bill = tbMat.FindBy("barcode", TxtNumber.Text);
                // FindBy signals no match by returning a record whose Guid is Guid.Empty.
                if (!bill.Guid.Equals(Guid.Empty))
                {
                    FrmMat frm = new(bill.Guid, false);
                    // On a match this form closes before FrmMat opens modally, so the search form
                    // does not stay behind the item form.
                    Close();
                    frm.ShowDialog();
                }
                else
                {
                    // The message is the translated not-found text, a line break, then the
                    // searched text; the search form stays open so the user can try again.
                    MessageBox.Show(Lang.GetTranslate("لم يتم العثور على الصنف برقم الباركود") + "\r\n" + TxtNumber.Text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                bill = tbMat.FindBy("name", TxtNumber.Text);
                if (!bill.Guid.Equals(Guid.Empty))
                {
                    FrmMat frm = new(bill.Guid, false);
                    Close();
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Lang.GetTranslate("لم يتم العثور على الصنف بالاسم") + "\r\n" + TxtNumber.Text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
