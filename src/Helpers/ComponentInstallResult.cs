/*
 * Records one component's type, a flag and an installer exit code. Only an exit code of zero
 * counts as success.
 */
using System;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;

[Serializable]
public class ComponentInstallResult
{
    public ComponentType ComponentType { get; set; }
    public bool IsInstall { get; set; }
    public int InstallExitCode { get; set; }

    public bool IsInstallSuccess => InstallExitCode == 0;
}
