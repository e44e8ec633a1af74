/*
 * Attaches a GridControl to the AxZALTETOGrid wrapper through OcxSite, then sets CurrentCell. It
 * checks that SelChange carries that same cell object in currentCell and that the property returns
 * it afterwards.
 */
using ActiveXControls;
using AxZenreRex;
using ZenreRex;
using Xunit;

namespace Tests.Interop
{
    public class AxZALTETOGridTests
    {
        [Fact]
        public void NewCurrentCellArrivesInSelChange()
        {
            AxZALTETOGrid grid = new AxZALTETOGrid();
            OcxSite.Attach(grid, new GridControl());
            Cell selected = null;
            grid.SelChange += (sender, e) => selected = e.currentCell;
            Cell cell = new GridCell();

            grid.CurrentCell = cell;

            Assert.Same(cell, selected);
            Assert.Same(cell, grid.CurrentCell);
        }
    }
}
