// Puts each wrapper of the calc, list and grid controls in front of its control stand-in, sets and
// reads a property through it, and receives an event through its multicaster; then two wrappers
// in each control array, whose event names the Index of the control that raised it.
using System;
using ActiveXControls;
using AxValnoZa;
using AxZenreRex;
using ZenreRex;
using ListArray = AxZALTETOListArray.AxZALTETOListArray;
using GridArray = AxZALTETOGridArray.AxZALTETOGridArray;

internal static class Program
{
    private static void Main()
    {
        AxZALTETOCalc calc = new AxZALTETOCalc();
        OcxSite.Attach(calc, new CalcControl());
        calc.Change += (sender, e) => Console.WriteLine("calc: Change, Value = " + calc.Value);
        calc.DecimalPlaces = 2;
        calc.Value = 12.5;
        Console.WriteLine("calc: DecimalPlaces = " + calc.DecimalPlaces);

        AxZALTETOList list = new AxZALTETOList();
        OcxSite.Attach(list, new ListControl());
        list.SelChange += (sender, e) => Console.WriteLine("list: SelChange, CurrentItem set = " + (list.CurrentItem == e.currentItem));
        list.Style = ListStyle.lstStyleReport;
        Console.WriteLine("list: Style = " + list.Style);
        list.CurrentItem = new ListItem();

        AxZALTETOGrid grid = new AxZALTETOGrid();
        OcxSite.Attach(grid, new GridControl());
        grid.SelChange += (sender, e) => Console.WriteLine("grid: SelChange, CurrentCell set = " + (grid.CurrentCell == e.currentCell));
        grid.FixedItemCount = 1;
        Console.WriteLine("grid: FixedItemCount = " + grid.FixedItemCount);
        grid.CurrentCell = new GridCell();

        ListArray lists = new ListArray();
        lists.SelChange += (sender, e) => Console.WriteLine("list array: SelChange from Index " + lists.GetIndex((AxZALTETOList)sender));
        for (short index = 0; index < 2; index++)
        {
            AxZALTETOList member = new AxZALTETOList();
            OcxSite.Attach(member, new ListControl());
            lists.SetIndex(member, index);
        }
        lists[1].CurrentItem = new ListItem();

        GridArray grids = new GridArray();
        grids.SelChange += (sender, e) => Console.WriteLine("grid array: SelChange from Index " + grids.GetIndex((AxZALTETOGrid)sender));
        for (short index = 0; index < 2; index++)
        {
            AxZALTETOGrid member = new AxZALTETOGrid();
            OcxSite.Attach(member, new GridControl());
            grids.SetIndex(member, index);
        }
        grids[1].CurrentCell = new GridCell();
    }
}
