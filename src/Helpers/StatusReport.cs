/*
 * Records the outcome of one installation step and formats it as localized text. ToString writes
 * the step line, then a success or failure label, then the message, separated by CRLF.
 */
using System;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    public class StatusReport
    {
        private InstallationStep _step;
        private bool _isSuccessful;
        private String _message;

        public InstallationStep Step
        {
            get { return _step; }
            set { _step = value; }
        }

        public bool IsSuccessful
        {
            get { return _isSuccessful; }
            set { _isSuccessful = value; }
        }

        public String Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public override string ToString()
        {
            String result = (IsSuccessful) ? LanguageService.GetString("&Successful&:") : LanguageService.GetString("&Failure&:");
            // The step name is appended before lookup, so the whole phrase goes to LanguageService
            // as one key.
            String msg = LanguageService.GetString("&While doing&: " + this.Step.ToString());
            // A null Message becomes an empty string, which leaves the third line empty.
            String msgError = (String.IsNullOrEmpty(this.Message)) ? String.Empty : this.Message;
            return msg + "\r\n" + result + "\r\n" + msgError;
        }

    }

}
