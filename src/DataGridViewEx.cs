using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The grid every form uses: number reading and keyboard-style moves of the current cell. Moves
/// made while the grid is busy (inside an edit event) are applied once it is free again.
/// </summary>
public class DataGridViewEx : KryptonDataGridView
{
    public enum Direction { Left }

    int pendingRow = -1, pendingColumn = -1;

    CurrencyManager boundManager;

    /// <summary>
    /// The cell's value as a number; an empty or non-numeric cell gives 0.
    /// </summary>
    public float GetCellNumberValue(int row, string column)
    {
        float value;
        object cell = this[column, row].Value;
        return cell != null && float.TryParse(cell.ToString(), out value) ? value : 0;
    }

    public DataGridViewColumn FirstVisibleColumn
    {
        get { return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault(); }
    }

    public DataGridViewColumn LastVisibleColumn
    {
        get { return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).LastOrDefault(); }
    }

    int TargetRow { get { return pendingRow >= 0 ? pendingRow : (CurrentCell == null ? 0 : CurrentCell.RowIndex); } }
    int TargetColumn { get { return pendingColumn >= 0 ? pendingColumn : (CurrentCell == null ? FirstVisibleColumn.Index : CurrentCell.ColumnIndex); } }

    /// <summary>
    /// The next visible column towards the given side, wrapping to the first column of the next row.
    /// </summary>
    public void MoveToNextCell(Direction direction, int firstColumn, int lastColumn)
    {
        int row = TargetRow, column = TargetColumn + 1;
        while (column <= lastColumn && !Columns[column].Visible) column++;
        if (column > lastColumn)
        {
            column = firstColumn;
            row++;
        }
        MoveTo(row, column);
    }

    public void MoveToLeftColumn()
    {
        int column = TargetColumn + 1;
        while (column < ColumnCount && !Columns[column].Visible) column++;
        if (column < ColumnCount) MoveTo(TargetRow, column);
    }

    public void MoveToFirstColumn()
    {
        MoveTo(TargetRow, FirstVisibleColumn.Index);
    }

    public void MoveToNextRow()
    {
        MoveTo(TargetRow + 1, TargetColumn);
    }

    public void MoveToColumn(string columnName)
    {
        MoveTo(TargetRow, Columns[columnName].Index);
    }

    public void MoveToRow(int row)
    {
        MoveTo(row, TargetColumn);
    }

    void MoveTo(int row, int column)
    {
        if (row >= RowCount || column < 0 || column >= ColumnCount) return;
        pendingRow = row;
        pendingColumn = column;
        if (IsHandleCreated) BeginInvoke(new Action(ApplyMove));
        else ApplyMove();
    }

    void ApplyMove()
    {
        if (pendingRow < 0) return;
        int row = pendingRow, column = pendingColumn;
        pendingRow = pendingColumn = -1;
        if (row < RowCount && column < ColumnCount && Columns[column].Visible)
            CurrentCell = this[column, row];
    }

    /// <summary>
    /// Hides a bound row. Mono refuses to hide the row at the currency manager's position even
    /// with binding suspended (.NET allows it then): the position first moves on to the next row,
    /// or back to another shown row; when no other row is shown the row stays.
    /// </summary>
    public void HideRow(DataGridViewRow row)
    {
        CurrencyManager manager = DataSource != null && BindingContext != null ? BindingContext[DataSource, DataMember] as CurrencyManager : null;
        if (manager != null && manager.Position == row.Index)
        {
            DataGridViewRow other = row.Index + 1 < RowCount ? Rows[row.Index + 1] : Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Visible && r != row);
            if (other == null)
                return;
            manager.Position = other.Index;
        }
        row.Visible = false;
    }

    /// <summary>
    /// .NET raises RowsAdded for the rows a data source brings, and the report screens keep their
    /// totals with it; Mono adds them without the event. Under Mono it is raised here once the rows
    /// of a new source, or of a change of the bound list (a column filter, say), are in the grid.
    /// </summary>
    protected override void OnDataSourceChanged(EventArgs e)
    {
        base.OnDataSourceChanged(e);
        if (boundManager != null)
            boundManager.ListChanged -= BoundListChanged;
        boundManager = DataSource != null && BindingContext != null ? BindingContext[DataSource, DataMember] as CurrencyManager : null;
        if (boundManager != null)
            boundManager.ListChanged += BoundListChanged;
        RaiseBoundRowsAdded(0, RowCount);
    }

    void BoundListChanged(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.Reset)
            RaiseBoundRowsAdded(0, RowCount);
        else if (e.ListChangedType == ListChangedType.ItemAdded)
            RaiseBoundRowsAdded(e.NewIndex, 1);
    }

    void RaiseBoundRowsAdded(int index, int count)
    {
        if (Type.GetType("Mono.Runtime") != null && count > 0 && index >= 0 && index + count <= RowCount)
            OnRowsAdded(new DataGridViewRowsAddedEventArgs(index, count));
    }
}
