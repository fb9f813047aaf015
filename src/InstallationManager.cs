/*
 * Runs the setup on a background thread. It picks the packages that are ready from the component
 * list, then installs or upgrades the server with its prerequisites, updates the database,
 * activates the license when asked and adds the document printer. After that it installs or
 * upgrades the client and removes the Outlook add-in. One shared instance is used: Install stores
 * the target folder, components and activation data in fields, and every step of Run reads them
 * from there. Progress and completion reach the caller through the events, and percentages never
 * move backwards. Callers steer a run through CancelInstallation and the UpgradeOK flag, which
 * also lets the client upgrade reuse the answer given for the server.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELDEBEX.Library.CommonLibrary;
using System.Diagnostics;
using log4net;
using System.Reflection;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using PELDEBEX.Library.XML;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using System.Threading;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    public class InstallationManager : IAsyncWorker
    {
        #region Fiels

        /// <summary>
        /// High-water mark of the progress bar shared by every step; Run sets it directly to 2 and
        /// 10 at the start, later steps raise it only through GetCurrentPercent, and
        /// CancelInstallation reports it as is.
        /// </summary>
        private int m_currentPercent;

        /// <summary>
        /// Written by CancelInstallation from the calling thread and cleared by Install; Run reads
        /// it before the server and client blocks and again to choose the final result.
        /// </summary>
        private Boolean m_ifCancel;
        public Boolean IfCancel
        {
            get { return m_ifCancel; }
        }


        /// <summary>
        /// Created on first access of Instance and then kept, so field values from one Install call
        /// remain until the next call overwrites them; m_upgradeOK is not reset there.
        /// </summary>
        private static InstallationManager m_instance;
        private string m_targetDir;
        private IList<ComponentInfo> m_components;
        private ActivationInfo m_activationInfo;

        /// <summary>
        /// Chosen per run by SetupComponentsToInstall; each is true only when the component was
        /// requested and its package was prepared successfully.
        /// </summary>
        Boolean DoInstallServer { get; set; }
        Boolean DoInstallClient { get; set; }
        Boolean DoInstallPrinter { get; set; }

        /// <summary>
        /// Becomes true when the server upgrade prompt is accepted or when a caller sets it (the
        /// silent path does so before starting); InstallClient then upgrades an older client
        /// without asking.
        /// </summary>
        private Boolean m_upgradeOK;
        public Boolean UpgradeOK { set { m_upgradeOK = value; } }

        private static readonly ILog m_logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly object m_instanceLock = new object();
        private Thread m_threadRun;
        /// <summary>
        /// Set only when the database backup fails and the user declines to continue; Run then ends
        /// with the backup failure message and installs nothing else.
        /// </summary>
        private Boolean IsCanceled { get; set; }
        #endregion

        #region Public
        /// <summary>
        /// Returns whether the server is already installed; nothing else is checked.
        /// </summary>
        public Boolean HideInstallationFolder()
        {
           return Helper.IsServerInstalled();
        }

        public static InstallationManager Instance
        {
            get
            {
                // The lock makes concurrent first accesses create a single instance.
                lock (m_instanceLock)
                {
                    return m_instance ?? (m_instance = new InstallationManager());
                }
            }
        }

        /// <summary>
        /// Clears both cancel flags and stores the arguments before starting the thread, because
        /// Run reads only these fields; the call returns at once and the outcome arrives through
        /// OnComplete.
        /// </summary>
        public void Install(string targetDir, IList<ComponentInfo> components, ActivationInfo action)
        {
            m_targetDir = targetDir;
            m_components = components;
            m_ifCancel = false;
            IsCanceled = false;
            m_activationInfo = action;
            // As a background thread it does not keep the process alive once the UI message loop
            // has ended.
            m_threadRun = new Thread(new ThreadStart(Run)) {Name="Installation", IsBackground= true };
            m_threadRun.Start();

        }

        #endregion

        #region OnAsyncEvent

        public event DialogDelegate OnDialog;
        public event FormDelegate OnForm;
        public event ProgressDelegate OnProgress;
        public event CompleteDelegate OnComplete;

        #endregion
        
        #region Method
        private void Run()
        {
            try
            {
                // Initialization
                DevExpress.UserSkins.BonusSkins.Register();
                // The silent path in Main registers neither the bonus skins nor this style, so
                // this is where that path gets them.
                UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");

                // Fixed early milestones: 2% before the packages are prepared and 10% after; later
                // steps pass their own targets through GetCurrentPercent.
                m_currentPercent = 2;
                OnProgress(this, null, new ProgressEventArgs(m_currentPercent, 100, LanguageService.GetString("InstallationManager.SystemCheck")));

                SetupComponentsToInstall();

                m_currentPercent = 10;
                OnProgress(this, null, new ProgressEventArgs(m_currentPercent, 100, LanguageService.GetString("InstallationManager.SystemCheck")));

                //Need to install server
                if (DoInstallServer && !m_ifCancel)
                {
                    // False covers failure, an unneeded or declined upgrade, and declining to
                    // continue after a failed backup; only IsCanceled singles out the last case,
                    // and only true leads on to the database update, activation and printer.
                    Boolean successed = ServerInstall();

                    // This case ends the whole run, so the client block below is skipped as well.
                    if (IsCanceled)
                    {
                        if (OnComplete != null)
                        {
                            CompleteEventArgs ex = new CompleteEventArgs(false,
                                LanguageService.GetString(
                                    "InstallationManager.FailedBackup.ErrorMessage"));

                            OnComplete(this, null, ex);
                        }
                        m_logger.Debug("Backup database failed, user cancel the intallation.");
                        return;
                    }
                    if (successed)
                    {
                        m_logger.Debug("Install server successful.");
                        string strMsg = LanguageService.GetString("InstallationManager.Install.UpdateDatabase");
                        // With the server path at 35%, this raises the bar to 40, then 45 and 55
                        // follow as the steps advance.
                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(40), 100, strMsg));
                        //Add DB revision after install server
                        Helper.UpdateDatabase();

                        strMsg = string.Format(LanguageService.GetString("InstallationManager.Install.StartService"), Constants.ServerDisplayName);
                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(45), 100, strMsg));
                        // Activation runs only when the caller asked for it; the loop then polls
                        // Helper.ActivationComplete once a second and blocks this thread until it
                        // turns true.
                        if (m_activationInfo.ActivationAction == ActivationAction.Activate)
                        {
                            Helper.ActivateLicense(m_activationInfo);
                            while (!Helper.ActivationComplete)
                            {
                                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                            }
                        }
                        strMsg = string.Format(LanguageService.GetString("InstallationManager.Install.ServiceStarted"), Constants.ServerDisplayName);
                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(55), 100, strMsg));

                        //Need to install docuprinter, this depended on Server activation complete.
                        if (DoInstallPrinter)
                        {
                            DocuPrinterInstall();
                        }

                    }
                }

                //Need to install/update client
                if (DoInstallClient && !m_ifCancel)
                {
                    #region Install Client
                    m_logger.Debug("Installing client.");
                    InstallClient();
                    UninstallAddin();
                    #endregion
                }

                // The reported result depends only on the cancel flag; failures of single steps
                // are recorded through Helper.ReportStatus instead.
                if (OnComplete != null)
                    OnComplete(this, null, new CompleteEventArgs(!m_ifCancel, LanguageService.GetString(m_ifCancel ? "InstallationManager.Install.Cancelled" : "Wizard.frmMain.InstallComplete")));
            }
            catch (Exception ex)
            {
                // Reached by exceptions that no step handles itself, such as from
                // SetupComponentsToInstall, InstallClient or the database update; they are
                // reported under the General step and end the run as failed.
                Helper.ReportStatus(InstallationStep.General, false, ex.Message);
                if(OnComplete!=null)
                    OnComplete(this, null, new CompleteEventArgs(false, string.Format(LanguageService.GetString("InstallationManager.Exception"), ex.Message)));
            }
        }

        /// <summary>
        /// Installs the printer package and then its SDK, each only when missing; any exception is
        /// logged and reported as a printer failure without stopping Run, so the client block still
        /// follows.
        /// </summary>
        private void DocuPrinterInstall()
        {
            try
            {
                // Docp Printer 
                if (!Helper.IsDocuPrinterProInstalled())
                {
                    OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(60), 100, string.Format(LanguageService.GetString("InstallationManager.Install"),Constants.ProductName + " " + Constants.DPDescription)));
                    Helper.InstallDocuPrinterMSI();
                }

                // Docp Printer Driver
                if (!Helper.IsDocuPrinterSDKInstalled())
                {
                    OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(65), 100, string.Format(LanguageService.GetString("InstallationManager.Install"),Constants.ProductName + " " + Constants.DPSDKDescription)));
                    Helper.InstalldocuPrinterSDK();
                }

                // Success is reported even when both parts were already present and nothing was
                // installed.
                Helper.ReportStatus(InstallationStep.PrinterInstall, true, string.Empty);
            }
            catch (Exception ex)
            {
                m_logger.Error("Error on intstall document printer.", ex);
                Helper.ReportStatus(InstallationStep.PrinterInstall, false, ex.Message);
            }
           
        }

        /// <summary>
        /// Returns true only after a fresh install or an accepted upgrade has actually run.
        /// </summary>
        private Boolean ServerInstall()
        {
            //Check if install already

            try
            {
                // The installed state is read once and decides both the backup and the choice
                // between install and upgrade below.
                Boolean installed = Helper.IsServerInstalled();

                if(installed)
                {
                    //backup DB
                    if (!Helper.BackupDB())
                    {
                        string msg = LanguageService.GetString("InstallationManager.FailedBackup.Message");
                        string caption = LanguageService.GetString("InstallationManager.FailedBackup.Caption");
                        DialogResult result = PELDEBEXMessageBox.Show(msg, caption, MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Warning);
                        if (result == DialogResult.No)
                        {
                            string errMsg = LanguageService.GetString("InstallationManager.FailedBackup.ErrorMessage");
                            Helper.ReportStatus(InstallationStep.ServerInstall, false, errMsg);
                            IsCanceled = true;
                            return false;
                        }
                    }
                }
                
                // Prerequisites are checked on both paths, before the server package is run.
                if(!Helper.IsDotNetFramework402Installed())
                {
                    InstallDotNetFramework402();
                }

                if (!Helper.IsSqlServerLocalDBInstalled())
                {
                    InstallSqlServerLocalDB();
                }
                
                if (!installed)//install
                {
                    InstallServer();
                    Helper.ReportStatus(InstallationStep.ServerInstall, true, string.Empty);
                    return true;
                }
                else//upgrade
                {
                    // Both versions are parsed as System.Version: installer 3.2.0 against
                    // installed 3.1.9 compares as newer and goes on to upgrade, while equal or
                    // older returns false and is still reported as a successful upgrade step.
                    Version newVersion = new Version(Helper.GetMsiVersionOfServer());
                    Version oldVersion = new Version(Helper.GetInstalledVersionOfServer());

                    if (newVersion.CompareTo(oldVersion) <= 0)
                    {
                        m_logger.Debug("skip update if already newer version.");
                        Helper.ReportStatus(InstallationStep.ServerUpgrade, true, string.Empty);
                        return false;
                    }

                    //auto upgrade
                    string strMsg = string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Text"), oldVersion, Constants.ProductName);
                    string strTitle = string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Title"), Constants.ProductName);
                    // This prompt is shown whatever m_upgradeOK holds; accepting records the
                    // answer there so InstallClient does not ask again.
                    DialogResult res = PELDEBEXMessageBox.Show(strMsg, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                    if (res == DialogResult.OK)
                    {
                        m_upgradeOK = true;
                        // The running service process is killed before the old server is
                        // uninstalled, and the new package is then installed as a fresh server.
                        Helper.KillProcess("Personal.Service");

                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(15), 100, string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Action"), Constants.ServerDisplayName)));
                        Helper.UninstallServer();

                        InstallServer();
                        Helper.ReportStatus(InstallationStep.ServerUpgrade, true, string.Empty);
                        return true;
                    }
                    else
                    {
                        // Declining leaves the old server in place and reports no status for this
                        // step.
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as a server install failure and returns false, so Run
                // carries on with the client.
                m_logger.Error("Error on install", ex);
                Helper.ReportStatus(InstallationStep.ServerInstall, false, ex.Message);
                
                return false;
            }
        }

        /// <summary>
        /// Installs the client when it is absent, or upgrades it when the package version is higher
        /// and an upgrade is allowed; it has no handler of its own, so its exceptions end the run
        /// through Run's catch.
        /// </summary>
        private void InstallClient()
        {
            //Install
            if (!Helper.IsClientInstalled())
            {
                OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(75), 100, string.Format(LanguageService.GetString("InstallationManager.Install"), Constants.ClientDisplayName)));

                Helper.InstallInfoFloClient(m_targetDir);

                Helper.ReportStatus(InstallationStep.ClientInstall, true, string.Empty);
            }
            else//Upgrade - If installer version is bigger than installed version
            {
                Version newVersion = new Version(Helper.GetMsiVersionOfClient());
                Version oldVersion = new Version(Helper.GetInstalledVersionOfClient());
                m_logger.DebugFormat("Old client version {0}", oldVersion);
                m_logger.DebugFormat("New  client version {0}", newVersion);

                if (newVersion.CompareTo(oldVersion) <= 0)
                {
                    m_logger.Debug("Client no need update.");
                    Helper.ReportStatus(InstallationStep.ClientUpgrade, true, string.Empty);
                    return;
                }
                else
                {
                    // Asks only when no earlier approval exists; the silent path and an accepted
                    // server upgrade both skip the prompt, and declining leaves the old client
                    // untouched with no status reported.
                    if (!m_upgradeOK)
                    {
                        string strMsg = string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Text"), oldVersion, Constants.ClientDisplayName);
                        string strTitle = string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Title"), Constants.ClientDisplayName);
                        DialogResult res = PELDEBEXMessageBox.Show(strMsg, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                        if (res == DialogResult.OK)
                            m_upgradeOK = true;
                    }

                    //auto upgrade
                    if (m_upgradeOK)
                    {
                        // Progress can sit higher here: at 65 after the printer step, a request
                        // for 50 is shown as 65 and the later 70 as 70.
                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(50), 100, string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Action"), Constants.ClientDisplayName)));
                        Helper.UninstallClient();

                        OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(70), 100, string.Format(LanguageService.GetString("InstallationManager.Install"), Constants.ClientDisplayName)));
                        Helper.InstallInfoFloClient(m_targetDir);
                        Helper.ReportStatus(InstallationStep.ClientUpgrade, true, string.Empty);
                    }

                }
            }

            // Reached after a fresh install or when the package is newer, whether the upgrade was
            // accepted or declined; the branch for an up-to-date client returns before this, so no
            // serial number is written there.
            if (!string.IsNullOrEmpty(m_activationInfo.SerialNumber))
                Helper.SetSNtoClient(m_activationInfo.SerialNumber);
        }

        /// <summary>
        /// Removes an installed Outlook add-in after the client block; errors are only logged, so
        /// they report no status and do not stop the completion event.
        /// </summary>
        private void UninstallAddin() 
        {
            try
            {
            if (Helper.IsOutlookAddInInstalled())
            {
                OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(75), 100, string.Format(LanguageService.GetString("InstallationManager.UninstallPreviousVer.Action"), Constants.OutlookAddInDisplayName)));
                m_logger.Debug("uninstalling addin.");
                Helper.UninstallAddin();
                m_logger.Debug("done uninstalling addin.");
                OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(85), 100, string.Format(LanguageService.GetString("InstallationManager.InstallAddinPreSetup"), Constants.OutlookAddInDisplayName)));
            }
            }
            catch(Exception ex)
            {
                m_logger.Error(ex);
            }
        }

        /// <summary>
        /// Flags are reset first so choices from an earlier run never carry over. The server is
        /// matched with is, so subclasses count, while client and printer need the exact type. If a
        /// type appears twice, the later entry's result wins. The client package must unzip before
        /// its package file is prepared.
        /// </summary>
        private void SetupComponentsToInstall()
        {
            DoInstallClient = false;
            DoInstallServer = false;
            DoInstallPrinter = false;

            foreach (ComponentInfo comp in m_components)
            {
                //Server
                if (comp is ServerComponent)
                {
                    DoInstallServer = Helper.InitServerMSIFile();
                }
                //Client
                else if (comp.GetType() == typeof(ClientComponent))
                {
                    Boolean isSucc = Helper.UnzipClientPackage();
                    if(isSucc)
                        DoInstallClient = Helper.InitClientMSIFile();
                }
                //printer driver
                else if (comp.GetType() == typeof(DocumentPrinterComponent))
                {
                    DoInstallPrinter = Helper.InitDocuPrinterMSIFile();
                }
            }
        }

        private void InstallDotNetFramework402()
        {
            OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(25), 100, string.Format(LanguageService.GetString("InstallationManager.Install"), Constants.DotNetFramework402DisplayName)));
            Helper.InstallDotNetFramework402();
        }

        private void InstallSqlServerLocalDB()
        {
            OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(30), 100, string.Format(LanguageService.GetString("InstallationManager.Install"), Constants.SqlServerLocalDBDisplayName)));
            Helper.InstallSqlServerLocalDB();
        }

        private void InstallServer()
        {
            OnProgress(this, null, new ProgressEventArgs(GetCurrentPercent(35), 100, string.Format(LanguageService.GetString("InstallationManager.Install"), Constants.ServerDisplayName)));
            Helper.InstallServer(m_targetDir);
        }

        /// <summary>
        /// Keeps the bar from moving backwards: with m_currentPercent at 55, a request for 50
        /// returns 55 and a request for 60 stores and returns 60.
        /// </summary>
        private int GetCurrentPercent(int percent)
        {
            int newpercent = Math.Max(m_currentPercent, percent);
            m_currentPercent = newpercent;
            return m_currentPercent;
        }
        #endregion

        #region Interface

        public void Cancel(string key)
        {
        }
        #endregion

        public void CancelInstallation()
        {
            // Only sets the flag and reports it; the running thread reads it before the server and
            // client steps, skips those not yet started and reports the run as cancelled.
            m_ifCancel = true;
            if(OnProgress!=null)
                OnProgress(this, null, new ProgressEventArgs(m_currentPercent, 100, LanguageService.GetString("InstallationManager.Install.Cancelled")));
        }
    }
}
