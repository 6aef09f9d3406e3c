using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// The statics that move a data object to and from the form controls named by its [DataGUI]
/// attributes, and lay out grid columns from them.
/// </summary>
internal partial class DataGUIAttribute
{
    /// <summary>Money shown on labels, text boxes and grid cells.</summary>
    public static string CurrencyFormat = "N2";

    /// <summary>Quantities: whole or fractional, without trailing zeros.</summary>
    public static string QtyFormat = "0.##";

    /// <summary>
    /// Writes each property that names a ControlName into that control: labels get the value shown
    /// with the property's Formatting; text boxes the plain value, so that reading it back keeps
    /// every digit (an "N0" would round); combo boxes their Text, check boxes Checked, date pickers
    /// Value (a date outside the picker's range, such as a new object's, shows today).
    /// </summary>
    public static void AssignFormValues<T>(Form form, T obj)
    {
        foreach (var bound in Bindings(form, typeof(T)))
        {
            object value = bound.Property.GetValue(obj, null);
            Control control = bound.Control;
            if (control is CheckBox check)
                check.Checked = value is bool b && b;
            else if (control is DateTimePicker picker)
                picker.Value = ToPickerDate(picker, value is DateTime d ? d : DateTime.Today);
            else if (control is ComboBox combo)
                SetComboText(combo, ToText(value, null));
            else if (control is Label)
                control.Text = ToText(value, bound.Attribute.Formatting);
            else
                control.Text = ToText(value, null);
        }
    }

    /// <summary>
    /// Reads each named control back into its property, converting the text to the property's type
    /// (empty or unreadable numbers give 0). A date picker also sets the property of the same name
    /// plus "D" (or "d") to the picked date's ticks, e.g. billdate → billdated, FromDate → FromDateD.
    /// </summary>
    public static void AssignObjectValues<T>(Form form, T obj)
    {
        foreach (var bound in Bindings(form, typeof(T)))
        {
            PropertyInfo property = bound.Property;
            if (!property.CanWrite)
                continue;
            Control control = bound.Control;
            if (control is CheckBox check)
                property.SetValue(obj, ToType(check.Checked, property.PropertyType), null);
            else if (control is DateTimePicker picker)
            {
                property.SetValue(obj, ToType(picker.Value, property.PropertyType), null);
                PropertyInfo ticks = typeof(T).GetProperty(property.Name + "D") ?? typeof(T).GetProperty(property.Name + "d");
                if (ticks != null && ticks.CanWrite && (ticks.PropertyType == typeof(long)))
                    ticks.SetValue(obj, picker.Value.Date.Ticks, null);
            }
            else
                property.SetValue(obj, ToType(control.Text, property.PropertyType), null);
        }
    }

    /// <summary>
    /// Empties the named controls: text boxes, labels and combo boxes lose their text, check boxes
    /// are cleared and date pickers show today.
    /// </summary>
    public static void ClearFormControls<T>(Form form, T obj)
    {
        foreach (var bound in Bindings(form, typeof(T)))
        {
            Control control = bound.Control;
            if (control is CheckBox check)
                check.Checked = false;
            else if (control is DateTimePicker picker)
                picker.Value = ToPickerDate(picker, DateTime.Today);
            else if (control is ComboBox combo)
            {
                combo.SelectedIndex = -1;
                combo.Text = string.Empty;
            }
            else
                control.Text = string.Empty;
        }
    }

    /// <summary>
    /// Lays out a bound grid from the row type: each column whose data name is a [DataGUI]
    /// property gets its GUIName as header, its Visibility, Width and Formatting; a bound column
    /// that no property describes is hidden. Column names stay the data names, so code can keep
    /// reading cells by them.
    /// </summary>
    public static void FillGrid(DataGridView grid, Type rowType)
    {
        var attributes = rowType.GetProperties()
            .Select(p => new { p.Name, Attribute = p.GetCustomAttribute<DataGUIAttribute>() })
            .Where(p => p.Attribute != null)
            .ToList();
        foreach (DataGridViewColumn column in grid.Columns)
        {
            string dataName = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
            var match = attributes.FirstOrDefault(p => string.Equals(p.Name, dataName, StringComparison.OrdinalIgnoreCase));
            if (match == null)
            {
                if (!string.IsNullOrEmpty(column.DataPropertyName))
                    column.Visible = false;
                continue;
            }
            column.HeaderText = match.Attribute.GUIName;
            column.Visible = match.Attribute.Visibility;
            if (match.Attribute.Width > 0)
                column.Width = match.Attribute.Width;
            column.DefaultCellStyle.Format = match.Attribute.Formatting;
        }
    }

    class Bound
    {
        public PropertyInfo Property;
        public DataGUIAttribute Attribute;
        public Control Control;
    }

    /// <summary>
    /// The properties with a ControlName, each with the form's control of that name. Names match
    /// without regard to case (tbBillHeader's "lbltotal" is the form's LblTotal); an exact match
    /// wins. A property whose control the form lacks is skipped.
    /// </summary>
    static IEnumerable<Bound> Bindings(Form form, Type type)
    {
        List<Control> controls = clsUtility.GetAllControlsIterative(form);
        foreach (PropertyInfo property in type.GetProperties())
        {
            DataGUIAttribute attribute = property.GetCustomAttribute<DataGUIAttribute>();
            if (attribute == null || string.IsNullOrEmpty(attribute.ControlName))
                continue;
            Control control = controls.Find(c => c.Name == attribute.ControlName)
                ?? controls.Find(c => string.Equals(c.Name, attribute.ControlName, StringComparison.OrdinalIgnoreCase));
            if (control != null)
                yield return new Bound { Property = property, Attribute = attribute, Control = control };
        }
    }

    static string ToText(object value, string format)
    {
        if (value == null)
            return string.Empty;
        if (!string.IsNullOrEmpty(format) && value is IFormattable formattable)
            return formattable.ToString(format, CultureInfo.CurrentCulture);
        return value.ToString();
    }

    static void SetComboText(ComboBox combo, string text)
    {
        // A drop-down list keeps its choice for a text that is none of its items, as its Text
        // setter does (a new maintenance card keeps the first state).
        int index = combo.FindStringExact(text);
        if (index >= 0)
            combo.SelectedIndex = index;
        else if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
            combo.Text = text;
    }

    static DateTime ToPickerDate(DateTimePicker picker, DateTime value)
    {
        return value < picker.MinDate || value > picker.MaxDate ? DateTime.Today : value;
    }

    static object ToType(object value, Type type)
    {
        Type target = Nullable.GetUnderlyingType(type) ?? type;
        if (target.IsInstanceOfType(value))
            return value;
        if (value is string text)
        {
            text = text.Trim();
            if (target == typeof(string))
                return text;
            if (target == typeof(Guid))
                return Guid.TryParse(text, out Guid guid) ? guid : Guid.Empty;
            if (target == typeof(bool))
                return bool.TryParse(text, out bool flag) && flag;
            if (target == typeof(DateTime))
                return DateTime.TryParse(text, out DateTime date) ? date : DateTime.Today;
            if (target.IsEnum)
                return Enum.Parse(target, text == string.Empty ? "0" : text, true);
            decimal number;
            if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                number = 0;
            return Convert.ChangeType(number, target, CultureInfo.CurrentCulture);
        }
        if (target == typeof(string))
            return value?.ToString() ?? string.Empty;
        return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
    }
}
