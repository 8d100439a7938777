/*
 * Hands event handlers the exception behind a failed download plus a message, both set once in the
 * constructor and read-only afterward.
 */
using System;

namespace Dalratra.Classes.Methods
{
    public class DownloadErrorEventArgs : EventArgs
    {
        private Exception ex;
        private string message;

        public DownloadErrorEventArgs(Exception ex, string message)
            : base()
        {
            this.ex = ex;
            this.message = message;
        }

        public Exception Exception
        {
            get { return ex; }
        }

        public string Message
        {
            get { return message; }
        }
    }
}
