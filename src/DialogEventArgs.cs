/*
 * Describes a message box request for an event handler to show: its text, caption, buttons, icon
 * and whether it should be modal. Each constructor fills a different subset of these fields.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    using System;
    using System.Windows.Forms;

    public class DialogEventArgs : EventArgs
    {
        public MessageBoxButtons Buttons;
        public string Caption;
        /// <summary>
        /// Defaults to the exclamation icon, which the two short constructors keep; in those,
        /// Buttons stays at its enum zero value and Caption stays null.
        /// </summary>
        public MessageBoxIcon Icon = MessageBoxIcon.Exclamation;
        public bool IfModal;
        public string Text;

        public DialogEventArgs(string text)
        {
            this.Text = text;
        }

        public DialogEventArgs(bool ifModal, string text)
        {
            this.IfModal = ifModal;
            this.Text = text;
        }

        public DialogEventArgs(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = text;
            this.Caption = caption;
            this.Buttons = buttons;
            this.Icon = icon;
        }

        public DialogEventArgs(bool ifModal, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.IfModal = ifModal;
            this.Text = text;
            this.Caption = caption;
            this.Buttons = buttons;
            this.Icon = icon;
        }
    }
}
