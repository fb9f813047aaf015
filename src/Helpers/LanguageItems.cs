/*
 * Collects the keys of the installation manager's texts as string constants, each equal to its own
 * name, so callers share one spelling and a misspelled key fails at compile time rather than at
 * lookup.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    /// <summary>
    /// Keys of the language texts that the installation manager shows.
    /// </summary>
    public static class LanguageItems
    {
        /// <summary>
        /// Renaming a constant alone keeps its string value, so existing lookups still find the
        /// same text.
        /// </summary>
        public const string WaitingMsg = "WaitingMsg";
        public const string InstallFailed = "InstallFailed";
        public const string InstallCompleted = "InstallCompleted";
        public const string ConfigureServerMsg = "ConfigureServerMsg";
        public const string ConfigureServerCompleteMsg = "ConfigureServerCompleteMsg";
        public const string GenDataWarning = "GenDataWarning";
        public const string Warning = "Warning";
        public const string UpgradeTitle = "UpgradeTitle";
        public const string UpgradeMessage = "UpgradeMessage";
        public const string UninstallAppEx = "UninstallAppEx";
        public const string InstallAppEx = "InstallAppEx";
        public const string CancelingMsg = "CancelingMsg";
    }
}
