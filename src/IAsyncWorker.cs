/*
 * Contract for a background worker reporting dialogs, forms, progress and completion through
 * events, with keyed cancellation.
 */
using System.Windows.Forms;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    internal interface IAsyncWorker
    {
        event DialogDelegate OnDialog;
        event FormDelegate OnForm;
        event ProgressDelegate OnProgress;
        event CompleteDelegate OnComplete;
        void Cancel(string key);
    }
}
