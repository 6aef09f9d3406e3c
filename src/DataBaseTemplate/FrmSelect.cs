using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// A picker over a table: the grid shows the row type's visible [DataGUI] columns, the search
    /// box keeps the rows where any shown column contains its text, and a double-click, Enter or
    /// «موافق» closes with OK and the chosen row's guid.
    /// </summary>
    public partial class FrmSelect : KryptonForm
    {
        /// <summary>The chosen row's guid; Guid.Empty until a row is chosen.</summary>
        public Guid guid = Guid.Empty;

        private readonly DataView view;

        /// <summary>
        /// showBuyPrice: the caller's user may see purchase prices (the bill's item picker passes
        /// the purchases permission); otherwise a BuyPrice column stays hidden.
        /// </summary>
        public FrmSelect(string title, Type rowType, DataTable data, bool showBuyPrice)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Text = title;
            view = new DataView(data ?? new DataTable());
            this.rowType = rowType;
            this.showBuyPrice = showBuyPrice;
            DataGridMain.DataSource = view;
            Lang.TranslateAllControls(this);
        }

        private readonly Type rowType;
        private readonly bool showBuyPrice;

        /// <summary>The grid makes its columns once the window exists; they are laid out then.</summary>
        private void FrmSelect_Load(object sender, EventArgs e)
        {
            DataGUIAttribute.FillGrid(DataGridMain, rowType);
            DataGridViewColumn buyPrice = DataGridMain.Columns["BuyPrice"];
            if (buyPrice != null && !showBuyPrice)
                buyPrice.Visible = false;
            Lang.TranslateAllGridColumns(DataGridMain);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter chooses the current row from the grid and from the search box alike.
            if (keyData == Keys.Enter)
            {
                Choose();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            string text = TxtSearch.Text.Trim();
            if (text.Length == 0)
            {
                view.RowFilter = string.Empty;
                return;
            }
            // Brackets make the LIKE wildcards and the quote plain characters of the search text.
            string pattern = text.Replace("[", "[[]").Replace("]", "[]]").Replace("*", "[*]").Replace("%", "[%]").Replace("'", "''");
            var shown = DataGridMain.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && view.Table.Columns.Contains(c.DataPropertyName))
                .Select(c => string.Format("CONVERT([{0}], 'System.String') LIKE '%{1}%'", c.DataPropertyName.Replace("]", "\\]"), pattern));
            view.RowFilter = string.Join(" OR ", shown);
        }

        private void DataGridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Choose();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Takes the current row's guid; with no row shown nothing happens.</summary>
        private void Choose()
        {
            if (DataGridMain.CurrentRow == null || !(DataGridMain.CurrentRow.DataBoundItem is DataRowView row))
                return;
            object value = row.Row["guid"];
            guid = value is Guid g ? g : new Guid(value.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
