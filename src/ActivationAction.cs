/*
 * Lists the activation choices: none, activate, or copy a license.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
	public enum ActivationAction
	{
		None,
		Activate,
		CopyLicense
	}
}
