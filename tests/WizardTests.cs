/*
 * Drives the setup wizard form in-process, one scenario per fact, each in a fresh domain so that
 * the form's statics and the scratch folders start anew. Open shows the form and reads its private
 * WizardControl. The scenarios then set private fields by reflection, press buttons and pump
 * messages until an awaited state is reached. BehindTheLicenceCheck marks both components licensed
 * so that later pages are reachable despite the refusals. Forward uses it to walk to a named page.
 * DialogAnswerer answers message boxes and records their caption and text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using PELDEBEX.Deploy.PersonalSetup.Wizard;
using PELDEBEX.ServerCluster.License;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The wizard's jobs, each run in the program's own domain (Ui.InProgram).</summary>
    public class WizardTests
    {
        /// <summary>
        /// The serial check and the registration page both show this text after a prefix of their
        /// own.
        /// </summary>
        private const string Refusal = "The licence server refused the request.";

        /// <summary>
        /// Show creates the handle and raises Load before the private wizard control is read, and
        /// DoEvents lets queued messages run before the first click.
        /// </summary>
        private static FrmWizard Open(out WizardControl control)
        {
            var wizard = new FrmWizard();
            wizard.Show();
            control = Ui.Get<WizardControl>(wizard, "xtraWizardControl1");
            Application.DoEvents();
            return wizard;
        }

        /// <summary>
        /// Reads the named private page field and reports its Visible flag, which Forward's loop
        /// uses to know when it has arrived.
        /// </summary>
        private static bool Shows(FrmWizard wizard, string page) => Ui.Get<BaseWizardPage>(wizard, page).Visible;

        /// <summary>
        /// Tests begin behind the licence check, which always refuses here: both components are
        /// licensed and the setup-type page lets Next go on, as an accepted licence leaves them.
        /// </summary>
        private static void BehindTheLicenceCheck(FrmWizard wizard, bool serverOnOtherMachine = false)
        {
            // Index 1 is the setup type that SerialCheck uses with a serial number. It is set
            // before CheckComponentInstall runs so that the check sees it.
            Ui.Get<RadioGroup>(wizard, "rdgSetupType").SelectedIndex = 1;
            Ui.Get<ComponentInfo>(wizard, "_clientComponent").IsLicensed = true;
            var server = Ui.Get<ServerComponent>(wizard, "_serverComponent");
            server.IsLicensed = true;
            server.InstalledOnDifferentMachine = serverOnOtherMachine;
            // CheckComponentInstall runs after both licence flags and the other-machine flag are
            // set, so the component list is rebuilt from them. Features relies on this when it
            // calls the method a second time.
            Ui.Call(wizard, "CheckComponentInstall");
            // AllowNext is set last, because picking the setup type leaves Next disabled until a
            // licence is accepted.
            Ui.Get<WizardPage>(wizard, "wpSetupType").AllowNext = true;
        }

        /// <summary>From the first page, behind the licence check, on to the given page.</summary>
        private static void Forward(FrmWizard wizard, WizardControl control, string page)
        {
            // The first Next leaves the opening page, and the licence flags are set only on the
            // page after it.
            Ui.Click(control, "Next >");
            BehindTheLicenceCheck(wizard);
            // The loop has no step limit. A page that never allows Next stops it, because Ui.Click
            // asserts that the button is enabled.
            while (!Shows(wizard, page))
            {
                // The agreement page keeps Next disabled until this box is ticked, as Agreement
                // shows.
                if (Shows(wizard, "wpLicenseAgreement")) Ui.Get<CheckEdit>(wizard, "cbAcceptAgreement").Checked = true;
                Ui.Click(control, "Next >");
            }
        }

        [Fact]
        public void SerialCheckShowsTheLicenceServersRefusal() => Scenario.InProgram(SerialCheck);

        private static void SerialCheck()
        {
            using (var wizard = Open(out var control))
            {
                Ui.Click(control, "Next >");
                Ui.Get<RadioGroup>(wizard, "rdgSetupType").SelectedIndex = 1;
                // Choosing the serial option alone does not allow Next.
                Assert.False(Ui.IsEnabled(control, "Next >"));
                Ui.Get<TextEdit>(wizard, "txtSerialNumber").Text = "ABCD-1234";
                // The result label only appears once the check answers, so it is polled while
                // messages are pumped instead of being read at once.
                Ui.Get<SimpleButton>(wizard, "btnValidate").PerformClick();

                var result = Ui.Get<LabelControl>(wizard, "lbCheckSerialResult");
                Ui.WaitUntil(() => result.Visible);
                Assert.Equal("The serial number could not be checked: " + Refusal, result.Text);
                // A refused serial still leaves Next disabled.
                Assert.False(Ui.IsEnabled(control, "Next >"));
            }
        }

        [Fact]
        public void LicenceFileIsRefused() => Scenario.InProgram(LicenceFile);

        private static void LicenceFile()
        {
            // MachineInfo derives this code from the machine, and the activation field must show
            // the same value. So the first file carries a matching code, yet it is refused like
            // the plain text file.
            var code = new MachineInfo().GetActivationCode();
            var thisMachine = Path.Combine(Ui.Root, "this.lic");
            File.WriteAllText(thisMachine, $"<License><SerialNumber>S-1</SerialNumber><ActivationCode>{code}</ActivationCode></License>");
            var noLicence = Path.Combine(Ui.Root, "notes.lic");
            File.WriteAllText(noLicence, "not a licence");

            // OK answers both the file dialogs and the error boxes. The wizard is disposed before
            // the answerer because using statements end in reverse order.
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            using (var wizard = Open(out var control))
            {
                Ui.Click(control, "Next >");
                // Index 2 is the licence-file option, which fills in the activation code field.
                Ui.Get<RadioGroup>(wizard, "rdgSetupType").SelectedIndex = 2;
                Assert.Equal(code.ToString(), Ui.Get<TextEdit>(wizard, "txtActivationCode").Text);

                var dialog = Ui.Get<OpenFileDialog>(wizard, "openFileDialog1");
                foreach (var file in new[] { thisMachine, noLicence })
                {
                    // The file name is set before each click because the answerer only presses
                    // Open or OK and never types a path.
                    dialog.FileName = file;
                    Ui.Get<SimpleButton>(wizard, "btnSelectFile").PerformClick();
                }

                // Each file gives the same message once, and neither adds a component to the list.
                Assert.Equal(Enumerable.Repeat("Invalid licence file: This is not a valid licence file.", 2), answerer.Seen);
                Assert.False(Ui.IsEnabled(control, "Next >"));
                Assert.Equal(0, Ui.Get<CheckedListBoxControl>(wizard, "listBoxControl1").Items.Count);
            }
        }

        [Fact]
        public void TrialRegistrationValidatesThenShowsTheRefusal() => Scenario.InProgram(TrialRegistration);

        private static void TrialRegistration()
        {
            using (var wizard = Open(out var control))
            {
                Ui.Click(control, "Next >");
                Ui.Click(control, "Next >");
                Assert.True(Shows(wizard, "wpCustomerInformation"));
                var register = Ui.Get<SimpleButton>(wizard, "btnRegister");
                var busy = Ui.Get<PictureBox>(wizard, "pictureBox2");

                // With every field empty, Register is turned down at once: the button stays
                // enabled and the busy picture stays hidden.
                register.PerformClick();
                Assert.True(register.Enabled);
                Assert.False(busy.Visible);

                Ui.Get<TextEdit>(wizard, "txtNEmail").Text = "ann@example.com";
                Ui.Get<TextEdit>(wizard, "txtNPassword").Text = "secret1";
                Ui.Get<TextEdit>(wizard, "txtNPasswordConfirmation").Text = "secret1";
                Ui.Get<TextEdit>(wizard, "txtNFirstName").Text = "Ann";
                Ui.Get<TextEdit>(wizard, "txtNLastName").Text = "Lee";
                // With all fields filled, the button is disabled while the request runs. It is
                // enabled again, along with the details panel, once the refusal comes back.
                register.PerformClick();
                Assert.False(register.Enabled);

                var result = Ui.Get<LabelControl>(wizard, "lblResultRegister");
                Ui.WaitUntil(() => result.Visible);
                Assert.Equal("Registration failed: " + Refusal, result.Text);
                Assert.True(register.Enabled);
                Assert.True(Ui.Get<PanelControl>(wizard, "pnlNewInformation").Enabled);
                // A failed registration still leaves Next disabled.
                Assert.False(Ui.IsEnabled(control, "Next >"));
            }
        }

        [Fact]
        public void FeaturesListTheLicensedComponents() => Scenario.InProgram(Features);

        private static void Features()
        {
            using (var wizard = Open(out var control))
            {
                Forward(wizard, control, "wpSelectFeatures");

                var list = Ui.Get<CheckedListBoxControl>(wizard, "listBoxControl1");
                // Both licensed components are listed, with Client first.
                Assert.Equal(new[] { "Client", "Server" }, list.Items.Select(item => item.ToString()));
                list.SelectedIndex = 1;
                Assert.Equal("The service that keeps your data.", Ui.Get<LabelControl>(wizard, "lblComponentDescription").Text);

                // Next stays enabled while at least one component is ticked and turns off once
                // none is.
                list.SetItemChecked(0, false);
                Assert.True(Ui.IsEnabled(control, "Next >"));
                list.SetItemChecked(1, false);
                Assert.False(Ui.IsEnabled(control, "Next >"));

                // Running the check again with the server marked as installed on another machine
                // removes Server from the list and shows the warning label.
                BehindTheLicenceCheck(wizard, serverOnOtherMachine: true);
                Assert.Equal(new[] { "Client" }, list.Items.Select(item => item.ToString()));
                Assert.True(Ui.Get<LabelControl>(wizard, "lblWarningComHasBeenLicensed").Visible);
            }
        }

        [Fact]
        public void AgreementMustBeAccepted() => Scenario.InProgram(Agreement);

        private static void Agreement()
        {
            // The agreement text is read from License.txt in the domain's base folder. The finally
            // block deletes the file even if an assertion fails.
            var licence = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.txt");
            File.WriteAllText(licence, "Terms of use");
            try
            {
                using (var wizard = Open(out var control))
                {
                    Forward(wizard, control, "wpLicenseAgreement");
                    Assert.Equal("Terms of use", Ui.Get<MemoEdit>(wizard, "txtLicenseAgreement").Text);
                    Assert.False(Ui.IsEnabled(control, "Next >"));
                    Ui.Get<CheckEdit>(wizard, "cbAcceptAgreement").Checked = true;
                    Assert.True(Ui.IsEnabled(control, "Next >"));
                }
            }
            finally
            {
                File.Delete(licence);
            }
        }

        [Fact]
        public void DestinationIsCreatedOrRefused() => Scenario.InProgram(Destination);

        private static void Destination()
        {
            using (var wizard = Open(out var control))
            {
                Forward(wizard, control, "wpChooseDestinationLocation");
                // lblRequireDisk must read the fixed 700 MB, while lblRequiredDisk only has to end
                // in B because its value depends on the machine.
                Assert.Equal("700 MB", Ui.Get<LabelControl>(wizard, "lblRequireDisk").Text);
                Assert.EndsWith("B", Ui.Get<LabelControl>(wizard, "lblRequiredDisk").Text);

                var path = Ui.Get<TextEdit>(wizard, "txtPath");
                var file = Path.Combine(Ui.Root, "a-file");
                File.WriteAllText(file, string.Empty);
                // A folder beneath an existing file cannot be created, so the check refuses it and
                // disables Next.
                path.Text = Path.Combine(file, "Setup");
                // isValidPath is called by reflection as an event handler, with the text box as
                // sender.
                Ui.Call(wizard, "isValidPath", path, EventArgs.Empty);
                Assert.False(Ui.IsEnabled(control, "Next >"));

                path.Text = Path.Combine(Ui.Root, "new", "Setup");
                Ui.Call(wizard, "isValidPath", path, EventArgs.Empty);
                // The check itself creates an accepted folder that does not exist yet.
                Assert.True(Directory.Exists(path.Text));
                Assert.True(Ui.IsEnabled(control, "Next >"));

                // A folder picked with Browse after a refused path is checked again.
                path.Text = Path.Combine(file, "Setup");
                Ui.Call(wizard, "isValidPath", path, EventArgs.Empty);
                Ui.Get<FolderBrowserDialog>(wizard, "folderBrowserDialog1").SelectedPath = Ui.Root;
                using (new DialogAnswerer(DialogResult.OK))
                {
                    // The answerer confirms the folder dialog whose SelectedPath was set
                    // beforehand. The picked folder replaces the refused text and allows Next
                    // again.
                    Ui.Get<SimpleButton>(wizard, "btnSelectPath").PerformClick();
                }
                Assert.Equal(Ui.Root, path.Text);
                Assert.True(Ui.IsEnabled(control, "Next >"));
            }
        }

        [Fact]
        public void InstallShowsOneResultLineAComponent() => Scenario.InProgram(InstallAndResult);

        private static void InstallAndResult()
        {
            Ui.MakePackages();
            // Removing the database engine package after building the packages makes that one
            // component fail while the others install.
            File.Delete(Path.Combine(HostFolder.TestFolder, "SqlLocalDB.msi"));
            using (var answerer = new DialogAnswerer(DialogResult.No))
            using (var wizard = Open(out var control))
            {
                Forward(wizard, control, "wpChooseDestinationLocation");
                var target = Ui.Get<TextEdit>(wizard, "txtPath").Text;
                Ui.Click(control, "Next >");
                Assert.True(Shows(wizard, "wpSetupProcessing"));
                // Next becomes enabled on the processing page only when installation ends, and the
                // wait allows up to 30 seconds.
                Ui.WaitUntil(() => Ui.IsEnabled(control, "Next >"));
                Ui.Click(control, "Next >");

                var lines = Ui.Get<FlowLayoutPanel>(wizard, "flowLayoutPanel1").Controls.OfType<CtrlComponentResult>()
                    .Select(line => Ui.Get<Label>(line, "Component").Text + ": " + Ui.Get<Label>(line, "Info").Text);
                // The third line shows 83 instead of Installed, and because of that failure the
                // completion page title reports errors.
                Assert.Equal(new[] { "Client: Installed", "Server: Installed", "SQL Server LocalDB: 83" }, lines);
                Assert.Equal("Setup finished with errors", Ui.Get<CompletionWizardPage>(wizard, "wpSetupCompleted").Text);
                Assert.True(File.Exists(Path.Combine(target, "InfoFlo v3", "SetupKit", "InfoFlo.exe")));
                Assert.True(File.Exists(Path.Combine(target, "AutoUpdate", "AutoUpdate.exe")));
                // The shortcut in the common Programs folder is read as text and must name the
                // AutoUpdate executable as its target.
                Assert.Contains("Target=" + Path.Combine(target, "AutoUpdate", "AutoUpdate.exe"), File.ReadAllText(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), "PELDEBEX Systems, Inc.", "InfoFlo Auto Update.lnk")));

                Ui.Click(control, "Finish");
                Ui.WaitUntil(() => wizard.IsDisposed);
                // No message box appeared at any point, Finish included, even though No would have
                // been the answer.
                Assert.Empty(answerer.Seen);
            }
        }

        [Fact]
        public void OpensWithoutSlides() => Scenario.InProgram(NoSlides);

        private static void NoSlides()
        {
            var images = Path.Combine(HostFolder.TestFolder, "Images");
            // The image folder is moved aside, and the finally block moves it back so that it
            // returns even when an assertion fails.
            Directory.Move(images, images + ".away");
            try
            {
                using (var wizard = Open(out var control))
                {
                    Assert.True(Ui.IsEnabled(control, "Next >"));
                    // Without slides the picture box is hidden, yet the first page still allows
                    // Next.
                    Assert.False(Ui.Get<PictureBox>(wizard, "pictureBox1").Visible);
                }
            }
            finally
            {
                Directory.Move(images + ".away", images);
            }
        }

        [Fact]
        public void QuitAsksToConfirm() => Scenario.InProgram(Quit);

        private static void Quit()
        {
            using (var wizard = Open(out var control))
            {
                using (var answerer = new DialogAnswerer(DialogResult.No))
                {
                    // A No answer to the quit prompt keeps the form open, and the next block's Yes
                    // answer closes and disposes it.
                    Ui.Click(control, "Cancel");
                    Assert.Equal(new[] { "Quit setup: Are you sure you want to quit InfoFlo setup?" }, answerer.Seen);
                    Assert.False(wizard.IsDisposed);
                }
                using (new DialogAnswerer(DialogResult.Yes))
                {
                    Ui.Click(control, "Cancel");
                    Assert.True(wizard.IsDisposed);
                }
            }
        }

        [Fact]
        public void FirebirdServerStopsSetup() => Scenario.InProgram(Firebird);

        private static void Firebird()
        {
            var folder = Ui.RegisterServer();
            // The installed server's settings give the DbAdmin connection a data source that the
            // wizard rejects while the form opens, before any click.
            File.WriteAllText(Path.Combine(folder, "appSettings.config"),
                "<configuration><connectionStrings><add key=\"DbAdmin\" value=\"Data Source=FirebirdSQL\" /></connectionStrings></configuration>");
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            using (var wizard = Open(out var control))
            {
                Assert.Equal(new[] { "Setup cannot continue: The installed server uses a Firebird database, which this version no longer supports." }, answerer.Seen);
                // After the message, Next stays disabled, so setup goes no further.
                Assert.False(Ui.IsEnabled(control, "Next >"));
            }
        }
    }
}
