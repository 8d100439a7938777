/*
 * Stores a card name with spaces removed and a byte level for each of six report actions, and
 * exposes each level as a boolean that is true when the byte is above zero.
 */
using System;

namespace Dalratra.Forms.Reports
{
    public struct ReportAccessRules
    {
        public string CardName;
        public byte Browsing;
        public byte Save;
        public byte Delete;
        public byte Export;
        public byte ExcelTemplate;
        public byte AdvancedPrint;

        public ReportAccessRules(string _cardName, byte _open, byte _save, byte _delete, byte _export, byte _excelTemplate, byte _advancedPrint)
        {
            // Strips spaces, so "Sales Report" is stored as "SalesReport"; a null name throws
            // NullReferenceException.
            CardName = _cardName.Replace(" ", "");
            Browsing = _open;
            Save = _save;
            Delete = _delete;
            Export = _export;
            ExcelTemplate = _excelTemplate;
            AdvancedPrint = _advancedPrint;
        }
        /// <summary>
        /// Gives every action the same level: 0 denies all six, and 1 allows all six.
        /// </summary>
        public ReportAccessRules(string _cardName, byte _access)
        {
            CardName = _cardName.Replace(" ", "");
            Browsing = _access;
            Save = _access;
            Delete = _access;
            Export = _access;
            ExcelTemplate = _access;
            AdvancedPrint = _access;
        }

        /// <summary>
        /// Any byte from 1 through 255 counts as allowed, and only 0 denies.
        /// </summary>
        public bool AllowBrowsing { get { return Browsing>0; } }
        public bool AllowSave { get { return Save>0; } }
        public bool AllowDelete { get { return Delete>0; } }
        public bool AllowExport { get { return Export>0; } }
        public bool AllowExcelTemplate { get { return ExcelTemplate>0; } }
        public bool AllowAdvancedPrint { get { return AdvancedPrint>0; } }

    }
}
