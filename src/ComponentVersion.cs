/*
 * Lists three component kinds: client, server and printer.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    public enum ComponentVersion { Client, Server, Printer };
}
