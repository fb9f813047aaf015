namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Implementers expose four events subscribers attach to, plus a Cancel method taking a text
    /// reason.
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
