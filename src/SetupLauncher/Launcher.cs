/*
 * Starts the setup program: Main loads configuration and logging, exits with code 1 if a required
 * framework is missing, then picks a silent install or the interactive wizard. A first argument of
 * /AX in any letter case runs AutoInstall; anything else runs StartApplication, which applies
 * skins and runs the wizard form. Both paths store their form in the static field that GetMainForm
 * returns, and every method logs through the logger Main creates, so Main must set it up first.
 */
using System;
using PELDEBEX.Deploy.PersonalSetup.Wizard;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using System.Collections.Generic;
using DevExpress.Skins;
using System.Windows.Forms;
using PELDEBEX.Client.Language;
using System.IO;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.Personal;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Win32;

namespace SetupLauncher
{
    internal static class Launcher
    {
        /// <summary>
        /// Null until one of the two start paths assigns the form it is about to run.
        /// </summary>
        private static Form _mainForm;
        private static Microsoft.Extensions.Logging.ILogger _logger;

        public static Form GetMainForm()
        {
            return _mainForm;
        }

        [STAThread]
        static int Main(string[] args)
        {
            // for embedded resource
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            PELDEBEX.Utils.Configuration.GlobalConfigurationUtils.InitConfiguration(PELDEBEX.Deploy.PersonalSetup.Wizard.Properties.Resources.AppSettings);
            PELDEBEX.Utils.LogProvider.LogProviderUtils.InitLogging(null);

            _logger = AppLogger.CreateLogger(System.Reflection.MethodInfo.GetCurrentMethod()?.DeclaringType);

            _logger.LogInformation("{Bit}-bit system detected", IntPtr.Size == 8 ? 64 : 32);

            if (!CheckRequirement())
            {
                Environment.Exit(1);
            }

            if (args.Length > 0 && string.Compare(args[0], "/AX", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return AutoInstall();
            }
            else
            {
                return StartApplication();
            }
        }

        private static int AutoInstall()
        {
            try
            {
                var languageFile = Path.Combine(Environment.CurrentDirectory, "Language");

                LanguageService.Initialize("Client", languageFile);

                var installationFolder = Helper.GetInstallationPath();
                var clientComponent = new ClientComponent();
                var serverComponent = new ServerComponent();

                var serialNumber = Helper.GetSerialNumber();
                var actInfo = new ActivationInfo(Helper.GetResellerId());


                // Without a serial, verification is skipped and the name, email and password stay
                // null.
                if (!string.IsNullOrEmpty(serialNumber))
                {
                    try
                    {
                        IActivationBiz activationBiz = new ActivationBiz(Helper.GetWizardConfiguration().ProductBaseName)
                        {
                            SerialNumber = serialNumber,
                            ActivationCode = 0
                        };
                        activationBiz.ActivationCode = actInfo.ActivationCode;
                        activationBiz.ActivationCodeFromMacAddress = actInfo.ActivationCodeFromMacAddress;
                        activationBiz.ActivationCodeOld = actInfo.ActivationCodeOld;
                        var verifyResult = activationBiz.VerifySerialNumber();
                        actInfo.EmailAddress = verifyResult.EmailAddress;
                        actInfo.FirstName = verifyResult.FirstName;
                        actInfo.LastName = verifyResult.LastName;
                        actInfo.Password = verifyResult.Password;
                    }
                    catch (Exception ex)
                    {
                        // A failed verification is only logged, and the silent install continues
                        // with name, email and password left null.
                        _logger.LogError(ex, "Error when verify serial number");
                    }
                }



                var components = new List<ComponentInfo>() { clientComponent, serverComponent };
                // These are set even when no serial was found, so the record always requests
                // activation with whatever serial value was read.
                actInfo.IsNew = false;
                actInfo.ActivationAction = PELDEBEX.Deploy.PersonalSetup.Wizard.ActivationAction.Activate;
                actInfo.SerialNumber = serialNumber;
                actInfo.ServerInstallDir = Path.Combine(installationFolder, Constants.GetServerInstallFolder());

                var installationMgr = InstallationManager.Instance;
                // Configures the shared InstallationManager instance before the form receives it:
                // auto-update installation off and UpgradeOK set to true.
                installationMgr.InstallAutoUpdate = false;
                installationMgr.UpgradeOK = true;

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                _logger.LogDebug("Installation Folder {installationFolder}", installationFolder);
                foreach (var comp in components)
                {
                    _logger.LogDebug("Component {ComponentName}", comp.ComponentName);
                }

                var frmAuto = new FrmAuto();
                _mainForm = frmAuto;
                // The form receives the manager and its Install method as the work to run, along
                // with the folder, both components and the activation record.
                frmAuto.Attach(installationMgr, installationMgr.Install, installationFolder, components, actInfo);

                System.Windows.Forms.Application.Run(frmAuto);

                // Runs only after the form closes: a program in the client install folder is
                // started without administrator rights, and an exception here is caught below,
                // making the exit code 1.
                ThreadProcess.RunProcessWithoutAdminPrivilege(Path.Combine(Path.Combine(installationFolder, Constants.ClientInstallFolder), @"binKT.exe"), 200);

                return 0;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error when install");
                return 1;
            }
        }

        private static int StartApplication()
        {
            // Skin registration and the skin style are applied before the wizard form is created,
            // so it opens already styled.
            DevExpress.UserSkins.BonusSkins.Register();
            SkinManager.EnableFormSkins();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.WXICompact);

            try
            {
                _logger.LogDebug("Start FrmWizard");
                var frm = new FrmWizard();
                _mainForm = frm;
                System.Windows.Forms.Application.Run(frm);
            }
            catch (Exception ex)
            {
                // Any exception escaping the wizard is logged and shown in a message box, and the
                // method still returns 0.
                _logger.LogError(ex, "Error when start wizard");
                PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(ex.Message);
            }

            return 0;
        }

        private static bool CheckRequirement()
        {

            var dotNetUtils = new DotNetUtils();
            // Returns false, which ends the process in Main, when DotNetUtils reports the
            // RequiredFramework value as not installed.
            if (!dotNetUtils.IsInstalled(RequiredFramework))
            {
                _logger.LogError("Net framework 4.6.1 not found.");
                return false;
            }

            return true;
        }

        private const int RequiredFramework = 48;
    }
}
