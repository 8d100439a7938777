/*
 * Resolves a scanned or typed code into a record before a search runs, so a matching barcode skips
 * the search. The constructor hooks the search control's BeforeStartSearch event and reads the
 * balance-barcode prefix, plus its layout when the prefix is set. The handler passes the control's
 * text to _getFromBarcode. It tries exact barcode matches in Products, PlateList and Units in that
 * order, then a prefixed label whose item code, prices and quantity sit at fixed positions. On a
 * match the search is cancelled, the ID goes to TempKey and ValueFound receives the collection.
 */
using System;
using System.Text;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra
{
    /// <summary>
    /// Receives the matched values: always ID and Type, and for prefixed labels also Quantity,
    /// Price and OtherAmount.
    /// </summary>
    public delegate void FindEventHandler(Dalratra.Classes.ValuesCollection Values);
    public class FindExtraTools
    {
        /// <summary>
        /// Field positions inside a prefixed label; loaded only when the prefix is not empty.
        /// </summary>
        private BalanceProperties _BarcodeProp;
        private XtrSearchData _SRH;
        /// <summary>
        /// Prefix that marks a label carrying price or quantity; an empty prefix turns that parsing
        /// off.
        /// </summary>
        private string _StartWith = "";
        public event FindEventHandler ValueFound;
        public FindExtraTools(XtrSearchData _srh)
        {
            _SRH = _srh;
            // The handler can cancel the search, so it must be attached before the control starts
            // one.
            _SRH.BeforeStartSearch += new System.ComponentModel.CancelEventHandler(_srh_BeforeStartSearch);
            _StartWith = DatabaseProperties.BalanceBarcodeStartWith;
            if (_StartWith.Length > 0) { _BarcodeProp = DatabaseProperties.BalanceBarcodeProperties; }
        }


        void _srh_BeforeStartSearch(object obj, System.ComponentModel.CancelEventArgs e)
        {
            // Whitespace-only or empty input returns at once, leaving the search to run normally.
            string nw=Functions.NetText(_SRH.Text);
            if (Functions.NoText(nw)) { return; }
            ValuesCollection _Help=_getFromBarcode(nw);
            // A null or empty result lets the search go ahead; only a real match cancels it.
            if (_Help != null && _Help.Items.Count > 0)
            {
                e.Cancel = true;
                this._SRH.TempKey = Functions.CString(_Help["ID"]);
                if (ValueFound != null) { ValueFound(_Help); }
            }
        }

        /// <summary>
        /// Returns the first column only when exactly one row matches; zero rows or several rows
        /// both give an empty string, so ambiguous codes count as no match.
        /// </summary>
        private string _getFromDB(string _ari)
        {
            DataTable _Help = Functions.GetTable(_ari,DataAccessingType.PreferredOffline);
            if (_Help.Rows.Count == 1) { return Functions.CString(_Help.Rows[0].ItemArray[0]); }
            else { return ""; }
        }

        /// <summary>
        /// Returns ID and Type, where Type is 1, 2 or 3 for the table that matched, or null when
        /// nothing matches.
        /// </summary>
        private ValuesCollection _getFromBarcode(string _C)
        {
            ValuesCollection _Den = new ValuesCollection();
            // Doubles single quotes so the code stays inside the SQL string literal.
            string _Cq = _C.Replace("'", "''");
            // The first table that yields an ID wins, so a code present in Products is never
            // looked up in PlateList or Units.
            string _A1=Functions.GetString(("SELECT ID FROM Products WHERE "+DatabaseProperties.BARCODE_FIELD+"='"+_Cq+"'"),DataAccessingType.PreferredOnline);
            if (!Functions.NoText(_A1)) { _Den["ID"] = _A1; _Den["Type"] = 1; return _Den; }
            else
            {
                _A1 = Functions.GetString(("SELECT ID FROM PlateList WHERE " + DatabaseProperties.BARCODE_FIELD + "='" + _Cq + "'"), DataAccessingType.PreferredOnline);
                if (!Functions.NoText(_A1)) { _Den["ID"] = _A1; _Den["Type"] = 2; return _Den; }
                else
                {
                    _A1 = Functions.GetString(("SELECT ID FROM Units WHERE " + DatabaseProperties.BARCODE_FIELD + "='" + _Cq + "'"), DataAccessingType.PreferredOnline);
                    if (!Functions.NoText(_A1)) { _Den["ID"] = _A1; _Den["Type"] = 3; return _Den; }
                    else
                    {
                        // The code must be at least as long as all four configured field lengths
                        // together before any positional parsing is tried.
                        if ((_BarcodeProp.Barcode.Length + _BarcodeProp.Price.Length + _BarcodeProp.Quantity.Length + _BarcodeProp.TotalPrice.Length) <= _C.Length)
                        {
                            if (_StartWith.Length > 0)
                            {
                                // More than six characters must follow the prefix, because the
                                // default item-code slice below leaves out the last six.
                                if (_C.Length > (6 + _StartWith.Length))
                                {
                                    if (_C.StartsWith(_StartWith))
                                    {
                                        string _tp_ = "";
                                        if (_BarcodeProp.Barcode.Start > 0 && _BarcodeProp.Barcode.Length > 0)
                                        {
                                            // Start is 1-based, so Start - 1 is the string index.
                                            _tp_ = _C.Substring(_BarcodeProp.Barcode.Start - 1, _BarcodeProp.Barcode.Length);
                                        }
                                        else
                                        {
                                            // With no configured position, the item code lies
                                            // between the prefix and the last six characters: a
                                            // 13-character code with a 2-character prefix gives
                                            // Substring(2, 5).
                                            _tp_ = _C.Substring(_StartWith.Length, ((_C.Length - _StartWith.Length) - 6));
                                        }
                                        string _tq_ = _tp_.Replace("'", "''");
                                        int _Kind_ = 0;
                                        // Kind follows the lookup that matched: 1 for BARC1 or
                                        // BARC2, 2 for a product serial, 3 for a unit serial.
                                        _A1 = _getFromDB("SELECT ID FROM Products WHERE BARC1='" + _tq_ + "' OR BARC2='" + _tq_ + "'");
                                        if (_A1.Length > 0) { _Kind_ = 1; }
                                        else
                                        {
                                            _A1 = _getFromDB("SELECT ID FROM Products WHERE SERIALNO='" + _tq_ + "'");
                                            if (_A1.Length > 0) { _Kind_ = 2; }
                                            else 
                                            {
                                                _A1 = _getFromDB("SELECT ID FROM Units WHERE SERIALNO='" + _tq_ + "'");
                                                if (_A1.Length > 0) { _Kind_ = 3; }
                                            }
                                        }
                                        double _Tt_ = 0;
                                        double _Pr_ = 0;
                                        double _Qt_ = 0;
                                        string _twr = "";
                                        // Total price takes priority; the price field is read only
                                        // when no usable total-price position is configured.
                                        if (_BarcodeProp.TotalPrice.Start > 0 && _BarcodeProp.TotalPrice.Length > 0 && (_BarcodeProp.TotalPrice.Start - 1 + _BarcodeProp.TotalPrice.Length)<=_C.Length)
                                        {
                                            _twr = _C.Substring(_BarcodeProp.TotalPrice.Start - 1, _BarcodeProp.TotalPrice.Length);
                                            // Decimal is the 1-based digit position where the
                                            // point goes: "12345" with Decimal 3 becomes "12.345".
                                            if (_BarcodeProp.TotalPrice.Decimal > 0) { _twr = _twr.Substring(0, (_BarcodeProp.TotalPrice.Decimal - 1)) + "." + _twr.Substring((_BarcodeProp.TotalPrice.Decimal - 1)); }
                                            _Tt_ = EnCoding.Val(_twr);
                                        }
                                        else if (_BarcodeProp.Price.Start > 0 && _BarcodeProp.Price.Length > 0)
                                        {
                                            _twr = _C.Substring(_BarcodeProp.Price.Start - 1, _BarcodeProp.Price.Length);
                                            if (_BarcodeProp.Price.Decimal > 0) { _twr = _twr.Substring(0, (_BarcodeProp.Price.Decimal - 1)) + "." + _twr.Substring((_BarcodeProp.Price.Decimal - 1)); }
                                            _Pr_ = EnCoding.Val(_twr);
                                        }
                                        // Quantity is read only when the code is long enough for
                                        // the prefix plus every configured field length.
                                        if (_BarcodeProp.Quantity.Start > 0 && _BarcodeProp.Quantity.Length > 0 && _C.Length >= (_StartWith.Length + _BarcodeProp.Barcode.Length + _BarcodeProp.Price.Length + _BarcodeProp.Quantity.Length + _BarcodeProp.TotalPrice.Length))
                                        {
                                            _twr = _C.Substring(_BarcodeProp.Quantity.Start - 1, _BarcodeProp.Quantity.Length);
                                            if (_BarcodeProp.Quantity.Decimal > 0) { _twr = _twr.Substring(0, (_BarcodeProp.Quantity.Decimal - 1)) + "." + _twr.Substring((_BarcodeProp.Quantity.Decimal - 1)); }
                                            _Qt_ = EnCoding.Val(_twr);
                                        }
                                        // The parsed price is stored under Quantity, the total
                                        // price under Price and the quantity under OtherAmount; a
                                        // value that was not read stays 0.
                                        if (!Functions.NoText(_A1))
                                        {
                                            _Den["ID"] = _A1;
                                            _Den["Type"] = _Kind_;
                                            _Den["Quantity"] = _Pr_;
                                            _Den["Price"] = _Tt_;
                                            _Den["OtherAmount"] = _Qt_;
                                            return _Den;
                                        }
                                    }
                                }
                            }
                        }
                        // Reached when the code is too short, lacks the prefix, or its item code
                        // matches nothing.
                        return null;
                    }
                }
            }
        }
    }
}
