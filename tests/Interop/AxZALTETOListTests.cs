/*
 * Attaches a ListControl to the AxZALTETOList wrapper through OcxSite, then sets CurrentItem. It
 * checks that SelChange carries that same item object in currentItem and that the property returns
 * it afterwards.
 */
using ActiveXControls;
using AxZenreRex;
using ZenreRex;
using Xunit;

namespace Tests.Interop
{
    public class AxZALTETOListTests
    {
        [Fact]
        public void NewCurrentItemArrivesInSelChange()
        {
            AxZALTETOList list = new AxZALTETOList();
            OcxSite.Attach(list, new ListControl());
            Item selected = null;
            list.SelChange += (sender, e) => selected = e.currentItem;
            Item item = new ListItem();

            list.CurrentItem = item;

            Assert.Same(item, selected);
            Assert.Same(item, list.CurrentItem);
        }
    }
}
