/*
 * Applies DataGUIAttribute settings to a filter manager's grid columns, and sets the visibility,
 * text or enabled state of a form control found by its Name. Show reads each property's attribute
 * by reflection, then formats and sizes the column named by its GUIName. The control helpers
 * search what clsUtility.GetAllControlsIterative returns for the form and swallow any exception,
 * so a name that matches nothing changes nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

internal partial class DataGUIAttribute : System.Attribute
{
    public string GUIName { get; set; }
    public string Formatting { get; set; }
    public bool Visibility { get; set; }
    public int Width { get; set; }
    public string ControlName { get; set; }
}

class clsDataGUI
{
    public static void Show(DgvFilterPopup.DgvFilterManager filter, System.Data.DataTable dt, System.Reflection.PropertyInfo[] PropertyInfo, Object obj)
    {
        foreach (System.Reflection.PropertyInfo pro in PropertyInfo)
        {
            var attr = pro.GetCustomAttribute<DataGUIAttribute>();
            if (attr != null && attr.Visibility)
            {
                // The grid's column names must equal GUIName; properties with Visibility false
                // keep their column's existing format and width.
                filter.DataGridView.Columns[attr.GUIName].DefaultCellStyle.Format = attr.Formatting;
                filter.DataGridView.Columns[attr.GUIName].Width = attr.Width;
            }
        }
        // Moves column 0 to the last display position, e.g. with 12 columns it gets DisplayIndex
        // 11.
        filter.DataGridView.Columns[0].DisplayIndex = filter.DataGridView.ColumnCount - 1;
    }
    public static void HideShowControl(Form frmControl, string ControlName, bool visibility)
    {
        Control ctrl = clsUtility.GetAllControlsIterative(frmControl).Find(c => c.Name == ControlName);
        try
        {
            ctrl.Visible = visibility;
        }
        catch (Exception)
        {
        }
    }
    public static void SetControlText(Form frmControl, string ControlName, string txt)
    {
        Control ctrl = clsUtility.GetAllControlsIterative(frmControl).Find(c => c.Name == ControlName);
        try
        {
            ctrl.Text = txt;
        }
        catch (Exception)
        {
        }
    }
    public static void SetControlReadOnly(Form frmControl, string ControlName, bool state)
    {
        Control ctrl = clsUtility.GetAllControlsIterative(frmControl).Find(c => c.Name == ControlName);
        try
        {
            // A state of true enables the control and false disables it.
            ctrl.Enabled = state;
        }
        catch (Exception)
        {
        }
    }


}
