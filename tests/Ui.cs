using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;
using PELDEBEX.Library.WindowsService;
using Xunit;

namespace Setup.Tests
{
    internal static class Scenario
    {
        /// <summary>
        /// Runs a scenario (a static method of the tests) in a new application domain entered
        /// through this assembly's Main, so that the program's statics start fresh and its entry
        /// assembly is found beside it.
        /// </summary>
        public static void InProgram(Action scenario)
        {
            var domain = AppDomain.CreateDomain(scenario.Method.Name, null, new AppDomainSetup { ApplicationBase = HostFolder.TestFolder });
            try
            {
                domain.ExecuteAssembly(typeof(Scenario).Assembly.Location, new[] { scenario.Method.DeclaringType.FullName, scenario.Method.Name });
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public static int Main(string[] args)
        {
            Ui.Init();
            try
            {
                typeof(Scenario).Assembly.GetType(args[0]).GetMethod(args[1], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                // The test's own exceptions do not cross application domains; their text does.
                throw new InvalidOperationException(e.InnerException.ToString());
            }
            finally
            {
                Directory.Delete(Ui.Root, true);
            }
            return 0;
        }
    }

    /// <summary>
    /// In-process runs of the program's forms: a scratch registry, Program Files folder and
    /// settings folder, the stubs/ host scripts on PATH, and helpers to drive the forms.
    /// </summary>
    internal static class Ui
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "setup-ui-" + Guid.NewGuid().ToString("N"));
        public static readonly string HostLog = Path.Combine(Root, "host.log");

        static Ui()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("ProgramFiles", Path.Combine(Root, "pf"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("MSIEXEC_LOG", HostLog);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(HostFolder.RepoRoot, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Directory.CreateDirectory(Path.Combine(Root, "pf"));
            Environment.CurrentDirectory = HostFolder.TestFolder;
        }

        public static void Init() { }

        /// <summary>Stand-in product packages beside the program (stubs/make-packages.py).</summary>
        public static void MakePackages()
        {
            var script = Path.Combine(HostFolder.RepoRoot, "stubs", "make-packages.py");
            using (var process = Process.Start("python3", "\"" + script + "\" \"" + HostFolder.TestFolder + "\""))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>Registers an installed server, as its installer leaves it, and returns its folder.</summary>
        public static string RegisterServer()
        {
            var folder = Path.Combine(Root, "InfoFlo Server");
            Directory.CreateDirectory(folder);
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Constants.InfoFloServerProductId.ToString("B")))
            {
                key.SetValue("InstallLocation", folder);
                key.SetValue("DisplayVersion", "1.0.0");
            }
            return folder;
        }

        /// <summary>Registers the server's service, running, as the service manager keeps it.</summary>
        public static void RegisterService(string folder)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\InfoFloServerService"))
            {
                key.SetValue("ImagePath", Path.Combine(folder, "Server.exe"));
                key.SetValue("Status", (int)ServiceControllerStatus.Running);
            }
        }

        /// <summary>Pumps the form's messages until the condition holds.</summary>
        public static void WaitUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("The form did not reach the awaited state.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);

        /// <summary>Clicks the wizard's command button with this text.</summary>
        public static void Click(Control wizard, string text)
        {
            var button = wizard.Controls.OfType<Button>().Single(b => b.Text == text);
            Assert.True(button.Enabled, text + " is disabled");
            button.PerformClick();
            Application.DoEvents();
        }

        public static bool IsEnabled(Control wizard, string text) => wizard.Controls.OfType<Button>().Single(b => b.Text == text).Enabled;
    }

    /// <summary>
    /// Answers the message boxes that the form shows with the given result, recording each as
    /// "caption: text", and confirms file dialogs with the file name set beforehand.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        public DialogAnswerer(DialogResult answer)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Seen.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = answer;
                    }
                    else if (form.GetType().Name == "DialogForm")
                    {
                        form.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "OK").PerformClick();
                    }
                }
            };
            _timer.Start();
        }

        public List<string> Seen { get; } = new List<string>();

        public void Dispose() => _timer.Dispose();
    }
}
