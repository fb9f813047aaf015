// Stand-in for the maker's Windows libraries (PELDEBEX.Utils.Win32, PELDEBEX.Library.WindowsService)
// and for the COM object model of Windows Installer: plain versions that read the registry where
// Windows keeps products and services (under Mono, Mono's own registry).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Utils.Win32
{
    /// <summary>Product and service look-ups; what finds nothing returns an empty string.</summary>
    public class WindowsInstaller
    {
        private const string NotFound = "";

        private static RegistryKey OpenProduct(Guid productCode)
        {
            return Registry.LocalMachine.OpenSubKey($@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{productCode:B}")
                   ?? Registry.LocalMachine.OpenSubKey($@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{productCode:B}");
        }

        public bool IsInstalled(Guid productCode)
        {
            using (var key = OpenProduct(productCode)) return key != null;
        }

        public string GetInstallLocation(Guid productCode)
        {
            using (var key = OpenProduct(productCode))
            {
                var location = key?.GetValue("InstallLocation") as string;
                return string.IsNullOrEmpty(location) ? NotFound : location;
            }
        }

        private static string GetImagePath(string serviceName)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
            {
                return (key?.GetValue("ImagePath") as string)?.Trim().Trim('"');
            }
        }

        /// <summary>The folder of the service's program.</summary>
        public string GetWindowsServicePath(string serviceName)
        {
            var imagePath = GetImagePath(serviceName);
            return string.IsNullOrEmpty(imagePath) ? NotFound : Path.GetDirectoryName(imagePath);
        }

        /// <summary>The file name of the service's program.</summary>
        public string GetWindowsServiceFileName(string serviceName)
        {
            var imagePath = GetImagePath(serviceName);
            return string.IsNullOrEmpty(imagePath) ? NotFound : Path.GetFileName(imagePath);
        }
    }

    /// <summary>Reads the .NET Framework release that Windows records.</summary>
    public class DotNetUtils
    {
        private static readonly Dictionary<int, int> MinimumRelease = new Dictionary<int, int>
        {
            { 45, 378389 }, { 451, 378675 }, { 452, 379893 }, { 46, 393295 }, { 461, 394254 },
            { 462, 394802 }, { 47, 460798 }, { 471, 461308 }, { 472, 461808 }, { 48, 528040 }, { 481, 533320 }
        };

        public bool IsInstalled(int frameworkLevel)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                return key?.GetValue("Release") is int release
                       && MinimumRelease.TryGetValue(frameworkLevel, out var minimum)
                       && release >= minimum;
            }
        }
    }

    public static class ThreadProcess
    {
        private static readonly ILogger Logger = AppLogger.CreateLogger(typeof(ThreadProcess));

        /// <summary>Starts the program after the delay; one that cannot start is logged.</summary>
        public static void RunProcessWithoutAdminPrivilege(string exePath, int delayMilliseconds)
        {
            Thread.Sleep(delayMilliseconds);
            try
            {
                Process.Start(new ProcessStartInfo(exePath) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exePath) });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Could not start {ExePath}", exePath);
            }
        }
    }
}

namespace PELDEBEX.Library.WindowsService
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending, StopPending, Running }

    public interface IServiceController : IDisposable
    {
        ServiceControllerStatus Status { get; }
        void Start();
        void Stop();
    }

    /// <summary>
    /// Stand-in for the service manager: a service is its key under
    /// SYSTEM\CurrentControlSet\Services, and its state the key's "Status" value.
    /// </summary>
    public class ServiceController : IServiceController
    {
        private readonly RegistryKey _key;

        public ServiceController(string serviceName)
        {
            _key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName, true)
                   ?? throw new InvalidOperationException($"Service {serviceName} was not found on computer '.'.");
        }

        public ServiceControllerStatus Status => (ServiceControllerStatus)(_key.GetValue("Status") as int? ?? (int)ServiceControllerStatus.Stopped);

        public void Start() => _key.SetValue("Status", (int)ServiceControllerStatus.Running);

        public void Stop() => _key.SetValue("Status", (int)ServiceControllerStatus.Stopped);

        public void Dispose() => _key.Dispose();
    }
}

namespace WindowsInstaller
{
    // Windows Installer's COM object model, as far as this program reads a package's version.
    // Mono has no COM, so nothing here is created at run time.
    public interface Installer
    {
        Database OpenDatabase(string path, object openMode);
    }

    public interface Database
    {
        View OpenView(string sql);
    }

    public interface View
    {
        void Execute(Record parameters = null);
        Record Fetch();
    }

    public interface Record
    {
        StringDataAccessor StringData { get; }
    }

    public interface StringDataAccessor
    {
        string this[int field] { get; }
    }
}
