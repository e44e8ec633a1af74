namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of __JalrirelWizard; subscribing on a live control goes through
    /// __JalrirelWizard_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(__JalrirelWizard), typeof(__JalrirelWizard_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __JalrirelWizard_Event {
        event __JalrirelWizard_HelpEventHandler Help;
        event __JalrirelWizard_BeforeStepEventHandler BeforeStep;
        event __JalrirelWizard_AfterStepEventHandler AfterStep;
        event __JalrirelWizard_CancelEventHandler Cancel;
        event __JalrirelWizard_FinishEventHandler Finish;
    }
}
