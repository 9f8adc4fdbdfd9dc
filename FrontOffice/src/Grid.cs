using System;
using System.Windows.Forms;

namespace FrontOffice
{
    /// <summary>
    /// A text cell that raises CellValueChanged only when its value really changes, as the
    /// .NET Framework's cell does; Mono's cell raises it on every assignment, so a handler that
    /// writes back into its own row (check-in room pricing) would call itself without end.
    /// </summary>
    public class GridTextCell : DataGridViewTextBoxCell
    {
        protected override bool SetValue(int rowIndex, object value)
        {
            if (Equals(GetValue(rowIndex), value))
                return true;
            return base.SetValue(rowIndex, value);
        }
    }

    /// <summary>
    /// A check box cell that holds a "True" or "False" string as the bool it names: Mono's cell
    /// paints and toggles only bool values (the .NET Framework's converts the string itself).
    /// </summary>
    public class GridCheckCell : DataGridViewCheckBoxCell
    {
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value is string ? (object)Convert.ToBoolean(value) : value);
        }
    }

    /// <summary>
    /// A grid that raises RowHeaderMouseClick for a click in a row header under Mono too, whose
    /// grid leaves that event out (the .NET Framework's grid raises it itself).
    /// </summary>
    public class GridView : DataGridView
    {
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (Type.GetType("Mono.Runtime") != null && hit.Type == DataGridViewHitTestType.RowHeader)
                OnRowHeaderMouseClick(new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }
    }
}
