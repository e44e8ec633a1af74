/*
 * Checks the list and grid control arrays. Each attached wrapper is given an index with SetIndex,
 * and a SelChange from any member reaches the array's handler, where GetIndex names that member's
 * current index. The list test also takes a member out with ResetIndex and adds it back under
 * index 5.
 */
using System.Collections.Generic;
using ActiveXControls;
using AxZenreRex;
using Xunit;
using GridArray = AxZALTETOGridArray.AxZALTETOGridArray;
using ListArray = AxZALTETOListArray.AxZALTETOListArray;

namespace Tests.Interop
{
    public class AxZALTETOListArrayTests
    {
        [Fact]
        public void EventNamesTheIndexOfTheListThatRaisedIt()
        {
            ListArray lists = new ListArray();
            List<short> raisedBy = new List<short>();
            // Appending keeps every event, so an extra or missing raise would show in the final
            // assertion.
            lists.SelChange += (sender, e) => raisedBy.Add(lists.GetIndex((AxZALTETOList)sender));
            for (short index = 0; index < 2; index++)
            {
                AxZALTETOList list = new AxZALTETOList();
                OcxSite.Attach(list, new ListControl());
                lists.SetIndex(list, index);
            }

            AxZALTETOList second = lists[1];
            // Raised while the list is at index 1, giving the first recorded value.
            second.CurrentItem = new ListItem();
            // out of the array its events reach no one; given an index again, they arrive once, with it
            lists.ResetIndex(second);
            second.CurrentItem = new ListItem();
            lists.SetIndex(second, 5);
            second.CurrentItem = new ListItem();

            Assert.Equal(new short[] { 1, 5 }, raisedBy);
        }
    }

    public class AxZALTETOGridArrayTests
    {
        [Fact]
        public void EventNamesTheIndexOfTheGridThatRaisedIt()
        {
            GridArray grids = new GridArray();
            short raisedBy = -1;
            grids.SelChange += (sender, e) => raisedBy = grids.GetIndex((AxZALTETOGrid)sender);
            for (short index = 0; index < 2; index++)
            {
                AxZALTETOGrid grid = new AxZALTETOGrid();
                OcxSite.Attach(grid, new GridControl());
                grids.SetIndex(grid, index);
            }

            // Only the grid at index 1 raises the event, so the handler's last value is 1.
            grids[1].CurrentCell = new GridCell();

            Assert.Equal(1, raisedBy);
        }
    }
}
