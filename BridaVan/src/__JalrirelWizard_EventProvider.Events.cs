namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of __JalrirelWizard_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class, and the Finalize that Dispose calls.
    /// </summary>
    internal sealed partial class __JalrirelWizard_EventProvider {
        event __JalrirelWizard_HelpEventHandler __JalrirelWizard_Event.Help {
            add { add_Help(value); }
            remove { remove_Help(value); }
        }

        event __JalrirelWizard_BeforeStepEventHandler __JalrirelWizard_Event.BeforeStep {
            add { add_BeforeStep(value); }
            remove { remove_BeforeStep(value); }
        }

        event __JalrirelWizard_AfterStepEventHandler __JalrirelWizard_Event.AfterStep {
            add { add_AfterStep(value); }
            remove { remove_AfterStep(value); }
        }

        event __JalrirelWizard_CancelEventHandler __JalrirelWizard_Event.Cancel {
            add { add_Cancel(value); }
            remove { remove_Cancel(value); }
        }

        event __JalrirelWizard_FinishEventHandler __JalrirelWizard_Event.Finish {
            add { add_Finish(value); }
            remove { remove_Finish(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point, as the last
        /// remove does.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    return;
                }
                foreach (__JalrirelWizard_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
