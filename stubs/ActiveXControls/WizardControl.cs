// Stands in for the wizard ActiveX control behind AxBridaVan.AxJalrirelWizard: moving to a step
// (Step, as the user's Next or Back does) raises BeforeStep, whose handler may change the step,
// then AfterStep once the wizard is there.
using BridaVan;

namespace ActiveXControls
{
    public class WizardControl : OcxControl<__JalrirelWizard>
    {
        public short CurrentStep { get; private set; }

        public void Step(short nextStep)
        {
            short currentStep = CurrentStep;
            Raise(events => events.BeforeStep(ref nextStep, ref currentStep));
            short previousStep = CurrentStep;
            CurrentStep = nextStep;
            Raise(events => events.AfterStep(ref nextStep, ref previousStep));
        }
    }
}
