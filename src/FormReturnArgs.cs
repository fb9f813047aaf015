/*
 * Pairs a form with a dialog result so event handlers receive both together.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    using System;
    using System.Windows.Forms;

    public class FormReturnArgs : EventArgs
    {
        public Form Frm;
        public DialogResult Result;

        public FormReturnArgs(DialogResult result, Form frm)
        {
            this.Result = result;
            this.Frm = frm;
        }
    }
}
