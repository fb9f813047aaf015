/*
 * Runs a multi-page setup wizard. The user picks trial, online serial or offline licence-file
 * activation, registers or checks the licence, reviews components and a target folder, and then
 * the form hands the selection to the shared InstallationManager and shows a result for each
 * component. Page and input handlers switch each page's AllowNext as inputs become valid, and
 * SelectedPageChanging reroutes around pages. _activationInfo gathers mode, account and serial
 * data across pages and goes to Install together with TargetDir and Components. Slow licence calls
 * run off the UI thread and come back through a continuation scheduler or Invoke. Installer
 * progress arrives through events that are marshalled with BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Language;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Properties;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Personal;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    public partial class FrmWizard : XtraForm
    {
        /// <summary>
        /// Shared by every instance; calls go through ?. so a null logger only drops the log line.
        /// </summary>
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        #region Members


        /// <summary>
        /// Singleton installer; its OnProgress and OnComplete events are subscribed in
        /// RegisterEvents, and the processing page calls Install on it.
        /// </summary>
        private readonly InstallationManager installationManager;

        /// <summary>
        /// Cached on first use by installationManager_OnProgress so the BeginInvoke marshalling
        /// does not allocate a delegate on every progress event.
        /// </summary>
        private ProgressDelegate _progressDelegate;
        /// <summary>
        /// Cached on first use by installationManager_OnComplete, in the same way as the progress
        /// delegate.
        /// </summary>
        private CompleteDelegate _completeDelegate;

        /// <summary>
        /// Marked licensed by a serial check, a licence file or a registration;
        /// CheckComponentInstall lists it only when it is licensed and not flagged as installed on
        /// a different machine.
        /// </summary>
        private ServerComponent _serverComponent;
        /// <summary>
        /// Marked licensed together with the server component; CalculateRequiredDisk and
        /// renderComponent test whether it is among the selected components.
        /// </summary>
        private ComponentInfo _clientComponent;

        /// <summary>
        /// Result of the first serial check; SetVerifySerialResult reads its ActivationCode, so it
        /// must be assigned before that method runs.
        /// </summary>
        private SingleProductLicenseInfo _licenseInformation;

        /// <summary>
        /// Built with the reseller id in the constructor and filled in step by step by the
        /// setup-type, registration and serial callbacks before Install receives it.
        /// </summary>
        private ActivationInfo _activationInfo;

        /// <summary>
        /// When true, going forward from the licence agreement jumps straight to the processing
        /// page and skips the destination page.
        /// </summary>
        private bool _serverInstalled;
        /// <summary>
        /// Set once the completion page is shown; from then on FormClosing closes without asking
        /// for confirmation.
        /// </summary>
        private bool _installed;

        /// <summary>
        /// Slideshow images for the processing page; the timer cycles through them and an empty
        /// list hides the picture box.
        /// </summary>
        private ArrayList _bitmaps;

        /// <summary>
        /// Serial number read back by InitData; when it is not empty, InitForm preselects online
        /// activation and fills it in.
        /// </summary>
        private string _savedSerialNumber;

        /// <summary>
        /// Maps the index of a row in the feature list to its component; rebuilt by
        /// CheckComponentInstall and edited by the item-check handler.
        /// </summary>
        private readonly IDictionary<int, ComponentInfo> _componentsSelected;

        #endregion

        #region Public Members

        /// <summary>
        /// Read straight from the path box at the moment it is called, so it reflects the last edit
        /// even if the Leave validation has not run yet.
        /// </summary>
        public string TargetDir
        {
            get { return txtPath.Text; }
        }

        /// <summary>
        /// Copies the selected components into a new array on each call, so callers get a snapshot
        /// that later list changes do not alter.
        /// </summary>
        public ComponentInfo[] Components
        {
            get
            {
                // The array is sized from the dictionary count, and the loop fills every slot
                // because it walks the same Values collection.
                var componentInfos = new ComponentInfo[_componentsSelected.Values.Count];
                var number = 0;
                foreach (var componentInfo in _componentsSelected.Values)
                {
                    componentInfos[number] = componentInfo;
                    number++;
                }
                return componentInfos;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: the designer controls must exist before InitForm touches them, and
        /// the dictionary must exist before any handler uses it.
        /// </summary>
        public FrmWizard()
        {
            installationManager = InstallationManager.Instance;

            _savedSerialNumber = string.Empty;

            // Builds all controls; every later step in the constructor depends on them.
            InitializeComponent();

            // Created before InitForm because the path check and other initialisation can reach
            // code that uses the selection.
            _componentsSelected = new Dictionary<int, ComponentInfo>();
            var resellerId = Helper.GetResellerId();
            _activationInfo = new ActivationInfo(resellerId);
            _installed = false;
            // Runs while no event handlers are attached yet, so the values it sets do not fire
            // handlers; it calls the handlers it needs by hand.
            InitForm();
            InitializeValidation();
            // Subscribed last so that the initial control state set above does not trigger
            // page-enabling logic too early.
            RegisterEvents();
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Loads language strings, reads saved install data, builds the components and slideshow,
        /// then sets the captions and the first AllowNext flags of every page.
        /// </summary>
        private void InitForm()
        {
            Icon = Resources.Client;
            xtraWizardControl1.ImageOptions.ImageWidth = 1;
            xtraWizardControl1.ImageOptions.Image = Resources.Transparent;
            xtraWizardControl1.AllowTransitionAnimation = true;
            xtraWizardControl1.WizardStyle = WizardStyle.WizardAero;


            // LanguageService must be initialised here, before any GetString call below, or the
            // captions cannot be resolved.
            var languagePath = Path.Combine(Constants.ApplicationPath, @"Languages");
            LanguageService.Initialize("SetupResource", languagePath);

            // InitData fills _serverInstalled and _savedSerialNumber, which later steps in this
            // method and the page navigation depend on.
            InitData();

            // init component
            InitServerComponent();
            // Both components are created unlicensed here; later serial, licence-file or
            // registration callbacks set IsLicensed.
            InitClientComponent();

            // image for setup processing page
            InitBitmapForSetupProcessingPage();

            // hide local registration panel
            lcPanelLocalRegistration.Enabled = false;
            // Both account panels sit at the same spot on the customer page; the local one stays
            // hidden until "Existing account" is chosen.
            lcPanelLocalRegistration.Visible = false;

            wpLicenseAgreement.Text = LanguageService.GetString("LicenseAgreement");
            wpLicenseAgreement.DescriptionText = LanguageService.GetString("Info.LicenseAgreement");

            wpSelectFeatures.Text = LanguageService.GetString("SelectFeatures");
            wpSelectFeatures.DescriptionText = LanguageService.GetString("Info.SelectFeatures");

            wpSetupType.Text = LanguageService.GetString("SetupType");
            wpSetupType.DescriptionText = LanguageService.GetString("Info.SetupType");

            wpChooseDestinationLocation.Text = LanguageService.GetString("ChooseDestinationLocation");
            wpChooseDestinationLocation.DescriptionText = LanguageService.GetString("Info.ChooseDestinationLocation");

            wpCustomerInformation.Text = LanguageService.GetString("CustomerInformation");
            wpCustomerInformation.DescriptionText = LanguageService.GetString("Info.CustomerInformation");

            wpSetupProcessing.Text = LanguageService.GetString("SetupProcessing");
            wpSetupProcessing.DescriptionText = LanguageService.GetString("Info.SetupProcessing");

            this.txtUrlStart.Text = LanguageService.GetString("PleaseVisitOnline");
            this.lblLUrlStart.Text = LanguageService.GetString("PleaseVisitOnline");
            lnkRegisterSerial.Text = LanguageService.GetString("RegisterWebsite");
            lnkRegisterLicenseFile.Text = LanguageService.GetString("RegisterWebsite");
            lblWebsite.Text = LanguageService.GetString("Website");
            lblLWebsite.Text = LanguageService.GetString("Website");

            // The title resource is a format string; the product name fills its placeholder, and
            // the form caption copies the result.
            xtraWizardControl1.Text = String.Format(LanguageService.GetString("Title"), Constants.ProductName);
            Text = xtraWizardControl1.Text;

            xtraWizardControl1.FinishText = LanguageService.GetString("ClickFinishToQuit");

            // show image header
            Icon = Resources.Client;
            // The splash image is brought to the front on the welcome page, and then the wizard
            // itself is brought to the front so it stays on top of the form.
            picHeaderImage.Image = Resources.Splash;
            picHeaderImage.BringToFront();
            xtraWizardControl1.BringToFront();

            welcomeWizardPage1.Text = xtraWizardControl1.Text;
            this.welcomeWizardPage1.ProceedText = LanguageService.GetString("ClickNextToContinue");
            this.welcomeWizardPage1.IntroductionText = LanguageService.GetString("InstallationWillBegin");

            // setup type
            this.rdgSetupType.Properties.Items.Clear();
            // Replaces the designer items with values 0, 1 and 2; the page-changing handler casts
            // EditValue to int and relies on these values.
            this.rdgSetupType.Properties.Items.Add(new RadioGroupItem(0, LanguageService.GetString("RunInTrailMode"), true));
            this.rdgSetupType.Properties.Items.Add(new RadioGroupItem(1, LanguageService.GetString("EnterSerialNumber"), true));
            this.rdgSetupType.Properties.Items.Add(new RadioGroupItem(2, LanguageService.GetString("EnterActivationCode"), true));
            // Trial is the default choice; SelectedIndexChanged is not yet subscribed, so nothing
            // reacts to this assignment.
            this.rdgSetupType.SelectedIndex = 0;
         
            // Both activation panels start hidden to match the trial choice; OnSelectChanged shows
            // the one for the chosen mode.
            plOnline.Visible = false;
            plOffline.Visible = false;
            // Shows the activation code for this machine, which the user needs in order to get a
            // licence file for offline activation.
            txtActivationCode.Text = _activationInfo.ActivationCode.ToString(CultureInfo.InvariantCulture);
            lblPleaseDownloadLicenseFile.Text = LanguageService.GetString("PleaseDownloadLicenseFile");
            btnSelectFile.Text = LanguageService.GetString("SelectFile");
            lblActivationCode.Text = LanguageService.GetString("ActivationCode");
            lblLicenseFile.Text = LanguageService.GetString("LicenseFile");
            lblServerProductName.Text = String.Format(LanguageService.GetString("ServerProductName"), Constants.ProductName);
            lblEnterSerialNumber.Text = LanguageService.GetString("EnterSerialNumberInfo");

            wpSetupType.AllowNext = true;

            btnValidate.Text = LanguageService.GetString("CheckSerial");
            picValidatingLoader.Visible = false;
            this.btnValidate.Enabled = false;

            this.lbCheckSerialResult.Visible = false;

            // A saved serial means an earlier install: online activation is preselected and the
            // saved value is filled in.
            if (!string.IsNullOrEmpty(_savedSerialNumber))
            {
                txtSerialNumber.Text = _savedSerialNumber;
                rdgSetupType.SelectedIndex = 1;
                this.lblEnterSerialNumber.Text = LanguageService.GetString("SerialApplied");
                // The handlers are called by hand because RegisterEvents has not run yet; this
                // shows the online panel and enables Check serial for the prefilled value.
                OnSelectChanged(this, null);
                txtSerialNumber_EditValueChanged(this, null);
            }

            this.lblNewVersion.Text = string.Format(LanguageService.GetString("FuelSurchargesMessage"), Constants.ProductName);

            this.lblNEmail.Text = lblLEmail.Text = LanguageService.GetString("BackOfficeId");
            lblNPassword.Text = lblLPassword.Text = LanguageService.GetString("BackOfficePassword");
            this.lblNConfirmPassword.Text = LanguageService.GetString("ConfirmPassword");
            this.lblNName.Text = LanguageService.GetString("NewUserInfo");
            this.btnRegister.Text = LanguageService.GetString("Register");
            this.lblNFirstNameHint.Text = LanguageService.GetString("FirstName");
            this.lblNLastNameHint.Text = LanguageService.GetString("LastName");

            // Customer information, feature selection and the licence agreement each stay blocked
            // until registration, a licensed component or acceptance of the agreement unblocks
            // them.
            this.wpCustomerInformation.AllowNext = false;
            this.wpSelectFeatures.AllowNext = false;
            this.lblWarningComHasBeenLicensed.Visible = false;
            this.lblWarningComHasBeenLicensed.Text = LanguageService.GetString("ComponentIsLicensedOnOtherMachines");
            this.wpLicenseAgreement.AllowNext = false;
            wpLicenseAgreement.DescriptionText = string.Format(LanguageService.GetString("Info.LicenseAgreementProduct"), Constants.ProductName);
            wpLicenseAgreement.Text = LanguageService.GetString("LicenseAgreement");
            cbAcceptAgreement.Properties.Caption = LanguageService.GetString("AcceptAgreement");

            // The licence text is optional; when License.txt is missing next to the executable,
            // the memo box stays empty and the agreement can still be accepted.
            var licenseAgreementPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"License.txt");
            if (File.Exists(licenseAgreementPath))
            {
                using (var reader = new StreamReader(licenseAgreementPath))
                {
                    txtLicenseAgreement.Text = reader.ReadToEnd();
                    // Moves the caret to the start so the memo box shows the beginning of the text
                    // rather than its end.
                    txtLicenseAgreement.SelectionStart = 0;
                    txtLicenseAgreement.ScrollToCaret();
                }
            }

            lblChooseDestination.Text = LanguageService.GetString("ChooseDestinationInfo");
            lblDestinationNote1.Text = LanguageService.GetString("DestinationNote1");
            lblDestinationNote2.Text = LanguageService.GetString("DestinationNote2");
            lblRequiredDiskCaption.Text = LanguageService.GetString("RequiredDiskSpace");
            lblAvailableDiskCaption.Text = LanguageService.GetString("AvailableDiskSpace");
            btnSelectPath.Text = LanguageService.GetString("SelectFile");

            // Reuses the installation path helper so the browse dialog opens at the same folder
            // that the path box shows.
            folderBrowserDialog1.SelectedPath = Helper.GetInstallationPath();
            txtPath.Text = folderBrowserDialog1.SelectedPath;
            // Called directly because the Leave handler is not yet attached; this sets AllowNext
            // on the destination page and fills in the free-space label, and it creates the folder
            // if it is missing.
            this.isValidPath(this.txtPath, null);

            lbwaiting.Text = LanguageService.GetString("PleaseWaitInstalling");

            // The processing page has no Back or Next until InstallComplete enables Next.
            this.wpSetupProcessing.AllowBack = false;
            this.wpSetupProcessing.AllowNext = false;

            // No slideshow images (no Images folder, no jpg files, or the first load failed) hides
            // the picture box, and the timer is then never started.
            if (_bitmaps == null || _bitmaps.Count == 0)
            {
                pictureBox1.Visible = false;
            }
            else
            {
                pictureBox1.Image = (Bitmap)_bitmaps[0];
                // The Tag holds the index of the next image to show; since image 0 is already
                // displayed, the first tick shows image 1.
                pictureBox1.Tag = 1;
            }

            this.wpSetupCompleted.ProceedText = LanguageService.GetString("SetupHasCompletedSuccessfully");
            wpSetupCompleted.Text = LanguageService.GetString("ClickFinishToQuit");
        }

        /// <summary>
        /// Attaches every UI and installer handler; it runs after InitForm so that setup values do
        /// not fire these handlers.
        /// </summary>
        private void RegisterEvents()
        {
            // Switching the setup type shows the matching activation panel and resets the page's
            // AllowNext.
            rdgSetupType.SelectedIndexChanged += OnSelectChanged;
            lnkRegisterSerial.OpenLink += LnkRegister_OpenLink;
            lnkRegisterLicenseFile.OpenLink += LnkRegister_OpenLink;
            btnValidate.Click += BtnValidateClick;
            txtSerialNumber.EditValueChanged += txtSerialNumber_EditValueChanged;
            btnSelectFile.Click += BtnSelectFileClick;
            this.rdbComponents.SelectedIndexChanged += RdbComponents_SelectedIndexChanged;
            btnRegister.Click += BtnRegisterClick;
            this.listBoxControl1.ItemCheck += ListBoxControl1ItemCheck;
            this.listBoxControl1.SelectedIndexChanged += ListBoxControl1SelectedIndexChanged;
            cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
            btnSelectPath.Click += BtnSelectPathClick;
            this.txtPath.Leave += isValidPath;
            timer1.Tick += timer1_Tick;
            xtraWizardControl1.SelectedPageChanging += xtraWizardControl1_SelectedPageChanging;
            xtraWizardControl1.SelectedPageChanged += xtraWizardControl1_SelectedPageChanged;
            xtraWizardControl1.CancelClick += xtraWizardControl1_CancelClick;
            xtraWizardControl1.FinishClick += xtraWizardControl1_FinishClick;
            xtraWizardControl1.CustomizeCommandButtons += xtraWizardControl1_CustomizeCommandButtons;
            this.FormClosing += FrmWizard_FormClosing;

            // The installer raises these events from its own context; the handlers marshal them
            // onto the UI thread.
            installationManager.OnProgress += installationManager_OnProgress;
            installationManager.OnComplete += installationManager_OnComplete;

        }

        /// <summary>
        /// Manual mode means the rules run only when Validate is called explicitly, from Check
        /// serial and from Register.
        /// </summary>
        private void InitializeValidation()
        {
            // Without Manual mode the provider would validate on its own and show warnings before
            // the user presses a button.
            dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // One IsNotBlank rule object is shared by the serial, email, local password and name
            // fields.
            var requiredRule = new ConditionValidationRule()
            {
                ConditionOperator = ConditionOperator.IsNotBlank,
                ErrorText = LanguageService.GetString("PasswordTypeIncorrect"),
                ErrorType = ErrorType.Warning,

            };

            var passwordRule = new PasswordValidationRule()
            {
                ErrorType = ErrorType.Warning,
                ErrorText = LanguageService.GetString("WrongPasswordFormat")
            };
            // The serial box is checked only for blank input; its RegEx mask already limits the
            // characters that can be typed.
            dxValidationProvider1.SetValidationRule(txtSerialNumber, requiredRule);
            dxValidationProvider1.SetValidationRule(txtNEmail, requiredRule);
            dxValidationProvider1.SetValidationRule(txtLEmail, requiredRule);
            dxValidationProvider1.SetValidationRule(txtNPassword, passwordRule);
            dxValidationProvider1.SetValidationRule(txtLPass, requiredRule);
            dxValidationProvider1.SetValidationRule(txtNPasswordConfirmation, passwordRule);
            dxValidationProvider1.SetValidationRule(txtNFirstName, requiredRule);
            dxValidationProvider1.SetValidationRule(txtNLastName, requiredRule);

            // Binds the confirmation box to the new-password box, so Validate fails when the two
            // texts differ.
            var compareRule = new CompareAgainstControlValidationRule()
            {
                Control = txtNPassword,
                CompareControlOperator = CompareControlOperator.Equals,
                ErrorText = LanguageService.GetString("ConfirmNotMatchNewPassword"),
                ErrorType = ErrorType.Warning
            };
            dxValidationProvider1.SetValidationRule(txtNPasswordConfirmation, compareRule);
        }

        /// <summary>
        /// Resets the licence result and reads the previous install state, folder and serial so
        /// that InitForm can prefill the pages.
        /// </summary>
        private void InitData()
        {
            // clear data
            _licenseInformation = null;
            // Prepares the server install folder value in Constants, which the processing page
            // later reads through GetServerInstallFolder.
            Constants.InitServerInstallFolder();

            // Read once here; page routing uses this cached value rather than checking the install
            // again.
            _serverInstalled = Helper.IsServerInstalled();

            txtPath.Text = Helper.GetInstallationPath();
            // An empty result leaves the wizard in trial mode; a non-empty one triggers the
            // prefill branch in InitForm.
            _savedSerialNumber = Helper.GetSerialNumber();
        }

        private void InitServerComponent()
        {
            _serverComponent = new ServerComponent();
        }

        private void InitClientComponent()
        {
            _clientComponent = new ClientComponent();
        }

        /// <summary>
        /// Rebuilds the feature list and the selection from the current licence state; it is called
        /// after each successful serial check, licence file or registration.
        /// </summary>
        private void CheckComponentInstall()
        {
            // Both collections are cleared together so that the dictionary keys always equal the
            // list row indices.
            this.listBoxControl1.Items.Clear();
            _componentsSelected.Clear();

            int idx;
            // The client goes in first when licensed, so it takes row 0 and the server takes row
            // 1.
            if (_clientComponent != null && _clientComponent.IsLicensed)
            {
                idx = listBoxControl1.Items.Add(_clientComponent, CheckState.Checked, true);
                _componentsSelected.Add(idx, _clientComponent);
            }
            if (_serverComponent != null && _serverComponent.IsLicensed)
            {
                // A server licensed on another machine is left out of the list and the warning is
                // shown instead; with only the client licensed, Next is still allowed.
                if (_serverComponent.InstalledOnDifferentMachine == false)
                {
                    lblWarningComHasBeenLicensed.Visible = false;
                    idx = listBoxControl1.Items.Add(_serverComponent, CheckState.Checked, true);
                    _componentsSelected.Add(idx, _serverComponent);
                }
                else
                {
                    lblWarningComHasBeenLicensed.Visible = true;
                }
            }
            // With no licensed component listed, for example when only the server is licensed and
            // it is flagged for another machine, the features page cannot go forward.
            wpSelectFeatures.AllowNext = listBoxControl1.Items.Count > 0;
        }

        /// <summary>
        /// Loads every jpg from the Images folder for the processing-page slideshow.
        /// </summary>
        private void InitBitmapForSetupProcessingPage()
        {
            _bitmaps = new ArrayList();
            var imagesPath = Path.Combine(Constants.ApplicationPath, @"Images");
            // Search image file; a missing folder counts as no images
            var fileEntries = Directory.Exists(imagesPath) ? Directory.GetFiles(imagesPath, "*.jpg") : new string[0];

            // No files means an empty list, which InitForm treats as no slideshow.
            if (fileEntries.Length == 0)
            {
                return;
            }

            // A bitmap that fails to load stops the loop; images loaded before it stay in the list
            // and are still shown.
            try
            {
                foreach (var fileName in fileEntries)
                {
                    _bitmaps.Add(new Bitmap(fileName));
                }
            }
            catch (Exception ex)
            {
                Logger?.LogError(ex, "Load images failed!");
            }

        }

        #endregion
        #region Events

        /// <summary>
        /// Rotates the slideshow on each tick, and the Tag carries the next index. With 3 images
        /// the ticks show 1, then 2; then the Tag is 3, which is not less than 3, so it wraps to 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SuspendLayout();
            // The visibility test and the count test keep the tick from indexing an empty list.
            if (pictureBox1.Visible && _bitmaps.Count > 0)
            {
                var idx = Convert.ToInt32(pictureBox1.Tag);
                // The wrap test uses >= because the Tag is set one past the image just shown.
                if (idx >= _bitmaps.Count)
                {
                    idx = 0;
                }
                pictureBox1.Image = (Bitmap)_bitmaps[idx];
                pictureBox1.Tag = idx + 1;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Finish and Cancel both just close the form; whether a confirmation appears is decided in
        /// FrmWizard_FormClosing.
        /// </summary>
        private void xtraWizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        private void xtraWizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Focuses Next on the welcome page so that pressing Enter moves forward.
        /// </summary>
        private void xtraWizardControl1_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            if (e.Page == welcomeWizardPage1)
            {
                e.NextButton.Button.Focus();
            }
        }

        /// <summary>
        /// Asks for confirmation before closing unless the completion page has been reached;
        /// answering No cancels the close.
        /// </summary>
        private void FrmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _installed becomes true only when the completion page is shown, so closing from any
            // earlier page prompts.
            if (_installed)
            {
                return;
            }
            var message = string.Format(LanguageService.GetString("AreYouSureQuit"), Constants.ProductBaseName);
            var caption = LanguageService.GetString("ConfirmQuit");
            var result = PELDEBEXMessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When called off the UI thread, it queues InstallComplete with BeginInvoke and does not
        /// wait; on the UI thread it calls it directly.
        /// </summary>
        private void installationManager_OnComplete(object sender, string key, CompleteEventArgs e)
        {
            if (InvokeRequired)
            {
                // The delegate is created once and reused for every later completion event.
                if (_completeDelegate == null)
                {
                    _completeDelegate = InstallComplete;
                }
                // BeginInvoke does not block the installer thread while the UI updates.
                BeginInvoke(_completeDelegate, sender, key, e);
            }
            else
            {
                InstallComplete(sender, key, e);
            }
        }

        /// <summary>
        /// Marshals progress onto the UI thread the same way as completion, through a cached
        /// delegate and BeginInvoke.
        /// </summary>
        private void installationManager_OnProgress(object sender, string key, ProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                if (_progressDelegate == null)
                {
                    _progressDelegate = InstallingProgress;
                }
                BeginInvoke(_progressDelegate, sender, key, e);
            }
            else
            {
                InstallingProgress(sender, key, e);
            }
        }

        /// <summary>
        /// e.Current goes straight into the progress bar, so the installer's values must fall
        /// within the bar's range.
        /// </summary>
        private void InstallingProgress(object sender, string key, ProgressEventArgs e)
        {
            progressBarControl1.EditValue = e.Current;
            lbwaiting.Text = e.Message;
        }

        /// <summary>
        /// Fills the bar, hides the busy image and enables only Next, so the user goes forward to
        /// the completion page and cannot cancel or go back.
        /// </summary>
        private void InstallComplete(object sender, string key, CompleteEventArgs e)
        {
            // Set to 100 explicitly so the bar is full even if the last progress event reported
            // less.
            progressBarControl1.EditValue = 100;
            lbwaiting.Text = LanguageService.GetString("DatabaseInstallationMaybeTakeFewMinutes");
            axShockwaveFlashWait.Visible = false;

            wpSetupProcessing.AllowBack = false;
            // Next is the only way forward; moving to the completion page runs renderComponent.
            wpSetupProcessing.AllowNext = true;
            wpSetupProcessing.AllowCancel = false;
            
        }

        /// <summary>
        /// Runs on Leave of the path box, after Browse and during setup. It enables Next on the
        /// destination page only if the folder exists or can be created, then shows the free space
        /// of its drive.
        /// </summary>
        private void isValidPath(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(txtPath.Text))
                {
                    wpChooseDestinationLocation.AllowNext = true;
                }
                else
                {
                    // A missing folder is created on the spot; if creation throws, for example on
                    // an invalid path or denied access, the catch blocks Next.
                    var result = Directory.CreateDirectory(txtPath.Text);
                    wpChooseDestinationLocation.AllowNext = result.Exists;

                }
            }
            catch (Exception ex)
            {
                // Any failure to check or create the folder blocks Next on the destination page.
                Logger?.LogError(ex, "Check path is valid error");
                wpChooseDestinationLocation.AllowNext = false;
            }

            // Check available hard disk
            long availableSpace = long.MinValue;
            try
            {
                string installationPath = Path.GetPathRoot(txtPath.Text);
                if (!string.IsNullOrEmpty(installationPath))
                {
                    // DriveInfo gets only the drive letter; for a path rooted at C:\ the root is
                    // "C:\" and the letter passed is "C".
                    var driveInfo = new System.IO.DriveInfo(installationPath.Substring(0, 1));
                    availableSpace = driveInfo.AvailableFreeSpace;
                }
            }
            catch (Exception ex)
            {
                Logger?.LogError(ex, "Get driver information path");
            }

            // long.MinValue marks an unread value: a failed or rootless lookup shows Unknown. This
            // label sits on the available-space row of the page.
            lblRequiredDisk.Text = availableSpace != long.MinValue ? availableSpace.FormatSize() : "Unknown";

        }

        /// <summary>
        /// A folder picked in the dialog replaces the path box text and is validated at once,
        /// because no Leave event fires when the text is set in code.
        /// </summary>
        private void BtnSelectPathClick(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.Description = LanguageService.GetString("ChooseInstallationFolder");
            var result = folderBrowserDialog1.ShowDialog(this);
            // Any result other than Cancel takes the dialog's selected path.
            if (result != DialogResult.Cancel)
            {
                txtPath.Text = folderBrowserDialog1.SelectedPath;
                isValidPath(txtPath, null);
            }
        }

        /// <summary>
        /// Next on the agreement page follows the checkbox, so unchecking it blocks Next again.
        /// </summary>
        private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            wpLicenseAgreement.AllowNext = cbAcceptAgreement.Checked;
        }

        /// <summary>
        /// Keeps Next on the features page and the selection dictionary in step with the checked
        /// rows.
        /// </summary>
        private void ListBoxControl1ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (listBoxControl1.Items.Count == 0)
            {
                return;
            }
            // The count is taken from every row's CheckState, and Next needs at least one checked
            // row.
            var count = listBoxControl1.Items.Cast<CheckedListBoxItem>().Count(item => item.CheckState == CheckState.Checked);
            wpSelectFeatures.AllowNext = count > 0;

            if (e.State == CheckState.Checked)
            {
                // The row index is the dictionary key, matching the keys written by
                // CheckComponentInstall; a row that is already present is not added twice.
                var componentInfo = listBoxControl1.Items[e.Index].Value as ComponentInfo;
                if (!_componentsSelected.ContainsKey(e.Index))
                {
                    _componentsSelected.Add(e.Index, componentInfo);
                }
            }
            else
            {
                // Unchecking removes the entry for that row; removing a key that is not present
                // does nothing.
                _componentsSelected.Remove(e.Index);
            }
        }

        /// <summary>
        /// Shows the description of the highlighted component; an empty list returns early so the
        /// cast below is not reached.
        /// </summary>
        private void ListBoxControl1SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxControl1.Items.Count == 0)
            {
                return;
            }
            // The list holds ComponentInfo objects as values, so SelectedValue is cast straight
            // back to one.
            ComponentInfo componentInfo = (ComponentInfo)listBoxControl1.SelectedValue;
            lblComponentDescription.Text = componentInfo.Description;
        }

        /// <summary>
        /// Switches between the new-account and existing-account panels, which share one spot, and
        /// sets IsNew to match.
        /// </summary>
        private void RdbComponents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rdbComponents.SelectedIndex == 1)
            {
                _activationInfo.IsNew = false;
                this.pnlNewInformation.Visible = false;
                this.pnlNewInformation.Enabled = false;
                this.lcPanelLocalRegistration.Visible = true;
                this.lcPanelLocalRegistration.Enabled = true;
                this.btnRegister.Enabled = true;
                // Changing the account kind always blocks Next until Register succeeds again.
                this.wpCustomerInformation.AllowNext = false;
            }
            else if(this.rdbComponents.SelectedIndex==0)
            {
                _activationInfo.IsNew = true;
                this.lcPanelLocalRegistration.Visible = false;
                this.lcPanelLocalRegistration.Enabled = false;
                this.pnlNewInformation.Visible = true;
                this.pnlNewInformation.Enabled = true;
                this.btnRegister.Enabled = true;
                this.wpCustomerInformation.AllowNext = false;
            }
        }

        /// <summary>
        /// Applies the chosen activation mode to _activationInfo and shows the matching panel. Only
        /// trial can move forward at once; the other two modes wait for a serial check or a licence
        /// file.
        /// </summary>
        private void OnSelectChanged(object sender, EventArgs e)
        {
            if (rdgSetupType.SelectedIndex == 0)
            {
                _activationInfo.Mode = RegistrationMode.Trial;
                plOnline.Visible = false;
                plOffline.Visible = false;
                wpSetupType.AllowNext = true;
            }
            else if (rdgSetupType.SelectedIndex == 1)
            {
                _activationInfo.Mode = RegistrationMode.OnlineActivation;
                plOnline.Visible = true;
                plOffline.Visible = false;
                // Check serial is enabled only when the serial box holds non-blank text.
                btnValidate.Enabled = !string.IsNullOrEmpty(txtSerialNumber.Text.Trim());
                // Online mode waits for both serial checks; SetVerifySerialNumberResult enables
                // Next.
                wpSetupType.AllowNext = false;
            }
            else
            {
                // Any index other than 0 or 1 falls into offline mode; BtnSelectFileClick enables
                // Next after a matching licence file is loaded.
                _activationInfo.Mode = RegistrationMode.ManualActivation;
                plOnline.Visible = false;
                plOffline.Visible = true;
                wpSetupType.AllowNext = false;
            }
        }

        /// <summary>
        /// Reroutes page changes. Serial and offline modes skip customer information in both
        /// directions, and an installed server skips the destination page.
        /// </summary>
        private void xtraWizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == wpSetupType)
            {
                // EditValue holds the int item value (0, 1 or 2); any value above 0 goes from
                // Setup Type straight to Select Features.
                if (e.Direction == Direction.Forward && (int)rdgSetupType.EditValue > 0)
                {
                    e.Page = wpSelectFeatures;
                }
            }
            else if (e.PrevPage == wpSelectFeatures)
            {
                // Going back from the features page in a paid mode returns to Setup Type and skips
                // the customer page that was skipped on the way in.
                if (e.Direction == Direction.Backward && rdgSetupType.SelectedIndex > 0)
                {
                    e.Page = wpSetupType;
                }
            }
            else if (e.PrevPage == wpLicenseAgreement)
            {
                if (e.Direction == Direction.Forward)
                {
                    // With a server already installed, the destination page is skipped and
                    // installation starts right after the agreement.
                    if (_serverInstalled)
                    {
                        e.Page = wpSetupProcessing;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each page's entry logic; on the processing page this starts the installation, and
        /// on the completion page it renders the results.
        /// </summary>
        private void xtraWizardControl1_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == welcomeWizardPage1)
            {
                // When this Helper check returns true, Next on the welcome page is blocked, a
                // warning is shown and a web page opens, so setup cannot continue from here.
                if (Helper.IsServerUseFirebirdDatabase())
                {
                    e.Page.AllowNext = false;
                    var message = LanguageService.GetString("CanNotServerInstall");
                    var caption = LanguageService.GetString("SetupCanNotContinue");
                    PELDEBEXMessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Process.Start("http://www.postgresql.org/");
                }
            }
            else if (e.Page == wpCustomerInformation)
            {
                txtNEmail.Focus();
            }
            else if (e.Page == wpLicenseAgreement)
            {
                cbAcceptAgreement.Focus();
            }
            else if (e.Page == wpChooseDestinationLocation)
            {
                txtPath.Focus();
                // The required size is recomputed on each visit, because the selection may have
                // changed on the features page.
                lblRequireDisk.Text = CalculateRequiredDisk();
            }
            else if (e.Page == wpSetupProcessing)
            {
                // The slideshow timer starts only if InitForm found images to show.
                if (pictureBox1.Visible)
                {
                    timer1.Enabled = true;
                }
               
                wpSetupProcessing.AllowBack = false;
                wpSetupProcessing.AllowNext = false;
                axShockwaveFlashWait.Visible = true;

                // The server directory is built under the chosen target folder before Install
                // reads _activationInfo.
                _activationInfo.ServerInstallDir = Path.Combine(TargetDir, Constants.GetServerInstallFolder());

                // Passes a fresh snapshot of the selected components; the installer reports back
                // through the OnProgress and OnComplete events.
                InstallationManager.Instance.Install(TargetDir, Components, _activationInfo);
            }
            else if (e.Page == wpSetupCompleted)
            {
                // Results are added to the completion page's flow panel each time this page is
                // entered.
                renderComponent();
                wpSetupCompleted.AllowBack = false;
                wpSetupCompleted.AllowNext = false;
                // From here on, closing the form does not ask for confirmation.
                _installed = true;
                timer1.Enabled = false;
                this.xtraWizardControl1.FinishText = Constants.FinishButtonText;
                this.wpSetupCompleted.AllowCancel = false;
            }
        }

        /// <summary>
        /// Loads an offline licence file and accepts it only if its activation code matches one of
        /// this machine's codes held in _activationInfo.
        /// </summary>
        private void BtnSelectFileClick(object sender, EventArgs e)
        {
            var result = openFileDialog1.ShowDialog(this);
            if (result != DialogResult.Cancel)
            {
                txtLicenseFile.Text = openFileDialog1.FileName;
                try
                {
                    // Parses the chosen XML into a LicenseFileItem; a parse error or a null result
                    // goes to the catch and shows the invalid-file message.
                    var licenseFile = txtLicenseFile.Text.FromXmlFile<LicenseFileItem>();
                    // Reading the property inside the try means a file whose client features fail
                    // to load is reported as invalid here.
                    _ = licenseFile.ClientFeatures;
                    // Any one of the three codes (current, MAC-address based, old) matching is
                    // enough; with no match the file is refused and Next stays blocked.
                    if (_activationInfo.ActivationCode != licenseFile.ActivationCode &&
                        _activationInfo.ActivationCodeFromMacAddress != licenseFile.ActivationCode &&
                        _activationInfo.ActivationCodeOld != licenseFile.ActivationCode)
                    {
                        var message = LanguageService.GetString("SerialFileWasNotActivated");
                        var caption = LanguageService.GetString("InvalidLicenseFile");
                        PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A matching file licenses both components, and the installer is told to copy
                    // the licence file rather than activate online.
                    _serverComponent.IsLicensed = true;
                    _clientComponent.IsLicensed = true;
                    _activationInfo.SerialNumber = licenseFile.SerialNumber;
                    // ActivationAction.CopyLicense together with LicenseFilePath tells the
                    // installer where the licence file to copy is.
                    _activationInfo.ActivationAction = ActivationAction.CopyLicense;
                    _activationInfo.LicenseFilePath = txtLicenseFile.Text;
                    _activationInfo.IsNew = false;
                    CheckComponentInstall();
                    wpSetupType.AllowNext = true;
                }
                catch (Exception ex)
                {
                    // Any exception while loading or checking the file is logged and reported as
                    // an invalid licence file.
                    Logger?.LogError(ex, "Load license file failed");
                    var message = LanguageService.GetString("SerialFileInvalidMsg");
                    var caption = LanguageService.GetString("InvalidLicenseFile");
                    PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// The serial check runs on a worker task. Its continuation is scheduled on the UI context
        /// captured here, so checkVerifySerial may update controls directly; a check that throws
        /// shows as a failed one with the error's message.
        /// </summary>
        private void BtnValidateClick(object sender, EventArgs e)
        {
            // The serial box and the button are locked before the check so that the value cannot
            // change while it runs.
            lbCheckSerialResult.Visible = false;
            picValidatingLoader.Visible = true;
            btnValidate.Enabled = false;
            txtSerialNumber.Enabled = false;

            // Manual validation shows the blank-field warning on the serial box.
            if (!dxValidationProvider1.Validate(txtSerialNumber))
            {
                return;
            }
            _activationInfo.SerialNumber = this.txtSerialNumber.Text.Trim();
            var configuration = Helper.GetWizardConfiguration();
            // ActivationCode 0 asks the server to look up the serial without tying it to this
            // machine.
            IActivationBiz activationBiz = new ActivationBiz(configuration.ProductBaseName)
            {
                SerialNumber = _activationInfo.SerialNumber,
                ActivationCode = 0
            };
            // A faulted task is turned into a result whose Message is the innermost exception's
            // text, so checkVerifySerial gets a result in both cases.
            Task.Factory.StartNew(() => activationBiz.VerifySerialNumberWithoutActivate())
                .ContinueWith(task => this.checkVerifySerial(task.IsFaulted
                    ? new SingleProductLicenseInfo { Message = task.Exception.GetBaseException().Message }
                    : task.Result), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Validates the fields of the chosen account kind, locks the inputs and asks the licence
        /// server to register a new account or check an existing one.
        /// </summary>
        private void BtnRegisterClick(object sender, EventArgs e)
        {
            // Index 0 is New account; the fields to check and the credentials to send follow that
            // choice.
            var isNew = rdbComponents.SelectedIndex == 0;
            var fields = isNew
                ? new Control[] { txtNEmail, txtNPassword, txtNPasswordConfirmation, txtNFirstName, txtNLastName }
                : new Control[] { txtLEmail, txtLPass };
            // All stops at the first field that fails, so only that field's warning is shown on
            // each click.
            if (!fields.All(dxValidationProvider1.Validate))
            {
                return;
            }

            // Account inputs and the button stay locked until SetVerifyResultTrial re-enables them
            // or the registration succeeds.
            rdbComponents.Enabled = false;
            pnlNewInformation.Enabled = false;
            lcPanelLocalRegistration.Enabled = false;
            btnRegister.Enabled = false;
            lblResultRegister.Visible = false;
            pictureBox2.Visible = true;

            IActivationBiz activationBiz = new ActivationBiz(Helper.GetWizardConfiguration().ProductBaseName)
            {
                EmailAddress = isNew ? txtNEmail.Text : txtLEmail.Text,
                Password = isNew ? txtNPassword.Text : txtLPass.Text
            };
            // Verify runs on a thread-pool thread through BeginInvoke; the delegate is passed as
            // state so the callback can call EndInvoke on it.
            Func<bool, VerifyResult> func = activationBiz.Verify;
            func.BeginInvoke(isNew, VerifyCallbackTrial, func);
        }

        /// <summary>
        /// The second check of a good serial number, bound to the activation code the server gave.
        /// </summary>
        private void SetVerifySerialResult()
        {
            // Uses the activation code stored by the first check in _licenseInformation, so
            // checkVerifySerial must set that field before calling here.
            IActivationBiz activationBiz = new ActivationBiz(Helper.GetWizardConfiguration().ProductBaseName)
            {
                SerialNumber = _activationInfo.SerialNumber,
                ActivationCode = _licenseInformation.ActivationCode
            };
            Func<VerifySerialNumberResult> func = activationBiz.VerifySerialNumber;
            func.BeginInvoke(VerifySerialNumberCallback, func);
        }

        /// <summary>
        /// Any edit to the serial blocks Next until the serial is checked again, and enables Check
        /// serial only for non-blank text.
        /// </summary>
        private void txtSerialNumber_EditValueChanged(object sender, EventArgs e)
        {
            this.btnValidate.Enabled = !string.IsNullOrEmpty(txtSerialNumber.Text.Trim());
            wpSetupType.AllowNext = false;
        }
        #endregion
        #region Callback
        /// <summary>
        /// Handles the first serial check on the UI thread: failure or expiry unlocks the inputs;
        /// success licenses the components, decides whether to activate, and starts the second
        /// check.
        /// </summary>
        private void checkVerifySerial(SingleProductLicenseInfo document)
        {
            // Stored even when the check failed, so it always holds the last response.
            _licenseInformation = document;

            // A failed check shows the server message with line breaks removed inside the
            // localised failure text, in red.
            if (!document.IsSuccessful)
            {
                picValidatingLoader.Visible = false;
                btnValidate.Enabled = true;
                txtSerialNumber.Enabled = true;
                lbCheckSerialResult.Visible = true;
                var message = document.Message.Replace("\n", "");
                lbCheckSerialResult.Text = string.Format(LanguageService.GetString("CheckSerialFailed"), message);
                lbCheckSerialResult.ForeColor = Color.Red;
                wpSetupType.AllowNext = false;
                return;
            }

            // An expired serial also blocks Next; the colour is left as it was.
            if (document.IsExpired)
            {
                picValidatingLoader.Visible = false;
                btnValidate.Enabled = true;
                txtSerialNumber.Enabled = true;
                lbCheckSerialResult.Visible = true;
                lbCheckSerialResult.Text = LanguageService.GetString("SerialNumberExpired");
                wpSetupType.AllowNext = false;
                return;
            }

            // Validated successful
            _serverComponent.IsLicensed = true;
            // Both components are marked licensed before the machine check, and the check below
            // decides whether the server is shown.
            _clientComponent.IsLicensed = true;

            // get activation info
            var machineInfo = new MachineInfo();
            // Code 0 means the serial was never activated, so this machine can activate it.
            if (document.ActivationCode == 0)
            {
                _serverComponent.InstalledOnDifferentMachine = false;
                _activationInfo.ActivationAction = ActivationAction.Activate;
            }
            else if (machineInfo.GetActivationCode() == document.ActivationCode || machineInfo.GetActivationCodeByMacAddress() == document.ActivationCode || machineInfo.GetActivationCodeOld() == document.ActivationCode)
            {
                // A code that matches one of this machine's three codes means it was activated
                // here before, so activation is repeated.
                _serverComponent.InstalledOnDifferentMachine = false;
                _activationInfo.ActivationAction = ActivationAction.Activate;
            }
            else
            {
                // A code from another machine keeps the server out of the list and shows the
                // warning; nothing is activated.
                _serverComponent.InstalledOnDifferentMachine = true;
                _activationInfo.ActivationAction = ActivationAction.None;
            }

            // Starts the second check in the background; the list below is rebuilt without waiting
            // for it.
            SetVerifySerialResult();
            SuspendLayout();
            picValidatingLoader.Visible = false;
            lbCheckSerialResult.Visible = true;
            btnValidate.Enabled = false;
            txtSerialNumber.Enabled = true;
            lbCheckSerialResult.ForeColor = Color.Black;
            // Rebuilds the feature list with the licence state just set, which also updates Next
            // on the features page.
            CheckComponentInstall();
            ResumeLayout();
        }

        /// <summary>
        /// Runs on the worker thread when the second check ends; EndInvoke returns its result or
        /// rethrows its exception.
        /// </summary>
        private void VerifySerialNumberCallback(IAsyncResult asyncResult)
        {
            // AsyncState is the delegate passed to BeginInvoke in SetVerifySerialResult.
            var verifyResult = ((Func<VerifySerialNumberResult>)asyncResult.AsyncState).EndInvoke(asyncResult);
            if (InvokeRequired)
            {
                var deleg = new Action<VerifySerialNumberResult>(SetVerifySerialNumberResult);
                // Invoke blocks this worker until the UI thread has applied the result.
                Invoke(deleg, verifyResult);
                return;
            }

            SetVerifySerialNumberResult(verifyResult);
        }

        /// <summary>
        /// Only a successful second check enables Next on Setup Type in online mode, and it copies
        /// the account details onto _activationInfo.
        /// </summary>
        public void SetVerifySerialNumberResult(VerifySerialNumberResult verifySerialNumberResult)
        {
            if (verifySerialNumberResult.Successful)
            {
                _activationInfo.EmailAddress = verifySerialNumberResult.EmailAddress;
                _activationInfo.FirstName = verifySerialNumberResult.FirstName;
                _activationInfo.LastName = verifySerialNumberResult.LastName;
                _activationInfo.Password = verifySerialNumberResult.Password;
                _activationInfo.SerialNumber = this.txtSerialNumber.Text;

                // IsNew comes from the server here, not from the account-kind radio group.
                _activationInfo.IsNew = verifySerialNumberResult.IsNew;

                this.lbCheckSerialResult.Text = LanguageService.GetString("ActivationCodeIsCorrect");
                // This is the point at which the online path may go forward.
                wpSetupType.AllowNext = true;
            }
            else
            {
                _activationInfo = null;
                this.lbCheckSerialResult.Text = verifySerialNumberResult.Message;
                wpSetupType.AllowNext = false;
            }
        }

        /// <summary>
        /// Worker-thread end of the registration call; it marshals the result to
        /// SetVerifyResultTrial with Invoke.
        /// </summary>
        public void VerifyCallbackTrial(IAsyncResult asyncResult)
        {
            var verifyResult = ((Func<bool, VerifyResult>)asyncResult.AsyncState).EndInvoke(asyncResult);
            if (InvokeRequired)
            {
                var deleg = new Action<VerifyResult>(SetVerifyResultTrial);
                Invoke(deleg, verifyResult);
                return;
            }

            SetVerifyResultTrial(verifyResult);
        }

        /// <summary>
        /// Applies the registration result: on success it stores the account on _activationInfo,
        /// licenses both components and unblocks the page; on failure it unlocks the inputs for the
        /// chosen account kind.
        /// </summary>
        public void SetVerifyResultTrial(VerifyResult verifyResult)
        {
            if (verifyResult.Successful)
            {
                // IsNew was set by the account-kind radio group, and the stored details are taken
                // from the matching panel.
                if (_activationInfo.IsNew)
                {
                    _activationInfo.EmailAddress = txtNEmail.Text;
                    _activationInfo.FirstName = txtNFirstName.Text;
                    _activationInfo.LastName = txtNLastName.Text;
                    // The password is passed through Encryption.EncryptRegistry before it goes
                    // onto _activationInfo.
                    _activationInfo.Password = Encryption.EncryptRegistry(txtNPassword.Text);

                    _serverComponent.IsLicensed = true;
                    _clientComponent.IsLicensed = true;
                }
                else
                {
                    _activationInfo.EmailAddress = txtLEmail.Text;
                    _activationInfo.FirstName = verifyResult.FirstName;
                    _activationInfo.LastName = verifyResult.LastName;
                    _activationInfo.Password = Encryption.EncryptRegistry(txtLPass.Text);

                    _serverComponent.IsLicensed = true;
                    _clientComponent.IsLicensed = true;
                }

                // A registered trial carries no serial; the installer is told to activate.
                _activationInfo.SerialNumber = string.Empty;
                _activationInfo.ActivationAction = ActivationAction.Activate;

                lblResultRegister.Text = LanguageService.GetString("ActivationCodeIsCorrect");
                lblResultRegister.Visible = true;
                wpCustomerInformation.AllowNext = true;
                this.btnRegister.Enabled = false;
                this.pictureBox2.Visible = false;
                // Setup Type is locked after a successful registration, so the mode cannot be
                // changed afterwards.
                this.rdgSetupType.Enabled = false;

                // Both components are now licensed, so the features page lists them and its Next
                // is enabled.
                this.CheckComponentInstall();
            }
            else
            {
                // Only the radio group and the panel for the chosen account kind are re-enabled,
                // so the user can correct the input and retry.
                this.rdbComponents.Enabled = true;

                if (this.rdbComponents.SelectedIndex == 0)
                {
                    this.pnlNewInformation.Enabled = true;
                }
                else
                {
                    this.lcPanelLocalRegistration.Enabled = true;
                }

                lblResultRegister.Text = string.Format(LanguageService.GetString("FailedToCheckManully"), verifyResult.Message);
                lblResultRegister.Visible = true;
                wpCustomerInformation.AllowNext = false;
                this.btnRegister.Enabled = true;
                this.pictureBox2.Visible = false;
            }
        }

        #endregion
        #region Helper

        /// <summary>
        /// Lists a result row for each selected component and for any other component type whose
        /// install failed, then chooses the completion text and whether to show the activation
        /// panel.
        /// </summary>
        private void renderComponent()
        {
            // list result install component
            IDictionary<ComponentType, ComponentInstallResult> installResults =
                InstallationManager.Instance.ComponentInstallResultByComponentTypes;
            // Selected components come first, in the order of the Components snapshot.
            var installedComponents = Components;
            IList<ComponentInstallResult> componentProcessDetails =
                new List<ComponentInstallResult>();
            // Each selected component's type is looked up in the installer's result map.
            foreach (var installedComponent in installedComponents)
            {
                var installResult = installResults[installedComponent.Type];
                componentProcessDetails.Add(installResult);
            }

            // Failed results for types that were not selected are added too, so every failure is
            // shown.
            foreach (var componentInstallResult in installResults)
            {
                if (componentInstallResult.Value.IsInstallSuccess)
                {
                    continue;
                }

                // A failed type already in the list is not added again.
                var isNotListed =
                    componentProcessDetails.All(m => m.ComponentType != componentInstallResult.Value.ComponentType);

                if (isNotListed)
                {
                    componentProcessDetails.Add(componentInstallResult.Value);
                }
            }

            // check complete install component
            var hasError = componentProcessDetails.Any(m => !m.IsInstallSuccess);

            // Render Installation result
            foreach (var result in componentProcessDetails)
            {
                // one component
                var componentResult = new CtrlComponentResult();
                componentResult.SetName(ComponentStringHelper.GetComponentName(result.ComponentType));
                componentResult.SetInfo(ExitCodeStringHelper.GetStringFromExitCode(result.InstallExitCode));
                componentResult.SetCode(result.InstallExitCode);
                flowLayoutPanel1.Controls.Add(componentResult);
            }

            // A single failed row shows the error text and hides the activation panel.
            if (hasError)
            {
                wpSetupCompleted.Text = LanguageService.GetString("SetupInstallError");
                wpSetupCompleted.FinishText = LanguageService.GetString("Finish");
                pnlAppActivated.Visible = false;
            }
            else
            {
                wpSetupCompleted.FinishText = string.Format(LanguageService.GetString("ConfigureService"), Constants.ProductName);

                //Show tab activate when install if ok
                if (_componentsSelected.Any(a => a.Value == _clientComponent))
                {
                    // The activation hint appears only after a clean install that included the
                    // client component.
                    pnlAppActivated.Visible = true;
                    picClientActivated.Image = Resources.Client.ToBitmap();
                    picClientActivatedCheck.BringToFront();
                    lbCheckClientActivated.Text = LanguageService.GetString("ActivatedComponents");
                    lbClientActivated.Text = string.Format(LanguageService.GetString("ClicktoActivateClient"),
                        Constants.ProductName);
                }
                else
                {
                    pnlAppActivated.Visible = false;
                }

            }
        }

        private void LnkRegister_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (!e.EditValue.ToString().ToLower().StartsWith("http://") && !e.EditValue.ToString().ToLower().StartsWith("https://"))
            {
                e.EditValue = "http://" + e.EditValue?.ToString();
            }
        }

        /// <summary>
        /// Sums per-component sizes read from the language resources as whole megabytes. For
        /// example, client 200 plus server 500 gives "700 MB", and no selected component gives "0
        /// MB".
        /// </summary>
        private string CalculateRequiredDisk()
        {
            var requiredSize = 0;
            try
            {
                if (_componentsSelected.Any(a => a.Value == _clientComponent))
                {
                    // The size comes from a resource string; a non-numeric value throws here and
                    // is handled by the catch.
                    requiredSize += Convert.ToInt32(LanguageService.GetString("ClientRequiredDiskSize"));
                }

                if (_componentsSelected.Any(a => a.Value == _serverComponent))
                {
                    requiredSize += Convert.ToInt32(LanguageService.GetString("ServerRequiredDiskSize"));
                }

                // The sum is formatted with the invariant culture, so the number shows the same in
                // every language.
                return requiredSize.ToString(CultureInfo.InvariantCulture) + " MB";
            }
            catch (Exception ex)
            {
                Logger?.LogError(ex, "CalculateRequiredDisk ex");
                // On any failure the localised "cannot calculate" message is shown instead of a
                // size.
                return LanguageService.GetString("CanNotCalculateTheRequiredAmountDisk");
            }

        }
        #endregion
    }
}
