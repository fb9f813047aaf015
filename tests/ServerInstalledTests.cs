/*
 * Installs the server component over a server already recorded in the scratch registry, and checks
 * what happens to its database first. InstallServer drives the installation manager singleton
 * directly with only the server component. It waits for the OnComplete event while pumping
 * messages, then returns the completion arguments and the per-component results. Each scenario
 * runs through Scenario.InProgram.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Language;
using PELDEBEX.Deploy.PersonalSetup.Wizard;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Library.WindowsService;
using Xunit;

namespace Setup.Tests
{
    /// <summary>An install over an installed server backs up its database first.</summary>
    public class ServerInstalledTests
    {
        private static IDictionary<ComponentType, ComponentInstallResult> InstallServer(out CompleteEventArgs completion)
        {
            Ui.MakePackages();
            var manager = InstallationManager.Instance;
            CompleteEventArgs done = null;
            // The handler only stores the arguments. The wait below polls for them, so completion
            // has to be raised within 60 seconds or WaitUntil throws TimeoutException.
            manager.OnComplete += (sender, key, e) => done = e;
            // Only the server component is passed, with an activation built from an empty GUID, so
            // callers index the result map by ComponentType.Server.
            manager.Install(Path.Combine(Ui.Root, "target"), new List<ComponentInfo> { new ServerComponent() }, new ActivationInfo(Guid.Empty));
            Ui.WaitUntil(() => done != null, 60000);
            completion = done;
            return manager.ComponentInstallResultByComponentTypes;
        }

        [Fact]
        public void DatabaseFilesAreCopiedWithTheServiceStopped() => Scenario.InProgram(Backup);

        private static void Backup()
        {
            var folder = Ui.RegisterServer();
            Ui.RegisterService(folder);
            File.WriteAllText(Path.Combine(folder, "PSLFbServer.fdb"), "data");
            File.WriteAllText(Path.Combine(folder, "PSLFbServerLog.fdb"), "log");

            var results = InstallServer(out _);

            // Backups are looked for under the per-user ApplicationData folder, which Mono places
            // under the XDG_CONFIG_HOME that Ui points at its scratch root.
            var backups = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InfoFlo"))
                .Select(Path.GetFileName).ToList();
            // Only the prefix and extension are checked, because the test does not fix the rest of
            // each backup's name.
            Assert.Contains(backups, name => name.StartsWith("PSLFbServer-") && name.EndsWith(".fdb"));
            Assert.Contains(backups, name => name.StartsWith("PSLFbServerLog-") && name.EndsWith(".fdb"));
            using (IServiceController service = new ServiceController(Constants.InfoFloServiceName))
            {
                Assert.Equal(ServiceControllerStatus.Stopped, service.Status);
            }
            // Mono has no COM, so the new package's version cannot be read here: the version
            // comparison ends as an unknown error and the installed server stays.
            Assert.Equal(-4, results[ComponentType.Server].InstallExitCode);
            Assert.Equal("1.0.0", Helper.GetInstalledVersionOfServer());
        }

        [Fact]
        public void FailedBackupAnsweredNoStopsTheInstall() => Scenario.InProgram(FailedBackup);

        private static void FailedBackup()
        {
            LanguageService.Initialize("SetupResource", Path.Combine(HostFolder.TestFolder, "Languages"));
            Ui.RegisterServer();
            using (var answerer = new DialogAnswerer(DialogResult.No))
            {
                var results = InstallServer(out var completion);

                // Without database files or a service, the backup fails and a single warning is
                // shown, which the answerer turns down with No.
                Assert.Equal(new[] { "Warning: The database could not be backed up. Go on with the installation anyway?" }, answerer.Seen);
                Assert.Equal(-1, results[ComponentType.Server].InstallExitCode);
                Assert.False(completion.IfSuccessful);
                // The file at MSIEXEC_LOG was never written, so the No answer stopped the install
                // before any package command ran.
                Assert.False(File.Exists(Ui.HostLog));
            }
        }
    }
}
