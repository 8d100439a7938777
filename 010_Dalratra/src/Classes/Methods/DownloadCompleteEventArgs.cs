/*
 * Carries the outcome of a finished download to event handlers as two read-only flags, success and
 * aborted, fixed at construction.
 */
using System;

namespace Dalratra.Classes.Methods
{
    public class DownloadCompleteEventArgs : EventArgs
    {
        private bool _IsSuccessfull;
        private bool _IsAborted;

        public DownloadCompleteEventArgs(bool isSuccessfull, bool isAborted)
            : base()
        {
            this._IsSuccessfull = isSuccessfull;
            this._IsAborted = isAborted;
        }

        /// <summary>
        /// Leaves the aborted flag at its default of false.
        /// </summary>
        public DownloadCompleteEventArgs( bool isSuccessfull)
            : base()
        {
            this._IsSuccessfull = isSuccessfull;
        }

        /// <summary>
        /// Defaults to a successful, not aborted outcome.
        /// </summary>
        public DownloadCompleteEventArgs()
            : this(true, false) { }

        public bool IsSuccessfull
        {
            get { return _IsSuccessfull; }
        }

        public bool IsAborted
        {
            get { return _IsAborted; }
        }
    }
}
