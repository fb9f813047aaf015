/*
 * Gathers the file names, folder names, product ids and localized button and title texts that the
 * setup wizard uses. Most product-specific names are rebuilt from Helper.GetWizardConfiguration()
 * on every read rather than cached, so they follow whatever that call currently returns. Three
 * values are mutable static state. ClientPackage and ServerPackage keep whatever a caller assigns.
 * The server install folder falls back to a default name until InitServerInstallFolder stores a
 * path.
 */
using System;
using System.IO;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    public static class Constants
    {
        public const string ResourceDir = "Resources";

        /// <summary>
        /// The folder of the program, where its language files and images lie.
        /// </summary>
        public static string ApplicationPath => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// What WindowsInstaller returns when it finds no product or service location.
        /// </summary>
        public const string ConstDefaultProductBaseString = "";

        public const string UpgradeToStartupFolderSuffix = " Auto Update.lnk";

        /// <summary>
        /// Matches UpgradeToStartupFolderSuffix with its ".lnk" extension dropped.
        /// </summary>
        public static string AutoUpgradeClientProductBaseName => ProductBaseName + " Auto Update";

        public const string AutoUpdateExeFileName = "AutoUpdate.exe";

        public const string Icon = "Dealer.ico";

        public const string LogoFile = "DealerLogo.jpg";

        /// <summary>
        /// Parsed once, when the class is first used.
        /// </summary>
        public static Guid InfoFloServerProductId = new Guid("40219222-181A-4786-A588-5B7AFD0860F3");
        public static Guid InfoFloClientProductId = new Guid("15C46FC7-F13F-4641-9F75-C470A50A12E5");

        public static string ProductBaseName => Helper.GetWizardConfiguration().ProductBaseName;

        private static string ProductFileName => Helper.GetWizardConfiguration().ProductFileName;

        /// <summary>
        /// Wildcard pattern: with a ProductFileName of X it matches X.1.exe but not XServer.1.exe,
        /// because a dot must follow X directly.
        /// </summary>
        public static string ClientPackageTemplate => ProductFileName + ".*.exe";

        /// <summary>
        /// Null until a caller assigns it; nothing in this class derives it from
        /// ClientPackageTemplate.
        /// </summary>
        private static string m_clientPackage;
        public static string ClientPackage
        {
            get => m_clientPackage;
            set => m_clientPackage = value;
        }

        public static string ClientExe => ProductFileName + ".exe";

        /// <summary>
        /// With a ProductFileName of X this gives "XServer.*.exe".
        /// </summary>
        public static string ServerPackageTemplate => ProductFileName + "Server.*.exe";

        private static string m_serverPackage;

        public static string ServerPackage
        {
            get => m_serverPackage;
            set => m_serverPackage = value;
        }

        public static string AutoUpdatePackage => ProductFileName + "AutoUpdate.exe";

        /// <summary>
        /// Resolved against the current working directory rather than ApplicationPath, so it moves
        /// if the process changes directory.
        /// </summary>
        public static string DeployableInstallers => Path.Combine(Environment.CurrentDirectory, "DeployableInstallers");

        public static readonly string ServerFolder = "Server";

        /// <summary>
        /// Same text as ClientDisplayName, built separately from the configuration.
        /// </summary>
        public static string ClientInstallFolder => Helper.GetWizardConfiguration().ProductBaseName + " Client";

        public static string ClientDisplayName => Helper.GetWizardConfiguration().ProductBaseName + " Client";

        /// <summary>
        /// Empty until InitServerInstallFolder stores a path; while it is empty,
        /// GetServerInstallFolder returns the default name.
        /// </summary>
        private static string m_serverInstallFolder = string.Empty;

        public static string ServerDisplayName => Helper.GetWizardConfiguration().ProductBaseName + " Server";

        /// <summary>
        /// An empty or null result from Helper.GetServerInstallationPath also leads to the default
        /// " Server" name.
        /// </summary>
        public static string GetServerInstallFolder()
        {
            if (!string.IsNullOrEmpty(m_serverInstallFolder))
            {
                return m_serverInstallFolder;
            }

            return Helper.GetWizardConfiguration().ProductBaseName + " Server";
        }

        public static string SqlServerLocalDBDisplayName => "Microsoft SQL Server LocalDB";

        public static string WebView2 => "Microsoft Edge WebView2 Runtime";

        public static string ProductName => Helper.GetWizardConfiguration().ProductBaseName;

        public static string NextButtonText => LanguageService.GetString("Wizard_NextButtonText");

        public static string BackButtonText => LanguageService.GetString("Wizard_BackButtonText");

        public static string CancelButtonText => LanguageService.GetString("Wizard_CancelButtonText");

        /// <summary>
        /// Places the server display name into the localized title format's first placeholder.
        /// </summary>
        public static string FormTitle => string.Format(LanguageService.GetString("Wizard_FormTitle"), ServerDisplayName);

        public static string FinishButtonText => LanguageService.GetString("Wizard_FinishButtonText");

        public static string InfoFloServiceName
        {
            get
            {
                var config = Helper.GetWizardConfiguration();
                // The literal's "FMP" prefix gives way to the configured product base name.
                return "FMPServerService".Replace("FMP", config.ProductBaseName);
            }
        }

        /// <summary>
        /// Reads the installation path again on each call and replaces the stored value.
        /// </summary>
        public static void InitServerInstallFolder()
        {
            m_serverInstallFolder = Helper.GetServerInstallationPath();
        }
    }
}
