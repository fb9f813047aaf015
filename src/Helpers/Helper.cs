/*
 * Gathers the static helpers a setup wizard uses to install, inspect, back up and remove a client
 * and a server product on Windows. Most installs and removals start msiexec and block until it
 * exits, returning its exit code. Installed state and versions come from Windows Installer, the
 * Uninstall registry keys and Windows service paths. Methods share static state: package names in
 * Constants, which InitServerMSIFile and InitClientMSIFile set before installs or version reads; a
 * lazily loaded wizard configuration; a status report list; and the ActivationComplete and
 * ActivationSuccessful flags. Database backup stops the service, then runs a SQL Server BACKUP or
 * copies database files.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using PELDEBEX.ServerCluster.Personal;
using PELDEBEX.Library.WindowsService;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Win32;
using PELDEBEX.Utils.Zip;
#pragma warning disable CA1416

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
	using WindowsInstaller = PELDEBEX.Utils.Win32.WindowsInstaller;

	public static class Helper
	{
		#region Private Member

		/// <summary>
		/// Created once in the static constructor, named after this class's type.
		/// </summary>
		private static readonly ILogger Logger;
		/// <summary>
		/// Collects every status report for the whole run. Nothing here clears it, so reports from
		/// activation, service start and progress pile up in call order.
		/// </summary>
		private static readonly IList<StatusReport> Reports;
		/// <summary>
		/// Cache filled on the first GetWizardConfiguration call and reused for the rest of the
		/// process.
		/// </summary>
		private static WizardConfiguration _wizardConfiguration;
		#endregion

		static Helper()
		{
			Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
			Reports = new List<StatusReport>();
		}


		/// <summary>
		/// Determines whether [is client installed].
		/// </summary>
		/// <returns>
		///   <c>true</c> if [is client installed]; otherwise, <c>false</c>.
		/// </returns>
		// ReSharper disable once InconsistentNaming
		public static bool IsClientInstalled()
		{
			return IsInstalled(Constants.InfoFloClientProductId);
		}

		/// <summary>
		/// Gets the client install path.
		/// </summary>
		/// <returns>System.String.</returns>
		public static string GetClientInstallPath()
		{
			// Fallback when the client isn't installed, has no recorded location or the lookup
			// throws: Program Files plus the manufacturer name.
			string manufacturerName = GetWizardConfiguration().ManufacturerName;
			string defaultPath = Path.Combine(ProgramFiles, manufacturerName);

			try
			{
				if (IsClientInstalled())
				{
					var windowsInstaller = new WindowsInstaller();
					string productPath = windowsInstaller.GetInstallLocation(Constants.InfoFloClientProductId);
					if (!string.IsNullOrEmpty(productPath))
					{
						// The trailing backslash is trimmed first so GetDirectoryName returns the
						// parent, not the same folder: "C:\Program Files\Vendor\Client\" becomes
						// "C:\Program Files\Vendor".
						defaultPath = Path.GetDirectoryName(productPath.TrimEnd('\\'));
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Could not get client installation path from registry");
			}

			return defaultPath;
		}

		public static int InstallInfoFloClient(string targetDir)
		{
			var wizardConfiguration = GetWizardConfiguration();
			// Constants.ClientPackage, used below, is only set by InitClientMSIFile, so that call
			// must come first.
			string targetPath = Path.Combine(targetDir, Constants.ClientInstallFolder);
			string sourcePath = Path.Combine("Client", Constants.ClientPackage);
			// The theme file name is built from ProductFileName; a ProductFileName of "Foo" gives
			// "Foo_ManufacturerTheme.xml".
			string selectedTheme = wizardConfiguration.ProductFileName + "_ManufacturerTheme.xml";
			// The relative PRODUCTDIR is resolved against the base directory, which is the working
			// directory.
			string parameter = @"/qn PRODUCTDIR=""" + sourcePath + @""" INSTALLDIR=""" + targetPath + @""" MANUFACTURERTHEME=""" + selectedTheme + @"""";
			// Blocks until msiexec exits; the returned value is msiexec's exit code, not a success
			// flag.
			int result = RunCmd(AppDomain.CurrentDomain.BaseDirectory, "msiexec", parameter);

			return result;
		}
		public static string GetInstalledVersionOfClient()
		{
			string installedVersion = GetInstalledVersion(Constants.InfoFloClientProductId);
			Logger.LogDebug("[InstalledVersion]: [{InstalledVersion}]", installedVersion);
			return installedVersion;
		}

		public static string GetMsiVersionOfClient()
		{
			// A relative path, so it depends on the current directory holding the Client folder
			// that UnzipClientPackage fills.
			var msiFile = Path.Combine("Client", Constants.ClientPackage);
			Logger.LogDebug("[InstallerPath]: {InstallerPath}", msiFile);
			return GetMsiVersion(msiFile);
		}
		#region Common Method

		/// <summary>
		/// Initializes the server MSI file.
		/// </summary>
		/// <returns>System.Boolean.</returns>
		public static bool InitServerMSIFile()
		{
			// Looks next to the entry assembly, unlike InitClientMSIFile, which uses the current
			// directory.
			string serverFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location), Constants.ServerFolder);
			if (!Directory.Exists(serverFolder))
				return false;
			string[] files = Directory.GetFiles(serverFolder);
			string serverMsiFile = null;
			// Takes the first match in the order Directory.GetFiles returns; any other matching
			// packages are ignored.
			foreach (string file in files)
			{
				if (IsStartsWith(file, Constants.ServerPackageTemplate) && StringUtils.EqualsInvariant(Path.GetExtension(file), Path.GetExtension(Constants.ServerPackageTemplate)))
				{
					serverMsiFile = Path.GetFileName(file);
					break;
				}
			}

			if (serverMsiFile != null)
			{
				// Writes shared state that InstallServer and GetMsiVersionOfServer read to build
				// the package path.
				Constants.ServerPackage = serverMsiFile;
				return true;
			}

			return false;

		}

		public static bool IsSqlServerLocalDBInstalled()
		{
			// Opens the registry view matching the operating system's bitness, so a 32-bit process
			// on 64-bit Windows still reads the 64-bit keys.
			RegistryKey hklm = Environment.Is64BitOperatingSystem
									? RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
									: RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

			const string registryKeyName = @"SOFTWARE\Microsoft\Microsoft SQL Server Local DB\Installed Versions\13.0";

			// Only the existence of this one versioned key counts; values inside it are not read.
			using (RegistryKey key = hklm.OpenSubKey(registryKeyName))
			{
				if (key != null)
				{
					return true;
				}
			}

			return false;
		}

		#region "Activation"

		/// <summary>
		/// Gets or sets the activation complete.
		/// </summary>
		/// <value><c>true</c> if [activation complete]; otherwise, <c>false</c>.</value>
		public static bool ActivationComplete { get; private set; }

		/// <summary>
		/// Gets or sets the activation successful.
		/// </summary>
		/// <value><c>true</c> if [activation successful]; otherwise, <c>false</c>.</value>
		public static bool ActivationSuccessful { get; private set; }

		/// <summary>
		/// isNew is passed through to Verify when no serial number is given.
		/// </summary>
		private delegate void ActivateLicenseDelegate(bool isNew);

		public static void ActivateLicenseCallback(IAsyncResult asyncResult)
		{
			// The delegate travels as the async state so EndInvoke can be called on the same
			// instance that began the call.
			var handler = (ActivateLicenseDelegate)asyncResult.AsyncState;
			handler.EndInvoke(asyncResult);
		}

		/// <summary>
		/// Asks the licence server to activate the serial number, or the trial account when there
		/// is none, on a worker thread. It ends through ActivateLicenseCompleted or
		/// ActivateLicenseFailed, which set ActivationComplete.
		/// </summary>
		public static void ActivateLicense(ActivationInfo activationInfo)
		{
			// Reset before the work starts, so a poller waits until one of the completion or
			// failure handlers sets it again.
			ActivationComplete = false;
			IActivationBiz activation = new ActivationBiz(GetWizardConfiguration().ProductBaseName)
			{
				SerialNumber = activationInfo.SerialNumber,
				EmailAddress = activationInfo.EmailAddress,
				Password = activationInfo.Password,
				ActivationCode = activationInfo.ActivationCode,
				ActivationCodeFromMacAddress = activationInfo.ActivationCodeFromMacAddress,
				ActivationCodeOld = activationInfo.ActivationCodeOld
			};
			ActivateLicenseDelegate handler = isNew =>
			{
				try
				{
					bool successful;
					string message;
					// An empty serial number selects the account path (Verify with email, password
					// and codes); any serial number uses VerifySerialNumber instead.
					if (string.IsNullOrEmpty(activation.SerialNumber))
					{
						var result = activation.Verify(isNew);
						successful = result.Successful;
						message = result.Message;
					}
					else
					{
						var result = activation.VerifySerialNumber();
						successful = result.Successful;
						message = result.Message;
					}

					if (successful)
						ActivateLicenseCompleted(activation, EventArgs.Empty);
					else
						ActivateLicenseFailed(activation, new PELDEBEXFailedEventArgs(message));
				}
				catch (Exception ex)
				{
					// Exceptions from either verification path become a failed report carrying the
					// exception message, so ActivationComplete is still set.
					ActivateLicenseFailed(activation, new PELDEBEXFailedEventArgs(ex.Message));
				}
			};
			// Runs the lambda asynchronously and returns at once; callers learn the outcome only
			// through the flags and reports.
			handler.BeginInvoke(activationInfo.IsNew, ActivateLicenseCallback, handler);
		}

		#endregion

		/// <summary>
		/// Each completion or failure handler sets ActivationComplete, so a caller polling that flag
		/// sees the last event's ActivationSuccessful.
		/// </summary>
		private static void StartServiceFailed(object sender, PELDEBEXFailedEventArgs e)
		{
			// StartService and ActivateLicense share these two flags, so whichever ran last
			// decides what a poller sees.
			ActivationComplete = true;
			ActivationSuccessful = false;
			ReportStatus(InstallationStep.StartService, false, e.Message);
		}

		private static void ActivateLicenseFailed(object sender, PELDEBEXFailedEventArgs e)
		{
			ActivationComplete = true;
			ActivationSuccessful = false;
			ReportStatus(InstallationStep.ActivateLicense, false, e.Message);
		}

		private static void StartServiceCompleted(object sender, EventArgs e)
		{
			ActivationComplete = true;
			ActivationSuccessful = true;
			ReportStatus(InstallationStep.StartService, true, string.Empty);
		}

		private static void ActivateLicenseCompleted(object sender, EventArgs e)
		{
			ActivationComplete = true;
			ActivationSuccessful = true;

			ReportStatus(InstallationStep.ActivateLicense, true, string.Empty);
		}

		private static void ActivateLicenseProgress(object sender, ProgressEventArgs e)
		{
			// Progress is recorded as a successful report carrying the progress message.
			ReportStatus(InstallationStep.ActivateLicense, true, e.Message);
		}

		private static void StartServiceProgress(object sender, ProgressEventArgs e)
		{
			ReportStatus(InstallationStep.StartService, true, e.Message);
		}
		/// <summary>
		/// Starts the server's service once its licence file is in place. It ends through
		/// StartServiceCompleted or StartServiceFailed, which set ActivationComplete.
		/// </summary>
		public static void StartService()
		{
			// Although cleared first like ActivateLicense, the work below is synchronous, so the
			// flag is already true again when this method returns.
			ActivationComplete = false;
			try
			{
				using (IServiceController controller = new ServiceController(Constants.InfoFloServiceName))
				{
					// Only asks the service to start; it does not wait for a running state before
					// reporting success.
					controller.Start();
				}
				StartServiceCompleted(null, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				StartServiceFailed(null, new PELDEBEXFailedEventArgs(ex.Message));
			}
		}

		public static void CopyLicense(string licenseFile)
		{
			IActivationBiz activation = new ActivationBiz(GetWizardConfiguration().ProductBaseName);
			// Both this and ActivateLicense build ActivationBiz from ProductBaseName, so they
			// address the same product.
			activation.CopyLicense(licenseFile);

		}


		/// <summary>
		/// Gets the program files.
		/// </summary>
		/// <value>The program files.</value>
		private static string ProgramFiles => Environment.GetEnvironmentVariable("ProgramFiles");

		/// <summary>
		/// Gets the server installation path.
		/// </summary>
		/// <returns>
		/// System.String.
		/// </returns>
		private static string GetInstallationOrServiceInstallationPath()
		{
			// Tries three sources in turn, each only when the previous one returned the sentinel
			// Constants.ConstDefaultProductBaseString: the server's MSI install location, the path
			// of the service named by InfoFloServiceName, then the path of a service with a fixed
			// name. If all three fail the sentinel is returned, and callers compare against it.
			var windowsInstaller = new WindowsInstaller();
			string productPath = windowsInstaller.GetInstallLocation(Constants.InfoFloServerProductId);
			Logger.LogDebug("[productPath]: [{productPath}]", productPath);
			if (productPath == Constants.ConstDefaultProductBaseString)
			{
				productPath = windowsInstaller.GetWindowsServicePath(Constants.InfoFloServiceName);
				Logger.LogDebug("productPath By Service Name: [{productPath}]", productPath);
			}

			if (productPath == Constants.ConstDefaultProductBaseString)
			{
				productPath = windowsInstaller.GetWindowsServicePath("PELDEBEX.ServerCluster.PersonalService");
				Logger.LogDebug("productPath path By Windows Service Name: [{productPath}]", productPath);
			}
			return productPath;
		}

		/// <summary>
		/// Determines whether the specified product identifier is installed.
		/// </summary>
		/// <param name="productId">The product identifier.</param>
		/// <returns>
		///   <c>true</c> if the specified product identifier is installed; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsInstalled(Guid productId)
		{
			var windowsInstaller = new WindowsInstaller();
			return windowsInstaller.IsInstalled(productId);
		}

		/// <summary>
		/// Runs the command without creating a window.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="filename">The filename.</param>
		/// <param name="parameter">The parameter.</param>
		/// <returns>System.Int32.</returns>
		private static int RunCmd(string path, string filename, string parameter)
		{
			// Standard output and error are redirected and no window is created, so nothing is
			// shown to the user; the caller blocks until exit.
			var process = new Process
			{
				StartInfo =
				{
					FileName = filename,
					WorkingDirectory = path,
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					CreateNoWindow = true
				}
			};

			if (!string.IsNullOrEmpty(parameter))
			{
				process.StartInfo.Arguments = parameter;
			}

			process.Start();
			process.WaitForExit();
			return process.ExitCode;
		}

		/// <summary>
		/// Runs the CMD hidden.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="filename">The filename.</param>
		/// <param name="parameter">The parameter.</param>
		/// <returns>System.Int32.</returns>
		public static int RunCmdHidden(string path, string filename, string parameter)
		{
			// Same as RunCmd apart from also setting a hidden window style.
			var process = new Process
			{
				StartInfo =
				{
					FileName = filename,
					WorkingDirectory = path,
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					CreateNoWindow = true,
					WindowStyle = ProcessWindowStyle.Hidden
				}
			};

			if (!string.IsNullOrEmpty(parameter))
			{
				process.StartInfo.Arguments = parameter;
			}

			process.Start();
			process.WaitForExit();
			return process.ExitCode;
		}

		public static int UninstallServer()
		{
			return UninstallProduct(Constants.InfoFloServerProductId);
		}

		public static int UninstallClient()
		{
			return UninstallProduct(Constants.InfoFloClientProductId);
		}

		private static int UninstallProduct(Guid productId)
		{
			// /X takes the product code in braces, so removal works without the package file. /q runs
			// without UI, and the exit code is msiexec's.
			string parameter = $"/q /X {productId:B}";
			var process = new Process();
			var startInfo = new ProcessStartInfo
			{
				FileName = "msiexec",
				Arguments = parameter,
			};
			process.StartInfo = startInfo;
			process.Start();
			process.WaitForExit();
			return process.ExitCode;
		}

		/// <summary>
		/// Gets the MSI version.
		/// </summary>
		/// <param name="msiFile">The MSI file.</param>
		/// <returns>System.String.</returns>
		private static string GetMsiVersion(string msiFile)
		{
			// Uses the Windows Installer COM automation object, located by its ProgID.
			var windowsInstallerType = Type.GetTypeFromProgID("WindowsInstaller.Installer");
			var windowsInstaller = (global::WindowsInstaller.Installer)Activator.CreateInstance(windowsInstallerType);
			global::WindowsInstaller.Record record = null;
			// Opening mode 0 is read-only, so the package file is not changed; the query reads the
			// ProductVersion row of the Property table.
			global::WindowsInstaller.View databaseOpenView = windowsInstaller.OpenDatabase(msiFile, 0).OpenView("SELECT Value FROM Property WHERE Property = 'ProductVersion'");
			databaseOpenView.Execute(record);
			global::WindowsInstaller.Record resultRecord = databaseOpenView.Fetch();
			// StringData is 1-based, so index 1 is the Value column selected above.
			return resultRecord.StringData[1];
		}

		/// <summary>
		/// Gets the installed version.
		/// </summary>
		/// <param name="productId">The product identifier.</param>
		/// <returns>System.String.</returns>
		private static string GetInstalledVersion(Guid productId)
		{
			// Tries the native Uninstall key first, then the WOW6432Node key used by 32-bit
			// installs, and returns an empty string when neither exists.
			string productRoot = GetProductRoot(productId);
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productRoot))
			{
				if (key != null)
					return key.GetValue("DisplayVersion").ToString();
			}

			string productRootSecond = GetProductRootSecond(productId);
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productRootSecond))
			{
				if (key == null)
					return string.Empty;
				return key.GetValue("DisplayVersion").ToString();
			}
		}

		/// <summary>
		/// Gets the product root second.
		/// </summary>
		/// <param name="productId">The product identifier.</param>
		/// <returns>System.String.</returns>
		private static string GetProductRootSecond(Guid productId)
		{
			// The "B" format writes the GUID in braces, the form Windows uses for Uninstall subkey
			// names.
			return $"SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{productId:B}";
		}

		/// <summary>
		/// Gets the product root.
		/// </summary>
		/// <param name="productId">The product identifier.</param>
		/// <returns>System.String.</returns>
		private static string GetProductRoot(Guid productId)
		{
			return $"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{productId:B}";
		}

		public static void MoveResources(string sourceDir, string targetDir)
		{
			// Does nothing when either folder is missing.
			if (Directory.Exists(sourceDir) && Directory.Exists(targetDir))
			{
				Disk.MoveResources(sourceDir, targetDir, true);
			}
		}

		public static string GetServerInstallationPath()
		{
			string installationPath = GetInstallationOrServiceInstallationPath();
			if (installationPath != Constants.ConstDefaultProductBaseString)
			{
				// Returns only the last folder name of the install path: "C:\Program
				// Files\Vendor\Server" has parent "C:\Program Files\Vendor"; removing that gives
				// "\Server", and removing the backslashes gives "Server".
				string parentDir = Directory.GetParent(installationPath)?.FullName ?? string.Empty;
				return installationPath.Replace(parentDir, "").Replace("\\", "");
			}

			// When no install or service path is found, the folder name falls back to the product
			// base name with " v3" appended.
			return GetWizardConfiguration().ProductBaseName + " v3";
		}

		// ReSharper disable once InconsistentNaming
		public static string GetInstallationPath()
		{
			string windowsServicePath = GetInstallationOrServiceInstallationPath();
			if (windowsServicePath != Constants.ConstDefaultProductBaseString)
			{
				// Trimming the trailing backslash makes GetDirectoryName return the parent:
				// "C:\Program Files\Vendor\Server\" becomes "C:\Program Files\Vendor".
				return Path.GetDirectoryName(windowsServicePath.TrimEnd('\\'));
			}
			else
			{
				//default installation path
				string manufacturerName = GetWizardConfiguration().ManufacturerName;
				return Path.Combine(ProgramFiles, manufacturerName);
			}
		}
		public static bool InitClientMSIFile()
		{
			// A path relative to the current directory, where UnzipClientPackage moves the
			// extracted client files.
			if (!Directory.Exists("Client"))
				return false;

			string[] files = Directory.GetFiles("Client");
			string clientMSIFile = null;
			foreach (string file in files)
			{
				// Same matching rule as InitServerMSIFile: name prefix from the template, and an
				// extension compared without regard to case.
				if (IsStartsWith(file, Constants.ClientPackageTemplate) && string.Compare(Path.GetExtension(file), Path.GetExtension(Constants.ClientPackageTemplate), StringComparison.OrdinalIgnoreCase) == 0)
				{
					clientMSIFile = Path.GetFileName(file);
					break;
				}
			}

			if (clientMSIFile != null)
			{
				// Shared state read by InstallInfoFloClient and GetMsiVersionOfClient to find the
				// package.
				Constants.ClientPackage = clientMSIFile;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines whether [is starts with] [the specified file].
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="start">The start.</param>
		/// <returns>
		///   <c>true</c> if [is starts with] [the specified file]; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsStartsWith(string file, string start)
		{
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file);
			// For a template with a trailing wildcard before the extension,
			// GetFileNameWithoutExtension keeps the dot and star, and TrimEnd('*') leaves the
			// prefix ending in a dot.
			string startWithOutExtension = Path.GetFileNameWithoutExtension(start)?.TrimEnd('*');

			// The comparison is case-insensitive and culture-invariant, and the template's trailing
			// wildcard is dropped, so "ServerSetup.1.2.msi" matches a template of "ServerSetup.*.msi".
			return fileNameWithoutExtension != null && startWithOutExtension != null && fileNameWithoutExtension.StartsWith(startWithOutExtension, true, CultureInfo.InvariantCulture);
		}
		#endregion

		#region "WebView2"
		public static bool IsWebView2Installed()
		{
			// Check if WebView2 registry is available
			var isRegistryValueSet = DoesRegistryContainValidValue("SOFTWARE\\WOW6432Node\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}"
					, Registry.LocalMachine);

			// Check if WebView2 is installed for current user (per user runtime)
			if (!isRegistryValueSet)
			{
				// Only consulted when the machine-wide key is missing or holds no usable version.
				isRegistryValueSet = DoesRegistryContainValidValue("SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}"
					, Registry.CurrentUser);
			}

			return isRegistryValueSet;
		}

		// This function examines registry value and return true if registry exists and has non empty value
		private static bool DoesRegistryContainValidValue(string registryPath, RegistryKey root)
		{
			using (RegistryKey registryVersionKey = root.OpenSubKey(registryPath))
			{
				if (registryVersionKey != null)
				{
					// Any value that is not a string reads as null and so counts as not installed.
					var registryVersionValue = registryVersionKey.GetValue("pv") as string;

					// The pv field is set to 0.0.0.0 if the webview is corrupt
					// 0.0.0.0 is an invalid version, but this hack is needed to work around 0.0.0.0 pv
					if (string.IsNullOrWhiteSpace(registryVersionValue) || registryVersionValue == "0.0.0.0")
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return false;
				}
			}
		}
		#endregion

		public static void ReportStatus(InstallationStep step, bool isSuccessful, string message)
		{

			// Failures with an empty message are dropped, so only failures that carry a message
			// appear in the report list.
			if (isSuccessful || !string.IsNullOrEmpty(message))
			{
				Reports.Add(new StatusReport
				{
					Step = step,
					IsSuccessful = isSuccessful,
					Message = message

				});
			}
		}

		public static IList<StatusReport> GetReports()
		{
			// Returns the live shared list, not a copy, so later reports show up in it and changes
			// made by the caller affect it.
			return Reports;
		}

		public static Guid GetResellerId()
		{
			return GetWizardConfiguration().ResellerId;
		}

		public static WizardConfiguration GetWizardConfiguration()
		{
			if (_wizardConfiguration != null)
				return _wizardConfiguration;
			// A relative path, resolved against the process's current directory.
			if (File.Exists("WizardConfig.xml"))
			{
				_wizardConfiguration = XmlDataClass.FromXmlFile<WizardConfiguration>("WizardConfig.xml");
			}
			else
			{
				// Fallback configuration with a fixed product base name, manufacturer name and
				// Guid.Empty as reseller id; it is cached like a loaded file.
				_wizardConfiguration = new WizardConfiguration
				{
					ProductBaseName = "InfoFlo",
					ManufacturerName = "PELDEBEX Systems, Inc.",
					ResellerId = Guid.Empty
				};
			}
			return _wizardConfiguration;

		}

		public static bool IsServerUseFirebirdDatabase()
		{
			try
			{
				if (!IsServerInstalled())
				{
					return false;
				}

				// appSettings.config is read from the server's install or service folder.
				string targetDir = GetInstallationOrServiceInstallationPath();
				string configFile = Path.Combine(targetDir, @"appSettings.config");

				XDocument xDoc = XDocument.Load(configFile);

				// Single throws when no element or more than one matches; the catch below turns
				// that into false.
				var element = xDoc.Descendants().Single(e => e.Parent != null && e.Name == "add" && e.Parent.Name == "connectionStrings"
				&& e.Attribute("key") != null && (string)e.Attribute("key") == "DbAdmin");
				var value = (string)element.Attribute("value");

				// The connection value is matched against "FirebirdSQL" without regard to case;
				// any other value counts as a different database.
				if (value.IndexOf("FirebirdSQL", StringComparison.OrdinalIgnoreCase) > -1)
				{
					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Failed to read appSettings.config");
				return false;
			}
		}

		/// <summary>
		/// Determines whether [is server installed].
		/// </summary>
		/// <returns>
		///   <c>true</c> if [is server installed]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsServerInstalled()
		{
			return IsInstalled(Constants.InfoFloServerProductId);
		}

		public static void SaveSerialNumber(string serialNumber)
		{
			if (string.IsNullOrWhiteSpace(serialNumber))
			{
				return;
			}

			WizardConfiguration wizardConfiguration = GetWizardConfiguration();

			// CreateSubKey makes the key when it is missing, and writing under LocalMachine needs
			// administrator rights.
			RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(@"Software\PELDEBEX Systems, Inc.\" + wizardConfiguration.ProductBaseName);
			if (registryKey != null)
			{
				registryKey.SetValue("SerialNumber", serialNumber, RegistryValueKind.String);
			}
		}

		public static string GetSerialNumber()
		{
			const string productSerialNumberKey = "SerialNumber";
			WizardConfiguration wizardConfiguration = GetWizardConfiguration();

			// The native key is checked first. The WOW6432Node key is tried only when the native
			// key doesn't exist at all, not when it exists with an empty value.
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"Software\PELDEBEX Systems, Inc.\" + wizardConfiguration.ProductBaseName);
			if (registryKey != null)
			{
				string regSerialNumber = (string)registryKey.GetValue(productSerialNumberKey);

				if (!string.IsNullOrWhiteSpace(regSerialNumber))
				{
					return regSerialNumber;
				}
			}
			else
			{
				registryKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\PELDEBEX Systems, Inc.\" + wizardConfiguration.ProductBaseName);
				if (registryKey != null)
				{
					string regSerialNumber = (string)registryKey.GetValue(productSerialNumberKey);

					if (!string.IsNullOrWhiteSpace(regSerialNumber))
					{
						return regSerialNumber;
					}
				}
			}

			string targetDir = GetInstallationOrServiceInstallationPath();

			string configFile = Path.Combine(targetDir, @"appSettings.config");


			if (File.Exists(configFile))
			{
				try
				{
					XDocument xDoc = XDocument.Load(configFile);
					if (xDoc.Root != null)
					{
						// Looks for an element named SerialNumber anywhere in the file; more than
						// one throws, which is logged and returns an empty string.
						XElement element = xDoc.Descendants().SingleOrDefault(e => e.Name == productSerialNumberKey);
						if (element != null)
						{
							return element.Value;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.LogError(ex, "Failed to read appSettings.config");
					return string.Empty;
				}
			}

			return string.Empty;
		}

		//
		// Summary:
		//     Install Server service package
		public static int InstallServer(string targetDir)
		{
			var wizardConfiguration = GetWizardConfiguration();
			// Constants.ServerPackage, used below, must first be set by InitServerMSIFile.
			string targetPath = Path.Combine(targetDir, Constants.GetServerInstallFolder());

			string sourcePath = Path.Combine(Constants.ServerFolder, Constants.ServerPackage);
			string selectedTheme = wizardConfiguration.ProductFileName + "_ManufacturerTheme.xml";
			string parameter = @"/qn PRODUCTDIR=""" + sourcePath + @""" INSTALLDIR=""" + targetPath + @""" MANUFACTURERTHEME=""" + selectedTheme + @"""";
			Logger.LogInformation("server msiexec params: {msiexecparams}", parameter);
			// The working directory is the application base directory, so the relative source path
			// under ServerFolder resolves against it.
			int result = RunCmd(AppDomain.CurrentDomain.BaseDirectory, "msiexec", parameter);

			return result;
		}
		public static int InstallSqlServerLocalDB()
		{
			// The LocalDB installer is expected next to the entry assembly.
			var path = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);
			int result = RunCmd(path, "msiexec", @"/qn /i ""SqlLocalDB.msi"" IACCEPTSQLLOCALDBLICENSETERMS=YES /norestart");
			// Runs the same installer a second time; only the first run's exit code is returned.
			RunCmd(path, "msiexec", @"/qn /i ""SqlLocalDB.msi"" IACCEPTSQLLOCALDBLICENSETERMS=YES /qn /norestart");
			return result;
		}
		/// <summary>
		///     Gets the Server service package version.
		/// </summary>
		/// <returns>System.String.</returns>
		public static string GetMsiVersionOfServer()
		{
			var msiFile = Path.Combine(Constants.ServerFolder, Constants.ServerPackage);
			return GetMsiVersion(msiFile);
		}

		/// <summary>
		/// Gets the server installed version.
		/// </summary>
		/// <returns>System.String.</returns>
		public static string GetInstalledVersionOfServer()
		{
			return GetInstalledVersion(Constants.InfoFloServerProductId);
		}
		public static int InstallWebView2()
		{
			var path = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);
			// The WebView2 bootstrapper is run from the entry assembly's folder with its install
			// switch.
			int result = RunCmd(path, "MicrosoftEdgeWebview2.exe",
				"/install");
			return result;
		}
		/// <summary>
		/// Unzips the client package.
		/// </summary>
		/// <returns>
		///   <c>true</c> if the client package was unzipped, <c>false</c> otherwise.
		/// </returns>
		public static bool UnzipClientPackage()
		{
			try
			{
				// Returns false when the client setup file is missing, without creating any
				// folders.
				var clientSetupFile = Path.Combine(Constants.DeployableInstallers, Constants.ClientExe);
				if (File.Exists(clientSetupFile))
				{
					var unzipPath = Path.Combine(Constants.DeployableInstallers, "ClientMSI");

					if (!Directory.Exists(unzipPath))
					{
						Directory.CreateDirectory(unzipPath);
					}

					((IZipService)new ZipService()).ExtractToDirectory(clientSetupFile, unzipPath, null);

					var clientPath = Path.Combine(Path.Combine(unzipPath, "Contents"), "Client");
					var destPath = Path.Combine(Environment.CurrentDirectory, "Client");
					// Moves the extracted Contents\Client folder to Client under the current
					// directory, where InitClientMSIFile looks, then deletes the working folder.
					Disk.MoveResources(clientPath, destPath, true);
					Disk.DeleteAllFiles(unzipPath, true);
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Failed to unzip client package");
			}

			return false;

		}

		/// <summary>
		/// Backups the DB.
		/// </summary>
		/// <returns>System.Boolean.</returns>
		public static bool BackupDB()
		{
			try
			{
				Logger.LogDebug("[BackupDB getting in progress method]");

				using (IServiceController controller = new ServiceController(Constants.InfoFloServiceName))
				{
					// Stops the service so the database files are not in use, then polls once a
					// second with no timeout until it reports Stopped.
					controller.Stop();
					while (controller.Status != ServiceControllerStatus.Stopped)
					{
						Thread.Sleep(1000);
					}
				}


				// Null when the service's config file is missing, which sends the backup down the
				// file-copy path.
				SqlConnectionStringBuilder builder = GetDBConnectionStringBuilder();
				if (IsSqlServerDatabase(builder))
				{
					return BackupSqlServerDatabase(builder);
				}

				bool result = false;
				// Up to three attempts, each after a five-second wait, so a failing copy takes at
				// least 15 seconds. Both files must copy in the same attempt; && skips the second
				// when the first fails.
				for (int i = 0; i < 3; i++)
				{
					Thread.Sleep(5000);
					result = CopyFile("PSLFbServer.fdb") && CopyFile("PSLFbServerLog.fdb");
					if (result)
					{
						break;
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Failed to get database backup");
				return false;
			}
		}

		private static bool BackupSqlServerDatabase(SqlConnectionStringBuilder builder)
		{
			using (var connection = new SqlConnection(builder.ConnectionString))
			{

				// The backup is first written to the Windows Temp folder, then moved to the user's
				// application data folder once it exists.
				string tempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Temp\");
				// The "HH" format gives a 24-hour clock. Names are unique only to the second.
				string dbFileName = $"{DateTime.Now:MM-dd-yyyy-HH-mm-ss}.fbk";
				string fileDestination = Path.Combine(tempFolder, dbFileName);


				string sql = @"BACKUP DATABASE @databaseName 
TO DISK = @fileDestination 
WITH COMPRESSION, NOFORMAT, NOINIT, NAME = N'PSLFbServerBackup-Full Database Backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
				Logger.LogDebug("Get Database Backup From: [{filenamewithpath}]", fileDestination);

				try
				{
					using (SqlCommand command = connection.CreateCommand())
					{
						connection.Open();
						// Ten minutes for the backup command before it times out.
						command.CommandTimeout = 600;
						command.CommandText = sql;
						// The database name and target path are passed as command parameters, not
						// joined into the SQL text.
						command.Parameters.AddWithValue("@databaseName", builder.InitialCatalog);
						command.Parameters.AddWithValue("@fileDestination", fileDestination);
						command.ExecuteNonQuery();
						connection.Close();
					}

					if (File.Exists(fileDestination))
					{
						string publicFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InfoFlo");
						string destFileName = Path.Combine(publicFolder, dbFileName);
						if (!Directory.Exists(publicFolder))
						{
							Directory.CreateDirectory(publicFolder);
						}
						File.Move(fileDestination, destFileName);

						return true;
					}



					// The command succeeded but no file appeared at the expected path.
					return false;
				}

				catch (Exception ex)
				{
					Logger.LogError(ex, "Failed to get database backup");
					return false;
				}

			}
		}

		private static bool IsSqlServerDatabase(SqlConnectionStringBuilder builder)
		{
			// A data source without the "firebirdsql" marker is SQL Server, backed up with BACKUP. A
			// null builder (config file absent) returns false and falls through to the file-copy
			// retries.
			return builder != null && (builder.DataSource.IndexOf("firebirdsql", StringComparison.OrdinalIgnoreCase) == -1);
		}

		private static SqlConnectionStringBuilder GetDBConnectionStringBuilder()
		{
			var configFile = PSLServiceConfigFile;
			if (File.Exists(configFile))
			{
				// Uses the connectionString attribute of the first add element in the first
				// connectionStrings section; a missing element makes First throw, which BackupDB
				// catches.
				var xEle = XDocument.Load(configFile).Descendants("connectionStrings").First();

				return new SqlConnectionStringBuilder(xEle.Elements("add").First().Attributes("connectionString").First().Value);

			}

			return null;
		}

		private static string PSLServiceConfigFile
		{
			get
			{

				var windowsInstaller = new WindowsInstaller();
				var windowsServicePath = windowsInstaller.GetWindowsServicePath(Constants.InfoFloServiceName);
				var serviceFile = windowsInstaller.GetWindowsServiceFileName(Constants.InfoFloServiceName);
				// The config file sits beside the service binary and is named after it with
				// ".config" appended.
				var configFile = Path.Combine(windowsServicePath, serviceFile + ".config");
				return configFile;
			}
		}

		private static bool CopyFile(string fileName)
		{
			try
			{
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
				string extension = Path.GetExtension(fileName);
				// The source database file is looked for directly in the server's install or
				// service folder.
				string installationPath = GetInstallationOrServiceInstallationPath();
				string sourceFile = Path.Combine(installationPath, fileName);

				string publicFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InfoFlo");
				if (!Directory.Exists(publicFolder))
				{
					Directory.CreateDirectory(publicFolder);
				}

				// Example: "PSLFbServer.fdb" copied at 14:05:09 on 3 Feb 2024 becomes
				// "PSLFbServer-02-03-2024-14-05-09.fdb". The copy overwrites any file with the
				// same name.
				string destFileName = $"{fileNameWithoutExtension}-{DateTime.Now:MM-dd-yyyy-HH-mm-ss}{extension}";
				string destFile = Path.Combine(publicFolder, destFileName);

				// A missing source file returns false without throwing, so BackupDB retries.
				if (File.Exists(sourceFile))
				{
					File.Copy(sourceFile, destFile, true);
					if (File.Exists(destFile))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Failed to backup firebird database");

			}

			return false;
		}
	}
}
