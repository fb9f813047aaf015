/*
 * Entry point of the setup program, with two modes. When the first argument is "auto" in any
 * letter case, it installs silently. It always takes the client and server, adds the document
 * printer when the stored serial number's license includes it, runs the shared InstallationManager
 * behind a FrmAuto window and then launches the installed client. Otherwise it applies the skin
 * and shows the interactive wizard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.ServerCluster.Personal;
using PELDEBEX.Utils.Win32;
using PELDEBEX.Library.FormLibrary;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Skins;
using System.IO;
using PELDEBEX.Client.Language;
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    static class Program
    {
        private static readonly ILog m_logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        [STAThread]
        static int Main(string[] args)
        {
            // Relative paths used later resolve against the executable's folder, whatever folder
            // setup was started from.
            System.Environment.CurrentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (args.Length > 0 && string.Compare(args[0], "auto", StringComparison.OrdinalIgnoreCase) == 0)
            {
                #region Silence Install
                try
                {
                    // String resources are loaded before InstallationManager looks up any of its
                    // messages.
                    string path = Path.Combine(Constants.ResourceDir, "Language");
                    PELDEBEX.Client.Language.LanguageService.Initialize("StringResources.resources", path);

                    //Get client path
                    string targetDir = Helper.GetInstallationPath();

                    //Get component to install
                    ClientComponent client = new ClientComponent();
                    ComponentInfo server = new ServerComponent();
                    ComponentInfo documentPrinter = null;

                    string sn = Helper.GetSerialNumber();
                    // Without a serial number no license is checked and the printer is left out; a
                    // failed lookup is logged and also leaves it out.
                    if (!string.IsNullOrEmpty(sn))
                    {
                        try
                        {
                            IActivationBiz service = new ActivationBiz() { SerialNumber = sn, ActivationCode = 0 };
                            SingleProductLicenseInfo license = service.VerifySerialNumberWithoutActivate();
                            if (license.HasDocPrinterLicense)
                                documentPrinter = new DocumentPrinterComponent();
                        }
                        catch (Exception ex)
                        {
                            m_logger.Error("Error on get license info from portal", ex);
                        }
                    }

                    IList<ComponentInfo> components = new List<ComponentInfo>() {client, server };
                    if (documentPrinter != null)
                        components.Add(documentPrinter);

                    Guid affiliateGuid = Helper.GetResellerId();
                    PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers.ActivationInfo activationInfo = new Helpers.ActivationInfo(affiliateGuid);
                    InstallationManager mgr = InstallationManager.Instance;
                    // Pre-approves upgrades so InstallClient upgrades an older client without a
                    // prompt; the server upgrade still shows its own prompt.
                    mgr.UpgradeOK = true;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    m_logger.DebugFormat("targeDir={0}", targetDir);
                    foreach (ComponentInfo comp in components)
                    {
                        m_logger.DebugFormat("Prepair install {0}", comp.ComponentName);
                    }
                    FrmAuto form = new FrmAuto();
                    // Install is handed over as a delegate together with its arguments rather than
                    // called here.
                    form.Attach(mgr, mgr.Install, targetDir, components, activationInfo);
                    // Blocks until the form closes; only then is the client started.
                    Application.Run(form);

                    string clientPath = Path.Combine(targetDir, Constants.ClientInstallFolder);
                    string applicationFullPath = Path.Combine(clientPath, "Client.WinApp.exe");
                    // Launches the client from the target folder after the form closes, whatever
                    // the outcome of the installation; an exception anywhere in this block returns
                    // exit code 1 instead.
                    ThreadProcess.RunProcessWithoutAdminPrivilege(applicationFullPath, 200);

                    return 0;
                }
                catch (Exception ex)
                {
                    m_logger.Error("Error on install client and add in.", ex);
                    return 1;
                }
                #endregion
            }
            else
            {
                #region Standard Install

                // Skins and visual styles are set up before the first form is created.
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");

                try
                {
                    m_logger.Debug("Starting install wizard.");
                    frmWizard wizard = new frmWizard();

                    Application.Run(wizard);
                }
                catch (Exception ex)
                {
                    m_logger.Error("Error on start install wizard", ex);
                    PELDEBEXMessageBox.Show(ex.Message);
                }

                // Returns 0 even when the wizard failed to start, after the error has been shown.
                return 0;
                #endregion
            }
        }
    }
}
