// Stand-in for the WinformsDirtyTracking library, which is not served here. It is written from
// the project's callers: a form's DirtyTracker reports whether any input control changed since
// the last MarkAsClean().
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WinformsDirtyTracking
{
    public class DirtyTracker
    {
        private readonly HashSet<string> ignoredNames;

        public DirtyTracker(Form form) : this(form, null)
        {
        }

        /// <summary>
        /// Watches the input controls the form holds now: TextChanged of text boxes and combo
        /// boxes, SelectedIndexChanged of combo boxes, CheckedChanged of check boxes and radio
        /// buttons, ValueChanged of date pickers and numeric boxes, CellValueChanged of grids.
        /// A control whose Name is in ignoredControlNames is skipped, with its children. Controls
        /// added later are not watched: the sale screens add category toggle buttons and product
        /// tiles at run time, and browsing them must not count as an edit.
        /// </summary>
        public DirtyTracker(Form form, string[] ignoredControlNames)
        {
            if (form == null)
                throw new ArgumentNullException(nameof(form));
            ignoredNames = new HashSet<string>(ignoredControlNames ?? new string[0]);
            Watch(form);
        }

        public bool IsDirty { get; private set; }

        public void MarkAsClean()
        {
            IsDirty = false;
        }

        private void Watch(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (!string.IsNullOrEmpty(control.Name) && ignoredNames.Contains(control.Name))
                    continue;
                // An input control's own children (a grid's editing box, a numeric box's text
                // part) are not watched separately.
                if (!Subscribe(control))
                    Watch(control);
            }
        }

        private bool Subscribe(Control control)
        {
            switch (control)
            {
                case TextBoxBase textBox:
                    textBox.TextChanged += OnChanged;
                    return true;
                case ComboBox comboBox:
                    comboBox.TextChanged += OnChanged;
                    comboBox.SelectedIndexChanged += OnChanged;
                    return true;
                case CheckBox checkBox:
                    checkBox.CheckedChanged += OnChanged;
                    return true;
                case RadioButton radioButton:
                    radioButton.CheckedChanged += OnChanged;
                    return true;
                case DateTimePicker picker:
                    picker.ValueChanged += OnChanged;
                    return true;
                case NumericUpDown numeric:
                    numeric.ValueChanged += OnChanged;
                    return true;
                case DataGridView grid:
                    grid.CellValueChanged += (sender, e) => IsDirty = true;
                    return true;
                default:
                    return false;
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }
    }
}
