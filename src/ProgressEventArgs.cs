/*
 * Carries a progress report to event handlers: a message, a current and total count, and an
 * optional result object.
 */
using System;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    public class ProgressEventArgs : EventArgs
    {
        public int Current;
        public string Message;
        public object Ret;
        public int Total;

        /// <summary>
        /// Sets both counts to int.MinValue, which distinguishes a message-only report from a real
        /// count such as 0 of 10.
        /// </summary>
        public ProgressEventArgs(string message)
        {
            this.Current = int.MinValue;
            this.Total = int.MinValue;
            this.Message = message;
        }

        public ProgressEventArgs(int current, int total, string message)
        {
            this.Current = current;
            this.Total = total;
            this.Message = message;
        }

        public ProgressEventArgs(int current, int total, string message, object ret)
        {
            this.Current = current;
            this.Total = total;
            this.Message = message;
            this.Ret = ret;
        }
    }
}
