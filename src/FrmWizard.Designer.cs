namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    partial class FrmWizard
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl xtraWizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage wpSetupCompleted;
        private DevExpress.XtraWizard.WizardPage wpLicenseAgreement;
        private DevExpress.XtraWizard.WizardPage wpSelectFeatures;
        private DevExpress.XtraEditors.LabelControl lblSelectFeatures;
        private DevExpress.XtraEditors.CheckedListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.LabelControl lblComponentDescription;
        private DevExpress.XtraEditors.MemoEdit txtLicenseAgreement;
        private DevExpress.XtraEditors.CheckEdit cbAcceptAgreement;
        private DevExpress.XtraWizard.WizardPage wpSetupProcessing;
        private DevExpress.XtraWizard.WizardPage wpChooseDestinationLocation;
        private DevExpress.XtraEditors.LabelControl lblRequiredDisk;
        private DevExpress.XtraEditors.LabelControl lblAvailableDiskCaption;
        private DevExpress.XtraEditors.LabelControl lblRequireDisk;
        private DevExpress.XtraEditors.LabelControl lblRequiredDiskCaption;
        private DevExpress.XtraEditors.SimpleButton btnSelectPath;
        private DevExpress.XtraEditors.TextEdit txtPath;
        private DevExpress.XtraEditors.LabelControl lblChooseDestination;
        private DevExpress.XtraEditors.LabelControl lblDestinationNote2;
        private DevExpress.XtraEditors.LabelControl lblDestinationNote1;
        private DevExpress.XtraEditors.LabelControl lbwaiting;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private System.Windows.Forms.PictureBox axShockwaveFlashWait;
        private System.Windows.Forms.PictureBox picHeaderImage;
        private DevExpress.XtraWizard.WizardPage wpSetupType;
        private DevExpress.XtraEditors.HyperLinkEdit lnkRegisterSerial;
        private DevExpress.XtraEditors.TextEdit txtSerialNumber;
        private DevExpress.XtraEditors.LabelControl txtUrlStart;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.SimpleButton btnValidate;
        private System.Windows.Forms.PictureBox picValidatingLoader;
        private DevExpress.XtraEditors.LabelControl lbCheckSerialResult;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraWizard.WizardPage wpCustomerInformation;
        private DevExpress.XtraEditors.LabelControl lblResultRegister;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private DevExpress.XtraEditors.HyperLinkEdit lnkRegisterLicenseFile;
        private DevExpress.XtraEditors.LabelControl lblLUrlStart;
        private DevExpress.XtraEditors.LabelControl lblNewVersion;
        private DevExpress.XtraEditors.RadioGroup rdbComponents;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.LabelControl lbCheckClientActivated;
        private System.Windows.Forms.PictureBox picClientActivated;
        private DevExpress.XtraEditors.LabelControl lbClientActivated;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picClientActivatedCheck;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl lblServerProductName;
        private DevExpress.XtraEditors.LabelControl lblWarningComHasBeenLicensed;
        private DevExpress.XtraEditors.RadioGroup rdgSetupType;
        private DevExpress.XtraEditors.LabelControl lblEnterSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblWebsite;
        private DevExpress.XtraEditors.LabelControl lblLWebsite;
        private DevExpress.XtraEditors.PanelControl plOnline;
        private DevExpress.XtraEditors.PanelControl plOffline;
        private DevExpress.XtraEditors.SimpleButton btnSelectFile;
        private DevExpress.XtraEditors.TextEdit txtLicenseFile;
        private DevExpress.XtraEditors.LabelControl lblPleaseDownloadLicenseFile;
        private DevExpress.XtraEditors.LabelControl lblActivationCode;
        private DevExpress.XtraEditors.TextEdit txtActivationCode;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.LabelControl lblLicenseFile;
        private DevExpress.XtraEditors.PanelControl pnlNewInformation;
        private DevExpress.XtraEditors.PanelControl lcPanelLocalRegistration;
        private DevExpress.XtraEditors.TextEdit txtLPass;
        private DevExpress.XtraEditors.TextEdit txtLEmail;
        private DevExpress.XtraEditors.LabelControl lblLPassword;
        private DevExpress.XtraEditors.LabelControl lblLEmail;
        private DevExpress.XtraEditors.LabelControl lblNName;
        private DevExpress.XtraEditors.LabelControl lblNLastNameHint;
        private DevExpress.XtraEditors.LabelControl lblNFirstNameHint;
        private DevExpress.XtraEditors.LabelControl lblNPasswordHint;
        private DevExpress.XtraEditors.LabelControl lblNConfirmPassword;
        private DevExpress.XtraEditors.TextEdit txtNPasswordConfirmation;
        private DevExpress.XtraEditors.TextEdit txtNLastName;
        private DevExpress.XtraEditors.TextEdit txtNFirstName;
        private DevExpress.XtraEditors.TextEdit txtNPassword;
        private DevExpress.XtraEditors.TextEdit txtNEmail;
        private DevExpress.XtraEditors.LabelControl lblNPassword;
        private DevExpress.XtraEditors.LabelControl lblNEmail;
        private System.Windows.Forms.Panel pnlAppActivated;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.xtraWizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.picHeaderImage = new System.Windows.Forms.PictureBox();
            this.wpSetupCompleted = new DevExpress.XtraWizard.CompletionWizardPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAppActivated = new System.Windows.Forms.Panel();
            this.lbCheckClientActivated = new DevExpress.XtraEditors.LabelControl();
            this.picClientActivated = new System.Windows.Forms.PictureBox();
            this.picClientActivatedCheck = new System.Windows.Forms.PictureBox();
            this.lbClientActivated = new DevExpress.XtraEditors.LabelControl();
            this.wpLicenseAgreement = new DevExpress.XtraWizard.WizardPage();
            this.cbAcceptAgreement = new DevExpress.XtraEditors.CheckEdit();
            this.txtLicenseAgreement = new DevExpress.XtraEditors.MemoEdit();
            this.wpSelectFeatures = new DevExpress.XtraWizard.WizardPage();
            this.lblWarningComHasBeenLicensed = new DevExpress.XtraEditors.LabelControl();
            this.lblComponentDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectFeatures = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.wpSetupProcessing = new DevExpress.XtraWizard.WizardPage();
            this.lbwaiting = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.axShockwaveFlashWait = new System.Windows.Forms.PictureBox();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.wpChooseDestinationLocation = new DevExpress.XtraWizard.WizardPage();
            this.lblDestinationNote2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationNote1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectPath = new DevExpress.XtraEditors.SimpleButton();
            this.lblRequiredDisk = new DevExpress.XtraEditors.LabelControl();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.lblAvailableDiskCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblRequireDisk = new DevExpress.XtraEditors.LabelControl();
            this.lblRequiredDiskCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblChooseDestination = new DevExpress.XtraEditors.LabelControl();
            this.wpSetupType = new DevExpress.XtraWizard.WizardPage();
            this.lblWebsite = new DevExpress.XtraEditors.LabelControl();
            this.lblServerProductName = new DevExpress.XtraEditors.LabelControl();
            this.lnkRegisterSerial = new DevExpress.XtraEditors.HyperLinkEdit();
            this.txtUrlStart = new DevExpress.XtraEditors.LabelControl();
            this.rdgSetupType = new DevExpress.XtraEditors.RadioGroup();
            this.plOffline = new DevExpress.XtraEditors.PanelControl();
            this.lblLicenseFile = new DevExpress.XtraEditors.LabelControl();
            this.txtActivationCode = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.txtLicenseFile = new DevExpress.XtraEditors.TextEdit();
            this.lblActivationCode = new DevExpress.XtraEditors.LabelControl();
            this.lblPleaseDownloadLicenseFile = new DevExpress.XtraEditors.LabelControl();
            this.plOnline = new DevExpress.XtraEditors.PanelControl();
            this.lblEnterSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnValidate = new DevExpress.XtraEditors.SimpleButton();
            this.picValidatingLoader = new System.Windows.Forms.PictureBox();
            this.lbCheckSerialResult = new DevExpress.XtraEditors.LabelControl();
            this.wpCustomerInformation = new DevExpress.XtraWizard.WizardPage();
            this.lblLWebsite = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rdbComponents = new DevExpress.XtraEditors.RadioGroup();
            this.lblResultRegister = new DevExpress.XtraEditors.LabelControl();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.lnkRegisterLicenseFile = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblLUrlStart = new DevExpress.XtraEditors.LabelControl();
            this.lblNewVersion = new DevExpress.XtraEditors.LabelControl();
            this.pnlNewInformation = new DevExpress.XtraEditors.PanelControl();
            this.lblNName = new DevExpress.XtraEditors.LabelControl();
            this.lblNLastNameHint = new DevExpress.XtraEditors.LabelControl();
            this.lblNFirstNameHint = new DevExpress.XtraEditors.LabelControl();
            this.lblNPasswordHint = new DevExpress.XtraEditors.LabelControl();
            this.lblNConfirmPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtNPasswordConfirmation = new DevExpress.XtraEditors.TextEdit();
            this.txtNLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtNFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtNPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtNEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblNPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblNEmail = new DevExpress.XtraEditors.LabelControl();
            this.lcPanelLocalRegistration = new DevExpress.XtraEditors.PanelControl();
            this.txtLPass = new DevExpress.XtraEditors.TextEdit();
            this.txtLEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblLPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblLEmail = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.xtraWizardControl1)).BeginInit();
            this.xtraWizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderImage)).BeginInit();
            this.wpSetupCompleted.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlAppActivated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClientActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClientActivatedCheck)).BeginInit();
            this.wpLicenseAgreement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAcceptAgreement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseAgreement.Properties)).BeginInit();
            this.wpSelectFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            this.wpSetupProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlashWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.wpChooseDestinationLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            this.wpSetupType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRegisterSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSetupType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plOffline)).BeginInit();
            this.plOffline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plOnline)).BeginInit();
            this.plOnline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValidatingLoader)).BeginInit();
            this.wpCustomerInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbComponents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRegisterLicenseFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewInformation)).BeginInit();
            this.pnlNewInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNPasswordConfirmation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPanelLocalRegistration)).BeginInit();
            this.lcPanelLocalRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraWizardControl1
            // 
            this.xtraWizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.xtraWizardControl1.Controls.Add(this.wpSetupCompleted);
            this.xtraWizardControl1.Controls.Add(this.wpLicenseAgreement);
            this.xtraWizardControl1.Controls.Add(this.wpSelectFeatures);
            this.xtraWizardControl1.Controls.Add(this.wpSetupProcessing);
            this.xtraWizardControl1.Controls.Add(this.wpChooseDestinationLocation);
            this.xtraWizardControl1.Controls.Add(this.wpSetupType);
            this.xtraWizardControl1.Controls.Add(this.wpCustomerInformation);
            this.xtraWizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraWizardControl1.HeaderImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraWizardControl1.HeaderImageOptions.Image")));
            this.xtraWizardControl1.Name = "xtraWizardControl1";
            this.xtraWizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wpSetupType,
            this.wpCustomerInformation,
            this.wpSelectFeatures,
            this.wpLicenseAgreement,
            this.wpChooseDestinationLocation,
            this.wpSetupProcessing,
            this.wpSetupCompleted});
            this.xtraWizardControl1.ShowHeaderImage = true;
            this.xtraWizardControl1.Size = new System.Drawing.Size(606, 489);
            this.xtraWizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.picHeaderImage);
            this.welcomeWizardPage1.IntroductionText = "This wizard will install the product on your computer.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(546, 322);
            // 
            // picHeaderImage
            // 
            this.picHeaderImage.BackColor = System.Drawing.Color.White;
            this.picHeaderImage.ErrorImage = null;
            this.picHeaderImage.InitialImage = null;
            this.picHeaderImage.Location = new System.Drawing.Point(19, 13);
            this.picHeaderImage.Name = "picHeaderImage";
            this.picHeaderImage.Size = new System.Drawing.Size(526, 295);
            this.picHeaderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHeaderImage.TabIndex = 1;
            this.picHeaderImage.TabStop = false;
            // 
            // wpSetupCompleted
            // 
            this.wpSetupCompleted.Controls.Add(this.flowLayoutPanel1);
            this.wpSetupCompleted.FinishText = "Setup has finished installing the product.";
            this.wpSetupCompleted.Name = "wpSetupCompleted";
            this.wpSetupCompleted.ProceedText = "To close this wizard, click Finish.";
            this.wpSetupCompleted.Size = new System.Drawing.Size(546, 322);
            this.wpSetupCompleted.Text = "Setup Completed";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pnlAppActivated);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 25);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(562, 277);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // pnlAppActivated
            // 
            this.pnlAppActivated.Controls.Add(this.lbCheckClientActivated);
            this.pnlAppActivated.Controls.Add(this.picClientActivated);
            this.pnlAppActivated.Controls.Add(this.picClientActivatedCheck);
            this.pnlAppActivated.Controls.Add(this.lbClientActivated);
            this.pnlAppActivated.Location = new System.Drawing.Point(3, 3);
            this.pnlAppActivated.Name = "pnlAppActivated";
            this.pnlAppActivated.Size = new System.Drawing.Size(559, 57);
            this.pnlAppActivated.TabIndex = 17;
            // 
            // lbCheckClientActivated
            // 
            this.lbCheckClientActivated.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCheckClientActivated.Location = new System.Drawing.Point(3, 15);
            this.lbCheckClientActivated.Name = "lbCheckClientActivated";
            this.lbCheckClientActivated.Size = new System.Drawing.Size(46, 13);
            this.lbCheckClientActivated.TabIndex = 8;
            this.lbCheckClientActivated.Text = "Activated";
            // 
            // picClientActivated
            // 
            this.picClientActivated.BackColor = System.Drawing.Color.Transparent;
            this.picClientActivated.Location = new System.Drawing.Point(57, 4);
            this.picClientActivated.Name = "picClientActivated";
            this.picClientActivated.Size = new System.Drawing.Size(37, 37);
            this.picClientActivated.TabIndex = 11;
            this.picClientActivated.TabStop = false;
            // 
            // picClientActivatedCheck
            // 
            this.picClientActivatedCheck.BackColor = System.Drawing.Color.Transparent;
            this.picClientActivatedCheck.Image = ((System.Drawing.Image)(resources.GetObject("picClientActivatedCheck.Image")));
            this.picClientActivatedCheck.Location = new System.Drawing.Point(57, 27);
            this.picClientActivatedCheck.Name = "picClientActivatedCheck";
            this.picClientActivatedCheck.Size = new System.Drawing.Size(9, 9);
            this.picClientActivatedCheck.TabIndex = 15;
            this.picClientActivatedCheck.TabStop = false;
            // 
            // lbClientActivated
            // 
            this.lbClientActivated.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbClientActivated.Location = new System.Drawing.Point(110, 15);
            this.lbClientActivated.Name = "lbClientActivated";
            this.lbClientActivated.Size = new System.Drawing.Size(433, 13);
            this.lbClientActivated.TabIndex = 13;
            this.lbClientActivated.Text = "Click Finish to activate the client.";
            // 
            // wpLicenseAgreement
            // 
            this.wpLicenseAgreement.Controls.Add(this.cbAcceptAgreement);
            this.wpLicenseAgreement.Controls.Add(this.txtLicenseAgreement);
            this.wpLicenseAgreement.Name = "wpLicenseAgreement";
            this.wpLicenseAgreement.Size = new System.Drawing.Size(546, 322);
            this.wpLicenseAgreement.Text = "License Agreement";
            // 
            // cbAcceptAgreement
            // 
            this.cbAcceptAgreement.Location = new System.Drawing.Point(3, 298);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Properties.Caption = "I accept the terms of the license agreement";
            this.cbAcceptAgreement.Size = new System.Drawing.Size(543, 20);
            this.cbAcceptAgreement.TabIndex = 2;
            // 
            // txtLicenseAgreement
            // 
            this.txtLicenseAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicenseAgreement.EditValue = "";
            this.txtLicenseAgreement.Location = new System.Drawing.Point(3, 3);
            this.txtLicenseAgreement.Name = "txtLicenseAgreement";
            this.txtLicenseAgreement.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLicenseAgreement.Properties.Appearance.Options.UseBackColor = true;
            this.txtLicenseAgreement.Properties.ReadOnly = true;
            this.txtLicenseAgreement.Size = new System.Drawing.Size(540, 280);
            this.txtLicenseAgreement.TabIndex = 1;
            // 
            // wpSelectFeatures
            // 
            this.wpSelectFeatures.Controls.Add(this.lblWarningComHasBeenLicensed);
            this.wpSelectFeatures.Controls.Add(this.lblComponentDescription);
            this.wpSelectFeatures.Controls.Add(this.lblSelectFeatures);
            this.wpSelectFeatures.Controls.Add(this.listBoxControl1);
            this.wpSelectFeatures.DescriptionText = "";
            this.wpSelectFeatures.Name = "wpSelectFeatures";
            this.wpSelectFeatures.Size = new System.Drawing.Size(546, 322);
            this.wpSelectFeatures.Text = "Select Features";
            // 
            // lblWarningComHasBeenLicensed
            // 
            this.lblWarningComHasBeenLicensed.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblWarningComHasBeenLicensed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningComHasBeenLicensed.Appearance.Options.UseBackColor = true;
            this.lblWarningComHasBeenLicensed.Appearance.Options.UseFont = true;
            this.lblWarningComHasBeenLicensed.Appearance.Options.UseTextOptions = true;
            this.lblWarningComHasBeenLicensed.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblWarningComHasBeenLicensed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWarningComHasBeenLicensed.Location = new System.Drawing.Point(18, 238);
            this.lblWarningComHasBeenLicensed.Name = "lblWarningComHasBeenLicensed";
            this.lblWarningComHasBeenLicensed.Size = new System.Drawing.Size(500, 26);
            this.lblWarningComHasBeenLicensed.TabIndex = 81;
            this.lblWarningComHasBeenLicensed.Text = "The component has been licensed on another machine.";
            this.lblWarningComHasBeenLicensed.Visible = false;
            // 
            // lblComponentDescription
            // 
            this.lblComponentDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentDescription.Appearance.Options.UseFont = true;
            this.lblComponentDescription.Appearance.Options.UseTextOptions = true;
            this.lblComponentDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblComponentDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblComponentDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblComponentDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblComponentDescription.Location = new System.Drawing.Point(18, 137);
            this.lblComponentDescription.Name = "lblComponentDescription";
            this.lblComponentDescription.Padding = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lblComponentDescription.Size = new System.Drawing.Size(500, 81);
            this.lblComponentDescription.TabIndex = 11;
            this.lblComponentDescription.Text = "Description";
            // 
            // lblSelectFeatures
            // 
            this.lblSelectFeatures.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectFeatures.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectFeatures.Appearance.Options.UseBackColor = true;
            this.lblSelectFeatures.Appearance.Options.UseFont = true;
            this.lblSelectFeatures.Appearance.Options.UseTextOptions = true;
            this.lblSelectFeatures.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSelectFeatures.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSelectFeatures.Location = new System.Drawing.Point(18, 13);
            this.lblSelectFeatures.Name = "lblSelectFeatures";
            this.lblSelectFeatures.Size = new System.Drawing.Size(500, 26);
            this.lblSelectFeatures.TabIndex = 10;
            this.lblSelectFeatures.Text = "Select the features you want to install.";
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxControl1.Appearance.Options.UseFont = true;
            this.listBoxControl1.Enabled = false;
            this.listBoxControl1.Location = new System.Drawing.Point(18, 47);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControl1.Size = new System.Drawing.Size(500, 84);
            this.listBoxControl1.TabIndex = 78;
            // 
            // wpSetupProcessing
            // 
            this.wpSetupProcessing.Controls.Add(this.lbwaiting);
            this.wpSetupProcessing.Controls.Add(this.pictureBox1);
            this.wpSetupProcessing.Controls.Add(this.axShockwaveFlashWait);
            this.wpSetupProcessing.Controls.Add(this.progressBarControl1);
            this.wpSetupProcessing.Name = "wpSetupProcessing";
            this.wpSetupProcessing.Size = new System.Drawing.Size(546, 322);
            this.wpSetupProcessing.Text = "Setup Processing";
            // 
            // lbwaiting
            // 
            this.lbwaiting.Location = new System.Drawing.Point(24, 280);
            this.lbwaiting.Name = "lbwaiting";
            this.lbwaiting.Size = new System.Drawing.Size(114, 13);
            this.lbwaiting.TabIndex = 3;
            this.lbwaiting.Text = "Installing, please wait...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(21, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(526, 295);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // axShockwaveFlashWait
            // 
            this.axShockwaveFlashWait.ErrorImage = null;
            this.axShockwaveFlashWait.Image = ((System.Drawing.Image)(resources.GetObject("axShockwaveFlashWait.Image")));
            this.axShockwaveFlashWait.InitialImage = null;
            this.axShockwaveFlashWait.Location = new System.Drawing.Point(531, 300);
            this.axShockwaveFlashWait.Name = "axShockwaveFlashWait";
            this.axShockwaveFlashWait.Size = new System.Drawing.Size(16, 16);
            this.axShockwaveFlashWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.axShockwaveFlashWait.TabIndex = 10;
            this.axShockwaveFlashWait.TabStop = false;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(21, 300);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(504, 18);
            this.progressBarControl1.TabIndex = 2;
            // 
            // wpChooseDestinationLocation
            // 
            this.wpChooseDestinationLocation.Controls.Add(this.lblDestinationNote2);
            this.wpChooseDestinationLocation.Controls.Add(this.lblDestinationNote1);
            this.wpChooseDestinationLocation.Controls.Add(this.btnSelectPath);
            this.wpChooseDestinationLocation.Controls.Add(this.lblRequiredDisk);
            this.wpChooseDestinationLocation.Controls.Add(this.txtPath);
            this.wpChooseDestinationLocation.Controls.Add(this.lblAvailableDiskCaption);
            this.wpChooseDestinationLocation.Controls.Add(this.lblRequireDisk);
            this.wpChooseDestinationLocation.Controls.Add(this.lblRequiredDiskCaption);
            this.wpChooseDestinationLocation.Controls.Add(this.lblChooseDestination);
            this.wpChooseDestinationLocation.Name = "wpChooseDestinationLocation";
            this.wpChooseDestinationLocation.Size = new System.Drawing.Size(546, 322);
            this.wpChooseDestinationLocation.Text = "Choose Destination Location";
            // 
            // lblDestinationNote2
            // 
            this.lblDestinationNote2.Appearance.Options.UseTextOptions = true;
            this.lblDestinationNote2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDestinationNote2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDestinationNote2.Location = new System.Drawing.Point(18, 219);
            this.lblDestinationNote2.Name = "lblDestinationNote2";
            this.lblDestinationNote2.Size = new System.Drawing.Size(468, 13);
            this.lblDestinationNote2.TabIndex = 14;
            this.lblDestinationNote2.Text = "To install to a different folder, click Browse and select another folder.";
            // 
            // lblDestinationNote1
            // 
            this.lblDestinationNote1.Appearance.Options.UseTextOptions = true;
            this.lblDestinationNote1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDestinationNote1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDestinationNote1.Location = new System.Drawing.Point(18, 200);
            this.lblDestinationNote1.Name = "lblDestinationNote1";
            this.lblDestinationNote1.Size = new System.Drawing.Size(170, 13);
            this.lblDestinationNote1.TabIndex = 13;
            this.lblDestinationNote1.Text = "Click Next to continue.";
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(472, 51);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(75, 20);
            this.btnSelectPath.TabIndex = 1;
            this.btnSelectPath.Text = "Browse...";
            // 
            // lblRequiredDisk
            // 
            this.lblRequiredDisk.Location = new System.Drawing.Point(156, 113);
            this.lblRequiredDisk.Name = "lblRequiredDisk";
            this.lblRequiredDisk.Size = new System.Drawing.Size(34, 13);
            this.lblRequiredDisk.TabIndex = 12;
            this.lblRequiredDisk.Text = "0 MB";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(18, 51);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(448, 20);
            this.txtPath.TabIndex = 0;
            // 
            // lblAvailableDiskCaption
            // 
            this.lblAvailableDiskCaption.Location = new System.Drawing.Point(18, 113);
            this.lblAvailableDiskCaption.Name = "lblAvailableDiskCaption";
            this.lblAvailableDiskCaption.Size = new System.Drawing.Size(78, 13);
            this.lblAvailableDiskCaption.TabIndex = 11;
            this.lblAvailableDiskCaption.Text = "Available space:";
            // 
            // lblRequireDisk
            // 
            this.lblRequireDisk.Location = new System.Drawing.Point(156, 94);
            this.lblRequireDisk.Name = "lblRequireDisk";
            this.lblRequireDisk.Size = new System.Drawing.Size(34, 13);
            this.lblRequireDisk.TabIndex = 10;
            this.lblRequireDisk.Text = "0 MB";
            // 
            // lblRequiredDiskCaption
            // 
            this.lblRequiredDiskCaption.Location = new System.Drawing.Point(18, 94);
            this.lblRequiredDiskCaption.Name = "lblRequiredDiskCaption";
            this.lblRequiredDiskCaption.Size = new System.Drawing.Size(76, 13);
            this.lblRequiredDiskCaption.TabIndex = 9;
            this.lblRequiredDiskCaption.Text = "Required space:";
            // 
            // lblChooseDestination
            // 
            this.lblChooseDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblChooseDestination.Location = new System.Drawing.Point(18, 20);
            this.lblChooseDestination.Name = "lblChooseDestination";
            this.lblChooseDestination.Size = new System.Drawing.Size(474, 13);
            this.lblChooseDestination.TabIndex = 7;
            this.lblChooseDestination.Text = "Setup will install the product in the following folder.";
            // 
            // wpSetupType
            // 
            this.wpSetupType.Controls.Add(this.lblWebsite);
            this.wpSetupType.Controls.Add(this.lblServerProductName);
            this.wpSetupType.Controls.Add(this.lnkRegisterSerial);
            this.wpSetupType.Controls.Add(this.txtUrlStart);
            this.wpSetupType.Controls.Add(this.rdgSetupType);
            this.wpSetupType.Controls.Add(this.plOffline);
            this.wpSetupType.Controls.Add(this.plOnline);
            this.wpSetupType.DescriptionText = "";
            this.wpSetupType.Name = "wpSetupType";
            this.wpSetupType.Size = new System.Drawing.Size(546, 322);
            this.wpSetupType.Text = "Setup Type";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsite.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebsite.Appearance.Options.UseBackColor = true;
            this.lblWebsite.Appearance.Options.UseFont = true;
            this.lblWebsite.Appearance.Options.UseTextOptions = true;
            this.lblWebsite.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblWebsite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblWebsite.Location = new System.Drawing.Point(18, 302);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(28, 13);
            this.lblWebsite.TabIndex = 92;
            this.lblWebsite.Text = "Email:";
            // 
            // lblServerProductName
            // 
            this.lblServerProductName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblServerProductName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerProductName.Appearance.Options.UseBackColor = true;
            this.lblServerProductName.Appearance.Options.UseFont = true;
            this.lblServerProductName.Appearance.Options.UseTextOptions = true;
            this.lblServerProductName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblServerProductName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblServerProductName.Location = new System.Drawing.Point(18, 12);
            this.lblServerProductName.Name = "lblServerProductName";
            this.lblServerProductName.Size = new System.Drawing.Size(521, 13);
            this.lblServerProductName.TabIndex = 46;
            this.lblServerProductName.Text = "Select how you want to register the product.";
            // 
            // lnkRegisterSerial
            // 
            this.lnkRegisterSerial.EditValue = "www.setup-vendor.example";
            this.lnkRegisterSerial.Location = new System.Drawing.Point(62, 299);
            this.lnkRegisterSerial.Name = "lnkRegisterSerial";
            this.lnkRegisterSerial.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkRegisterSerial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRegisterSerial.Properties.Appearance.Options.UseBackColor = true;
            this.lnkRegisterSerial.Properties.Appearance.Options.UseFont = true;
            this.lnkRegisterSerial.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkRegisterSerial.Size = new System.Drawing.Size(238, 18);
            this.lnkRegisterSerial.TabIndex = 35;
            this.lnkRegisterSerial.TabStop = false;
            // 
            // txtUrlStart
            // 
            this.txtUrlStart.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtUrlStart.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUrlStart.Appearance.Options.UseBackColor = true;
            this.txtUrlStart.Appearance.Options.UseFont = true;
            this.txtUrlStart.Appearance.Options.UseTextOptions = true;
            this.txtUrlStart.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtUrlStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtUrlStart.Location = new System.Drawing.Point(18, 287);
            this.txtUrlStart.Name = "txtUrlStart";
            this.txtUrlStart.Size = new System.Drawing.Size(447, 13);
            this.txtUrlStart.TabIndex = 27;
            this.txtUrlStart.Text = "For more information, please visit our website:";
            // 
            // rdgSetupType
            // 
            this.rdgSetupType.EditValue = "0";
            this.rdgSetupType.Location = new System.Drawing.Point(18, 44);
            this.rdgSetupType.Name = "rdgSetupType";
            this.rdgSetupType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSetupType.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSetupType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSetupType.Properties.Columns = 1;
            this.rdgSetupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Trial"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Enter a serial number (online activation)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Enter an activation code (offline activation)")});
            this.rdgSetupType.Size = new System.Drawing.Size(521, 94);
            this.rdgSetupType.TabIndex = 88;
            // 
            // plOffline
            // 
            this.plOffline.Controls.Add(this.lblLicenseFile);
            this.plOffline.Controls.Add(this.txtActivationCode);
            this.plOffline.Controls.Add(this.btnSelectFile);
            this.plOffline.Controls.Add(this.txtLicenseFile);
            this.plOffline.Controls.Add(this.lblActivationCode);
            this.plOffline.Controls.Add(this.lblPleaseDownloadLicenseFile);
            this.plOffline.Location = new System.Drawing.Point(35, 144);
            this.plOffline.Name = "plOffline";
            this.plOffline.Size = new System.Drawing.Size(504, 114);
            this.plOffline.TabIndex = 94;
            // 
            // lblLicenseFile
            // 
            this.lblLicenseFile.Location = new System.Drawing.Point(17, 73);
            this.lblLicenseFile.Name = "lblLicenseFile";
            this.lblLicenseFile.Size = new System.Drawing.Size(56, 13);
            this.lblLicenseFile.TabIndex = 13;
            this.lblLicenseFile.Text = "License file:";
            // 
            // txtActivationCode
            // 
            this.txtActivationCode.Location = new System.Drawing.Point(117, 43);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtActivationCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtActivationCode.Properties.ReadOnly = true;
            this.txtActivationCode.Size = new System.Drawing.Size(264, 20);
            this.txtActivationCode.TabIndex = 12;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(387, 71);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(75, 20);
            this.btnSelectFile.TabIndex = 11;
            this.btnSelectFile.Text = "Browse...";
            // 
            // txtLicenseFile
            // 
            this.txtLicenseFile.Location = new System.Drawing.Point(117, 70);
            this.txtLicenseFile.Name = "txtLicenseFile";
            this.txtLicenseFile.Size = new System.Drawing.Size(264, 20);
            this.txtLicenseFile.TabIndex = 10;
            // 
            // lblActivationCode
            // 
            this.lblActivationCode.Location = new System.Drawing.Point(17, 46);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.Size = new System.Drawing.Size(78, 13);
            this.lblActivationCode.TabIndex = 9;
            this.lblActivationCode.Text = "Activation code:";
            // 
            // lblPleaseDownloadLicenseFile
            // 
            this.lblPleaseDownloadLicenseFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPleaseDownloadLicenseFile.Location = new System.Drawing.Point(16, 16);
            this.lblPleaseDownloadLicenseFile.Name = "lblPleaseDownloadLicenseFile";
            this.lblPleaseDownloadLicenseFile.Size = new System.Drawing.Size(364, 13);
            this.lblPleaseDownloadLicenseFile.TabIndex = 9;
            this.lblPleaseDownloadLicenseFile.Text = "Please download the license file for this activation code.";
            // 
            // plOnline
            // 
            this.plOnline.Controls.Add(this.lblEnterSerialNumber);
            this.plOnline.Controls.Add(this.txtSerialNumber);
            this.plOnline.Controls.Add(this.btnValidate);
            this.plOnline.Controls.Add(this.picValidatingLoader);
            this.plOnline.Controls.Add(this.lbCheckSerialResult);
            this.plOnline.Location = new System.Drawing.Point(35, 144);
            this.plOnline.Name = "plOnline";
            this.plOnline.Size = new System.Drawing.Size(504, 114);
            this.plOnline.TabIndex = 94;
            // 
            // lblEnterSerialNumber
            // 
            this.lblEnterSerialNumber.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblEnterSerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterSerialNumber.Appearance.Options.UseBackColor = true;
            this.lblEnterSerialNumber.Appearance.Options.UseFont = true;
            this.lblEnterSerialNumber.Appearance.Options.UseTextOptions = true;
            this.lblEnterSerialNumber.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblEnterSerialNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEnterSerialNumber.Location = new System.Drawing.Point(16, 16);
            this.lblEnterSerialNumber.Name = "lblEnterSerialNumber";
            this.lblEnterSerialNumber.Size = new System.Drawing.Size(423, 26);
            this.lblEnterSerialNumber.TabIndex = 91;
            this.lblEnterSerialNumber.Text = "Enter the serial number you received and click Check serial.";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(16, 54);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Properties.Mask.EditMask = "[A-Za-z0-9-]*";
            this.txtSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSerialNumber.Size = new System.Drawing.Size(293, 20);
            this.txtSerialNumber.TabIndex = 23;
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(315, 53);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(124, 21);
            this.btnValidate.TabIndex = 24;
            this.btnValidate.Text = "Check serial";
            // 
            // picValidatingLoader
            // 
            this.picValidatingLoader.ErrorImage = null;
            this.picValidatingLoader.Image = ((System.Drawing.Image)(resources.GetObject("picValidatingLoader.Image")));
            this.picValidatingLoader.InitialImage = null;
            this.picValidatingLoader.Location = new System.Drawing.Point(445, 55);
            this.picValidatingLoader.Name = "picValidatingLoader";
            this.picValidatingLoader.Size = new System.Drawing.Size(16, 16);
            this.picValidatingLoader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picValidatingLoader.TabIndex = 41;
            this.picValidatingLoader.TabStop = false;
            // 
            // lbCheckSerialResult
            // 
            this.lbCheckSerialResult.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lbCheckSerialResult.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCheckSerialResult.Appearance.Options.UseBackColor = true;
            this.lbCheckSerialResult.Appearance.Options.UseFont = true;
            this.lbCheckSerialResult.Appearance.Options.UseTextOptions = true;
            this.lbCheckSerialResult.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbCheckSerialResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCheckSerialResult.Location = new System.Drawing.Point(17, 85);
            this.lbCheckSerialResult.Name = "lbCheckSerialResult";
            this.lbCheckSerialResult.Size = new System.Drawing.Size(460, 13);
            this.lbCheckSerialResult.TabIndex = 43;
            this.lbCheckSerialResult.Text = "Serial number is valid.";
            // 
            // wpCustomerInformation
            // 
            this.wpCustomerInformation.Controls.Add(this.lblLWebsite);
            this.wpCustomerInformation.Controls.Add(this.pictureBox2);
            this.wpCustomerInformation.Controls.Add(this.rdbComponents);
            this.wpCustomerInformation.Controls.Add(this.lblResultRegister);
            this.wpCustomerInformation.Controls.Add(this.btnRegister);
            this.wpCustomerInformation.Controls.Add(this.lnkRegisterLicenseFile);
            this.wpCustomerInformation.Controls.Add(this.lblLUrlStart);
            this.wpCustomerInformation.Controls.Add(this.lblNewVersion);
            this.wpCustomerInformation.Controls.Add(this.pnlNewInformation);
            this.wpCustomerInformation.Controls.Add(this.lcPanelLocalRegistration);
            this.wpCustomerInformation.DescriptionText = "Enter your account information.";
            this.wpCustomerInformation.Name = "wpCustomerInformation";
            this.wpCustomerInformation.Size = new System.Drawing.Size(546, 322);
            this.wpCustomerInformation.Text = "Customer Information";
            // 
            // lblLWebsite
            // 
            this.lblLWebsite.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLWebsite.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLWebsite.Appearance.Options.UseBackColor = true;
            this.lblLWebsite.Appearance.Options.UseFont = true;
            this.lblLWebsite.Appearance.Options.UseTextOptions = true;
            this.lblLWebsite.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLWebsite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblLWebsite.Location = new System.Drawing.Point(18, 302);
            this.lblLWebsite.Name = "lblLWebsite";
            this.lblLWebsite.Size = new System.Drawing.Size(28, 13);
            this.lblLWebsite.TabIndex = 94;
            this.lblLWebsite.Text = "Email:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(225, 217);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 88;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // rdbComponents
            // 
            this.rdbComponents.EditValue = "0";
            this.rdbComponents.Location = new System.Drawing.Point(13, 50);
            this.rdbComponents.Name = "rdbComponents";
            this.rdbComponents.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdbComponents.Properties.Appearance.Options.UseBackColor = true;
            this.rdbComponents.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdbComponents.Properties.Columns = 2;
            this.rdbComponents.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "New account"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "Existing account")});
            this.rdbComponents.Size = new System.Drawing.Size(336, 27);
            this.rdbComponents.TabIndex = 87;
            // 
            // lblResultRegister
            // 
            this.lblResultRegister.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblResultRegister.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultRegister.Appearance.Options.UseBackColor = true;
            this.lblResultRegister.Appearance.Options.UseFont = true;
            this.lblResultRegister.Appearance.Options.UseTextOptions = true;
            this.lblResultRegister.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblResultRegister.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblResultRegister.Location = new System.Drawing.Point(18, 260);
            this.lblResultRegister.Name = "lblResultRegister";
            this.lblResultRegister.Size = new System.Drawing.Size(516, 13);
            this.lblResultRegister.TabIndex = 82;
            this.lblResultRegister.Text = "Registration result";
            this.lblResultRegister.Visible = false;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(115, 215);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(104, 20);
            this.btnRegister.TabIndex = 77;
            this.btnRegister.Text = "Register";
            // 
            // lnkRegisterLicenseFile
            // 
            this.lnkRegisterLicenseFile.EditValue = "www.setup-vendor.example";
            this.lnkRegisterLicenseFile.Location = new System.Drawing.Point(62, 299);
            this.lnkRegisterLicenseFile.Name = "lnkRegisterLicenseFile";
            this.lnkRegisterLicenseFile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkRegisterLicenseFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRegisterLicenseFile.Properties.Appearance.Options.UseBackColor = true;
            this.lnkRegisterLicenseFile.Properties.Appearance.Options.UseFont = true;
            this.lnkRegisterLicenseFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkRegisterLicenseFile.Size = new System.Drawing.Size(222, 18);
            this.lnkRegisterLicenseFile.TabIndex = 78;
            this.lnkRegisterLicenseFile.TabStop = false;
            // 
            // lblLUrlStart
            // 
            this.lblLUrlStart.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLUrlStart.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLUrlStart.Appearance.Options.UseBackColor = true;
            this.lblLUrlStart.Appearance.Options.UseFont = true;
            this.lblLUrlStart.Appearance.Options.UseTextOptions = true;
            this.lblLUrlStart.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLUrlStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblLUrlStart.Location = new System.Drawing.Point(18, 287);
            this.lblLUrlStart.Name = "lblLUrlStart";
            this.lblLUrlStart.Size = new System.Drawing.Size(447, 13);
            this.lblLUrlStart.TabIndex = 80;
            this.lblLUrlStart.Text = "For more information, please visit our website:";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNewVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewVersion.Appearance.Options.UseBackColor = true;
            this.lblNewVersion.Appearance.Options.UseFont = true;
            this.lblNewVersion.Appearance.Options.UseTextOptions = true;
            this.lblNewVersion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNewVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNewVersion.Location = new System.Drawing.Point(18, 3);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(539, 26);
            this.lblNewVersion.TabIndex = 71;
            this.lblNewVersion.Text = "Register an account to activate the product.";
            // 
            // pnlNewInformation
            // 
            this.pnlNewInformation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNewInformation.Controls.Add(this.lblNName);
            this.pnlNewInformation.Controls.Add(this.lblNLastNameHint);
            this.pnlNewInformation.Controls.Add(this.lblNFirstNameHint);
            this.pnlNewInformation.Controls.Add(this.lblNPasswordHint);
            this.pnlNewInformation.Controls.Add(this.lblNConfirmPassword);
            this.pnlNewInformation.Controls.Add(this.txtNPasswordConfirmation);
            this.pnlNewInformation.Controls.Add(this.txtNLastName);
            this.pnlNewInformation.Controls.Add(this.txtNFirstName);
            this.pnlNewInformation.Controls.Add(this.txtNPassword);
            this.pnlNewInformation.Controls.Add(this.txtNEmail);
            this.pnlNewInformation.Controls.Add(this.lblNPassword);
            this.pnlNewInformation.Controls.Add(this.lblNEmail);
            this.pnlNewInformation.Location = new System.Drawing.Point(18, 80);
            this.pnlNewInformation.Name = "pnlNewInformation";
            this.pnlNewInformation.Size = new System.Drawing.Size(503, 124);
            this.pnlNewInformation.TabIndex = 95;
            // 
            // lblNName
            // 
            this.lblNName.Location = new System.Drawing.Point(0, 88);
            this.lblNName.Name = "lblNName";
            this.lblNName.Size = new System.Drawing.Size(31, 13);
            this.lblNName.TabIndex = 98;
            this.lblNName.Text = "Name:";
            // 
            // lblNLastNameHint
            // 
            this.lblNLastNameHint.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNLastNameHint.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblNLastNameHint.Appearance.Options.UseFont = true;
            this.lblNLastNameHint.Appearance.Options.UseForeColor = true;
            this.lblNLastNameHint.Location = new System.Drawing.Point(299, 108);
            this.lblNLastNameHint.Name = "lblNLastNameHint";
            this.lblNLastNameHint.Size = new System.Drawing.Size(44, 11);
            this.lblNLastNameHint.TabIndex = 97;
            this.lblNLastNameHint.Text = "Last name";
            // 
            // lblNFirstNameHint
            // 
            this.lblNFirstNameHint.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNFirstNameHint.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblNFirstNameHint.Appearance.Options.UseFont = true;
            this.lblNFirstNameHint.Appearance.Options.UseForeColor = true;
            this.lblNFirstNameHint.Location = new System.Drawing.Point(137, 108);
            this.lblNFirstNameHint.Name = "lblNFirstNameHint";
            this.lblNFirstNameHint.Size = new System.Drawing.Size(46, 11);
            this.lblNFirstNameHint.TabIndex = 96;
            this.lblNFirstNameHint.Text = "First name";
            // 
            // lblNPasswordHint
            // 
            this.lblNPasswordHint.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblNPasswordHint.Appearance.Options.UseForeColor = true;
            this.lblNPasswordHint.Location = new System.Drawing.Point(255, 32);
            this.lblNPasswordHint.Name = "lblNPasswordHint";
            this.lblNPasswordHint.Size = new System.Drawing.Size(116, 13);
            this.lblNPasswordHint.TabIndex = 95;
            this.lblNPasswordHint.Text = "At least 6 characters";
            // 
            // lblNConfirmPassword
            // 
            this.lblNConfirmPassword.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNConfirmPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNConfirmPassword.Appearance.Options.UseBackColor = true;
            this.lblNConfirmPassword.Appearance.Options.UseFont = true;
            this.lblNConfirmPassword.Appearance.Options.UseTextOptions = true;
            this.lblNConfirmPassword.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNConfirmPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNConfirmPassword.Location = new System.Drawing.Point(2, 62);
            this.lblNConfirmPassword.Name = "lblNConfirmPassword";
            this.lblNConfirmPassword.Size = new System.Drawing.Size(84, 13);
            this.lblNConfirmPassword.TabIndex = 94;
            this.lblNConfirmPassword.Text = "Confirm:";
            // 
            // txtNPasswordConfirmation
            // 
            this.txtNPasswordConfirmation.Location = new System.Drawing.Point(99, 59);
            this.txtNPasswordConfirmation.Name = "txtNPasswordConfirmation";
            this.txtNPasswordConfirmation.Properties.PasswordChar = '●';
            this.txtNPasswordConfirmation.Size = new System.Drawing.Size(152, 20);
            this.txtNPasswordConfirmation.TabIndex = 91;
            // 
            // txtNLastName
            // 
            this.txtNLastName.Location = new System.Drawing.Point(257, 87);
            this.txtNLastName.Name = "txtNLastName";
            this.txtNLastName.Properties.MaxLength = 50;
            this.txtNLastName.Size = new System.Drawing.Size(158, 20);
            this.txtNLastName.TabIndex = 93;
            // 
            // txtNFirstName
            // 
            this.txtNFirstName.Location = new System.Drawing.Point(99, 87);
            this.txtNFirstName.Name = "txtNFirstName";
            this.txtNFirstName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtNFirstName.Properties.MaxLength = 50;
            this.txtNFirstName.Size = new System.Drawing.Size(152, 20);
            this.txtNFirstName.TabIndex = 92;
            // 
            // txtNPassword
            // 
            this.txtNPassword.Location = new System.Drawing.Point(99, 31);
            this.txtNPassword.Name = "txtNPassword";
            this.txtNPassword.Properties.PasswordChar = '●';
            this.txtNPassword.Size = new System.Drawing.Size(152, 20);
            this.txtNPassword.TabIndex = 90;
            // 
            // txtNEmail
            // 
            this.txtNEmail.Location = new System.Drawing.Point(99, 3);
            this.txtNEmail.Name = "txtNEmail";
            this.txtNEmail.Size = new System.Drawing.Size(314, 20);
            this.txtNEmail.TabIndex = 89;
            // 
            // lblNPassword
            // 
            this.lblNPassword.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNPassword.Appearance.Options.UseBackColor = true;
            this.lblNPassword.Appearance.Options.UseFont = true;
            this.lblNPassword.Appearance.Options.UseTextOptions = true;
            this.lblNPassword.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNPassword.Location = new System.Drawing.Point(2, 34);
            this.lblNPassword.Name = "lblNPassword";
            this.lblNPassword.Size = new System.Drawing.Size(84, 13);
            this.lblNPassword.TabIndex = 88;
            this.lblNPassword.Text = "Password:";
            // 
            // lblNEmail
            // 
            this.lblNEmail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNEmail.Appearance.Options.UseBackColor = true;
            this.lblNEmail.Appearance.Options.UseFont = true;
            this.lblNEmail.Appearance.Options.UseTextOptions = true;
            this.lblNEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNEmail.Location = new System.Drawing.Point(2, 6);
            this.lblNEmail.Name = "lblNEmail";
            this.lblNEmail.Size = new System.Drawing.Size(84, 13);
            this.lblNEmail.TabIndex = 87;
            this.lblNEmail.Text = "Email:";
            // 
            // lcPanelLocalRegistration
            // 
            this.lcPanelLocalRegistration.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lcPanelLocalRegistration.Controls.Add(this.txtLPass);
            this.lcPanelLocalRegistration.Controls.Add(this.txtLEmail);
            this.lcPanelLocalRegistration.Controls.Add(this.lblLPassword);
            this.lcPanelLocalRegistration.Controls.Add(this.lblLEmail);
            this.lcPanelLocalRegistration.Location = new System.Drawing.Point(18, 80);
            this.lcPanelLocalRegistration.Name = "lcPanelLocalRegistration";
            this.lcPanelLocalRegistration.Size = new System.Drawing.Size(503, 124);
            this.lcPanelLocalRegistration.TabIndex = 99;
            // 
            // txtLPass
            // 
            this.txtLPass.Location = new System.Drawing.Point(99, 31);
            this.txtLPass.Name = "txtLPass";
            this.txtLPass.Properties.PasswordChar = '●';
            this.txtLPass.Size = new System.Drawing.Size(314, 20);
            this.txtLPass.TabIndex = 90;
            // 
            // txtLEmail
            // 
            this.txtLEmail.Location = new System.Drawing.Point(99, 3);
            this.txtLEmail.Name = "txtLEmail";
            this.txtLEmail.Size = new System.Drawing.Size(314, 20);
            this.txtLEmail.TabIndex = 89;
            // 
            // lblLPassword
            // 
            this.lblLPassword.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPassword.Appearance.Options.UseBackColor = true;
            this.lblLPassword.Appearance.Options.UseFont = true;
            this.lblLPassword.Appearance.Options.UseTextOptions = true;
            this.lblLPassword.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLPassword.Location = new System.Drawing.Point(2, 34);
            this.lblLPassword.Name = "lblLPassword";
            this.lblLPassword.Size = new System.Drawing.Size(84, 13);
            this.lblLPassword.TabIndex = 88;
            this.lblLPassword.Text = "Password:";
            // 
            // lblLEmail
            // 
            this.lblLEmail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLEmail.Appearance.Options.UseBackColor = true;
            this.lblLEmail.Appearance.Options.UseFont = true;
            this.lblLEmail.Appearance.Options.UseTextOptions = true;
            this.lblLEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLEmail.Location = new System.Drawing.Point(2, 6);
            this.lblLEmail.Name = "lblLEmail";
            this.lblLEmail.Size = new System.Drawing.Size(84, 13);
            this.lblLEmail.TabIndex = 87;
            this.lblLEmail.Text = "Email:";
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.FileName = "License.xml";
            this.openFileDialog1.Filter = "License files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // FrmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 489);
            this.Controls.Add(this.xtraWizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            ((System.ComponentModel.ISupportInitialize)(this.xtraWizardControl1)).EndInit();
            this.xtraWizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderImage)).EndInit();
            this.wpSetupCompleted.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlAppActivated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClientActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClientActivatedCheck)).EndInit();
            this.wpLicenseAgreement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbAcceptAgreement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseAgreement.Properties)).EndInit();
            this.wpSelectFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            this.wpSetupProcessing.ResumeLayout(false);
            this.wpSetupProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlashWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.wpChooseDestinationLocation.ResumeLayout(false);
            this.wpChooseDestinationLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            this.wpSetupType.ResumeLayout(false);
            this.wpSetupType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRegisterSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSetupType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plOffline)).EndInit();
            this.plOffline.ResumeLayout(false);
            this.plOffline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plOnline)).EndInit();
            this.plOnline.ResumeLayout(false);
            this.plOnline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValidatingLoader)).EndInit();
            this.wpCustomerInformation.ResumeLayout(false);
            this.wpCustomerInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbComponents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRegisterLicenseFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewInformation)).EndInit();
            this.pnlNewInformation.ResumeLayout(false);
            this.pnlNewInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNPasswordConfirmation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPanelLocalRegistration)).EndInit();
            this.lcPanelLocalRegistration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
