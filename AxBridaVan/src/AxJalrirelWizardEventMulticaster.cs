/*
 * Receives __JalrirelWizard callbacks and forwards each to the matching Raise method of the owning
 * AxJalrirelWizard. Callbacks without parameters pass an empty EventArgs. The step callbacks wrap
 * their two ref shorts in an event object and write its fields back afterwards, so handlers can
 * change the step values the caller sees.
 */
namespace AxBridaVan
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// No class interface is generated, so COM callers see only the __JalrirelWizard event methods.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxJalrirelWizardEventMulticaster : BridaVan.__JalrirelWizard
	{
		/// <summary>
		/// Set only by the constructor, and every callback uses it.
		/// </summary>
		private AxJalrirelWizard parent;
		public AxJalrirelWizardEventMulticaster(AxJalrirelWizard parent)
		{
			this.parent = parent;
		}
		public virtual void Help()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnHelp(parent, e);
		}
		public virtual void BeforeStep(ref short nextStep, ref short currentStep)
		{
			__JalrirelWizard_BeforeStepEvent e = new __JalrirelWizard_BeforeStepEvent(nextStep, currentStep);
			parent.RaiseOnBeforeStep(parent, e);
			nextStep = e.nextStep;
			currentStep = e.currentStep;
		}
		public virtual void AfterStep(ref short currentStep, ref short previousStep)
		{
			__JalrirelWizard_AfterStepEvent e = new __JalrirelWizard_AfterStepEvent(currentStep, previousStep);
			parent.RaiseOnAfterStep(parent, e);
			// Writes back the same way as BeforeStep, so changes a handler makes return to the
			// caller.
			currentStep = e.currentStep;
			previousStep = e.previousStep;
		}
		public virtual void Cancel()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnCancel(parent, e);
		}
		public virtual void Finish()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFinish(parent, e);
		}
	}
}
