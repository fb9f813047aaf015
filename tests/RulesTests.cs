using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using PELDEBEX.Deploy.PersonalSetup.Wizard;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RulesTests
    {
        [Fact]
        public void ExitCodesBecomeTheirTexts()
        {
            // No language file is loaded here, so each text shows as its key.
            Assert.Equal("Wizard_NoError", ExitCodeStringHelper.GetStringFromExitCode(0));
            Assert.Equal("Wizard_BackupError", ExitCodeStringHelper.GetStringFromExitCode(-1));
            Assert.Equal("Wizard_ExtistPreviousVersion", ExitCodeStringHelper.GetStringFromExitCode(-2));
            Assert.Equal("Wizard_ExtistPreviousVersion", ExitCodeStringHelper.GetStringFromExitCode(-3));
            Assert.Equal("Wizard_ErrorUnknown", ExitCodeStringHelper.GetStringFromExitCode(-4));
            Assert.Equal("1619", ExitCodeStringHelper.GetStringFromExitCode(1619));
        }

        [Fact]
        public void ResultLineShowsSuccessForZeroAndUpToDate()
        {
            Color Shown(int code)
            {
                using (var line = new CtrlComponentResult())
                {
                    line.SetCode(code);
                    return ((Bitmap)Ui.Get<PictureBox>(line, "Status").Image).GetPixel(0, 0);
                }
            }

            var successful = Shown(0);
            Assert.Equal(successful, Shown(-2));
            Assert.NotEqual(successful, Shown(-1));
            Assert.Equal(Shown(-1), Shown(1603));
        }

        [Fact]
        public void ComponentsAreEqualByTypeAndFields()
        {
            var client = new ClientComponent();
            Assert.True(client == new ClientComponent());
            Assert.Equal(client.GetHashCode(), new ClientComponent().GetHashCode());
            Assert.False(client.Equals((object)new ServerComponent()));
            Assert.True(client != new ClientComponent { IsLicensed = true });
            Assert.False(client == (object)null);
        }

        [Fact]
        public void ProgressNeverGoesBack()
        {
            var manager = InstallationManager.Instance;
            Assert.Equal(45, Ui.Call(manager, "IncrementProgress", 45));
            Assert.Equal(45, Ui.Call(manager, "IncrementProgress", 30));
            Assert.Equal(55, Ui.Call(manager, "IncrementProgress", 55));
        }

        [Fact]
        public void FailuresWithoutMessageAreNotReported()
        {
            var before = Helper.GetReports().Count;
            Helper.ReportStatus(InstallationStep.StartService, false, string.Empty);
            Helper.ReportStatus(InstallationStep.ActivateLicense, false, "refused");
            Helper.ReportStatus(InstallationStep.ClientInstall, true, string.Empty);

            var added = Helper.GetReports().Skip(before).ToList();
            Assert.Equal(new[] { "ActivateLicense", "ClientInstall" }, added.Select(report => report.Step.ToString()));
            Assert.Equal("&While doing&: ActivateLicense\r\n&Failure&:\r\nrefused", added[0].ToString());
        }

        [Fact]
        public void PasswordNeedsSixCharacters()
        {
            var rule = new PasswordValidationRule();
            Assert.False(rule.Validate(null, "12345"));
            Assert.True(rule.Validate(null, "123456"));
            Assert.False(rule.Validate(null, null));
        }

        [Fact]
        public void PackagesMatchTheirTemplates() => Scenario.InProgram(PackageMatching);

        private static void PackageMatching()
        {
            Ui.MakePackages();
            Assert.True(Helper.InitServerMSIFile());
            Assert.Equal("InfoFloServer.1.0.0.exe", Constants.ServerPackage);

            Helper.GetWizardConfiguration();
            var client = Path.Combine(Ui.Root, "Client");
            Directory.CreateDirectory(client);
            Environment.CurrentDirectory = Ui.Root;
            File.WriteAllText(Path.Combine(client, "InfoFlo.exe"), string.Empty);
            File.WriteAllText(Path.Combine(client, "InfoFloServer.2.0.exe"), string.Empty);
            Assert.False(Helper.InitClientMSIFile());
            File.WriteAllText(Path.Combine(client, "InfoFlo.2.0.exe"), string.Empty);
            Assert.True(Helper.InitClientMSIFile());
            Assert.Equal("InfoFlo.2.0.exe", Constants.ClientPackage);
        }

        [Fact]
        public void InstallPathAndSerialNumberFallBackInOrder() => Scenario.InProgram(LookUps);

        private static void LookUps()
        {
            Assert.Equal(Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles"), "PELDEBEX Systems, Inc."), Helper.GetInstallationPath());
            Assert.Equal("InfoFlo v3", Helper.GetServerInstallationPath());
            Assert.Equal(string.Empty, Helper.GetSerialNumber());

            var folder = Path.Combine(Ui.Root, "Vendor", "InfoFlo Server");
            Directory.CreateDirectory(folder);
            Ui.RegisterService(folder);
            Assert.Equal(Path.Combine(Ui.Root, "Vendor"), Helper.GetInstallationPath());
            // Windows' path separator is stripped; Path.GetFileName leaves the folder name on either host.
            Assert.Equal("InfoFlo Server", Path.GetFileName(Helper.GetServerInstallationPath()));

            File.WriteAllText(Path.Combine(folder, "appSettings.config"), "<configuration><SerialNumber>S-FILE</SerialNumber></configuration>");
            Assert.Equal("S-FILE", Helper.GetSerialNumber());
            Helper.SaveSerialNumber("S-REGISTRY");
            Assert.Equal("S-REGISTRY", Helper.GetSerialNumber());
        }
    }
}
