using PELDEBEX.Deploy.PersonalSetup.Wizard;

namespace f3t2N1rU38RTWIEDjW
{
    /// <summary>
    /// Contract for a setup step driven by events and cancellable with a reason.
    /// </summary>
    internal interface ISetup
    {
        event DialogDelegate OnDialog;

        event FormDelegate OnForm;

        event ProgressDelegate OnProgress;

        event CompleteDelegate OnComplete;

        void Cancel(string reason);
    }
}
