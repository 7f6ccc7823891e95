// Mono's DataGridViewRowCollection.Add(values) adds an empty row first (raising SelectionChanged
// for it) and then sets its values one by one (raising CellValueChanged for each cell of the
// half-filled row); .NET fills the row before it joins the grid. The designer's grids are of this
// class, which adds rows as .NET does, so that the handlers see whole rows.
using System.Windows.Forms;

namespace WELBEVIO
{
    internal class NetDataGridView : DataGridView
    {
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new Rows(this);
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
