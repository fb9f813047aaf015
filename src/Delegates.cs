/*
 * Declares the shared installer enums and the four callback delegate shapes, each taking a sender
 * and a string key, for progress, completion, dialog and form events.
 */
using System.Windows.Forms;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
	public enum InstallationStep
	{
		ClientInstall,
		ClientUpgrade,
		ServerInstall,
		ServerUpgrade,
		StartService,
		ActivateLicense,
		General
	}

	public delegate void ProgressDelegate(object sender, string key, ProgressEventArgs e);

	public delegate void CompleteDelegate(object sender, string key, CompleteEventArgs e);

	/// <summary>
	/// The progress and completion callbacks return nothing, but this one and the form callback
	/// below return a value to whoever raised them: a DialogResult here and FormReturnArgs there.
	/// </summary>
	public delegate DialogResult DialogDelegate(object sender, string key, DialogEventArgs e);

	public delegate FormReturnArgs FormDelegate(object sender, string key, FormEventArgs e);

	public enum RegistrationMode
	{
		Trial,
		OnlineActivation,
		ManualActivation
	}

	public enum RegisteredByMode
	{
		None,
		Email,
		SerialNumber,
		LicenseFile
	}

	public enum InstallationType
	{
		FirstTime,
		Upgrade,
		Unknown
	}

	/// <summary>
	/// Every defined exit code is negative.
	/// </summary>
	public enum ExitCode
	{
		BackupDatabaseError = -1,
		ExistVersionNewThanInstalled = -2,
		ExistPreviousVersion = -3,
		UnknownError = -4
	}

	public enum ComponentType
	{
		Client,
		Server,
		LocalDB,
		WebView2,
		InfoFlo,
		DocumentPrinter
	}
}
