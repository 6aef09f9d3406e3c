// Stand-in for the DgvFilterPopup library (the project used a modified copy with a public
// mBoundDataView), which is not served here. It is written from the project's callers: a
// right-click on a column header that has a filter opens a small window to set it, and the
// manager combines the active filters into mBoundDataView.RowFilter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace DgvFilterPopup
{
    public class DgvFilterManager
    {
        private readonly Dictionary<string, DgvBaseColumnFilter> filters = new Dictionary<string, DgvBaseColumnFilter>();

        /// <summary>
        /// The view the grid shows: a DataView source itself, a DataTable's DefaultView (which is
        /// what a grid bound to a DataTable displays), or a BindingSource's list. Updated when the
        /// grid's DataSource or DataMember changes; null for other sources.
        /// </summary>
        public DataView mBoundDataView;

        /// <summary>
        /// Unlike the DgvFilterPopup library, whose manager builds a default filter for every
        /// column when it is created, this stub creates none. Only columns given a filter through
        /// the indexer can be filtered.
        /// </summary>
        public DgvFilterManager(DataGridView dataGridView)
        {
            DataGridView = dataGridView ?? throw new ArgumentNullException(nameof(dataGridView));
            dataGridView.DataSourceChanged += (sender, e) => BindView();
            dataGridView.DataMemberChanged += (sender, e) => BindView();
            dataGridView.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            BindView();
        }

        public DataGridView DataGridView { get; }

        /// <summary>The filter of the grid column with this Name; null when it has none.</summary>
        public DgvBaseColumnFilter this[string columnName]
        {
            get
            {
                filters.TryGetValue(columnName, out DgvBaseColumnFilter filter);
                return filter;
            }
            set
            {
                if (value == null)
                    filters.Remove(columnName);
                else
                    filters[columnName] = value;
                ApplyFilters();
            }
        }

        /// <summary>
        /// False switches every filter off (their values are kept); true switches on again the
        /// filters that have a value.
        /// </summary>
        public void ActivateAllFilters(bool active)
        {
            foreach (DgvBaseColumnFilter filter in filters.Values)
                filter.Active = active && filter.HasValue;
            ApplyFilters();
        }

        private void BindView()
        {
            object source = DataGridView.DataSource;
            if (source is DataSet set && set.Tables.Contains(DataGridView.DataMember))
                source = set.Tables[DataGridView.DataMember];
            if (source is BindingSource bindingSource)
                source = bindingSource.List;
            mBoundDataView = source is DataTable table ? table.DefaultView : source as DataView;
            ApplyFilters();
        }

        private void ApplyFilters()
        {
            if (mBoundDataView == null || mBoundDataView.Table == null)
                return;
            var parts = new List<string>();
            foreach (KeyValuePair<string, DgvBaseColumnFilter> pair in filters)
            {
                string column = DataColumnOf(pair.Key);
                if (pair.Value.Active && column != null)
                    parts.Add("(" + pair.Value.BuildExpression(Escape(column)) + ")");
            }
            string rowFilter = string.Join(" AND ", parts);
            if (mBoundDataView.RowFilter == rowFilter)
                return;
            try
            {
                mBoundDataView.RowFilter = rowFilter;
            }
            catch (InvalidExpressionException e)
            {
                mBoundDataView.RowFilter = "";
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The data column behind a grid column, or null when the view has none.</summary>
        private string DataColumnOf(string columnName)
        {
            string name = columnName;
            if (DataGridView.Columns.Contains(columnName))
            {
                string property = DataGridView.Columns[columnName].DataPropertyName;
                if (!string.IsNullOrEmpty(property))
                    name = property;
            }
            return mBoundDataView.Table.Columns.Contains(name) ? name : null;
        }

        private static string Escape(string column)
        {
            return "[" + column.Replace(@"\", @"\\").Replace("]", @"\]") + "]";
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.ColumnIndex < 0)
                return;
            DataGridViewColumn column = DataGridView.Columns[e.ColumnIndex];
            if (!filters.TryGetValue(column.Name, out DgvBaseColumnFilter filter))
                return;
            using (var popup = new FilterPopup(column.HeaderText, filter))
            {
                popup.Location = Cursor.Position;
                if (popup.ShowDialog(DataGridView.FindForm()) == DialogResult.OK)
                    ApplyFilters();
            }
        }
    }

    /// <summary>A column's filter: its value, its RowFilter expression and its editing controls.</summary>
    public abstract class DgvBaseColumnFilter
    {
        internal bool Active { get; set; }

        internal abstract bool HasValue { get; }

        /// <summary>The RowFilter expression for the (escaped) column.</summary>
        internal abstract string BuildExpression(string column);

        /// <summary>The controls that edit the value, filled with the current value.</summary>
        internal abstract Control[] CreateEditors();

        /// <summary>Takes the value from the editors; returns an error message, or null.</summary>
        internal abstract string ReadEditors();

        internal abstract void Clear();

        internal static TextBox NewTextBox(string text)
        {
            return new TextBox { Text = text, Width = 160 };
        }
    }

    /// <summary>Rows whose value, as text, contains the given text.</summary>
    public class DgvTextBoxColumnFilter : DgvBaseColumnFilter
    {
        private string text = "";
        private TextBox textBox;

        internal override bool HasValue => text.Length > 0;

        internal override string BuildExpression(string column)
        {
            var pattern = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    pattern.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    pattern.Append("''");
                else
                    pattern.Append(c);
            }
            return "Convert(" + column + ", 'System.String') LIKE '%" + pattern + "%'";
        }

        internal override Control[] CreateEditors()
        {
            textBox = NewTextBox(text);
            return new Control[] { new Label { Text = "يحتوي على", AutoSize = true }, textBox };
        }

        internal override string ReadEditors()
        {
            text = textBox.Text.Trim();
            return null;
        }

        internal override void Clear()
        {
            text = "";
        }
    }

    /// <summary>Rows whose number lies between From and To (either may be empty).</summary>
    public class DgvNumRangeColumnFilter : DgvBaseColumnFilter
    {
        private decimal? from;
        private decimal? to;
        private TextBox fromBox;
        private TextBox toBox;

        internal override bool HasValue => from.HasValue || to.HasValue;

        internal override string BuildExpression(string column)
        {
            var parts = new List<string>();
            if (from.HasValue)
                parts.Add(column + " >= " + from.Value.ToString(CultureInfo.InvariantCulture));
            if (to.HasValue)
                parts.Add(column + " <= " + to.Value.ToString(CultureInfo.InvariantCulture));
            return string.Join(" AND ", parts);
        }

        internal override Control[] CreateEditors()
        {
            fromBox = NewTextBox(from?.ToString(CultureInfo.CurrentCulture) ?? "");
            toBox = NewTextBox(to?.ToString(CultureInfo.CurrentCulture) ?? "");
            return new Control[]
            {
                new Label { Text = "من", AutoSize = true }, fromBox,
                new Label { Text = "إلى", AutoSize = true }, toBox,
            };
        }

        internal override string ReadEditors()
        {
            if (!TryRead(fromBox.Text, out decimal? newFrom) || !TryRead(toBox.Text, out decimal? newTo))
                return "أدخل رقماً صحيحاً";
            from = newFrom;
            to = newTo;
            return null;
        }

        internal override void Clear()
        {
            from = null;
            to = null;
        }

        private static bool TryRead(string text, out decimal? value)
        {
            value = null;
            text = text.Trim();
            if (text.Length == 0)
                return true;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal number)
                || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return true;
            }
            return false;
        }
    }

    /// <summary>Rows whose date lies between From and To, both days included (either may be off).</summary>
    public class DgvDateRangeColumnFilter : DgvBaseColumnFilter
    {
        private DateTime? from;
        private DateTime? to;
        private DateTimePicker fromPicker;
        private DateTimePicker toPicker;

        internal override bool HasValue => from.HasValue || to.HasValue;

        internal override string BuildExpression(string column)
        {
            var parts = new List<string>();
            if (from.HasValue)
                parts.Add(column + " >= " + Literal(from.Value));
            if (to.HasValue)
                parts.Add(column + " < " + Literal(to.Value.AddDays(1)));
            return string.Join(" AND ", parts);
        }

        internal override Control[] CreateEditors()
        {
            fromPicker = NewPicker(from);
            toPicker = NewPicker(to);
            return new Control[]
            {
                new Label { Text = "من", AutoSize = true }, fromPicker,
                new Label { Text = "إلى", AutoSize = true }, toPicker,
            };
        }

        internal override string ReadEditors()
        {
            from = fromPicker.Checked ? fromPicker.Value.Date : (DateTime?)null;
            to = toPicker.Checked ? toPicker.Value.Date : (DateTime?)null;
            return null;
        }

        internal override void Clear()
        {
            from = null;
            to = null;
        }

        private static DateTimePicker NewPicker(DateTime? value)
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 160 };
            picker.Value = value ?? DateTime.Today;
            picker.Checked = value.HasValue;
            return picker;
        }

        private static string Literal(DateTime date)
        {
            return "#" + date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }
    }

    /// <summary>The small window that edits one column's filter.</summary>
    internal sealed class FilterPopup : Form
    {
        public FilterPopup(string columnTitle, DgvBaseColumnFilter filter)
        {
            Text = columnTitle;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            RightToLeft = RightToLeft.Yes;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            var apply = new Button { Name = "BtnApply", Text = "تطبيق", AutoSize = true };
            var clear = new Button { Name = "BtnClear", Text = "إلغاء الفلتر", AutoSize = true };
            var cancel = new Button { Name = "BtnCancel", Text = "إغلاق", AutoSize = true, DialogResult = DialogResult.Cancel };
            apply.Click += (sender, e) =>
            {
                string error = filter.ReadEditors();
                if (error != null)
                {
                    MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                filter.Active = filter.HasValue;
                DialogResult = DialogResult.OK;
            };
            clear.Click += (sender, e) =>
            {
                filter.Clear();
                filter.Active = false;
                DialogResult = DialogResult.OK;
            };

            var layout = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(6),
            };
            layout.Controls.AddRange(filter.CreateEditors());
            var buttons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            buttons.Controls.AddRange(new Control[] { apply, clear, cancel });
            layout.Controls.Add(buttons);
            Controls.Add(layout);
            AcceptButton = apply;
            CancelButton = cancel;
        }
    }
}
