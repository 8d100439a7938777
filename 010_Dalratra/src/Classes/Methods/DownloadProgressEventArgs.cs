/*
 * Reports download progress to event handlers as bytes read, total bytes and a message, all fixed
 * at construction and read-only.
 */
using System;

namespace Dalratra.Classes.Methods
{
    public partial class DownloadProgressEventArgs : EventArgs
    {
        private long _TotalBytes;
        private long _BytesRead;
        private string _Message;

        /// <summary>
        /// Arguments come bytes read first, then total, which is not the order the fields are
        /// assigned in.
        /// </summary>
        public DownloadProgressEventArgs(long bytesRead, long totalBytes, string message)
            : base()
        {
            this._TotalBytes = totalBytes;
            this._Message = message;
            this._BytesRead = bytesRead;
        }

        /// <summary>
        /// Zero counts and an empty message, for an event with no progress yet.
        /// </summary>
        public DownloadProgressEventArgs()
            :this(0, 0, "") { }

        public long BytesRead
        {
            get { return _BytesRead; }
        }

        public long TotalBytes
        {
            get { return _TotalBytes; }
        }

        public string Message
        {
            get { return _Message; }
        }
    }
}
