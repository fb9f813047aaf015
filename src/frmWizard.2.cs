/*
 * Runs a multi-page setup wizard. The user chooses trial or purchased-license registration and
 * verifies it against a licensing service. Then they pick components, accept the license text,
 * choose a target folder and start the installation, and finally see a success or error summary.
 * The constructor builds the controls, localizes every text through LanguageService and sets
 * validation rules; it attaches event handlers only after that, so the programmatic setup does not
 * fire them. Licensing checks and the installer run off the UI thread, and each callback is
 * marshalled back with Invoke or BeginInvoke before it touches controls. State shared across pages
 * lives in fields: m_activationInfo collects the data handed to the installer, the component
 * objects carry licensed flags, and m_selectedComponents maps list indices to chosen components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using PELDEBEX.Client.Language;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Utils.Common;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Personal;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
	/// <summary>
	/// Base form for wizard applications.
	/// </summary>
	public class frmWizard : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Page order is set in the designer: welcome, registration, trial details, components,
		/// license, folder, progress, completion. m_wizardControl_SelectedPageChanging skips some
		/// of these depending on the registration mode and on whether a server is installed.
		/// </summary>
		private DevExpress.XtraWizard.WizardControl m_wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage m_wpWelcome;
		private DevExpress.XtraWizard.CompletionWizardPage m_wpCompletion;

		private DevExpress.XtraWizard.WizardPage m_wpLicense;
		private DevExpress.XtraWizard.WizardPage m_wpComponents;
		private DevExpress.XtraEditors.LabelControl m_lblSelection;
		private DevExpress.XtraEditors.CheckedListBoxControl m_chkComponentsList;
		private DevExpress.XtraEditors.LabelControl m_lblDescription;
		private DevExpress.XtraEditors.MemoEdit m_txtLicense;
		private DevExpress.XtraEditors.CheckEdit m_chkLicense;
		private DevExpress.XtraWizard.WizardPage m_wpProgress;
		private DevExpress.XtraWizard.WizardPage m_wpLocation;
		private DevExpress.XtraEditors.LabelControl m_lblAvailableSize;
		private DevExpress.XtraEditors.LabelControl m_lblSpaceAvailable;
		private DevExpress.XtraEditors.LabelControl m_lblRequiredSize;
		private DevExpress.XtraEditors.LabelControl m_lblSpaceRequired;
		private DevExpress.XtraEditors.SimpleButton m_cmdBrowse;
		private DevExpress.XtraEditors.TextEdit m_txtLocation;
		private DevExpress.XtraEditors.LabelControl m_lblDestinationFolder;
		private DevExpress.XtraEditors.LabelControl m_lblInstall2;
		private DevExpress.XtraEditors.LabelControl m_lblInstall1;
		private DevExpress.XtraEditors.LabelControl m_lblProgress;
		private DevExpress.XtraEditors.ProgressBarControl m_progressBar;
		private PictureBox m_picBusy;
		private DevExpress.XtraEditors.LabelControl m_lblInstall3;
		private PictureBox m_picLogo;
		/// <summary>
		/// Created on first use in m_manager_OnProgress, so marshalling each progress event to the
		/// UI thread reuses one delegate instead of building a new one per event.
		/// </summary>
		private ProgressDelegate m_progress;
		/// <summary>
		/// Cached the same way as m_progress, for the single completion callback.
		/// </summary>
		private CompleteDelegate m_complete;
		private DevExpress.XtraWizard.WizardPage m_wpRegistrationDetails;
		private DevExpress.XtraEditors.HyperLinkEdit m_lnkEmailSupport1;
		private DevExpress.XtraEditors.TextEdit m_txtSerialNumber;
		private DevExpress.XtraEditors.LabelControl m_lblSupport;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider m_dxValidationProvider;
		private DevExpress.XtraEditors.SimpleButton m_cmdVerifySerialNumber;
		private PictureBox m_picBusySN;
		private DevExpress.XtraEditors.LabelControl m_lblVerifySerialNumber;
		private FolderBrowserDialog m_folderBrowserDialog;
		/// <summary>
		/// The component objects are created once in InitControls and reused. The verification
		/// handlers set their IsLicensed and InstalledOnDifferentMachine flags, and
		/// InitComponentsList reads those flags to decide what to list.
		/// </summary>
		private ServerComponent m_serverComponent;
		private ComponentInfo m_clientComponent;
		private ComponentInfo m_printerComponent;
		/// <summary>
		/// Holds the result of the first serial-number check. VerifyLicenseBeforeActivation reads
		/// its ActivationCode, so it must be assigned before that call.
		/// </summary>
		private SingleProductLicenseInfo m_licenseInfo;
		/// <summary>
		/// Gathers registration data from the trial path or the serial path. It is created in the
		/// constructor with the reseller id and passed to the installer when the progress page
		/// opens.
		/// </summary>
		private ActivationInfo m_activationInfo;
		private DevExpress.XtraWizard.WizardPage m_wpTrialDetails;
		private DevExpress.XtraEditors.LabelControl m_lblTrialName;
		private DevExpress.XtraEditors.LabelControl m_lblTrialLastName;
		private DevExpress.XtraEditors.LabelControl m_lblTrialFirstName;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl m_lblTrialStatus;
		private DevExpress.XtraEditors.SimpleButton m_cmdSubmitTrial;
		private DevExpress.XtraEditors.LabelControl m_lblTrialVerifyPwd;
		private DevExpress.XtraEditors.TextEdit m_txtTrialPasswordConfirm;
		private DevExpress.XtraEditors.TextEdit m_txtTrialLastName;
		private DevExpress.XtraEditors.TextEdit m_txtTrialFirstName;
		private DevExpress.XtraEditors.HyperLinkEdit m_lnkEmailSupport3;
		private DevExpress.XtraEditors.LabelControl m_lblSupport3;
		private DevExpress.XtraEditors.TextEdit m_txtTrialPassword;
		private DevExpress.XtraEditors.TextEdit m_txtTrialEmail;
		private DevExpress.XtraEditors.LabelControl m_lblTrialDetails;
		private DevExpress.XtraEditors.LabelControl m_lblTrialRassword;
		private DevExpress.XtraEditors.LabelControl m_lblTrialEmail;
		private bool m_verified;
		private DevExpress.XtraEditors.RadioGroup m_rdgTrialAccountExist;
		private PictureBox m_picSubmitTrial;
		private DevExpress.XtraEditors.LabelControl m_lblStatus;
		/// <summary>
		/// True when a server installation is detected. Moving forward from the license page then
		/// jumps past the folder page straight to installation.
		/// </summary>
		private bool m_hideLocation;
		private PictureBox m_picIcon;
		private DevExpress.XtraEditors.LabelControl m_lblStatus2;
		private Timer m_timerMovie;
		private DevExpress.XtraEditors.LabelControl m_lblError;
		private PictureBox m_picShortcut;
		/// <summary>
		/// Bitmap frames for the slideshow on the progress page, loaded from the Movie folder.
		/// m_picMovie.Tag holds the index of the next frame to show.
		/// </summary>
		private ArrayList m_images;
		private PictureBox m_picMovie;
		private DevExpress.XtraEditors.LabelControl m_lblRegistrationInfo;
		private DevExpress.XtraEditors.LabelControl m_lblSkype;
		private DevExpress.XtraEditors.LabelControl m_lblSkype3;
		private DevExpress.XtraEditors.LabelControl m_lblServerAlreadyInstalled;
		/// <summary>
		/// The installer singleton. Its OnProgress and OnComplete events are subscribed in
		/// InitEvents and may be raised off the UI thread.
		/// </summary>
		private readonly InstallationManager m_manager = InstallationManager.Instance;
		/// <summary>
		/// Serial number found by InitInstallation. When it is non-empty, InitControls pre-fills it
		/// and switches to the purchased-license mode.
		/// </summary>
		private string m_SN = string.Empty;
		private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Checked components keyed by their index in m_chkComponentsList, so the keys only match
		/// while the list is unchanged. InitComponentsList clears and refills both together.
		/// </summary>
		private readonly IDictionary<int, ComponentInfo> m_selectedComponents;
		/// <summary>
		/// Set once the completion page is reached, so closing the form no longer asks for
		/// confirmation.
		/// </summary>
		private bool m_isFinished;
		private DevExpress.XtraEditors.RadioGroup m_rdgRegistrationMode;
		private DevExpress.XtraEditors.LabelControl m_lblRegistrationExplaned;
		private DevExpress.XtraEditors.LabelControl m_lblEmailSupport1;
		private DevExpress.XtraEditors.LabelControl m_lblSkypeSupport1;
		private DevExpress.XtraEditors.LabelControl m_lblSkypeSupport3;
		private DevExpress.XtraEditors.LabelControl m_lblEmailSupport3;

		/// <summary>
		/// Order matters here. m_activationInfo must exist before InitControls, which may call
		/// m_rdgRegistrationMode_Click and write its Mode. InitValidation needs the language pack
		/// that InitControls initializes. Events are attached last so that values set during setup
		/// do not fire handlers.
		/// </summary>
		public frmWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_selectedComponents = new Dictionary<int, ComponentInfo>();
		    Guid affiliateGUID = Helper.GetResellerId();
		    m_activationInfo = new ActivationInfo(affiliateGUID);
            m_verified = false;
		    m_isFinished = false;
			InitControls();
			InitValidation();
			InitEvents();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only explicit disposal releases the container-owned components, such as the
			// validation provider and the timer created with this.components.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizard));
            this.m_wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.m_wpWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_wpCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.m_picShortcut = new System.Windows.Forms.PictureBox();
            this.m_lblError = new DevExpress.XtraEditors.LabelControl();
            this.m_lblStatus2 = new DevExpress.XtraEditors.LabelControl();
            this.m_picIcon = new System.Windows.Forms.PictureBox();
            this.m_lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.m_wpLicense = new DevExpress.XtraWizard.WizardPage();
            this.m_chkLicense = new DevExpress.XtraEditors.CheckEdit();
            this.m_txtLicense = new DevExpress.XtraEditors.MemoEdit();
            this.m_wpComponents = new DevExpress.XtraWizard.WizardPage();
            this.m_lblServerAlreadyInstalled = new DevExpress.XtraEditors.LabelControl();
            this.m_lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_lblSelection = new DevExpress.XtraEditors.LabelControl();
            this.m_chkComponentsList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_wpProgress = new DevExpress.XtraWizard.WizardPage();
            this.m_picMovie = new System.Windows.Forms.PictureBox();
            this.m_picBusy = new System.Windows.Forms.PictureBox();
            this.m_lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.m_progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.m_wpLocation = new DevExpress.XtraWizard.WizardPage();
            this.m_lblInstall3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblInstall2 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblInstall1 = new DevExpress.XtraEditors.LabelControl();
            this.m_cmdBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblAvailableSize = new DevExpress.XtraEditors.LabelControl();
            this.m_txtLocation = new DevExpress.XtraEditors.TextEdit();
            this.m_lblSpaceAvailable = new DevExpress.XtraEditors.LabelControl();
            this.m_lblRequiredSize = new DevExpress.XtraEditors.LabelControl();
            this.m_lblSpaceRequired = new DevExpress.XtraEditors.LabelControl();
            this.m_lblDestinationFolder = new DevExpress.XtraEditors.LabelControl();
            this.m_wpRegistrationDetails = new DevExpress.XtraWizard.WizardPage();
            this.m_lblSkypeSupport1 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEmailSupport1 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblRegistrationExplaned = new DevExpress.XtraEditors.LabelControl();
            this.m_rdgRegistrationMode = new DevExpress.XtraEditors.RadioGroup();
            this.m_lblSkype = new DevExpress.XtraEditors.LabelControl();
            this.m_lblRegistrationInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_lblVerifySerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.m_picBusySN = new System.Windows.Forms.PictureBox();
            this.m_cmdVerifySerialNumber = new DevExpress.XtraEditors.SimpleButton();
            this.m_lnkEmailSupport1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.m_txtSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.m_lblSupport = new DevExpress.XtraEditors.LabelControl();
            this.m_wpTrialDetails = new DevExpress.XtraWizard.WizardPage();
            this.m_lblSkypeSupport3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEmailSupport3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblSkype3 = new DevExpress.XtraEditors.LabelControl();
            this.m_picSubmitTrial = new System.Windows.Forms.PictureBox();
            this.m_rdgTrialAccountExist = new DevExpress.XtraEditors.RadioGroup();
            this.m_lblTrialName = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTrialLastName = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTrialFirstName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTrialStatus = new DevExpress.XtraEditors.LabelControl();
            this.m_cmdSubmitTrial = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblTrialVerifyPwd = new DevExpress.XtraEditors.LabelControl();
            this.m_txtTrialPasswordConfirm = new DevExpress.XtraEditors.TextEdit();
            this.m_txtTrialLastName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtTrialFirstName = new DevExpress.XtraEditors.TextEdit();
            this.m_lnkEmailSupport3 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.m_lblSupport3 = new DevExpress.XtraEditors.LabelControl();
            this.m_txtTrialPassword = new DevExpress.XtraEditors.TextEdit();
            this.m_txtTrialEmail = new DevExpress.XtraEditors.TextEdit();
            this.m_lblTrialDetails = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTrialRassword = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTrialEmail = new DevExpress.XtraEditors.LabelControl();
            this.m_dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.m_folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_timerMovie = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_wizardControl)).BeginInit();
            this.m_wizardControl.SuspendLayout();
            this.m_wpWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            this.m_wpCompletion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picShortcut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picIcon)).BeginInit();
            this.m_wpLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkLicense.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLicense.Properties)).BeginInit();
            this.m_wpComponents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkComponentsList)).BeginInit();
            this.m_wpProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picMovie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBusy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).BeginInit();
            this.m_wpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLocation.Properties)).BeginInit();
            this.m_wpRegistrationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdgRegistrationMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBusySN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lnkEmailSupport1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSerialNumber.Properties)).BeginInit();
            this.m_wpTrialDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSubmitTrial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdgTrialAccountExist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialPasswordConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lnkEmailSupport3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wizardControl
            // 
            this.m_wizardControl.Controls.Add(this.m_wpWelcome);
            this.m_wizardControl.Controls.Add(this.m_wpCompletion);
            this.m_wizardControl.Controls.Add(this.m_wpLicense);
            this.m_wizardControl.Controls.Add(this.m_wpComponents);
            this.m_wizardControl.Controls.Add(this.m_wpProgress);
            this.m_wizardControl.Controls.Add(this.m_wpLocation);
            this.m_wizardControl.Controls.Add(this.m_wpRegistrationDetails);
            this.m_wizardControl.Controls.Add(this.m_wpTrialDetails);
            this.m_wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("m_wizardControl.HeaderImage")));
            this.m_wizardControl.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_wizardControl.ImageWidth = 1;
            this.m_wizardControl.Location = new System.Drawing.Point(0, 0);
            this.m_wizardControl.Name = "m_wizardControl";
            this.m_wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.m_wpWelcome,
            this.m_wpRegistrationDetails,
            this.m_wpTrialDetails,
            this.m_wpComponents,
            this.m_wpLicense,
            this.m_wpLocation,
            this.m_wpProgress,
            this.m_wpCompletion});
            this.m_wizardControl.ShowHeaderImage = true;
            this.m_wizardControl.Size = new System.Drawing.Size(606, 489);
            // 
            // m_wpWelcome
            // 
            this.m_wpWelcome.Controls.Add(this.m_picLogo);
            this.m_wpWelcome.IntroductionText = "This wizard will guide you through the installation of Personal-Workgroup PELDEBEX soft" +
                "ware";
            this.m_wpWelcome.Name = "m_wpWelcome";
            this.m_wpWelcome.Size = new System.Drawing.Size(573, 356);
            this.m_wpWelcome.Text = "InfoFlo Setup";
            // 
            // m_picLogo
            // 
            this.m_picLogo.BackColor = System.Drawing.Color.White;
            this.m_picLogo.ErrorImage = null;
            this.m_picLogo.Image = ((System.Drawing.Image)(resources.GetObject("m_picLogo.Image")));
            this.m_picLogo.InitialImage = null;
            this.m_picLogo.Location = new System.Drawing.Point(23, 35);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(526, 295);
            this.m_picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picLogo.TabIndex = 1;
            this.m_picLogo.TabStop = false;
            // 
            // m_wpCompletion
            // 
            this.m_wpCompletion.Controls.Add(this.m_picShortcut);
            this.m_wpCompletion.Controls.Add(this.m_lblError);
            this.m_wpCompletion.Controls.Add(this.m_lblStatus2);
            this.m_wpCompletion.Controls.Add(this.m_picIcon);
            this.m_wpCompletion.Controls.Add(this.m_lblStatus);
            this.m_wpCompletion.Name = "m_wpCompletion";
            this.m_wpCompletion.Size = new System.Drawing.Size(573, 356);
            this.m_wpCompletion.Text = "Congratulations!";
            // 
            // m_picShortcut
            // 
            this.m_picShortcut.BackColor = System.Drawing.Color.Transparent;
            this.m_picShortcut.Image = ((System.Drawing.Image)(resources.GetObject("m_picShortcut.Image")));
            this.m_picShortcut.Location = new System.Drawing.Point(57, 53);
            this.m_picShortcut.Name = "m_picShortcut";
            this.m_picShortcut.Size = new System.Drawing.Size(9, 9);
            this.m_picShortcut.TabIndex = 15;
            this.m_picShortcut.TabStop = false;
            // 
            // m_lblError
            // 
            this.m_lblError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblError.Location = new System.Drawing.Point(3, 54);
            this.m_lblError.Name = "m_lblError";
            this.m_lblError.Size = new System.Drawing.Size(540, 13);
            this.m_lblError.TabIndex = 14;
            this.m_lblError.Text = "Error:";
            // 
            // m_lblStatus2
            // 
            this.m_lblStatus2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblStatus2.Location = new System.Drawing.Point(110, 41);
            this.m_lblStatus2.Name = "m_lblStatus2";
            this.m_lblStatus2.Size = new System.Drawing.Size(460, 13);
            this.m_lblStatus2.TabIndex = 13;
            this.m_lblStatus2.Text = "icon on your desktop to start using Personal-Workgroup PELDEBEX";
            // 
            // m_picIcon
            // 
            this.m_picIcon.BackColor = System.Drawing.Color.Transparent;
            this.m_picIcon.Location = new System.Drawing.Point(57, 30);
            this.m_picIcon.Name = "m_picIcon";
            this.m_picIcon.Size = new System.Drawing.Size(37, 37);
            this.m_picIcon.TabIndex = 11;
            this.m_picIcon.TabStop = false;
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblStatus.Location = new System.Drawing.Point(3, 41);
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Size = new System.Drawing.Size(46, 13);
            this.m_lblStatus.TabIndex = 8;
            this.m_lblStatus.Text = "Click on";
            // 
            // m_wpLicense
            // 
            this.m_wpLicense.Controls.Add(this.m_chkLicense);
            this.m_wpLicense.Controls.Add(this.m_txtLicense);
            this.m_wpLicense.Name = "m_wpLicense";
            this.m_wpLicense.Size = new System.Drawing.Size(574, 344);
            this.m_wpLicense.Text = "Lisence Agreement";
            // 
            // m_chkLicense
            // 
            this.m_chkLicense.Location = new System.Drawing.Point(3, 318);
            this.m_chkLicense.Name = "m_chkLicense";
            this.m_chkLicense.Properties.Caption = "I have read and understood the license agreement above.";
            this.m_chkLicense.Size = new System.Drawing.Size(543, 19);
            this.m_chkLicense.TabIndex = 2;
            // 
            // m_txtLicense
            // 
            this.m_txtLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtLicense.EditValue = "";
            this.m_txtLicense.Location = new System.Drawing.Point(3, 3);
            this.m_txtLicense.Name = "m_txtLicense";
            this.m_txtLicense.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.m_txtLicense.Properties.Appearance.Options.UseBackColor = true;
            this.m_txtLicense.Properties.ReadOnly = true;
            this.m_txtLicense.Size = new System.Drawing.Size(568, 299);
            this.m_txtLicense.TabIndex = 1;
            // 
            // m_wpComponents
            // 
            this.m_wpComponents.Controls.Add(this.m_lblServerAlreadyInstalled);
            this.m_wpComponents.Controls.Add(this.m_lblDescription);
            this.m_wpComponents.Controls.Add(this.m_lblSelection);
            this.m_wpComponents.Controls.Add(this.m_chkComponentsList);
            this.m_wpComponents.DescriptionText = "";
            this.m_wpComponents.Name = "m_wpComponents";
            this.m_wpComponents.Size = new System.Drawing.Size(574, 344);
            this.m_wpComponents.Text = "Product Options";
            // 
            // m_lblServerAlreadyInstalled
            // 
            this.m_lblServerAlreadyInstalled.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblServerAlreadyInstalled.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblServerAlreadyInstalled.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblServerAlreadyInstalled.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblServerAlreadyInstalled.Location = new System.Drawing.Point(18, 217);
            this.m_lblServerAlreadyInstalled.Name = "m_lblServerAlreadyInstalled";
            this.m_lblServerAlreadyInstalled.Size = new System.Drawing.Size(500, 26);
            this.m_lblServerAlreadyInstalled.TabIndex = 81;
            this.m_lblServerAlreadyInstalled.Text = "* Please note that the Server components are not available for installation becaus" +
                "e they were previously installed on a different computer.";
            this.m_lblServerAlreadyInstalled.Visible = false;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.m_lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.m_lblDescription.Location = new System.Drawing.Point(18, 137);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Padding = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.m_lblDescription.Size = new System.Drawing.Size(500, 63);
            this.m_lblDescription.TabIndex = 11;
            this.m_lblDescription.Text = "Component description here";
            // 
            // m_lblSelection
            // 
            this.m_lblSelection.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSelection.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSelection.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSelection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblSelection.Location = new System.Drawing.Point(18, 13);
            this.m_lblSelection.Name = "m_lblSelection";
            this.m_lblSelection.Size = new System.Drawing.Size(500, 26);
            this.m_lblSelection.TabIndex = 10;
            this.m_lblSelection.Text = "Please select the components you want to install.  Click on a component to see de" +
                "tailed description below.";
            // 
            // m_chkComponentsList
            // 
            this.m_chkComponentsList.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkComponentsList.Appearance.Options.UseFont = true;
            this.m_chkComponentsList.Location = new System.Drawing.Point(18, 47);
            this.m_chkComponentsList.Name = "m_chkComponentsList";
            this.m_chkComponentsList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_chkComponentsList.Size = new System.Drawing.Size(500, 84);
            this.m_chkComponentsList.TabIndex = 78;
            // 
            // m_wpProgress
            // 
            this.m_wpProgress.Controls.Add(this.m_picMovie);
            this.m_wpProgress.Controls.Add(this.m_picBusy);
            this.m_wpProgress.Controls.Add(this.m_lblProgress);
            this.m_wpProgress.Controls.Add(this.m_progressBar);
            this.m_wpProgress.Name = "m_wpProgress";
            this.m_wpProgress.Size = new System.Drawing.Size(574, 344);
            this.m_wpProgress.Text = "Installation Progress";
            // 
            // m_picMovie
            // 
            this.m_picMovie.ErrorImage = null;
            this.m_picMovie.InitialImage = null;
            this.m_picMovie.Location = new System.Drawing.Point(21, 2);
            this.m_picMovie.Name = "m_picMovie";
            this.m_picMovie.Size = new System.Drawing.Size(526, 295);
            this.m_picMovie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picMovie.TabIndex = 11;
            this.m_picMovie.TabStop = false;
            // 
            // m_picBusy
            // 
            this.m_picBusy.ErrorImage = null;
            this.m_picBusy.Image = ((System.Drawing.Image)(resources.GetObject("m_picBusy.Image")));
            this.m_picBusy.InitialImage = null;
            this.m_picBusy.Location = new System.Drawing.Point(551, 322);
            this.m_picBusy.Name = "m_picBusy";
            this.m_picBusy.Size = new System.Drawing.Size(16, 16);
            this.m_picBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picBusy.TabIndex = 10;
            this.m_picBusy.TabStop = false;
            // 
            // m_lblProgress
            // 
            this.m_lblProgress.Location = new System.Drawing.Point(21, 303);
            this.m_lblProgress.Name = "m_lblProgress";
            this.m_lblProgress.Size = new System.Drawing.Size(0, 13);
            this.m_lblProgress.TabIndex = 3;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Location = new System.Drawing.Point(21, 322);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(526, 18);
            this.m_progressBar.TabIndex = 2;
            // 
            // m_wpLocation
            // 
            this.m_wpLocation.Controls.Add(this.m_lblInstall3);
            this.m_wpLocation.Controls.Add(this.m_lblInstall2);
            this.m_wpLocation.Controls.Add(this.m_lblInstall1);
            this.m_wpLocation.Controls.Add(this.m_cmdBrowse);
            this.m_wpLocation.Controls.Add(this.m_lblAvailableSize);
            this.m_wpLocation.Controls.Add(this.m_txtLocation);
            this.m_wpLocation.Controls.Add(this.m_lblSpaceAvailable);
            this.m_wpLocation.Controls.Add(this.m_lblRequiredSize);
            this.m_wpLocation.Controls.Add(this.m_lblSpaceRequired);
            this.m_wpLocation.Controls.Add(this.m_lblDestinationFolder);
            this.m_wpLocation.Name = "m_wpLocation";
            this.m_wpLocation.Size = new System.Drawing.Size(574, 344);
            this.m_wpLocation.Text = "Installation Folder";
            // 
            // m_lblInstall3
            // 
            this.m_lblInstall3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.m_lblInstall3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblInstall3.Location = new System.Drawing.Point(18, 238);
            this.m_lblInstall3.Name = "m_lblInstall3";
            this.m_lblInstall3.Size = new System.Drawing.Size(144, 13);
            this.m_lblInstall3.TabIndex = 15;
            this.m_lblInstall3.Text = "Click Cancel to exit the Setup.";
            // 
            // m_lblInstall2
            // 
            this.m_lblInstall2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.m_lblInstall2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblInstall2.Location = new System.Drawing.Point(18, 219);
            this.m_lblInstall2.Name = "m_lblInstall2";
            this.m_lblInstall2.Size = new System.Drawing.Size(307, 13);
            this.m_lblInstall2.TabIndex = 14;
            this.m_lblInstall2.Text = "If you wish to review or change any of your settings, click Back.";
            // 
            // m_lblInstall1
            // 
            this.m_lblInstall1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.m_lblInstall1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblInstall1.Location = new System.Drawing.Point(18, 200);
            this.m_lblInstall1.Name = "m_lblInstall1";
            this.m_lblInstall1.Size = new System.Drawing.Size(172, 13);
            this.m_lblInstall1.TabIndex = 13;
            this.m_lblInstall1.Text = "Click Install to begin the installation.";
            // 
            // m_cmdBrowse
            // 
            this.m_cmdBrowse.Location = new System.Drawing.Point(355, 48);
            this.m_cmdBrowse.Name = "m_cmdBrowse";
            this.m_cmdBrowse.Size = new System.Drawing.Size(75, 23);
            this.m_cmdBrowse.TabIndex = 1;
            this.m_cmdBrowse.Text = "B&rowse...";
            // 
            // m_lblAvailableSize
            // 
            this.m_lblAvailableSize.Location = new System.Drawing.Point(159, 113);
            this.m_lblAvailableSize.Name = "m_lblAvailableSize";
            this.m_lblAvailableSize.Size = new System.Drawing.Size(34, 13);
            this.m_lblAvailableSize.TabIndex = 12;
            this.m_lblAvailableSize.Text = "<size>";
            // 
            // m_txtLocation
            // 
            this.m_txtLocation.Location = new System.Drawing.Point(18, 51);
            this.m_txtLocation.Name = "m_txtLocation";
            this.m_txtLocation.Size = new System.Drawing.Size(321, 20);
            this.m_txtLocation.TabIndex = 0;
            // 
            // m_lblSpaceAvailable
            // 
            this.m_lblSpaceAvailable.Location = new System.Drawing.Point(18, 113);
            this.m_lblSpaceAvailable.Name = "m_lblSpaceAvailable";
            this.m_lblSpaceAvailable.Size = new System.Drawing.Size(78, 13);
            this.m_lblSpaceAvailable.TabIndex = 11;
            this.m_lblSpaceAvailable.Text = "Space available:";
            // 
            // m_lblRequiredSize
            // 
            this.m_lblRequiredSize.Location = new System.Drawing.Point(159, 94);
            this.m_lblRequiredSize.Name = "m_lblRequiredSize";
            this.m_lblRequiredSize.Size = new System.Drawing.Size(34, 13);
            this.m_lblRequiredSize.TabIndex = 10;
            this.m_lblRequiredSize.Text = "<size>";
            // 
            // m_lblSpaceRequired
            // 
            this.m_lblSpaceRequired.Location = new System.Drawing.Point(18, 94);
            this.m_lblSpaceRequired.Name = "m_lblSpaceRequired";
            this.m_lblSpaceRequired.Size = new System.Drawing.Size(76, 13);
            this.m_lblSpaceRequired.TabIndex = 9;
            this.m_lblSpaceRequired.Text = "Space required:";
            // 
            // m_lblDestinationFolder
            // 
            this.m_lblDestinationFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDestinationFolder.Location = new System.Drawing.Point(18, 20);
            this.m_lblDestinationFolder.Name = "m_lblDestinationFolder";
            this.m_lblDestinationFolder.Size = new System.Drawing.Size(474, 13);
            this.m_lblDestinationFolder.TabIndex = 7;
            this.m_lblDestinationFolder.Text = "Please select a destination folder:";
            // 
            // m_wpRegistrationDetails
            // 
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblSkypeSupport1);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblEmailSupport1);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblRegistrationExplaned);
            this.m_wpRegistrationDetails.Controls.Add(this.m_rdgRegistrationMode);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblSkype);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblRegistrationInfo);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblVerifySerialNumber);
            this.m_wpRegistrationDetails.Controls.Add(this.m_picBusySN);
            this.m_wpRegistrationDetails.Controls.Add(this.m_cmdVerifySerialNumber);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lnkEmailSupport1);
            this.m_wpRegistrationDetails.Controls.Add(this.m_txtSerialNumber);
            this.m_wpRegistrationDetails.Controls.Add(this.m_lblSupport);
            this.m_wpRegistrationDetails.DescriptionText = "";
            this.m_wpRegistrationDetails.Name = "m_wpRegistrationDetails";
            this.m_wpRegistrationDetails.Size = new System.Drawing.Size(574, 344);
            this.m_wpRegistrationDetails.Text = "Registration Details";
            // 
            // m_lblSkypeSupport1
            // 
            this.m_lblSkypeSupport1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSkypeSupport1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSkypeSupport1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSkypeSupport1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSkypeSupport1.Location = new System.Drawing.Point(18, 328);
            this.m_lblSkypeSupport1.Name = "m_lblSkypeSupport1";
            this.m_lblSkypeSupport1.Size = new System.Drawing.Size(33, 13);
            this.m_lblSkypeSupport1.TabIndex = 93;
            this.m_lblSkypeSupport1.Text = "Skype:";
            // 
            // m_lblEmailSupport1
            // 
            this.m_lblEmailSupport1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblEmailSupport1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblEmailSupport1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblEmailSupport1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmailSupport1.Location = new System.Drawing.Point(18, 313);
            this.m_lblEmailSupport1.Name = "m_lblEmailSupport1";
            this.m_lblEmailSupport1.Size = new System.Drawing.Size(28, 13);
            this.m_lblEmailSupport1.TabIndex = 92;
            this.m_lblEmailSupport1.Text = "Email:";
            // 
            // m_lblRegistrationExplaned
            // 
            this.m_lblRegistrationExplaned.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblRegistrationExplaned.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRegistrationExplaned.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblRegistrationExplaned.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblRegistrationExplaned.Location = new System.Drawing.Point(40, 120);
            this.m_lblRegistrationExplaned.Name = "m_lblRegistrationExplaned";
            this.m_lblRegistrationExplaned.Size = new System.Drawing.Size(499, 26);
            this.m_lblRegistrationExplaned.TabIndex = 91;
            this.m_lblRegistrationExplaned.Text = "Please enter below the Serial Number that you received by email upon purchasing " +
                "and then click on \'Verify Serial Number\'.";
            // 
            // m_rdgRegistrationMode
            // 
            this.m_rdgRegistrationMode.EditValue = "0";
            this.m_rdgRegistrationMode.Location = new System.Drawing.Point(18, 71);
            this.m_rdgRegistrationMode.Name = "m_rdgRegistrationMode";
            this.m_rdgRegistrationMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_rdgRegistrationMode.Properties.Appearance.Options.UseBackColor = true;
            this.m_rdgRegistrationMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_rdgRegistrationMode.Properties.Columns = 1;
            this.m_rdgRegistrationMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "Trial"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "I have purchased a license")});
            this.m_rdgRegistrationMode.Size = new System.Drawing.Size(521, 50);
            this.m_rdgRegistrationMode.TabIndex = 88;
            // 
            // m_lblSkype
            // 
            this.m_lblSkype.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSkype.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSkype.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSkype.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSkype.Location = new System.Drawing.Point(62, 328);
            this.m_lblSkype.Name = "m_lblSkype";
            this.m_lblSkype.Size = new System.Drawing.Size(62, 13);
            this.m_lblSkype.TabIndex = 48;
            this.m_lblSkype.Text = "\'vendorsupport\'";
            // 
            // m_lblRegistrationInfo
            // 
            this.m_lblRegistrationInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblRegistrationInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRegistrationInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblRegistrationInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblRegistrationInfo.Location = new System.Drawing.Point(18, 12);
            this.m_lblRegistrationInfo.Name = "m_lblRegistrationInfo";
            this.m_lblRegistrationInfo.Size = new System.Drawing.Size(521, 13);
            this.m_lblRegistrationInfo.TabIndex = 46;
            this.m_lblRegistrationInfo.Text = "This wizard allows you to install {0} components or to upgrade a previous instal" +
                "lation.\r\n";
            // 
            // m_lblVerifySerialNumber
            // 
            this.m_lblVerifySerialNumber.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblVerifySerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblVerifySerialNumber.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblVerifySerialNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblVerifySerialNumber.Location = new System.Drawing.Point(40, 178);
            this.m_lblVerifySerialNumber.Name = "m_lblVerifySerialNumber";
            this.m_lblVerifySerialNumber.Size = new System.Drawing.Size(499, 13);
            this.m_lblVerifySerialNumber.TabIndex = 43;
            this.m_lblVerifySerialNumber.Text = "Thank you for your patience.";
            // 
            // m_picBusySN
            // 
            this.m_picBusySN.ErrorImage = null;
            this.m_picBusySN.Image = ((System.Drawing.Image)(resources.GetObject("m_picBusySN.Image")));
            this.m_picBusySN.InitialImage = null;
            this.m_picBusySN.Location = new System.Drawing.Point(468, 155);
            this.m_picBusySN.Name = "m_picBusySN";
            this.m_picBusySN.Size = new System.Drawing.Size(16, 16);
            this.m_picBusySN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picBusySN.TabIndex = 41;
            this.m_picBusySN.TabStop = false;
            // 
            // m_cmdVerifySerialNumber
            // 
            this.m_cmdVerifySerialNumber.Location = new System.Drawing.Point(338, 151);
            this.m_cmdVerifySerialNumber.Name = "m_cmdVerifySerialNumber";
            this.m_cmdVerifySerialNumber.Size = new System.Drawing.Size(124, 23);
            this.m_cmdVerifySerialNumber.TabIndex = 24;
            this.m_cmdVerifySerialNumber.Text = "Verify Serial Number";
            // 
            // m_lnkEmailSupport1
            // 
            this.m_lnkEmailSupport1.EditValue = "support@vendor.example";
            this.m_lnkEmailSupport1.Location = new System.Drawing.Point(62, 310);
            this.m_lnkEmailSupport1.Name = "m_lnkEmailSupport1";
            this.m_lnkEmailSupport1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lnkEmailSupport1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lnkEmailSupport1.Properties.Appearance.Options.UseBackColor = true;
            this.m_lnkEmailSupport1.Properties.Appearance.Options.UseFont = true;
            this.m_lnkEmailSupport1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_lnkEmailSupport1.Size = new System.Drawing.Size(238, 18);
            this.m_lnkEmailSupport1.TabIndex = 35;
            this.m_lnkEmailSupport1.TabStop = false;
            // 
            // m_txtSerialNumber
            // 
            this.m_txtSerialNumber.Location = new System.Drawing.Point(40, 152);
            this.m_txtSerialNumber.Name = "m_txtSerialNumber";
            this.m_txtSerialNumber.Size = new System.Drawing.Size(292, 20);
            this.m_txtSerialNumber.TabIndex = 23;
            // 
            // m_lblSupport
            // 
            this.m_lblSupport.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSupport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSupport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSupport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSupport.Location = new System.Drawing.Point(18, 298);
            this.m_lblSupport.Name = "m_lblSupport";
            this.m_lblSupport.Size = new System.Drawing.Size(308, 13);
            this.m_lblSupport.TabIndex = 27;
            this.m_lblSupport.Text = "If you need assistance with the setup process please contact us";
            // 
            // m_wpTrialDetails
            // 
            this.m_wpTrialDetails.Controls.Add(this.m_lblSkypeSupport3);
            this.m_wpTrialDetails.Controls.Add(this.m_lblEmailSupport3);
            this.m_wpTrialDetails.Controls.Add(this.m_lblSkype3);
            this.m_wpTrialDetails.Controls.Add(this.m_picSubmitTrial);
            this.m_wpTrialDetails.Controls.Add(this.m_rdgTrialAccountExist);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialName);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialLastName);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialFirstName);
            this.m_wpTrialDetails.Controls.Add(this.labelControl3);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialStatus);
            this.m_wpTrialDetails.Controls.Add(this.m_cmdSubmitTrial);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialVerifyPwd);
            this.m_wpTrialDetails.Controls.Add(this.m_txtTrialPasswordConfirm);
            this.m_wpTrialDetails.Controls.Add(this.m_txtTrialLastName);
            this.m_wpTrialDetails.Controls.Add(this.m_txtTrialFirstName);
            this.m_wpTrialDetails.Controls.Add(this.m_lnkEmailSupport3);
            this.m_wpTrialDetails.Controls.Add(this.m_lblSupport3);
            this.m_wpTrialDetails.Controls.Add(this.m_txtTrialPassword);
            this.m_wpTrialDetails.Controls.Add(this.m_txtTrialEmail);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialDetails);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialRassword);
            this.m_wpTrialDetails.Controls.Add(this.m_lblTrialEmail);
            this.m_wpTrialDetails.DescriptionText = "Register your trial license";
            this.m_wpTrialDetails.Name = "m_wpTrialDetails";
            this.m_wpTrialDetails.Size = new System.Drawing.Size(574, 344);
            this.m_wpTrialDetails.Text = "Your Details";
            // 
            // m_lblSkypeSupport3
            // 
            this.m_lblSkypeSupport3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSkypeSupport3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSkypeSupport3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSkypeSupport3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSkypeSupport3.Location = new System.Drawing.Point(18, 328);
            this.m_lblSkypeSupport3.Name = "m_lblSkypeSupport3";
            this.m_lblSkypeSupport3.Size = new System.Drawing.Size(33, 13);
            this.m_lblSkypeSupport3.TabIndex = 95;
            this.m_lblSkypeSupport3.Text = "Skype:";
            // 
            // m_lblEmailSupport3
            // 
            this.m_lblEmailSupport3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblEmailSupport3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblEmailSupport3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblEmailSupport3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmailSupport3.Location = new System.Drawing.Point(18, 313);
            this.m_lblEmailSupport3.Name = "m_lblEmailSupport3";
            this.m_lblEmailSupport3.Size = new System.Drawing.Size(28, 13);
            this.m_lblEmailSupport3.TabIndex = 94;
            this.m_lblEmailSupport3.Text = "Email:";
            // 
            // m_lblSkype3
            // 
            this.m_lblSkype3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSkype3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSkype3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSkype3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSkype3.Location = new System.Drawing.Point(62, 328);
            this.m_lblSkype3.Name = "m_lblSkype3";
            this.m_lblSkype3.Size = new System.Drawing.Size(80, 13);
            this.m_lblSkype3.TabIndex = 90;
            this.m_lblSkype3.Text = "or on Skype with ";
            // 
            // m_picSubmitTrial
            // 
            this.m_picSubmitTrial.ErrorImage = null;
            this.m_picSubmitTrial.Image = ((System.Drawing.Image)(resources.GetObject("m_picSubmitTrial.Image")));
            this.m_picSubmitTrial.InitialImage = null;
            this.m_picSubmitTrial.Location = new System.Drawing.Point(437, 223);
            this.m_picSubmitTrial.Name = "m_picSubmitTrial";
            this.m_picSubmitTrial.Size = new System.Drawing.Size(16, 16);
            this.m_picSubmitTrial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picSubmitTrial.TabIndex = 88;
            this.m_picSubmitTrial.TabStop = false;
            this.m_picSubmitTrial.Visible = false;
            // 
            // m_rdgTrialAccountExist
            // 
            this.m_rdgTrialAccountExist.EditValue = "0";
            this.m_rdgTrialAccountExist.Location = new System.Drawing.Point(13, 50);
            this.m_rdgTrialAccountExist.Name = "m_rdgTrialAccountExist";
            this.m_rdgTrialAccountExist.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_rdgTrialAccountExist.Properties.Appearance.Options.UseBackColor = true;
            this.m_rdgTrialAccountExist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_rdgTrialAccountExist.Properties.Columns = 2;
            this.m_rdgTrialAccountExist.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "New registration"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "I have registered before")});
            this.m_rdgTrialAccountExist.Size = new System.Drawing.Size(521, 31);
            this.m_rdgTrialAccountExist.TabIndex = 87;
            // 
            // m_lblTrialName
            // 
            this.m_lblTrialName.Location = new System.Drawing.Point(18, 171);
            this.m_lblTrialName.Name = "m_lblTrialName";
            this.m_lblTrialName.Size = new System.Drawing.Size(31, 13);
            this.m_lblTrialName.TabIndex = 86;
            this.m_lblTrialName.Text = "Name:";
            // 
            // m_lblTrialLastName
            // 
            this.m_lblTrialLastName.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialLastName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.m_lblTrialLastName.Location = new System.Drawing.Point(319, 191);
            this.m_lblTrialLastName.Name = "m_lblTrialLastName";
            this.m_lblTrialLastName.Size = new System.Drawing.Size(44, 11);
            this.m_lblTrialLastName.TabIndex = 85;
            this.m_lblTrialLastName.Text = "Last Name";
            // 
            // m_lblTrialFirstName
            // 
            this.m_lblTrialFirstName.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialFirstName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.m_lblTrialFirstName.Location = new System.Drawing.Point(157, 191);
            this.m_lblTrialFirstName.Name = "m_lblTrialFirstName";
            this.m_lblTrialFirstName.Size = new System.Drawing.Size(46, 11);
            this.m_lblTrialFirstName.TabIndex = 84;
            this.m_lblTrialFirstName.Text = "First Name";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl3.Location = new System.Drawing.Point(273, 115);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(116, 13);
            this.labelControl3.TabIndex = 83;
            this.labelControl3.Text = "(* at least 5 characters)";
            // 
            // m_lblTrialStatus
            // 
            this.m_lblTrialStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrialStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblTrialStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTrialStatus.Location = new System.Drawing.Point(18, 248);
            this.m_lblTrialStatus.Name = "m_lblTrialStatus";
            this.m_lblTrialStatus.Size = new System.Drawing.Size(539, 13);
            this.m_lblTrialStatus.TabIndex = 82;
            this.m_lblTrialStatus.Text = "Registration completed. To continue, click Next.";
            this.m_lblTrialStatus.Visible = false;
            // 
            // m_cmdSubmitTrial
            // 
            this.m_cmdSubmitTrial.Location = new System.Drawing.Point(327, 219);
            this.m_cmdSubmitTrial.Name = "m_cmdSubmitTrial";
            this.m_cmdSubmitTrial.Size = new System.Drawing.Size(104, 23);
            this.m_cmdSubmitTrial.TabIndex = 77;
            this.m_cmdSubmitTrial.Text = "Verify";
            // 
            // m_lblTrialVerifyPwd
            // 
            this.m_lblTrialVerifyPwd.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrialVerifyPwd.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialVerifyPwd.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblTrialVerifyPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTrialVerifyPwd.Location = new System.Drawing.Point(18, 143);
            this.m_lblTrialVerifyPwd.Name = "m_lblTrialVerifyPwd";
            this.m_lblTrialVerifyPwd.Size = new System.Drawing.Size(84, 13);
            this.m_lblTrialVerifyPwd.TabIndex = 79;
            this.m_lblTrialVerifyPwd.Text = "Verify Password:";
            // 
            // m_txtTrialPasswordConfirm
            // 
            this.m_txtTrialPasswordConfirm.Location = new System.Drawing.Point(115, 140);
            this.m_txtTrialPasswordConfirm.Name = "m_txtTrialPasswordConfirm";
            this.m_txtTrialPasswordConfirm.Properties.PasswordChar = '●';
            this.m_txtTrialPasswordConfirm.Size = new System.Drawing.Size(152, 20);
            this.m_txtTrialPasswordConfirm.TabIndex = 74;
            // 
            // m_txtTrialLastName
            // 
            this.m_txtTrialLastName.Location = new System.Drawing.Point(273, 168);
            this.m_txtTrialLastName.Name = "m_txtTrialLastName";
            this.m_txtTrialLastName.Properties.MaxLength = 50;
            this.m_txtTrialLastName.Size = new System.Drawing.Size(158, 20);
            this.m_txtTrialLastName.TabIndex = 76;
            // 
            // m_txtTrialFirstName
            // 
            this.m_txtTrialFirstName.Location = new System.Drawing.Point(115, 168);
            this.m_txtTrialFirstName.Name = "m_txtTrialFirstName";
            this.m_txtTrialFirstName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_txtTrialFirstName.Properties.MaxLength = 50;
            this.m_txtTrialFirstName.Size = new System.Drawing.Size(152, 20);
            this.m_txtTrialFirstName.TabIndex = 75;
            // 
            // m_lnkEmailSupport3
            // 
            this.m_lnkEmailSupport3.EditValue = "support@vendor.example";
            this.m_lnkEmailSupport3.Location = new System.Drawing.Point(62, 311);
            this.m_lnkEmailSupport3.Name = "m_lnkEmailSupport3";
            this.m_lnkEmailSupport3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lnkEmailSupport3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lnkEmailSupport3.Properties.Appearance.Options.UseBackColor = true;
            this.m_lnkEmailSupport3.Properties.Appearance.Options.UseFont = true;
            this.m_lnkEmailSupport3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_lnkEmailSupport3.Size = new System.Drawing.Size(222, 18);
            this.m_lnkEmailSupport3.TabIndex = 78;
            this.m_lnkEmailSupport3.TabStop = false;
            // 
            // m_lblSupport3
            // 
            this.m_lblSupport3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSupport3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSupport3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblSupport3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSupport3.Location = new System.Drawing.Point(18, 297);
            this.m_lblSupport3.Name = "m_lblSupport3";
            this.m_lblSupport3.Size = new System.Drawing.Size(375, 13);
            this.m_lblSupport3.TabIndex = 80;
            this.m_lblSupport3.Text = "If you need assistance with the setup process please contact us by writing to:";
            // 
            // m_txtTrialPassword
            // 
            this.m_txtTrialPassword.Location = new System.Drawing.Point(115, 112);
            this.m_txtTrialPassword.Name = "m_txtTrialPassword";
            this.m_txtTrialPassword.Properties.PasswordChar = '●';
            this.m_txtTrialPassword.Size = new System.Drawing.Size(152, 20);
            this.m_txtTrialPassword.TabIndex = 73;
            // 
            // m_txtTrialEmail
            // 
            this.m_txtTrialEmail.Location = new System.Drawing.Point(115, 84);
            this.m_txtTrialEmail.Name = "m_txtTrialEmail";
            this.m_txtTrialEmail.Size = new System.Drawing.Size(314, 20);
            this.m_txtTrialEmail.TabIndex = 72;
            // 
            // m_lblTrialDetails
            // 
            this.m_lblTrialDetails.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrialDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblTrialDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTrialDetails.Location = new System.Drawing.Point(18, 3);
            this.m_lblTrialDetails.Name = "m_lblTrialDetails";
            this.m_lblTrialDetails.Size = new System.Drawing.Size(539, 26);
            this.m_lblTrialDetails.TabIndex = 71;
            this.m_lblTrialDetails.Text = "Please provide login information for {ProductName}.\r\nThis will create a default " +
                "account with our email and password as login credentials.";
            // 
            // m_lblTrialRassword
            // 
            this.m_lblTrialRassword.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrialRassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialRassword.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblTrialRassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTrialRassword.Location = new System.Drawing.Point(18, 115);
            this.m_lblTrialRassword.Name = "m_lblTrialRassword";
            this.m_lblTrialRassword.Size = new System.Drawing.Size(84, 13);
            this.m_lblTrialRassword.TabIndex = 70;
            this.m_lblTrialRassword.Text = "Password:";
            // 
            // m_lblTrialEmail
            // 
            this.m_lblTrialEmail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrialEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTrialEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_lblTrialEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTrialEmail.Location = new System.Drawing.Point(18, 87);
            this.m_lblTrialEmail.Name = "m_lblTrialEmail";
            this.m_lblTrialEmail.Size = new System.Drawing.Size(84, 13);
            this.m_lblTrialEmail.TabIndex = 69;
            this.m_lblTrialEmail.Text = "Email:";
            // 
            // m_timerMovie
            // 
            this.m_timerMovie.Interval = 10000;
            // 
            // frmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 489);
            this.Controls.Add(this.m_wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InfoFlo Setup";
            ((System.ComponentModel.ISupportInitialize)(this.m_wizardControl)).EndInit();
            this.m_wizardControl.ResumeLayout(false);
            this.m_wpWelcome.ResumeLayout(false);
            this.m_wpWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            this.m_wpCompletion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picShortcut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picIcon)).EndInit();
            this.m_wpLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chkLicense.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLicense.Properties)).EndInit();
            this.m_wpComponents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chkComponentsList)).EndInit();
            this.m_wpProgress.ResumeLayout(false);
            this.m_wpProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picMovie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBusy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).EndInit();
            this.m_wpLocation.ResumeLayout(false);
            this.m_wpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLocation.Properties)).EndInit();
            this.m_wpRegistrationDetails.ResumeLayout(false);
            this.m_wpRegistrationDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdgRegistrationMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBusySN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lnkEmailSupport1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSerialNumber.Properties)).EndInit();
            this.m_wpTrialDetails.ResumeLayout(false);
            this.m_wpTrialDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSubmitTrial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdgTrialAccountExist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialPasswordConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lnkEmailSupport3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTrialEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the folder text exactly as typed or chosen, with no trimming. The progress page
		/// passes it to the installer.
		/// </summary>
		public string TargetDir
		{
			get
			{
				return m_txtLocation.Text;
			}
		}

		/// <summary>
		/// Builds a fresh array from the dictionary values on each call, so callers get a snapshot.
		/// Element order follows the dictionary's enumeration, not necessarily the list positions.
		/// </summary>
		public ComponentInfo[] Components
		{
			get
			{
				ComponentInfo[] items = new ComponentInfo[m_selectedComponents.Values.Count];
				int index = 0;
				foreach (ComponentInfo info in m_selectedComponents.Values)
				{
					items[index] = info;
					index++;
				}
				return items;
			}
		}

		private void hyperLinkEmailSupport_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Prefixes the mailto: scheme when the link value lacks it, compared
			// case-insensitively, so the value is opened as a mail address; a value already
			// starting with MAILTO: is left unchanged.
			if (!(e.EditValue).ToString().ToLower().StartsWith("mailto:"))
			{
				e.EditValue = "mailto:" + e.EditValue;
			}
		}

		#region Image(s) movie
		private void InitControls()
		{
            // Language resources live in a Language folder under Constants.ResourceDir. The
            // service must be initialized first because every text below comes from
            // LanguageService.GetString.
            string baseDirectoryLanguage = Constants.ResourceDir +
                                           Path.DirectorySeparatorChar + "Language";

            //Initialize the language pack
            LanguageService.Initialize("StringResources.resources", baseDirectoryLanguage);
            
            // InitInstallation sets m_SN and m_hideLocation, which are read later in this method.
            // The component objects must exist before any verification handler touches them.
            InitInstallation();
            InitClientComponent();
            InitServerComponent();
            InitPrinterComponent();

            // Loaded before the progress-page setup further down, which hides the slideshow when
            // no frames were found.
            LoadImages();

			// Set to wizard style
			m_wizardControl.AllowTransitionAnimation = true;

			m_wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.Wizard97;

			// Register Page
			m_wpRegistrationDetails.Text = LanguageService.GetString("Wizard.frmMain.m_wpRegistrationSN.Text");
			m_wpRegistrationDetails.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpRegistrationSN.Description");

			// Trial Page
			m_wpTrialDetails.Text = LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.Text");
			m_wpTrialDetails.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.Description");

			// Components page
			m_wpComponents.Text = LanguageService.GetString("Wizard.frmMain.m_wpComponents.Text");
			m_wpComponents.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpComponents.Description");

			// License page
			m_wpLicense.Text = LanguageService.GetString("Wizard.frmMain.m_wpLicense.Text");
			m_wpLicense.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpLicense.Description");

			// Folder Page
			m_wpLocation.Text = LanguageService.GetString("Wizard.frmMain.m_wpLocation.Text");
			m_wpLocation.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpLocation.Description");

			// Install Page
			m_wpProgress.Text = LanguageService.GetString("Wizard.frmMain.m_wpProgress.Text");
			m_wpProgress.DescriptionText = LanguageService.GetString("Wizard.frmMain.m_wpProgress.Description");

			// Support text
			m_lblSupport.Text = LanguageService.GetString("Wizard.frmMain.EmailSupport.Text");
			m_lblSupport3.Text = LanguageService.GetString("Wizard.frmMain.EmailSupport.Text");

			// Support email
			m_lnkEmailSupport1.Text = LanguageService.GetString("Wizard.frmMain.EmailSupport.Email");
			m_lnkEmailSupport3.Text = LanguageService.GetString("Wizard.frmMain.EmailSupport.Email");


			// skype support label
			m_lblSkype.Text = LanguageService.GetString("Wizard.frmMain.SkypeSupport.Text");
			m_lblSkype3.Text = LanguageService.GetString("Wizard.frmMain.SkypeSupport.Text");

			m_lblSkypeSupport1.Text = LanguageService.GetString(@"Wizard.frmMain.SkypeSupportLabel.Text");
			m_lblSkypeSupport3.Text = LanguageService.GetString(@"Wizard.frmMain.SkypeSupportLabel.Text");

			m_lblEmailSupport1.Text = LanguageService.GetString(@"Wizard.frmMain.EmailSupportLabel.Text");
			m_lblEmailSupport3.Text = LanguageService.GetString(@"Wizard.frmMain.EmailSupportLabel.Text");

			// The product name is substituted into the localized setup title, which also becomes
			// the form caption and the welcome page title.
			m_wizardControl.Text = string.Format(LanguageService.GetString("Wizard.frmMain.Setup"),
                                                 Constants.ProductName);
			Text = m_wizardControl.Text;
			m_wizardControl.FinishText = LanguageService.GetString("Wizard.frmMain.m_wizardControl.Finish");

			// The dealer icon is taken from the working directory. LoadDealerImage returns null
			// when the file is absent, and that result is assigned as it is.
			Icon = (Icon)LoadDealerImage(Constants.Icon, false);

			// The logo falls back to the built-in splash image when no dealer logo file exists.
			var logo = (Bitmap)LoadDealerImage(Constants.LogoFile, true);
			m_picLogo.Image = logo ?? Properties.Resources.Splash;
			m_picLogo.BringToFront();
			m_wizardControl.BringToFront();

			m_wpWelcome.Text = m_wizardControl.Text;
			m_wpWelcome.ProceedText = LanguageService.GetString("Wizard.frmMain.m_wpWelcome.Proceed");
			m_wpWelcome.IntroductionText = LanguageService.GetString("Wizard.frmMain.m_wpWelcome.IntroductuionText");

            //Registration
            m_rdgRegistrationMode.Properties.Items.Clear();
            // The designer items are replaced with localized ones. Handlers read SelectedIndex (0
            // for trial, 1 for purchased license), not the item values.
            m_rdgRegistrationMode.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, LanguageService.GetString("Wizard.m_wpRegistration.Trial")));
            m_rdgRegistrationMode.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, LanguageService.GetString("Wizard.m_wpRegistration.Registered")));
            m_rdgRegistrationMode.SelectedIndex = 0;

			m_lblRegistrationInfo.Text = string.Format(LanguageService.GetString("Wizard.m_wpRegistration.m_lblRegistrationInfo"), Constants.ProductName);
            
            //Keep from previus version.
			m_lblRegistrationExplaned.Text = LanguageService.GetString("Wizard.m_wpRegistration.m_lblRegistrationExplaned");
			// The serial-number controls start hidden and disabled. m_rdgRegistrationMode_Click
			// shows them when the purchased-license option is chosen; meanwhile the page may
			// advance because trial is selected.
			m_lblRegistrationExplaned.Visible = false;
			m_txtSerialNumber.Visible = false;
			m_cmdVerifySerialNumber.Visible = false;
			m_txtSerialNumber.Enabled = false;
			m_wpRegistrationDetails.AllowNext = true;
			m_cmdVerifySerialNumber.Text = LanguageService.GetString("Wizard.frmMain.m_wpRegisteredSN.m_cmdVerifySerialNumber");
			m_picBusySN.Visible = false;
			m_cmdVerifySerialNumber.Enabled = false;
			m_lblVerifySerialNumber.Visible = false;

			// A previously stored serial pre-selects the purchased-license path. Handlers are not
			// attached yet, so both are called directly: one shows the serial controls, the other
			// enables the verify button for the pre-filled text.
			if (!string.IsNullOrEmpty(m_SN))
			{
				m_txtSerialNumber.Text = m_SN;
				m_rdgRegistrationMode.SelectedIndex = 1;
				m_lblRegistrationExplaned.Text = LanguageService.GetString("Wizard.m_wpRegistration.m_lblRegistrationExplaned2");
				m_rdgRegistrationMode_Click(this, null);
				m_txtSerialNumber_EditValueChanged(this, null);
			}

			//Trial registratoin details
			m_lblTrialDetails.Text = string.Format(LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.m_lblTrialDetails"), Constants.ProductName);
				m_lblTrialEmail.Text = LanguageService.GetString("Wizard.frmMain.Email");
				m_lblTrialRassword.Text = LanguageService.GetString("Wizard.frmMain.Password");
			m_lblTrialVerifyPwd.Text = LanguageService.GetString("Wizard.frmMain.VerifyPassword");
			
            m_lblTrialName.Text = LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.m_lblTrialName");
			m_cmdSubmitTrial.Text = LanguageService.GetString("Wizard.frmMain.Submit");
			m_lblTrialFirstName.Text = LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.m_lblTrialFirstName");
			m_lblTrialLastName.Text = LanguageService.GetString("Wizard.frmMain.m_wpTrialDetails.m_lblTrialLastName");
			
			// Stays locked until SetVerifyResultTrial succeeds. The components page, set below, is
			// likewise locked until InitComponentsList adds at least one item.
			m_wpTrialDetails.AllowNext = false;

			//Hide server components
			//Keep from previus version.
			m_wpComponents.AllowNext = false;
			m_lblServerAlreadyInstalled.Visible = false;
			m_lblServerAlreadyInstalled.Text = LanguageService.GetString("Wizard.frmMain.m_wpComponents.m_lblServerAlreadyInstalled.Text");

			//License Page
			m_wpLicense.AllowNext = false;
            // DescriptionText is set again here with the product name, replacing the value
            // assigned earlier from the m_wpLicense.Description key.
            m_wpLicense.DescriptionText = string.Format(LanguageService.GetString("Wizard.frmMain.m_wpLicense.DescriptionText"), Constants.ProductName);
            m_wpLicense.Text = LanguageService.GetString("Wizard.frmMain.m_wpLicense.Text");
            
			m_chkLicense.Properties.Caption = LanguageService.GetString("Wizard.frmMain.m_chkLicense.Properties.Caption");

			//Load license information.
			string location = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The license text is read from License.txt beside the executing assembly. If the file
			// is missing, the memo stays empty and the page can still be passed by ticking the
			// box.
			string filename = Path.Combine(location, "License.txt");
			if (System.IO.File.Exists(filename))
			{
				using (var reader = new System.IO.StreamReader(filename))
				{
					m_txtLicense.Text = reader.ReadToEnd();

					// Moves the caret to the start so the memo shows the top of the text after
					// loading.
					m_txtLicense.SelectionStart = 0;
					m_txtLicense.ScrollToCaret();
				}
			}

			// Target Locaiton Page
			m_lblDestinationFolder.Text = LanguageService.GetString("Wizard.frmMain.m_wpLocation.m_lblDestinationFolder");
			m_lblInstall1.Text = LanguageService.GetString("Wizard.frmMain.m_wpLocation.m_lblInstall1");
			m_lblInstall2.Text = LanguageService.GetString("Wizard.frmMain.m_wpLocation.m_lblInstall2");
			m_lblInstall3.Text = LanguageService.GetString("Wizard.frmMain.m_wpLocation.m_lblInstall3");
			m_lblSpaceRequired.Text = LanguageService.GetString("Wizard.frmMain.m_lblSpaceRequired.Text");
			m_lblSpaceAvailable.Text = LanguageService.GetString("Wizard.frmMain.m_lblSpaceAvailable.Text");
			m_cmdBrowse.Text = LanguageService.GetString("Wizard.frmMain.m_cmdBrowse.Text");

			// The dialog and the text box share the default installation path. The Leave handler
			// is called directly to validate it, which creates the folder if it does not exist,
			// and to show the free space.
			m_folderBrowserDialog.SelectedPath = Helper.GetInstallationPath();
			m_txtLocation.Text = m_folderBrowserDialog.SelectedPath;
			m_txtLocation_Leave(m_txtLocation, null);

			// Install
			m_wpProgress.AllowBack = false;
			m_wpProgress.AllowNext = false;
			// Without frames the slideshow is hidden and the timer is never started. Otherwise
			// frame 0 is shown and Tag = 1 marks the next frame for m_timerMovie_Tick.
			if (m_images == null || m_images.Count == 0)
				m_picMovie.Visible = false;
			else
			{
				m_picMovie.Image = (Bitmap)m_images[0];
				m_picMovie.Tag = 1;
			}

			// Completion
			m_lblError.Visible = false;
			m_wpCompletion.ProceedText = LanguageService.GetString("Wizard.frmMain.m_wpCompletion.Proceed");

			m_wpCompletion.Text = LanguageService.GetString("Wizard.frmMain.m_wpCompletion.Text");
		}

		/// <summary>
		/// Attaches every handler after setup, so none of them fire for values assigned in
		/// InitControls. The installer events are subscribed on the shared singleton.
		/// </summary>
		private void InitEvents()
		{
			// Register
			m_rdgRegistrationMode.SelectedIndexChanged += m_rdgRegistrationMode_Click;
			m_lnkEmailSupport1.OpenLink += hyperLinkEmailSupport_OpenLink;
			m_lnkEmailSupport3.OpenLink += hyperLinkEmailSupport_OpenLink;
			m_cmdVerifySerialNumber.Click += m_cmdVerifySerialNumber_Click;
			m_txtSerialNumber.EditValueChanged += m_txtSerialNumber_EditValueChanged;

			// Trial Registration
			m_rdgTrialAccountExist.SelectedIndexChanged += m_rdgTrialAccountExist_Click;
			m_cmdSubmitTrial.Click += m_cmdSubmitTrial_Click;

			// Component List
			m_chkComponentsList.SelectedIndexChanged += m_chkComponentsList_SelectedIndexChanged;
			m_chkComponentsList.ItemCheck += m_chkComponentsList_ItemCheck;

			// License
			m_chkLicense.CheckedChanged += m_chkLicense_CheckedChanged;

			// Target Location
			m_cmdBrowse.Click += m_cmdBrowse_Click;
			m_txtLocation.Leave += m_txtLocation_Leave;

			// All
			m_timerMovie.Tick += m_timerMovie_Tick;
			// Changing decides which page to land on; Changed runs the entry actions of each page,
			// including starting the installation.
			m_wizardControl.SelectedPageChanging += m_wizardControl_SelectedPageChanging;
			m_wizardControl.SelectedPageChanged += m_wizardControl_SelectedPageChanged;
			m_wizardControl.CancelClick += m_wizardControl_CancelClick;
			m_wizardControl.FinishClick += m_wizardControl_FinishClick;
			// Finish and Cancel both call Close, so this FormClosing handler is the one place that
			// asks for exit confirmation.
			FormClosing += frmWizard_FormClosing;

			//Process to install
			m_manager.OnProgress += m_manager_OnProgress;
			m_manager.OnComplete += m_manager_OnComplete;
		}

		private void InitValidation()
		{
			// In manual mode, rules run only when Validate is called for a control, as the verify
			// and submit buttons do.
			m_dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;

			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			conditionValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorText = LanguageService.GetString("Wizard.frmMain.Validate.EmptyText");
			conditionValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

			// Shared by both password boxes; the length check itself is inside
			// PasswordValidationRule.
			PasswordValidationRule passwordRule = new PasswordValidationRule();
            passwordRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            passwordRule.ErrorText = LanguageService.GetString("Wizard.frmMain.Validate.PasswordLength.Text");

            m_dxValidationProvider.SetValidationRule(m_txtSerialNumber, conditionValidationRule);
			m_dxValidationProvider.SetValidationRule(m_txtTrialEmail, conditionValidationRule);
			m_dxValidationProvider.SetValidationRule(m_txtTrialPassword, passwordRule);
			m_dxValidationProvider.SetValidationRule(m_txtTrialPasswordConfirm, passwordRule);
			m_dxValidationProvider.SetValidationRule(m_txtTrialFirstName, conditionValidationRule);
			m_dxValidationProvider.SetValidationRule(m_txtTrialLastName, conditionValidationRule);

			DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule compareRule = new DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule();
			compareRule.Control = m_txtTrialPassword;
			compareRule.CompareControlOperator = DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator.Equals;
			compareRule.ErrorText = LanguageService.GetString("Wizard.frmMain.Validate.Password.Text");
			compareRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

            // Validating the confirm box compares its value with the password box using this
            // equality rule.
            m_dxValidationProvider.SetValidationRule(m_txtTrialPasswordConfirm, compareRule);
		}

		private void InitInstallation()
		{
			// Clears any earlier license result; SetVerifyNoActivationSerialNumberResult sets it
			// again.
			m_licenseInfo = null;
			Constants.InitServerInstallFolder();
			// A detected server installation later causes the folder page to be skipped.
			m_hideLocation = Helper.IsServerInstalled();
			m_txtLocation.Text = Helper.GetInstallationPath();
			m_SN = Helper.GetSerialNumber();
		}

		#region Event handler(s)

		private void m_timerMovie_Tick(object sender, EventArgs e)
		{
			SuspendLayout();
			if (m_picMovie.Visible && m_images.Count > 0)
			{
				// Tag holds the next frame index and wraps to 0 past the end. With 3 frames, the
				// shown indices run 0 (set in InitControls), 1, 2, 0, 1, and so on, one per 10000
				// ms timer interval set in the designer.
				int current = (int)m_picMovie.Tag;
				if (current >= m_images.Count) current = 0;
				m_picMovie.Image = (Bitmap)m_images[current];
				m_picMovie.Tag = current + 1;
			}
			ResumeLayout();
		}

		private void m_wizardControl_FinishClick(object sender, CancelEventArgs e)
		{
            Close();
		}

		private void m_wizardControl_CancelClick(object sender, CancelEventArgs e)
		{
            Close();
		}

		private void frmWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Once the completion page is reached, the form closes without asking. Before that,
			// answering No cancels the close, which also keeps a Finish or Cancel click from
			// closing the wizard.
			if (m_isFinished) return;

			string statusMsg = LanguageService.GetString("Wizard.frmMain.ExitMessageText");
			string statusTitle = LanguageService.GetString("Wizard.frmMain.ExitMessageTitle");
            if (PELDEBEXMessageBox.Show(this, statusMsg, statusTitle, MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.No)
				e.Cancel = true;
		}

		private void m_manager_OnComplete(object sender, string key, CompleteEventArgs e)
		{
			// Installer events may arrive on another thread. BeginInvoke queues the handler on the
			// UI thread without blocking the installer, while a call already on the UI thread runs
			// directly.
			if (InvokeRequired)
			{
				if (m_complete == null)
					m_complete = InstallCompleted;
				BeginInvoke(m_complete, sender, key, e);
			}
			else
				InstallCompleted(sender, key, e);
		}

		private void m_manager_OnProgress(object sender, string key, ProgressEventArgs e)
		{
			// Uses the same marshalling as completion. Because BeginInvoke does not wait, each
			// update is applied later on the UI thread.
			if (InvokeRequired)
			{
				if (m_progress == null)
					m_progress = InstallProgress;
				BeginInvoke(m_progress, sender, key, e);
			}
			else
				InstallProgress(sender, key, e);
		}

		private void InstallProgress(object sender, string key, ProgressEventArgs e)
		{
			// e.Current is written straight to the bar and e.Message to the label;
			// InstallCompleted later forces the bar to 100.
			m_progressBar.EditValue = e.Current;
			m_lblProgress.Text = e.Message;
		}

		private void InstallCompleted(object sender, string key, CompleteEventArgs e)
		{
			// Only now is Next allowed to the completion page. Back and Cancel are turned off, so
			// the finished install cannot be backed out of from this page.
			m_progressBar.EditValue = 100;
			m_lblProgress.Text = LanguageService.GetString("Wizard.frmMain.InstallComplete");

			m_picBusy.Visible = false;
			m_wpProgress.AllowBack = false;
			m_wpProgress.AllowNext = true;
			m_wpProgress.AllowCancel = false;
		}

		private void m_txtLocation_Leave(object sender, System.EventArgs e)
		{
			// Check exits
			try
			{
				// An existing folder allows Next. A missing folder is created on the spot, so
				// leaving the box or browsing can create directories. Any exception, such as an
				// invalid path or denied access, is logged and blocks Next.
				if (Directory.Exists(m_txtLocation.Text))
					m_wpLocation.AllowNext = true;
				else
				{
					DirectoryInfo info = Directory.CreateDirectory(m_txtLocation.Text);
					m_wpLocation.AllowNext = info.Exists;
				}
			}
			catch (Exception ex)
			{
				m_logger.Error("Error check target path exits.", ex);
				m_wpLocation.AllowNext = false;
			}

			// Int64.MinValue marks that the free space could not be read.
			long lFree = Int64.MinValue;
			try
			{
				string sRoot = Path.GetPathRoot(m_txtLocation.Text);
				if (!String.IsNullOrEmpty(sRoot))
				{
					// Only the first character of the root is used as the drive letter; for
					// example, root C:\ gives drive C. Any failure reading the drive is logged and
					// leaves the size unknown.
					string sDrive = sRoot.Substring(0, 1);
					var info = new DriveInfo(sDrive);
					lFree = info.AvailableFreeSpace;
				}
			}
			catch (Exception ex)
			{
				m_logger.Error("Error on get available free space", ex);
			}
            // FormatSize turns the byte count into the displayed text; an unread value shows
            // "(unknown)".
            m_lblAvailableSize.Text = lFree != Int64.MinValue ? lFree.FormatSize() : "(unknown)";
		}

		private void m_cmdBrowse_Click(object sender, System.EventArgs e)
		{
			m_folderBrowserDialog.ShowNewFolderButton = true;
			m_folderBrowserDialog.Description = LanguageService.GetString("Wizard.frmMain.m_wpLocation.SelectFolder"); 
			// Any result other than Cancel takes the selected path and re-runs the Leave check,
			// which validates or creates the folder and refreshes the free space.
			if (m_folderBrowserDialog.ShowDialog(this) != DialogResult.Cancel)
			{
				m_txtLocation.Text = m_folderBrowserDialog.SelectedPath;
				m_txtLocation_Leave(m_txtLocation, null);
			}
		}

		private void m_chkLicense_CheckedChanged(object sender, EventArgs e)
		{
			// Next on the license page simply mirrors the acceptance check box.
			m_wpLicense.AllowNext = m_chkLicense.Checked;
		}

		/// <summary>
		/// Check selected components.
		/// </summary>
		private void m_chkComponentsList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			if (m_chkComponentsList.Items.Count != 0)
			{
				// Next stays enabled while at least one item in the list is checked.
				int checkCount = m_chkComponentsList.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Count(item => item.CheckState == CheckState.Checked);
				m_wpComponents.AllowNext = (checkCount > 0);

				ComponentInfo info;
				if (e.State == CheckState.Checked)
				{
					info = m_chkComponentsList.Items[e.Index].Value as ComponentInfo;
					// Indices line up with InitComponentsList, which adds client, then server,
					// then printer. The guard avoids a duplicate-key error when an item is
					// re-checked or checked by the cascade below.
					if (!m_selectedComponents.ContainsKey(e.Index))
					{
						m_selectedComponents.Add(e.Index, info);
					}

					// The printer is only ever listed directly after the server, so checking it
					// also checks index - 1, the server. Setting CheckState raises ItemCheck again
					// for that item, which adds it to the dictionary.
					if (info is DocumentPrinterComponent)
					{
						m_chkComponentsList.Items[(e.Index - 1)].CheckState = CheckState.Checked;
					}
				}
				else
				{
					// Remove on a missing key simply returns false. Unchecking the server also
					// unchecks the next item when it is selected, which is the printer when
					// listed, and that nested ItemCheck removes it.
					m_selectedComponents.Remove(e.Index);
					info = m_chkComponentsList.Items[e.Index].Value as ComponentInfo;
					if (info is ServerComponent)
					{
						if (m_selectedComponents.ContainsKey(e.Index + 1))
						{
							m_chkComponentsList.Items[e.Index + 1].CheckState = CheckState.Unchecked;
						}
					}
				}
			}
		}

		private void m_chkComponentsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is the ComponentInfo object stored as the item value; its Description
			// fills the panel below the list.
			if (m_chkComponentsList.Items.Count != 0)
				m_lblDescription.Text = ((ComponentInfo)m_chkComponentsList.SelectedValue).Description;
		}

		private void m_rdgTrialAccountExist_Click(object sender, EventArgs e)
		{
			// For an existing account, the name fields are disabled because the names come back
			// from the service. Either choice locks Next again, so changing it requires submitting
			// anew.
			if (m_rdgTrialAccountExist.SelectedIndex == 1)
			{
				m_activationInfo.IsNew = false;
				m_txtTrialEmail.Enabled = true;
				m_txtTrialPassword.Enabled = true;
				m_txtTrialPasswordConfirm.Enabled = true;
				m_txtTrialFirstName.Enabled = false;
				m_txtTrialLastName.Enabled = false;
				m_cmdSubmitTrial.Enabled = true;
				m_wpTrialDetails.AllowNext = false;
			}
			else if (m_rdgTrialAccountExist.SelectedIndex == 0)
			{
				// For a new registration every field is enabled, and the typed names go into
				// m_activationInfo after success.
				m_activationInfo.IsNew = true;
				m_txtTrialFirstName.Enabled = true;
				m_txtTrialLastName.Enabled = true;
				m_txtTrialEmail.Enabled = true;
				m_txtTrialPassword.Enabled = true;
				m_txtTrialPasswordConfirm.Enabled = true;
				m_txtTrialLastName.Enabled = true;
				m_txtTrialFirstName.Enabled = true;
				m_txtTrialLastName.Enabled = true;
				m_cmdSubmitTrial.Enabled = true;
				m_wpTrialDetails.AllowNext = false;
			}
		}

		private void m_rdgRegistrationMode_Click(object sender, EventArgs e)
		{
			// Trial mode lets the page advance at once to trial details. Purchased mode shows the
			// serial controls and keeps Next off until SetVerifySerialNumberResult succeeds.
			if (m_rdgRegistrationMode.SelectedIndex == 0)
			{
				m_activationInfo.Mode = RegistrationMode.Trial;
				m_lblRegistrationExplaned.Visible = false;
				m_cmdVerifySerialNumber.Visible = false;
				m_txtSerialNumber.Visible = false;
				m_wpRegistrationDetails.AllowNext = true;
			}
			else
			{
				m_activationInfo.Mode = RegistrationMode.OnlineActivation;
				m_lblRegistrationExplaned.Visible = true;
				m_cmdVerifySerialNumber.Visible = true;
				m_txtSerialNumber.Visible = true;
				m_txtSerialNumber.Enabled = true;
				m_wpRegistrationDetails.AllowNext = false;
			}
		}

		/// <summary>
		/// Handles the 'SelectedPageChanging' event of the wizard.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void m_wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			// Moving forward from registration in purchased mode jumps over the trial details
			// page, and moving back from components returns to registration in that mode. With a
			// serial the path is welcome, registration, components; with a trial it is welcome,
			// registration, trial details, components.
			if (e.PrevPage == m_wpRegistrationDetails)
			{
				if (e.Direction == DevExpress.XtraWizard.Direction.Forward && m_rdgRegistrationMode.SelectedIndex == 1)
				{
					e.Page = m_wpComponents;
				}
			}
			else if (e.PrevPage == m_wpComponents)
			{
				if (e.Direction == DevExpress.XtraWizard.Direction.Backward)
				{
					if (m_rdgRegistrationMode.SelectedIndex == 1)
					{
						e.Page = m_wpRegistrationDetails;
					}
				}
			}
			else if (e.PrevPage == m_wpLicense)
			{
				// With a server already installed, moving forward from the license page skips the
				// folder page and goes straight to installation.
				if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
				{
					if (m_hideLocation)
					{
						e.Page = m_wpProgress;
					}
				}
			}
		}

		private void m_wizardControl_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			if (e.Page == m_wpWelcome)
			{
                // When Helper.IsServerUseFirebirdDatabase returns true, the welcome page cannot be
                // left. A warning is shown and a help page is opened through Process.Start.
                if (Helper.IsServerUseFirebirdDatabase())
                {
                    e.Page.AllowNext = false;
                    var message = LanguageService.GetString("Wizard.frmWizard.FirebirdVersionUpgrade.Message");
                    var caption = LanguageService.GetString("Wizard.frmWizard.FirebirdVersionUpgrade.Caption");
                    PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Process.Start("http://www.vendor.example/kb/?p=4237");
                }
			}
            else if (e.Page == m_wpTrialDetails)
			{
				m_txtTrialEmail.Focus();
			}
			else if (e.Page == m_wpLicense)
			{
				m_chkLicense.Focus();
			}
			else if (e.Page == m_wpLocation)
			{
				m_txtLocation.Focus();
				// The required size is recomputed on every entry because the component selection
				// may have changed since the last visit.
				m_lblRequiredSize.Text = CalculateRequiredSize();
			}
			else if (e.Page == m_wpProgress)
			{
				// The slideshow timer starts only when frames exist. Back and Next stay locked
				// until InstallCompleted.
				if (m_picMovie.Visible) m_timerMovie.Enabled = true;

				m_wpProgress.AllowBack = false;
				m_wpProgress.AllowNext = false;
				m_picBusy.Visible = true;
				// Installation starts with the current folder text, a fresh snapshot of the
				// selected components and the gathered activation data.
				InstallationManager.Instance.Install(TargetDir, Components, m_activationInfo);
			}
			else if (e.Page == m_wpCompletion)
			{
				// GetStatus reads the install reports and lays out the page. m_isFinished then
				// lets the form close without confirmation.
				GetStatus();

				m_wpCompletion.AllowBack = false;
				m_wpCompletion.AllowNext = false;
				m_isFinished = true;
				m_timerMovie.Enabled = false;

				m_wizardControl.FinishText = Constants.FinishButtonText;
				m_wpCompletion.AllowCancel = false;
			}
		}

		private void m_cmdVerifySerialNumber_Click(object sender, EventArgs e)
		{
			// The serial is trimmed before use. The check runs on a thread-pool thread through the
			// delegate's BeginInvoke, and VerifyNoActivationSerialNumberCallback receives the
			// result.
			m_activationInfo.Mode = RegistrationMode.OnlineActivation;
			m_lblVerifySerialNumber.Visible = false;
			m_picBusySN.Visible = true;
			m_cmdVerifySerialNumber.Enabled = false;
			m_txtSerialNumber.Enabled = false;
			if (!m_dxValidationProvider.Validate(m_txtSerialNumber)) return;
			m_activationInfo.SerialNumber = m_txtSerialNumber.Text.Trim();

			IActivationBiz activationBiz = new ActivationBiz();
			activationBiz.SerialNumber = m_activationInfo.SerialNumber;
			// Activation code 0 is passed for this first check, which calls
			// VerifySerialNumberWithoutActivate.
			activationBiz.ActivationCode = 0;
			Func<SingleProductLicenseInfo> func = activationBiz.VerifySerialNumberWithoutActivate;
			func.BeginInvoke(VerifyNoActivationSerialNumberCallback, func);
		}

		private void m_txtSerialNumber_EditValueChanged(object sender, EventArgs e)
		{
			// Verify is enabled only for text that is non-blank after trimming; for example, three
			// spaces keep it disabled.
			m_cmdVerifySerialNumber.Enabled = !String.IsNullOrEmpty(m_txtSerialNumber.Text.Trim());
		}

		private void VerifyNoActivationSerialNumberCallback(IAsyncResult ar)
		{
			// Runs on the worker thread. EndInvoke returns the result or rethrows an exception
			// from the call, and Invoke then waits while the UI thread applies the result.
			var func = (Func<SingleProductLicenseInfo>)ar.AsyncState;
			SingleProductLicenseInfo result = func.EndInvoke(ar);
			if (InvokeRequired)
			{
				Action<SingleProductLicenseInfo> action = SetVerifyNoActivationSerialNumberResult;
				Invoke(action, result);
			}
			else
				SetVerifyNoActivationSerialNumberResult(result);
		}

		private string CalculateRequiredSize()
		{
			int reqSize = 0;
			try
			{
				// Per-component sizes in MB come from the language resources as strings. For
				// example, client "150" plus server "300" gives "450 MB". A non-numeric value
				// throws, is logged, and the localized unknown text is returned instead.
				if (m_selectedComponents.Any(e => e.Value == m_clientComponent))
					reqSize += Convert.ToInt32(LanguageService.GetString("Wizard.frmMain.m_lblRequiredSize.Client"));
				if (m_selectedComponents.Any(e => e.Value == m_serverComponent))
					reqSize += Convert.ToInt32(LanguageService.GetString("Wizard.frmMain.m_lblRequiredSize.Server"));
				if (m_printerComponent != null && m_selectedComponents.Any(e => e.Value == m_printerComponent))
					reqSize += Convert.ToInt32(LanguageService.GetString("Wizard.frmMain.m_lblRequiredSize.Printer"));

				return reqSize + " MB";
			}
			catch (Exception ex)
			{
				m_logger.Error("Error on calculate required size.", ex);
			}

			return LanguageService.GetString("Wizard.frmMain.m_lblRequiredSize.Unknown");
		}


		private void SetVerifyNoActivationSerialNumberResult(SingleProductLicenseInfo verifySerialNumberResult)
		{
			// Stored before anything else because VerifyLicenseBeforeActivation below reads its
			// ActivationCode.
			m_licenseInfo = verifySerialNumberResult;

			if (verifySerialNumberResult.IsSuccessful)
			{
				// Check if expired
				if (verifySerialNumberResult.IsExpired) // The key is expired.
				{
					// An expired key re-enables input so another serial can be tried, and Next
					// stays locked.
					m_picBusySN.Visible = false;
					m_cmdVerifySerialNumber.Enabled = true;
					m_txtSerialNumber.Enabled = true;
					m_lblVerifySerialNumber.Visible = true;
					m_lblVerifySerialNumber.Text = LanguageService.GetString("Wizard.frmWizard.m_lblVerifySerialNumber.Expired");
					m_wpRegistrationDetails.AllowNext = false;
					return;
				}

				// Enable all components
				m_serverComponent.IsLicensed = true;
				m_clientComponent.IsLicensed = true;
				m_printerComponent.IsLicensed = verifySerialNumberResult.HasDocPrinterLicense;

				//Check if need verify the serial on the server.
				if (verifySerialNumberResult.ActivationCode == 0)  // The key is assigned to new machine.
				{
					// An ActivationCode of 0 means the key is not yet bound to a machine. A
					// non-zero code that matches MachineInfo's code for this computer also
					// activates. Any other code means another computer holds the server, so the
					// action is None and InitComponentsList leaves out both server and printer.
					m_serverComponent.InstalledOnDifferentMachine = false;
					m_activationInfo.ActivationAction = ActivationAction.Activate;
				}
				else
				{
					if (new PELDEBEX.ServerCluster.License.MachineInfo().GetActivationCode() == verifySerialNumberResult.ActivationCode) // The key is assigned to local machine.
					{
						m_serverComponent.InstalledOnDifferentMachine = false;
						m_activationInfo.ActivationAction = ActivationAction.Activate;
					}
					else
					{
						m_serverComponent.InstalledOnDifferentMachine = true; // The key is already assigned to different machine.
						m_activationInfo.ActivationAction = ActivationAction.None;
					}
				}

				// Starts the second, asynchronous check, whose result arrives in
				// SetVerifySerialNumberResult; that method alone enables Next on this page.
				// Meanwhile the list is filled and mode switching is locked.
				VerifyLicenseBeforeActivation();

				SuspendLayout();
				m_picBusySN.Visible = false;
				m_lblVerifySerialNumber.Visible = true;
				m_rdgRegistrationMode.Enabled = false;
				InitComponentsList();
				ResumeLayout();
			}
			else
			{
				m_picBusySN.Visible = false;
				m_cmdVerifySerialNumber.Enabled = true;
				m_txtSerialNumber.Enabled = true;
				m_lblVerifySerialNumber.Visible = true;
				// Every period is stripped from the service message before it goes into the
				// failure text; for example, "Key not found." becomes "Key not found".
				string message = verifySerialNumberResult.Message.Replace(".", "");
				m_lblVerifySerialNumber.Text = string.Format(LanguageService.GetString("Wizard.frmWizard.m_lblVerifySerialNumber.Failed"), message);
				m_wpRegistrationDetails.AllowNext = false;
			}
		}

		private void InitPrinterComponent()
		{
			m_printerComponent = new DocumentPrinterComponent();
		}

		private void InitServerComponent()
		{
			m_serverComponent = new ServerComponent();
		}

		private object LoadDealerImage(string resource, bool isBitmap)
		{
			// Looks only in the current working directory, with the resource name used as a search
			// pattern. No match returns null, so callers fall back to built-in images.
			string[] files = Directory.GetFiles(".\\", resource);
			if (files.Length == 0) return null;

			var path = string.Empty;
			try
			{
				// The file path is built from the working directory and opened as a Bitmap or an
				// Icon depending on isBitmap; callers cast the returned object to match.
				path = Path.Combine(Environment.CurrentDirectory, resource);
			}
			catch (Exception ex)
			{
				m_logger.Error("Error on load dealer image.", ex);
			}

			if (isBitmap)
				return new Bitmap(path);

			return new Icon(path);
		}

		private void InitClientComponent()
		{
			m_clientComponent = new ClientComponent();
		}

		private void InitComponentsList()
		{
			// Rebuilds the list and the selection together so the dictionary keys match list
			// indices. With all three components licensed, the indices are client 0, server 1,
			// printer 2; without the client they are server 0 and printer 1. The printer is added
			// only directly after the server, which ItemCheck relies on.
			m_chkComponentsList.Items.Clear();
			m_selectedComponents.Clear();

			int index;

			if (m_clientComponent != null && m_clientComponent.IsLicensed)
			{
				index = m_chkComponentsList.Items.Add(m_clientComponent, CheckState.Checked, true);
				m_selectedComponents.Add(index, m_clientComponent);
			}

			if (m_serverComponent != null && m_serverComponent.IsLicensed)
			{
				// When the server belongs to another machine, neither the server nor the printer
				// is offered, and a note explains why.
				if (!m_serverComponent.InstalledOnDifferentMachine)
				{
					m_lblServerAlreadyInstalled.Visible = false;
					index = m_chkComponentsList.Items.Add(m_serverComponent, CheckState.Checked, true);
					m_selectedComponents.Add(index, m_serverComponent);

					if (m_printerComponent != null && m_printerComponent.IsLicensed)
					{
						index = m_chkComponentsList.Items.Add(m_printerComponent, CheckState.Checked, true);
						m_selectedComponents.Add(index, m_printerComponent);
					}
				}
				else
				{
					//Be in the client machine.
					m_lblServerAlreadyInstalled.Visible = true;
				}
			}

			// Next depends on having at least one item; every added item starts checked.
			m_wpComponents.AllowNext = m_chkComponentsList.Items.Count > 0;
		}

		private void VerifyLicenseBeforeActivation()
		{
			// Uses the serial stored in m_activationInfo and the activation code returned by the
			// first check.
			IActivationBiz activationBiz = new ActivationBiz();
			activationBiz.SerialNumber = m_activationInfo.SerialNumber;
			activationBiz.ActivationCode = m_licenseInfo.ActivationCode;
			Func<VerifySerialNumberResult> func = activationBiz.VerifySerialNumber;
			func.BeginInvoke(VerifySerialNumberCallback, func);
		}

		//Get login result.
		private void VerifySerialNumberCallback(IAsyncResult ar)
		{
			// Follows the same worker-thread pattern as VerifyNoActivationSerialNumberCallback.
			var func = (Func<VerifySerialNumberResult>)ar.AsyncState;
			VerifySerialNumberResult result = func.EndInvoke(ar);
			if (InvokeRequired)
			{
				Action<VerifySerialNumberResult> action = SetVerifySerialNumberResult;
				Invoke(action, result);
			}
			else
				SetVerifySerialNumberResult(result);
		}

		public void SetVerifySerialNumberResult(VerifySerialNumberResult verifySerialNumberResult)
		{
			// On success, the account details from the service complete m_activationInfo for the
			// installer and Next is enabled. On failure, m_activationInfo is set to null, the
			// message is shown, and Next stays locked.
			if (verifySerialNumberResult.Successful)
			{
				m_activationInfo.EmailAddress = verifySerialNumberResult.EmailAddress;
				m_activationInfo.FirstName = verifySerialNumberResult.FirstName;
				m_activationInfo.LastName = verifySerialNumberResult.LastName;
				m_activationInfo.Password = verifySerialNumberResult.Password;
				m_activationInfo.SerialNumber = m_txtSerialNumber.Text;
				m_activationInfo.IsNew = verifySerialNumberResult.IsNew;

				m_lblVerifySerialNumber.Text = LanguageService.GetString("Wizard.frmMain.m_wpWelcome.ThankYouProceed");
				m_wpRegistrationDetails.AllowNext = true;
			}
			else
			{
				m_activationInfo = null;
				m_lblVerifySerialNumber.Text = verifySerialNumberResult.Message;
				m_wpRegistrationDetails.AllowNext = false;
			}
		}

		private void m_cmdSubmitTrial_Click(object sender, EventArgs e)
		{
			// Validation stops at the first failing field; the name fields are checked only for a
			// new registration.
			if (!m_dxValidationProvider.Validate(m_txtTrialEmail)) return;
			if (!m_dxValidationProvider.Validate(m_txtTrialPassword)) return;
			if (!m_dxValidationProvider.Validate(m_txtTrialPasswordConfirm)) return;

			if (m_rdgTrialAccountExist.SelectedIndex == 0)
			{
				if (!m_dxValidationProvider.Validate(m_txtTrialFirstName)) return;
				if (!m_dxValidationProvider.Validate(m_txtTrialLastName)) return;
			}

			// All inputs are locked and the busy picture is shown while the request runs;
			// SetVerifyResultTrial unlocks them on failure.
			m_rdgTrialAccountExist.Enabled = false;
			m_txtTrialEmail.Enabled = false;
			m_txtTrialPassword.Enabled = false;
			m_txtTrialPasswordConfirm.Enabled = false;
			m_txtTrialFirstName.Enabled = false;
			m_txtTrialLastName.Enabled = false;
			m_cmdSubmitTrial.Enabled = false;
			m_picSubmitTrial.Visible = true;

			IActivationBiz activationBiz = new ActivationBiz();
			activationBiz.EmailAddress = m_txtTrialEmail.Text;
			activationBiz.Password = m_txtTrialPassword.Text;

			bool verifyType;
			// true is passed for a new registration and false for an existing account.
			if (m_rdgTrialAccountExist.SelectedIndex == 0)
				verifyType = true;
			else if (m_rdgTrialAccountExist.SelectedIndex == 1)
				verifyType = false;
			else
				return;

			Func<bool, VerifyResult> func = activationBiz.Verify;
			// Runs on a thread-pool thread. The delegate is passed as state so VerifyCallbackTrial
			// can call EndInvoke on it.
			func.BeginInvoke(verifyType, VerifyCallbackTrial, func);
		}

		public void VerifyCallbackTrial(IAsyncResult asyncResult)
		{
			var func = (Func<bool, VerifyResult>)asyncResult.AsyncState;
			VerifyResult result = func.EndInvoke(asyncResult);
			if (InvokeRequired)
			{
				Action<VerifyResult> action = SetVerifyResultTrial;
				Invoke(action, result);
			}
			else
				SetVerifyResultTrial(result);
		}

		public void SetVerifyResultTrial(VerifyResult verifyResult)
		{
			if (verifyResult.Successful)
			{
				m_verified = true;
				// New accounts use the typed names, while existing accounts take their names from
				// the service response. Both paths license client and server, but never the
				// printer, for a trial.
				if (m_activationInfo.IsNew)
				{
					m_activationInfo.EmailAddress = m_txtTrialEmail.Text;
					m_activationInfo.FirstName = m_txtTrialFirstName.Text;
					m_activationInfo.LastName = m_txtTrialLastName.Text;
					m_activationInfo.Password = m_txtTrialPassword.Text;

					m_serverComponent.IsLicensed = true;
					m_clientComponent.IsLicensed = true;
					if (m_printerComponent != null) m_printerComponent.IsLicensed = false;
				}
				else
				{
					//For register trial user again to active it.
					m_activationInfo.EmailAddress = m_txtTrialEmail.Text;
					m_activationInfo.FirstName = verifyResult.FirstName;
					m_activationInfo.LastName = verifyResult.LastName;
					m_activationInfo.Password = m_txtTrialPassword.Text;

					m_serverComponent.IsLicensed = true;
					m_clientComponent.IsLicensed = true;
					if (m_printerComponent != null) m_printerComponent.IsLicensed = false;
				}

				// Trial activation carries no serial number.
				m_activationInfo.SerialNumber = string.Empty;
				m_activationInfo.ActivationAction = ActivationAction.Activate;

				m_lblTrialStatus.Text = LanguageService.GetString("Wizard.frmMain.m_wpWelcome.ThankYouProceed");
				m_lblTrialStatus.Visible = true;
				m_wpTrialDetails.AllowNext = true;
				m_cmdSubmitTrial.Enabled = false;
				m_picSubmitTrial.Visible = false;
				m_rdgRegistrationMode.Enabled = false;

				// The components list is rebuilt so it is ready when the user moves on, and the
				// registration mode is locked to keep the choice consistent.
				InitComponentsList();
			}
			else
			{
				// On failure the inputs come back, with the name fields only for a new
				// registration, and the service message is shown.
				m_rdgTrialAccountExist.Enabled = true;
				m_txtTrialEmail.Enabled = true;
				m_txtTrialPassword.Enabled = true;
				m_txtTrialPasswordConfirm.Enabled = true;
				m_txtTrialFirstName.Enabled = m_rdgTrialAccountExist.SelectedIndex == 0;
				m_txtTrialLastName.Enabled = m_rdgTrialAccountExist.SelectedIndex == 0;
				m_lblTrialStatus.Text = string.Format(LanguageService.GetString("Wizard.frmMain.m_lblTrialStatus.Failed"), verifyResult.Message);
				m_lblTrialStatus.Visible = true;
				m_wpTrialDetails.AllowNext = false;
				m_cmdSubmitTrial.Enabled = true;
				m_picSubmitTrial.Visible = false;
			}
		}

		private void GetStatus()
		{
			var msg = string.Empty;
			bool isError = false;

			// Every failed report is appended followed by a blank line, and any failure switches
			// the page to its error layout.
			var status = Helper.GetReports();
			foreach (var item in status)
			{
				if (!item.IsSuccessful)
				{
					isError = true;
					msg += (item + Environment.NewLine + Environment.NewLine);
				}
			}

			if (isError)
			{
				// Show error page.
				m_wpCompletion.Text = LanguageService.GetString("Wizard.frmMain.m_wpCompletion.TextError");
				m_wpCompletion.FinishText = LanguageService.GetString("Wizard.frmMain.m_wpCompletion.Error");
				m_lblStatus.Visible = false;
				m_lblStatus2.Visible = false;
				m_picIcon.Visible = false;
				m_picShortcut.Visible = false;
				m_lblError.Visible = true;
				m_lblError.Text = msg;
			}
			else
			{
				m_wpCompletion.FinishText = string.Format(LanguageService.GetString("Wizard.frmMain.m_wpCompletion.FinishText"), Constants.ProductName);
				// The desktop icon hint appears only when the client component was selected.
				if (m_selectedComponents.Any(e => e.Value == m_clientComponent))
				{
					m_lblStatus.Visible = true;
					m_lblStatus2.Visible = true;
					// The icon file is loaded again and converted for the shortcut hint; without
					// it, the built-in client icon is used.
					m_picIcon.Image = ((Icon)LoadDealerImage(Constants.Icon, false) ?? Properties.Resources.Client).ToBitmap();
					m_picIcon.Visible = true;
					m_picShortcut.Visible = true;
					m_picShortcut.BringToFront();

			        m_lblStatus.Text = LanguageService.GetString(@"Wizard.frmMain.m_wpCompletion.IconText1");
			        m_lblStatus2.Text = string.Format(LanguageService.GetString(@"Wizard.frmMain.m_wpCompletion.IconText2"), PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers.Constants.ProductName);
                }
				else
				{
					m_lblStatus.Visible = false;
					m_lblStatus2.Visible = false;
					m_picIcon.Visible = false;
					m_picShortcut.Visible = false;
				}

				m_lblError.Visible = false;
			}
		}

		#endregion

		private void LoadImages()
		{
            m_images = new ArrayList();
            // Frames come from a Movie folder under ResourceDir beside the executing assembly, and
            // every .png file there is loaded.
            string filePath = string.Format("{0}{1}{2}{1}Movie", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                            Path.DirectorySeparatorChar, Constants.ResourceDir);
			var file = Directory.GetFiles(filePath, "*.png");
			if (file.Length == 0) return;

			// A file that fails to load stops the loop; frames loaded before it are kept.
			try
			{
				foreach (string item in file)
				{
					m_images.Add(new Bitmap(item));
				}
			}
			catch (Exception ex)
			{
				m_logger.Error("Error on load images", ex);
			}
		}
		#endregion
	}
}
