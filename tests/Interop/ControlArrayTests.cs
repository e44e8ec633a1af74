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
            short raisedBy = -1;
            lists.SelChange += (sender, e) => raisedBy = lists.GetIndex((AxZALTETOList)sender);
            for (short index = 0; index < 2; index++)
            {
                AxZALTETOList list = new AxZALTETOList();
                OcxSite.Attach(list, new ListControl());
                lists.SetIndex(list, index);
            }

            lists[1].CurrentItem = new ListItem();

            Assert.Equal(1, raisedBy);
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

            grids[1].CurrentCell = new GridCell();

            Assert.Equal(1, raisedBy);
        }
    }
}
