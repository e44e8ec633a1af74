/*
 * Five test classes each give a wrapper its control with OcxSite.Attach and then act on the
 * control side. The popup and select events forward the record number, or the number and
 * reference, from the control's SelectRecord. The text box raises Change with the new CtlText, and
 * a BeforeStep handler can change the step the wizard control takes. A popup array reports the
 * index of the popup that raised RecordSelected.
 */
using ActiveXControls;
using AxBridaVan;
using Xunit;
using PopupArray = AxJalrirelPopupArray.AxJalrirelPopupArray;

namespace Tests.Interop
{
    public class AxJalrirelPopupTests
    {
        [Fact]
        public void PickedRecordArrivesInRecordSelected()
        {
            AxJalrirelPopup popup = new AxJalrirelPopup();
            PopupControl control = new PopupControl();
            OcxSite.Attach(popup, control);
            int selected = 0;
            popup.RecordSelected += (sender, e) => selected = e.recNumber;

            // Raised from the control side; the wrapper hands the number on to the handler as
            // recNumber.
            control.SelectRecord(42);

            Assert.Equal(42, selected);
        }
    }

    public class AxJalrirelTextBoxTests
    {
        [Fact]
        public void TextSetThroughWrapperIsKeptAndRaisesChange()
        {
            AxJalrirelTextBox textBox = new AxJalrirelTextBox();
            OcxSite.Attach(textBox, new TextBoxControl());
            string changedTo = null;
            textBox.Change += (sender, e) => changedTo = ((AxJalrirelTextBox)sender).CtlText;

            textBox.CtlText = "Invoice 7";

            Assert.Equal("Invoice 7", changedTo);
        }
    }

    public class AxJalrirelSageSelectTests
    {
        [Fact]
        public void SelectedRecordArrivesInRecSelected()
        {
            AxJalrirelSageSelect select = new AxJalrirelSageSelect();
            SelectControl control = new SelectControl();
            OcxSite.Attach(select, control);
            __JalrirelSageSelect_RecSelectedEvent selected = null;
            select.RecSelected += (sender, e) => selected = e;

            // Both values reach the handler in one event argument, as recNo and recRef.
            control.SelectRecord(5, "ACME01");

            Assert.Equal(5, selected.recNo);
            Assert.Equal("ACME01", selected.recRef);
        }
    }

    public class AxJalrirelWizardTests
    {
        [Fact]
        public void BeforeStepHandlerRedirectsTheWizard()
        {
            AxJalrirelWizard wizard = new AxJalrirelWizard();
            WizardControl control = new WizardControl();
            OcxSite.Attach(wizard, control);
            // The handler writes nextStep into the argument, and the control reads it back and
            // moves to that step.
            wizard.BeforeStep += (sender, e) => e.nextStep = 3;

            control.Step(1);

            Assert.Equal(3, control.CurrentStep);
        }
    }

    public class AxJalrirelPopupArrayTests
    {
        [Fact]
        public void EventNamesTheIndexOfThePopupThatRaisedIt()
        {
            PopupArray popups = new PopupArray();
            short raisedBy = -1;
            // GetIndex maps the popup that raised the event back to the index it was given.
            popups.RecordSelected += (sender, e) => raisedBy = popups.GetIndex((AxJalrirelPopup)sender);
            PopupControl second = null;
            for (short index = 0; index < 2; index++)
            {
                AxJalrirelPopup popup = new AxJalrirelPopup();
                // After the loop this holds the control of the popup at index 1, which is the one
                // made to raise the event.
                second = new PopupControl();
                OcxSite.Attach(popup, second);
                popups.SetIndex(popup, index);
            }

            second.SelectRecord(7);

            Assert.Equal(1, raisedBy);
        }
    }
}
