namespace AxBridaVan
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Wrapper of the wizard control, with the events that AxJalrirelWizardEventMulticaster raises
    /// on it. The wizard has no dispatch interface in the interop, so the sink connects to the
    /// control object itself. The tree holds no wizard coclass: the class id was made for it here.
    /// </summary>
    [DefaultEvent("AfterStep"), DesignTimeVisible(true), AxHost.ClsidAttribute("{37d0541e-4d8e-4d71-808a-c426024c0847}")]
    public class AxJalrirelWizard : AxHost
    {
        private AxJalrirelWizardEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxJalrirelWizard() :
                base("37d0541e-4d8e-4d71-808a-c426024c0847")
        {
        }

        public event EventHandler Help;

        public event __JalrirelWizard_BeforeStepEventHandler BeforeStep;

        public event __JalrirelWizard_AfterStepEventHandler AfterStep;

        public event EventHandler Cancel;

        public event EventHandler Finish;

        protected override void CreateSink()
        {
            // A failure to connect is swallowed: the control still works, but raises no event.
            try
            {
                this.eventMulticaster = new AxJalrirelWizardEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(BridaVan.__JalrirelWizard));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        internal void RaiseOnHelp(object sender, EventArgs e)
        {
            if (Help != null) Help(sender, e);
        }

        internal void RaiseOnBeforeStep(object sender, __JalrirelWizard_BeforeStepEvent e)
        {
            if (BeforeStep != null) BeforeStep(sender, e);
        }

        internal void RaiseOnAfterStep(object sender, __JalrirelWizard_AfterStepEvent e)
        {
            if (AfterStep != null) AfterStep(sender, e);
        }

        internal void RaiseOnCancel(object sender, EventArgs e)
        {
            if (Cancel != null) Cancel(sender, e);
        }

        internal void RaiseOnFinish(object sender, EventArgs e)
        {
            if (Finish != null) Finish(sender, e);
        }
    }

    /// <summary>
    /// Writable fields: the multicaster hands them back to the control, so a handler can change
    /// the step the wizard moves to.
    /// </summary>
    public class __JalrirelWizard_BeforeStepEvent
    {
        public short nextStep;
        public short currentStep;

        public __JalrirelWizard_BeforeStepEvent(short nextStep, short currentStep)
        {
            this.nextStep = nextStep;
            this.currentStep = currentStep;
        }
    }

    public class __JalrirelWizard_AfterStepEvent
    {
        public short currentStep;
        public short previousStep;

        public __JalrirelWizard_AfterStepEvent(short currentStep, short previousStep)
        {
            this.currentStep = currentStep;
            this.previousStep = previousStep;
        }
    }

    public delegate void __JalrirelWizard_BeforeStepEventHandler(object sender, __JalrirelWizard_BeforeStepEvent e);
    public delegate void __JalrirelWizard_AfterStepEventHandler(object sender, __JalrirelWizard_AfterStepEvent e);
}
