using ComponentFactory.Krypton.Toolkit;
using System;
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
}
