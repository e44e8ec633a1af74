// Puts each wrapper of the calc, list, grid, popup and text box controls in front of its control
// stand-in, sets and reads a property through it, and receives an event through its multicaster
// (the select and wizard wrappers, which have no property, only the event); then two wrappers in
// each control array, whose event names the Index of the control that raised it.
using System;
using ActiveXControls;
using AxBridaVan;
using AxValnoZa;
using AxZenreRex;
using ZenreRex;
using ListArray = AxZALTETOListArray.AxZALTETOListArray;
using GridArray = AxZALTETOGridArray.AxZALTETOGridArray;
using PopupArray = AxJalrirelPopupArray.AxJalrirelPopupArray;

internal static class Program
{
    private static void Main()
    {
        AxZALTETOCalc calc = new AxZALTETOCalc();
        OcxSite.Attach(calc, new CalcControl());
        // The handler is subscribed before DecimalPlaces and Value are set, so any Change raised
        // by those assignments is printed, with Value read back through the wrapper.
        calc.Change += (sender, e) => Console.WriteLine("calc: Change, Value = " + calc.Value);
        calc.DecimalPlaces = 2;
        calc.Value = 12.5;
        Console.WriteLine("calc: DecimalPlaces = " + calc.DecimalPlaces);

        AxZALTETOList list = new AxZALTETOList();
        OcxSite.Attach(list, new ListControl());
        // The handler prints whether the wrapper's CurrentItem equals the currentItem carried by
        // the event, which checks that the item set below comes back through both paths.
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
        // The sender is cast to AxZALTETOList, so this handler expects every SelChange of the
        // array to come from a list member, and GetIndex maps that member back to the index it was
        // given with SetIndex.
        lists.SelChange += (sender, e) => Console.WriteLine("list array: SelChange from Index " + lists.GetIndex((AxZALTETOList)sender));
        // Each member is attached to its own control before SetIndex registers it, so indexes 0
        // and 1 each name a working wrapper.
        for (short index = 0; index < 2; index++)
        {
            AxZALTETOList member = new AxZALTETOList();
            OcxSite.Attach(member, new ListControl());
            lists.SetIndex(member, index);
        }
        // Only the member at index 1 gets a new item, so any SelChange printed here should name
        // Index 1.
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

        AxJalrirelPopup popup = new AxJalrirelPopup();
        // The control is kept in a variable because RecordSelected is raised from the control's
        // side through SelectRecord, not through a wrapper property.
        PopupControl popupControl = new PopupControl();
        OcxSite.Attach(popup, popupControl);
        popup.RecordSelected += (sender, e) => Console.WriteLine("popup: RecordSelected, record " + e.recNumber);
        popup.QtyDP = 3;
        Console.WriteLine("popup: QtyDP = " + popup.QtyDP);
        popupControl.SelectRecord(42);

        AxJalrirelTextBox textBox = new AxJalrirelTextBox();
        OcxSite.Attach(textBox, new TextBoxControl());
        textBox.Change += (sender, e) => Console.WriteLine("text box: Change, CtlText = " + textBox.CtlText);
        textBox.CtlText = "Invoice 7";

        AxJalrirelSageSelect select = new AxJalrirelSageSelect();
        // The select and wizard wrappers get no property assignment; their events are raised only
        // through the kept control objects.
        SelectControl selectControl = new SelectControl();
        OcxSite.Attach(select, selectControl);
        select.RecSelected += (sender, e) => Console.WriteLine("select: RecSelected, record " + e.recNo + " " + e.recRef);
        selectControl.SelectRecord(5, "ACME01");

        AxJalrirelWizard wizard = new AxJalrirelWizard();
        WizardControl wizardControl = new WizardControl();
        OcxSite.Attach(wizard, wizardControl);
        wizard.AfterStep += (sender, e) => Console.WriteLine("wizard: AfterStep, step " + e.previousStep + " -> " + e.currentStep);
        wizardControl.Step(1);

        PopupArray popups = new PopupArray();
        popups.RecordSelected += (sender, e) => Console.WriteLine("popup array: RecordSelected from Index " + popups.GetIndex((AxJalrirelPopup)sender));
        // secondPopup is overwritten on each pass, so after the loop it holds the control of the
        // member at index 1.
        PopupControl secondPopup = null;
        for (short index = 0; index < 2; index++)
        {
            AxJalrirelPopup member = new AxJalrirelPopup();
            secondPopup = new PopupControl();
            OcxSite.Attach(member, secondPopup);
            popups.SetIndex(member, index);
        }
        // The loop runs twice, so secondPopup is not null here, and the event raised by
        // SelectRecord(7) should name Index 1.
        secondPopup.SelectRecord(7);
    }
}
