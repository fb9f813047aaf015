/*
 * Defines a notifier contract of four callback events and a Cancel call that takes a string key.
 */
using PELDEBEX.Deploy.PersonalSetup.Wizard;

namespace WizardEvents
{
	internal interface IWizardNotifier
	{
		event DialogDelegate OnDialog;

		event FormDelegate OnForm;

		event ProgressDelegate OnProgress;

		event CompleteDelegate OnComplete;

		void Cancel(string key);
	}
}
