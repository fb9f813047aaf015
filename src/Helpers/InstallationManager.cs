/*
 * Runs a setup wizard's installation of a server, its prerequisites and a client on a background
 * thread, and reports progress and completion to subscribers through events. Install stores the
 * target folder, component list and activation data, seeds a result entry for each ComponentType
 * value, and starts the thread that runs InstallationProcess. That method calls ActiveMsiFiles,
 * whose two flags decide whether the server branch and the client branch run; the server branch
 * installs or upgrades, copies setup files, optionally sets up auto update and handles licensing
 * before the client branch starts. After the first fixed steps, progress is raised only through
 * IncrementProgress, which never lowers it. _isOverwriteClient carries the user's consent to the
 * server upgrade into the client upgrade, so the client prompt is not shown a second time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using PELDEBEX.Client.Language;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Configuration;
using PELDEBEX.Utils.Form;
using PELDEBEX.Utils.Win32;
using PELDEBEX.Utils.Zip;
using SetupLauncher;
using WizardEvents;
using Constants = PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers.Constants;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    /// <summary>
    /// Single shared instance, reached through Instance, that carries the state of one installation
    /// run at a time and notifies the wizard through the IWizardNotifier events.
    /// </summary>
    public class InstallationManager : IWizardNotifier
    {
        #region PrivateField

        /// <summary>
        /// Logger named after the declaring type, found through reflection on the current method.
        /// </summary>
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()
            ?.DeclaringType);

        /// <summary>
        /// Progress value out of 100. InstallationProcess sets it directly to 2 and then 10, and
        /// later steps raise it through IncrementProgress.
        /// </summary>
        private int _currentProgress;
        /// <summary>
        /// Per-component outcome map. It is null until Install first runs, and each Install call
        /// replaces it, so results from an earlier run are discarded.
        /// </summary>
        private IDictionary<ComponentType, ComponentInstallResult> _componentInstallResultByComponentTypes;
        private bool _cancel;
        /// <summary>
        /// Guards the lazy creation of _instance in the Instance getter.
        /// </summary>
        private static readonly object _initLock = new object();
        private static InstallationManager _instance;
        private string _targetDir;
        private IList<ComponentInfo> _components;
        private ActivationInfo _activationInfo;

        /// <summary>
        /// Worker thread started by Install; InstallationProcess and every install step run on it,
        /// not on the caller's thread.
        /// </summary>
        private Thread _installationThread;

        #region

        /// <summary>
        /// Set by ActiveMsiFiles after the installer files are prepared; each flag gates its branch
        /// in InstallationProcess.
        /// </summary>
        private bool _isInitServerComplete;
        private bool _isInitClientComplete;
        #endregion

        #region

        /// <summary>
        /// True once the user accepts the server upgrade, the client upgrade prompt, or when
        /// UpgradeOK is set. When true, InstallOrUpgradeClient reinstalls a newer client without
        /// asking. Install does not reset it, so the value carries over to later runs of the shared
        /// instance.
        /// </summary>
        private bool _isOverwriteClient;
        /// <summary>
        /// Set only when the user declines to continue after a failed database backup.
        /// InstallationProcess checks it right after the server step and ends the run as failed.
        /// </summary>
        private bool _isInstallStopped;



        #endregion

        #region

        /// <summary>
        /// Backing delegates for the four public events. The add and remove accessors below swap
        /// them without locks, and callers raise them with ?.Invoke, so an event with no
        /// subscribers is simply skipped.
        /// </summary>
        private DialogDelegate _evDialog;
        private FormDelegate _evForm;
        private ProgressDelegate _evProgress;
        private CompleteDelegate _evComplete;




        #endregion


        #endregion
        /// <summary>
        /// Results keyed by component type. Read it only after Install, because the private methods
        /// index into it directly and expect every key to exist.
        /// </summary>
        public IDictionary<ComponentType, ComponentInstallResult> ComponentInstallResultByComponentTypes
        {
            get => _componentInstallResultByComponentTypes;
            set => _componentInstallResultByComponentTypes = value;
        }
        /// <summary>
        /// Set by CancelInstallation and cleared at the start of each Install.
        /// </summary>
        public bool IfCancel
        {
            get => _cancel;
            private set => _cancel = value;
        }

        /// <summary>
        /// Returns Helper.IsServerInstalled() unchanged, so the result follows whether a server
        /// installation already exists.
        /// </summary>
        public bool HideInstallationFolder() => Helper.IsServerInstalled(); 

        /// <summary>
        /// Lazily creates the single instance. Every access takes _initLock, so two threads that
        /// read it at the same time still get the same object.
        /// </summary>
        public static InstallationManager Instance
        {
            get
            {
                lock (_initLock)
                {
                    return _instance ?? (_instance = new InstallationManager());
                }
            }
        }

        /// <summary>
        /// Private, so instances come only from Instance. Auto update is on unless a caller turns
        /// it off before the run.
        /// </summary>
        private InstallationManager()
        {
            InstallAutoUpdate = true;
        }

        /// <summary>
        /// Returns as soon as the worker thread starts; progress, completion and results arrive
        /// later through the events and ComponentInstallResultByComponentTypes.
        /// </summary>
        public void Install(string targetDir, IList<ComponentInfo> components, ActivationInfo activationInfo)
        {
            _targetDir = targetDir;
            _components = components;
            ComponentInstallResultByComponentTypes = new Dictionary<ComponentType, ComponentInstallResult>();
            // One entry per enum value is created first. Later code writes through the indexer's
            // getter, for example [ComponentType.Server].IsInstall, and that getter would throw
            // KeyNotFoundException for a missing key.
            foreach (var item in Enum.GetValues(typeof(ComponentType)))
            {
                ComponentInstallResultByComponentTypes[(ComponentType) item]= new ComponentInstallResult();
                ComponentInstallResultByComponentTypes[(ComponentType)item].ComponentType = (ComponentType)item;
            }
            // The cancel and stop flags are reset for each run. CancelInstallation sets the cancel
            // flag, but this flow never reads it.
            IfCancel = false;
            _isInstallStopped = false;
            _activationInfo=activationInfo;
            // A background thread does not keep the process alive if the wizard's foreground
            // threads end first.
            _installationThread = new Thread(InstallationProcess)
                {Name = "InstallationThread", IsBackground = true};
            _installationThread.Start();
        }

        /// <summary>
        /// Body of the worker thread. Exceptions that reach the catch below are reported as a
        /// general failure, but InstallOrUpgradeServer catches its own exceptions, so a failing
        /// server step comes back here as an exit code instead.
        /// </summary>
        private void InstallationProcess()
        {
            try
            {
                // Skins are registered and the style is set on this thread before
                // InstallOrUpgradeServer and InstallOrUpgradeClient show any message box.
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.WXICompact);

                // The first two progress values are fixed. Because IncrementProgress keeps the
                // maximum, later steps continue upward from 10.
                _currentProgress = 2;
                _evProgress?.Invoke(this, null,
                    new ProgressEventArgs(_currentProgress, 100, LanguageService.GetString(LanguageItems.WaitingMsg)));

                // Must run before the branches below, because it sets _isInitServerComplete and
                // _isInitClientComplete.
                ActiveMsiFiles();

                _currentProgress = 10;
                _evProgress?.Invoke(this, null,
                    new ProgressEventArgs(_currentProgress, 100, LanguageService.GetString(LanguageItems.WaitingMsg)));

                //Install Server
                if (_isInitServerComplete)
                {
                    // Returns an installer exit code or an ExitCode value, and may have shown
                    // prompts to the user.
                    var exitCode = InstallOrUpgradeServer();
                    // Only the backup-declined path sets this flag, and the return here skips the
                    // client step entirely.
                    if (_isInstallStopped)
                    {
                        _evComplete?.Invoke(this, null,
                            new CompleteEventArgs(false, LanguageService.GetString(LanguageItems.InstallFailed)));
                        Logger.LogDebug("Installation stopped by the user");
                        return;
                    }

                    // Only exit code 0 goes on to copy the setup kit, set up auto update and
                    // handle licensing. Any other value skips straight to the client step.
                    if (exitCode == 0)
                    {
                        Logger.LogDebug("Copy files for upgrade server.....");
                        Logger.LogDebug("Copy files for upgrade server end...");

                        // The client installer is copied from the deployable installers folder
                        // into <targetDir>\<server install folder>\SetupKit, together with the
                        // updater executable.
                        var sourceExe = Path.Combine(Constants.DeployableInstallers, Constants.ClientExe);
                        var upgradeTargetFolder = Path.Combine(_targetDir, Constants.GetServerInstallFolder(),
                            @"SetupKit");
                        // An existing folder is passed to Disk.DeleteAllFiles, and a missing one
                        // is created. The two-argument File.Copy calls below throw IOException if
                        // the target file already exists.
                        if (Directory.Exists(upgradeTargetFolder))
                        {
                            Disk.DeleteAllFiles(upgradeTargetFolder, false);
                        }
                        else
                        {
                            Directory.CreateDirectory(upgradeTargetFolder);
                        }

                        var targetExe = Path.Combine(upgradeTargetFolder, Constants.ClientExe);
                        var updaterExe = Path.Combine(upgradeTargetFolder, "PELDEBEXUpdater.exe");
                        System.IO.File.Copy(sourceExe, targetExe);
                        System.IO.File.Copy(Path.Combine(Constants.DeployableInstallers, "PELDEBEXUpdater.exe"), updaterExe);

                        Logger.LogDebug("Copy files end");
                        // Defaults to true from the constructor; a caller may set
                        // InstallAutoUpdate to false before the run.
                        if (InstallAutoUpdate)
                        {
                            Logger.LogDebug("Install auto update...");
                            var zipPackFile = Path.Combine(Constants.DeployableInstallers, Constants.AutoUpdatePackage);
                            // The package is extracted into an AutoUpdate folder directly under
                            // the install target, cleared or created the same way as SetupKit.
                            var tempAutoUpdateFolder = Path.Combine(_targetDir, @"AutoUpdate");

                            if (Directory.Exists(tempAutoUpdateFolder))
                            {
                                Disk.DeleteAllFiles(tempAutoUpdateFolder, false);
                            }
                            else
                            {
                                Directory.CreateDirectory(tempAutoUpdateFolder);
                            }
                            // Extraction uses CancellationToken.None, so it cannot be interrupted
                            // once started.
                            IZipService service = new ZipService();
                            service.ExtractToDirectory(zipPackFile, tempAutoUpdateFolder, null,
                                CancellationToken.None);

                            // The shortcut lands at <CommonPrograms>\<ManufacturerName from the
                            // wizard configuration>\<ProductBaseName +
                            // UpgradeToStartupFolderSuffix>, and its target is the auto update
                            // executable in the AutoUpdate folder.
                            var shortCutName = Constants.ProductBaseName +
                                               Constants.UpgradeToStartupFolderSuffix;
                            var description = Constants.AutoUpgradeClientProductBaseName;
                            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                            var productFolder = Helper.GetWizardConfiguration().ManufacturerName;
                            var shortcutPath = Path.Combine(specialFolder, productFolder, shortCutName);
                            var exePath = Path.Combine(tempAutoUpdateFolder, Constants.AutoUpdateExeFileName);

                            // Any existing shortcut at that path is removed first, and a new one
                            // is written in its place.
                            Disk.SafeDelete(shortcutPath);
                            CreateWindowsShortcut(shortcutPath, description, exePath);
                            Logger.LogDebug("Install auto update end");
                        }
                        else
                        {
                            Logger.LogDebug("Do not need install auto update");
                        }

                        var message = string.Format(LanguageService.GetString(LanguageItems.ConfigureServerMsg),
                            Constants.ServerDisplayName);
                        // Raises progress to at least 45 before licensing starts.
                        _evProgress?.Invoke(this, null, new ProgressEventArgs(IncrementProgress(45), 100, message));
                        // For online activation, the request is started and this thread then polls
                        // Helper.ActivationComplete once per second until it becomes true.
                        // Installation cannot continue to the client step until that happens.
                        if (_activationInfo.ActivationAction == ActivationAction.Activate)
                        {
                            Helper.ActivateLicense(_activationInfo);
                            while (!Helper.ActivationComplete)
                            {
                                Thread.Sleep(TimeSpan.FromSeconds(1));
                            }
                            // When the user gave no serial number, one is read from Helper after
                            // activation and saved. A given serial number was already saved by
                            // InstallOrUpgradeServer.
                            if (string.IsNullOrWhiteSpace(_activationInfo.SerialNumber))
                            {
                                Helper.SaveSerialNumber(Helper.GetSerialNumber());
                            }
                        }
                        else if (_activationInfo.ActivationAction == ActivationAction.CopyLicense)
                        {
                            Helper.CopyLicense(_activationInfo.LicenseFilePath);
                            // After the license file is copied, the service is started, and then
                            // the same wait on ActivationComplete is used as for online activation.
                            Helper.StartService();
                            while (!Helper.ActivationComplete)
                            {
                                Thread.Sleep(TimeSpan.FromSeconds(1));
                            }
                        }

                        // Reached for any activation action, including ones that do no licensing.
                        // Progress is raised to at least 55.
                        message = string.Format(LanguageService.GetString(LanguageItems.ConfigureServerCompleteMsg),
                            Constants.ServerDisplayName); 
                        _evProgress?.Invoke(this, null,
                            new ProgressEventArgs(IncrementProgress(55), 100, message));
                    }
                }

                //Install Client
                if (_isInitClientComplete)
                {
                    // Runs whether or not the server branch ran or succeeded; only the client flag
                    // from ActiveMsiFiles decides.
                    Logger.LogDebug("Start install client...");
                    // The return value is ignored here; the outcome is recorded in the result map
                    // inside the method.
                    InstallOrUpgradeClient();
                }

                // Success is signalled whenever no exception escaped and the stop flag was not
                // set, whatever exit codes the component steps recorded.
                _evComplete?.Invoke(this, null,
                    new CompleteEventArgs(true, LanguageService.GetString(LanguageItems.InstallCompleted)));
            }
            catch (Exception e)
            {
                // An unexpected exception is logged, reported as a General step failure, and sent
                // to subscribers with the exception message formatted into the failure text.
                Logger.LogError(e, "Install application exception");
                Helper.ReportStatus(InstallationStep.General, false, e.Message);
                _evComplete?.Invoke(this, null,
                    new CompleteEventArgs(false, string.Format(LanguageService.GetString(LanguageItems.InstallFailed),
                        e.Message)));
                // The failure is recorded under the InfoFlo key as UnknownError.
                ComponentInstallResultByComponentTypes[ComponentType.InfoFlo].IsInstall = true;
                ComponentInstallResultByComponentTypes[ComponentType.InfoFlo].InstallExitCode = (int)ExitCode.UnknownError;
            }
        }

        /// <summary>
        /// Writes a Windows shell link to path. Its icon is index 0 of the executable, and its
        /// working directory is the executable's folder.
        /// </summary>
        private void CreateWindowsShortcut(string path, string description, string exePath)
        {
            ShellShortcut lnk = new ShellShortcut(path)
            {
                Path = exePath, 
                IconIndex = 0,
                IconPath = exePath,
                WorkingDirectory = Path.GetDirectoryName(exePath),
                Description = description 
            };
            lnk.Save();
        }

        /// <summary>
        /// Returns an exit code for the server step. The order is: check for an existing server,
        /// save the serial number, back up the database of an existing server, install missing
        /// prerequisites, then do a fresh install or compare versions and upgrade. Any exception is
        /// logged, reported, and returned as UnknownError.
        /// </summary>
        private int InstallOrUpgradeServer()
        {
            try
            {
                var isServerInstall = Helper.IsServerInstalled();
                Logger.LogInformation(@"Check if server has been installed. Result:{0}", isServerInstall);

                // The serial number is saved before any install work, so it is already stored when
                // the server installer runs.
                if (!string.IsNullOrEmpty(_activationInfo.SerialNumber))
                {
                    Logger.LogInformation(@"Save the serial number to app settings.");
                    Helper.SaveSerialNumber(_activationInfo.SerialNumber);
                }
                else
                {
                    Logger.LogInformation(@"The serial number is empty");
                }

                // The backup is tried only for an existing server; the && short-circuit skips
                // BackupDB on a fresh install. If it fails the user chooses: No stops the run, and
                // Yes continues without a backup.
                if (isServerInstall && !Helper.BackupDB())
                {
                    var message = LanguageService.GetString(LanguageItems.GenDataWarning);
                    var caption = LanguageService.GetString(LanguageItems.Warning);
                    if (PELDEBEXMessageBox.Show(Launcher.GetMainForm(), message,
                            caption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        var msg = LanguageService.GetString(LanguageItems.InstallFailed);
                        Helper.ReportStatus(InstallationStep.ServerInstall, false, msg);
                        _isInstallStopped = true;
                        ComponentInstallResultByComponentTypes[ComponentType.Server].IsInstall = true;
                        ComponentInstallResultByComponentTypes[ComponentType.Server].InstallExitCode = (int)ExitCode.BackupDatabaseError;
                        return (int)ExitCode.BackupDatabaseError;
                    }
                }

                // Prerequisites are checked before the version comparison, so LocalDB and WebView2
                // are installed when missing even if the server itself is then skipped as up to
                // date.
                if (!Helper.IsSqlServerLocalDBInstalled())
                {
                    Logger.LogDebug("The SQLServerLocalDB does not be installed.");
                    InstallSqlServerLocalDb();
                }
                else
                {
                    Logger.LogDebug("The SQLServerLocalDB has been installed.");
                }

                if (!Helper.IsWebView2Installed())
                {
                    Logger.LogDebug("The WebView2 does not be installed.");
                    InstallWebView2();
                }
                else
                {
                    Logger.LogDebug("The WebView2 has been installed.");
                }

                // On a fresh install, ServerInstall is reported as successful before the exit code
                // is looked at. The code is returned so InstallationProcess can test it against 0.
                if (!isServerInstall)
                {
                    Logger.LogInformation("Start install server...");
                    var exitCode = InstallServer();
                    Helper.ReportStatus(InstallationStep.ServerInstall, true, string.Empty);
                    Logger.LogInformation(@"The result of installing server is {0}", exitCode);
                    return exitCode;
                }

                // Both version strings must parse with System.Version, for example "3.0.1"; a
                // malformed string throws and ends up in the catch as UnknownError.
                var msiVersion = new Version(Helper.GetMsiVersionOfServer());
                var installedVersion = new Version(Helper.GetInstalledVersionOfServer());
                Logger.LogDebug(@"The installed server version is {0}", installedVersion);
                Logger.LogDebug(@"The current installer server version is {0}", msiVersion);
                // An equal or older installer version is skipped. For example, installer 3.0.0
                // against installed 3.0.0 gives 0 and is skipped, while 3.0.1 against 3.0.0 gives
                // 1 and goes on to the upgrade prompt.
                if (msiVersion.CompareTo(installedVersion) <= 0)
                {
                    Logger.LogDebug("Server does not need to be installed repeatedly");
                    Helper.ReportStatus(InstallationStep.ServerUpgrade, true, string.Empty);
                    ComponentInstallResultByComponentTypes[ComponentType.Server].IsInstall = true;
                    ComponentInstallResultByComponentTypes[ComponentType.Server].InstallExitCode = (int)ExitCode.ExistVersionNewThanInstalled;
                    return (int)ExitCode.ExistVersionNewThanInstalled;
                }

                var title = string.Format(LanguageService.GetString(LanguageItems.UpgradeTitle), installedVersion,
                    Constants.ProductName);
                var main = string.Format(LanguageService.GetString(LanguageItems.UpgradeMessage),
                    Constants.ProductName);
                // On OK, the existing server is uninstalled and then installed again. Progress
                // goes to 15 and then to 35 inside InstallServer.
                if (PELDEBEXMessageBox.Show(Launcher.GetMainForm(), title, main,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // Consent to the server upgrade also counts as consent for the client, so
                    // InstallOrUpgradeClient will not ask again.
                    _isOverwriteClient = true;
                    _evProgress?.Invoke(this, null,
                        new ProgressEventArgs(IncrementProgress(15), 100,
                            string.Format(LanguageService.GetString(LanguageItems.UninstallAppEx),
                                Constants.ServerDisplayName)));
                    Helper.UninstallServer();
                    var exitCode = InstallServer();
                    Helper.ReportStatus(InstallationStep.ServerUpgrade, true, string.Empty);
                    return exitCode;
                }
                else
                {
                    // Declining the upgrade leaves _isInstallStopped false, so InstallationProcess
                    // still goes on to the client step.
                    ComponentInstallResultByComponentTypes[ComponentType.Server].IsInstall = true;
                    ComponentInstallResultByComponentTypes[ComponentType.Server].InstallExitCode = (int)ExitCode.ExistPreviousVersion;
                    return (int)ExitCode.ExistPreviousVersion;
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "InstallServer exception");
                Helper.ReportStatus(InstallationStep.ServerInstall, false, e.Message);
                ComponentInstallResultByComponentTypes[ComponentType.Server].IsInstall = true;
                ComponentInstallResultByComponentTypes[ComponentType.Server].InstallExitCode = (int)ExitCode.UnknownError;
                return (int)ExitCode.UnknownError;
            }
        }

        /// <summary>
        /// Returns the client installer's exit code, or 0 when the client is up to date or the user
        /// declines the upgrade.
        /// </summary>
        private int InstallOrUpgradeClient()
        {
            // With no client present, it installs straight into _targetDir, with progress raised
            // to at least 75.
            if (!Helper.IsClientInstalled())
            {
                _evProgress?.Invoke(this, null,
                    new ProgressEventArgs(IncrementProgress(75), 100,
                        string.Format(LanguageService.GetString(LanguageItems.InstallAppEx),
                            Constants.ClientDisplayName)));
                var exitCode = Helper.InstallInfoFloClient(_targetDir);
                Helper.ReportStatus(InstallationStep.ClientInstall, true, string.Empty);
                ComponentInstallResultByComponentTypes[ComponentType.Client].IsInstall = true;
                ComponentInstallResultByComponentTypes[ComponentType.Client].InstallExitCode = exitCode;
                return exitCode;
            }

            // Same rule as for the server: the installer version must be strictly newer than the
            // installed one for anything to happen.
            var msiVersion = new Version(Helper.GetMsiVersionOfClient());
            var installedVersion = new Version(Helper.GetInstalledVersionOfClient());
            Logger.LogDebug("Client version: {0}", installedVersion);
            Logger.LogDebug("Installer client version: {0}", msiVersion);
            // When the client is skipped, its result entry keeps the values seeded by Install.
            if (msiVersion.CompareTo(installedVersion) <= 0)
            {
                Logger.LogDebug("Client does not need to be installed repeatedly");
                Helper.ReportStatus(InstallationStep.ClientUpgrade, true, string.Empty);
                return 0;
            }
            // The user is asked only when neither the server upgrade prompt nor UpgradeOK has
            // already granted overwriting.
            if (!_isOverwriteClient)
            {
                var title = string.Format(LanguageService.GetString(LanguageItems.UpgradeTitle), installedVersion,
                    Constants.ClientDisplayName);
                var mainTitle =
                    string.Format(LanguageService.GetString(LanguageItems.UpgradeMessage),
                        Constants.ClientDisplayName);

                if (PELDEBEXMessageBox.Show(Launcher.GetMainForm(), title, mainTitle,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    _isOverwriteClient=true;
                }
                else
                {
                    // Declining leaves the installed client untouched and returns 0, which callers
                    // cannot tell apart from success.
                    return 0;
                }
            }

            if (_isOverwriteClient)
            {
                // Progress asks for 50 and then 70, but IncrementProgress keeps the maximum. After
                // a server run that reached 55, the first call returns 55 and the second returns
                // 70.
                _evProgress?.Invoke(this, null,
                    new ProgressEventArgs(IncrementProgress(50), 100,
                        string.Format(LanguageService.GetString(LanguageItems.UninstallAppEx),
                            Constants.ClientDisplayName)));
                Helper.UninstallClient();
                _evProgress?.Invoke(this, null,
                    new ProgressEventArgs(IncrementProgress(70), 100,
                        string.Format(LanguageService.GetString(LanguageItems.InstallAppEx),
                            Constants.ClientDisplayName)));

                var exitCode = Helper.InstallInfoFloClient(_targetDir);
                Helper.ReportStatus(InstallationStep.ClientUpgrade,true, string.Empty);

                ComponentInstallResultByComponentTypes[ComponentType.Client].IsInstall = true;
                ComponentInstallResultByComponentTypes[ComponentType.Client].InstallExitCode = exitCode;
                return exitCode;
            }
            return 0;
        }

        /// <summary>
        /// Resets both flags, then prepares installer files for each selected component. Server
        /// components match with is, so subclasses count too. Client components must have exactly
        /// the ClientComponent type. If several components match, the last result wins.
        /// </summary>
        private void ActiveMsiFiles()
        {
            _isInitServerComplete = false;
            _isInitClientComplete = false;

            foreach (var component in _components)
            {
                if (component is ServerComponent)
                {
                    _isInitServerComplete = Helper.InitServerMSIFile();
                }
                else if (component.GetType() == typeof(ClientComponent))
                {
                    // The client MSI is prepared only if the client package unzipped successfully;
                    // otherwise the client flag stays false and the client step is skipped.
                    if (Helper.UnzipClientPackage())
                    {
                        _isInitClientComplete = Helper.InitClientMSIFile();
                    }
                }
            }
        }

        /// <summary>
        /// Installs SQL Server LocalDB with progress raised to at least 30, and records its exit
        /// code under the LocalDB key.
        /// </summary>
        private int InstallSqlServerLocalDb()
        {
            _evProgress?.Invoke(this, null, new ProgressEventArgs(IncrementProgress(30), 100,
                string.Format(LanguageService.GetString(LanguageItems.InstallAppEx),
                    Constants.SqlServerLocalDBDisplayName)));
            var exitCode = Helper.InstallSqlServerLocalDB();
            ComponentInstallResultByComponentTypes[ComponentType.LocalDB].IsInstall = true;
            ComponentInstallResultByComponentTypes[ComponentType.LocalDB].InstallExitCode = exitCode;
            return exitCode;
        }

        /// <summary>
        /// Runs the server installer into _targetDir with progress raised to at least 35. Both the
        /// fresh-install path and the upgrade path use it, and it records the code under the Server
        /// key.
        /// </summary>
        private int InstallServer()
        {
            _evProgress?.Invoke(this, null,
                new ProgressEventArgs(IncrementProgress(35), 100,
                    string.Format(LanguageService.GetString(LanguageItems.InstallAppEx),
                        Constants.ServerDisplayName)));
            var exitCode = Helper.InstallServer(_targetDir);
            ComponentInstallResultByComponentTypes[ComponentType.Server].IsInstall = true;
            ComponentInstallResultByComponentTypes[ComponentType.Server].InstallExitCode = exitCode;
            return exitCode;
        }

        /// <summary>
        /// Installs WebView2 and records its exit code under the WebView2 key. Progress also asks
        /// for 30, so it stays at 30 if LocalDB was installed just before.
        /// </summary>
        private int InstallWebView2()
        {
            _evProgress?.Invoke(this, null, new ProgressEventArgs(IncrementProgress(30), 100,
                string.Format(LanguageService.GetString(LanguageItems.InstallAppEx),
                    Constants.WebView2)));
            var exitCode = Helper.InstallWebView2();
            ComponentInstallResultByComponentTypes[ComponentType.WebView2].IsInstall = true;
            ComponentInstallResultByComponentTypes[ComponentType.WebView2].InstallExitCode = exitCode;
            return exitCode;
        }

        /// <summary>
        /// Never lowers progress. For example, current 55 with a request of 50 returns 55, and with
        /// a request of 70 it returns 70 and stores it.
        /// </summary>
        private int IncrementProgress(int progress)
        {
            _currentProgress = Math.Max(_currentProgress, progress);
            return _currentProgress;
        }
        /// <summary>
        /// Write-only switch that lets outside code grant client overwriting ahead of time; true
        /// skips the client upgrade prompt.
        /// </summary>
        public bool UpgradeOK
        {
            set => _isOverwriteClient = value;
        }
        /// <summary>
        /// Each accessor reads the current delegate, builds the combined or reduced delegate, and
        /// stores it only if the field still holds what was read. Otherwise another thread changed
        /// it in between, and the loop retries. This avoids both a lock and lost subscriptions.
        /// </summary>
        public event DialogDelegate OnDialog
        {
            add
            {
                DialogDelegate handler;
                do
                {
                    handler = _evDialog;
                    var newHandler = (DialogDelegate) Delegate.Combine(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evDialog, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
            remove
            {
                DialogDelegate handler;
                do
                {
                    handler = _evDialog;
                    var newHandler = (DialogDelegate) Delegate.Remove(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evDialog, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription pattern as OnDialog, applied to _evForm.
        /// </summary>
        public event FormDelegate OnForm
        {
            add
            {
                FormDelegate handler;
                do
                {
                    handler = _evForm;
                    var newHandler = (FormDelegate) Delegate.Combine(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evForm, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
            remove
            {
                FormDelegate handler;
                do
                {
                    handler = _evForm;
                    var newHandler = (FormDelegate) Delegate.Remove(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evForm, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern, applied to _evProgress. The worker thread raises this
        /// event, so handlers run on that thread.
        /// </summary>
        public event ProgressDelegate OnProgress
        {
            add
            {
                ProgressDelegate handler;
                do
                {
                    handler = _evProgress;
                    var newHandler = (ProgressDelegate) Delegate.Combine(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evProgress, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
            remove
            {
                ProgressDelegate handler;
                do
                {
                    handler = _evProgress;
                    var newHandler = (ProgressDelegate) Delegate.Remove(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evProgress, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern, applied to _evComplete. InstallationProcess raises it
        /// once at the end of a run, with true or false.
        /// </summary>
        public event CompleteDelegate OnComplete
        {
            add
            {
                CompleteDelegate handler;
                do
                {
                    handler = _evComplete;
                    var newHandler = (CompleteDelegate) Delegate.Combine(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evComplete, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
            remove
            {
                CompleteDelegate handler;
                do
                {
                    handler = _evComplete;
                    var newHandler = (CompleteDelegate) Delegate.Remove(handler, value);
                    if (System.Threading.Interlocked.CompareExchange(ref _evComplete, newHandler, handler) == handler)
                    {
                        break;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Read only when the server step returned 0, to decide whether auto update is extracted
        /// and its shortcut created.
        /// </summary>
        public bool InstallAutoUpdate { get; set; }

        public void Cancel(string key)
        {
        }

        /// <summary>
        /// Sends a progress event at the unchanged current value, so a progress bar keeps its
        /// position and only the message changes to the canceling text.
        /// </summary>
        public void CancelInstallation()
        {
            IfCancel = true;
            _evProgress?.Invoke(this, null,
                new ProgressEventArgs(_currentProgress, 100, LanguageService.GetString(LanguageItems.CancelingMsg)));
        }
    }
}
