/*
 * Checks CUGrid's preset behaviour: a grid filled from code with three columns and three rows,
 * where clicks on two rows leave only the last one selected as a whole row, and the grid fills its
 * parent's client area.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelmeZo.Tests
{
    /// <summary>CUGrid's preset rules as a user meets them.</summary>
    public class CUGridTests : FormTest
    {
        [Fact]
        public void ShowsOnlyRowsFromCode_AClickSelectsOneWholeRow_AndFillsItsParent()
        {
            var grid = Show(new CUGrid());
            foreach (var column in new[] { "event", "address", "channel" })
                grid.Columns.Add(column, column);
            for (int i = 0; i < 3; i++)
                grid.Rows.Add("SET", i, 1);
            // DoEvents lets pending layout and painting run, so the rows have display rectangles
            // before the clicks are aimed at them.
            Application.DoEvents();

            Assert.Equal(3, grid.Rows.Count);
            foreach (var row in new[] { 2, 0 })
            {
                // Column 1 is the address column, and the point 2 pixels in from the cell's corner
                // lands inside the cell rather than on its edge.
                var cell = grid.GetCellDisplayRectangle(1, row, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
                Raise(grid, "OnMouseDown", click);
                Raise(grid, "OnMouseUp", click);
            }
            // Rows are clicked 2 and then 0, so only the last click's row is expected to stay
            // selected.
            Assert.Equal(new[] { 0 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Assert.Equal(3, grid.SelectedCells.Count);
            Assert.Equal(grid.Parent.ClientSize, grid.Size);
        }
    }
}
