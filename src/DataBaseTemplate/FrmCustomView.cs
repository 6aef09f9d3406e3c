using ComponentFactory.Krypton.Toolkit;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// Edits a report grid's column layout: one line per column in display order, with «إظهار»
    /// (shown), its title and its width; «أعلى»/«أسفل» move the chosen line. «موافق» saves the
    /// layout under the report title (DataGridColumns) for the caller to apply; «إلغاء» saves
    /// nothing.
    /// </summary>
    public partial class FrmCustomView : KryptonForm
    {
        private readonly string title;

        public FrmCustomView(string title, DataGridView grid)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.title = title;
            Text = Lang.GetTranslate("تخصيص المظهر") + " - " + title;
            foreach (DataGridViewColumn column in grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => !string.IsNullOrEmpty(c.Name)).OrderBy(c => c.DisplayIndex))
            {
                int index = DataGridColumnsList.Rows.Add(column.Visible, column.HeaderText, column.Width.ToString());
                DataGridColumnsList.Rows[index].Tag = column.Name;
            }
            Lang.TranslateAllControls(this);
            Lang.TranslateAllGridColumns(DataGridColumnsList);
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            MoveCurrent(-1);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            MoveCurrent(1);
        }

        private void MoveCurrent(int step)
        {
            DataGridViewRow row = DataGridColumnsList.CurrentRow;
            if (row == null)
                return;
            int index = row.Index + step;
            if (index < 0 || index >= DataGridColumnsList.Rows.Count)
                return;
            DataGridColumnsList.Rows.Remove(row);
            DataGridColumnsList.Rows.Insert(index, row);
            DataGridColumnsList.CurrentCell = row.Cells[ColTitle.Index];
        }

        /// <summary>A width that is not a positive number keeps the column's width (saved as 0).</summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            DataGridColumnsList.EndEdit();
            var rows = DataGridColumnsList.Rows.Cast<DataGridViewRow>().ToList();
            var view = new DataGridColumns.CustomView
            {
                Names = rows.Select(r => (string)r.Tag).ToArray(),
                Visible = rows.Select(r => r.Cells[ColShow.Index].Value is bool shown && shown).ToArray(),
                Widths = rows.Select(r => int.TryParse(Convert.ToString(r.Cells[ColWidth.Index].Value), out int width) && width > 0 ? width : 0).ToArray(),
            };
            DataGridColumns.SaveView(title, view);
            DialogResult = DialogResult.OK;
        }
    }
}
