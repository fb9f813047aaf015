/*
 * Carries the outcome of a finished operation to event handlers: a success flag and message, plus
 * an optional result object and exception that the longer constructors fill in.
 */
using System;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    public class CompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Left null by the two shorter constructors; only the four-argument constructor sets it.
        /// </summary>
        public Exception Exception;
        public bool IfSuccessful;
        public string Message;
        public object Ret;

        public CompleteEventArgs(bool ifSuccessful, string message)
        {
            this.IfSuccessful = ifSuccessful;
            this.Message = message;
        }

        public CompleteEventArgs(bool ifSuccessful, string message, object ret)
        {
            this.IfSuccessful = ifSuccessful;
            this.Message = message;
            this.Ret = ret;
        }

        public CompleteEventArgs(bool ifSuccessful, string message, object ret, Exception exception)
        {
            this.IfSuccessful = ifSuccessful;
            this.Message = message;
            this.Ret = ret;
            this.Exception = exception;
        }
    }
}
