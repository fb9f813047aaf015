/*
 * Turns an installer exit code into a message for the user. Zero gives a no-error text, and a few
 * known ExitCode values give localized messages. Any other value falls back to the enum's name or
 * its digits.
 */
using System;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    public static class ExitCodeStringHelper
    {
        public static string GetStringFromExitCode(int exitCode)
        {
            if (exitCode == 0)
            {
                return LanguageService.GetString("Wizard_NoError");
            }

            try
            {
                // Casting an int to an enum never throws, and an undefined value reaches the
                // default branch as digits. The final fallback runs only when something inside the
                // try throws.
                var code = (ExitCode)exitCode;
                switch (code)
                {
                    case ExitCode.BackupDatabaseError:
                        return LanguageService.GetString("Wizard_BackupError");
                    // Both version conflicts share one message key.
                    case ExitCode.ExistPreviousVersion:
                    case ExitCode.ExistVersionNewThanInstalled:
                        return LanguageService.GetString("Wizard_ExtistPreviousVersion");
                    case ExitCode.UnknownError:
                        return LanguageService.GetString("Wizard_ErrorUnknown");
                    default:
                        return code.ToString();
                }
            }
            catch (Exception) { }

            // Passes the raw exit code as an extra argument to the lookup.
            return LanguageService.GetString("Wizard_ErrorUnknown", exitCode);
        }
    }
}
