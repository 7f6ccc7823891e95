// Mono's DataGridViewRowCollection.Add(values) adds the row first and then sets its values, raising
// CellValueChanged for each cell of a half-filled row; .NET sets the values before the row joins the
// grid and raises none. The designer's grids are of this class, which does as .NET does, so that the
// CellValueChanged handlers see only the user's edits and the code's own cell writes.
using System.Windows.Forms;

namespace WELBEVIO
{
    internal class NetDataGridView : DataGridView
    {
        private bool _addingRow;

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new Rows(this);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (!_addingRow)
                base.OnCellValueChanged(e);
        }

        private class Rows : DataGridViewRowCollection
        {
            private readonly NetDataGridView _grid;

            public Rows(NetDataGridView grid) : base(grid)
            {
                _grid = grid;
            }

            public override int Add(params object[] values)
            {
                _grid._addingRow = true;
                try
                {
                    return base.Add(values);
                }
                finally
                {
                    _grid._addingRow = false;
                }
            }
        }
    }
}
