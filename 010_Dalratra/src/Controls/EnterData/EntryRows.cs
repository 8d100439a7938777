/*
 * Delegate types and event-argument classes that pass a row or column index with a key, or a row's
 * ready-for-save flag, to event handlers. Each constructor assigns defaults and then overwrites
 * the fields it has parameters for.
 */
using System;

namespace Dalratra.Controls.EnterData
{

    public delegate void CancelRowEventHandler(object sender, CancelRowEventArgs e);
    public class CancelRowEventArgs : EventArgs
    {
        /// <summary>
        /// These are public writable fields, so a handler can set them on the instance it receives.
        /// </summary>
        public string CancelMessage;
        public string RowKey;
        public bool ResetSave;
        public bool Cancel;
        public int RowIndex;


        /// <summary>
        /// Cancel, ResetSave and CancelMessage stay false, false and empty. A null RowKey argument
        /// replaces the empty default with null.
        /// </summary>
        public CancelRowEventArgs(int RwIndex, string RowKey)
        {
            CancelMessage = "";
            this.RowKey = "";
            ResetSave = false;
            Cancel = false;
            RowIndex = -1;
            RowIndex = RwIndex;
            this.RowKey = RowKey;
        }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public int RowIndex;
        public string Key;

        public RowEventArgs(int RwIndex, string Ky)
        {
            RowIndex = -1;
            Key = "";
            RowIndex = RwIndex;
            Key = Ky;
        }
    }

    public delegate void ColEventHandler(object sender, ColEventArgs e);
    public class ColEventArgs : EventArgs
    {
        public int ColIndex;
        public string Key;

        public ColEventArgs(int ClIndex, string Ky)
        {
            ColIndex = -1;
            Key = "";
            ColIndex = ClIndex;
            Key = Ky;
        }
    }

    public delegate void RowDateChangedEventHandler(object sender, RowDateChangedEventArgs e);
    public class RowDateChangedEventArgs : EventArgs
    {
        public int RowIndex;
        public bool RowIsReadyForSave;

        /// <summary>
        /// For example, (3, true) gives RowIndex 3 and RowIsReadyForSave true.
        /// </summary>
        public RowDateChangedEventArgs(int RwIndex, bool SaveData)
        {
            RowIndex = -1;
            RowIsReadyForSave = false;
            RowIndex = RwIndex;
            RowIsReadyForSave = SaveData;
        }
    }
}
