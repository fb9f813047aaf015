/*
 * Builds the resource key from "Wizard_Component_" plus the enum name, then looks up that
 * component's localized name.
 */
using PELDEBEX.Client.Language;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    public static class ComponentStringHelper
    {
        public static string GetComponentName(ComponentType componentType)
        {
            // An undefined enum value turns into digits here, so the lookup uses a numeric key.
            return LanguageService.GetString("Wizard_Component_" + componentType.ToString());
        }
    }
}
