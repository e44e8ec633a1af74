using System;
using System.Runtime.InteropServices;
using VBA;

namespace BridaVan
{
    /// <summary>
    /// Hidden from the type library and given no class interface, so COM sees only the wizard event
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __JalrirelWizard_SinkHelper : BridaVan.__JalrirelWizard
    {
        // Internal storage for delegates and event cookie
        public BridaVan.__JalrirelWizard_HelpEventHandler m_HelpDelegate;
        public BridaVan.__JalrirelWizard_BeforeStepEventHandler m_BeforeStepDelegate;
        public BridaVan.__JalrirelWizard_AfterStepEventHandler m_AfterStepDelegate;
        public BridaVan.__JalrirelWizard_CancelEventHandler m_CancelDelegate;
        public BridaVan.__JalrirelWizard_FinishEventHandler m_FinishDelegate;
        /// <summary>
        /// Cookie from advising on the wizard's connection point; zero until advised, and needed to
        /// unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// This method is called by the Invoke method each time the Help event is fired
        /// </summary>
        public void Help()
        {
            if (m_HelpDelegate != null)
                m_HelpDelegate();
        }

        /// <summary>
        /// This method is called by the Invoke method each time the BeforeStep event is fired
        /// </summary>
        public void BeforeStep(ref System.Int16 CurStep, ref System.Int16 NextStep)
        {
            // CurStep and NextStep are by reference, so a handler may change the target step
            // before the wizard moves.
            if (m_BeforeStepDelegate != null)
                m_BeforeStepDelegate(ref CurStep, ref NextStep);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the AfterStep event is fired
        /// </summary>
        public void AfterStep(ref System.Int16 PreStep, ref System.Int16 CurStep)
        {
            // Runs after the move; PreStep is the step left and CurStep the one now shown.
            if (m_AfterStepDelegate != null)
                m_AfterStepDelegate(ref PreStep, ref CurStep);
        }

        /// <summary>
        /// This method is called by the Invoke method each time the Cancel event is fired
        /// </summary>
        public void Cancel()
        {
            // When no handler is attached, Cancel and Finish do nothing here.
            if (m_CancelDelegate != null)
                m_CancelDelegate();
        }

        /// <summary>
        /// This method is called by the Invoke method each time the Finish event is fired
        /// </summary>
        public void Finish()
        {
            if (m_FinishDelegate != null)
                m_FinishDelegate();
        }

        // Constructor
        internal __JalrirelWizard_SinkHelper()
        {
            // All handlers start null, so events are ignored until the host attaches one.
            this.m_dwCookie = 0;
            this.m_HelpDelegate = null;
            this.m_BeforeStepDelegate = null;
            this.m_AfterStepDelegate = null;
            this.m_CancelDelegate = null;
            this.m_FinishDelegate = null;
        }
    }
}
