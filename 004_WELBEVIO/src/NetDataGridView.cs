// Mono's DataGridViewRowCollection.Add(values) adds an empty row first (raising SelectionChanged
// for it) and then sets its values one by one (raising CellValueChanged for each cell of the
// half-filled row); .NET fills the row before it joins the grid. The designer's grids are of this
// class, which adds rows as .NET does, so that the handlers see whole rows.
// Moving off an edited cell, Mono takes the target cell before it ends the edit, and the rows
// that the committed value's CellValueChanged handlers rebuild (L1440 tables) make it end the
// same edit again and go on with removed cells, which throws. As in .NET, the grid ends the edit
// before it looks for the target, and leaves it uncommitted while the commit's handlers run.
using System.Drawing;
using System.Windows.Forms;

namespace WELBEVIO
{
    internal class NetDataGridView : DataGridView
    {
        private bool _committing;

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new Rows(this);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (IsCurrentCellInEditMode && new Point(columnIndex, rowIndex) != CurrentCellAddress)
            {
                if (_committing)
                    CancelEdit();
                else if (!EndEdit())
                    return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            bool committing = _committing;
            _committing = IsCurrentCellInEditMode;
            base.OnCellValueChanged(e);
            _committing = committing;
        }

        private class Rows : DataGridViewRowCollection
        {
            private readonly DataGridView _grid;

            public Rows(DataGridView grid) : base(grid)
            {
                _grid = grid;
            }

            public override int Add(params object[] values)
            {
                var row = (DataGridViewRow)_grid.RowTemplate.Clone();
                row.CreateCells(_grid, values);
                return Add(row);
            }
        }
    }
}
