/*
 * Fills managed detail-grid fields with values from FieldValueNeeded subscribers when a row is
 * about to be saved. Once the form signals that a new row will be set, the grid's row-save event
 * is turned on and hooked. On each save, a field listed in KeysToSave has its cell filled only if
 * empty. Any other field is written into ExtraValuesToSave instead.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Ext = Dalratra.Classes.Extencions;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DetailsDataEntryTools
    {
        /// <summary>
        /// Fields whose values are supplied through FieldValueNeeded at save time; while the list
        /// is empty, saving changes nothing.
        /// </summary>
        internal List<string> ManagedFieldNames;

        internal DetailsDataEntry _Grd;
        /// <summary>
        /// Handlers receive a StringValueType together with the field name and row index, and write
        /// the value into it.
        /// </summary>
        internal event DetailsDataEntryFieldValueNeeded FieldValueNeeded;

        public DetailsDataEntryTools(DetailsDataEntry _frm)
        {


            _Grd = _frm;
            ManagedFieldNames = new List<string>();

            _Grd.AddingNewRowWillBeSet += new EventHandler(_Grd_AddingNewRowWillBeSet);


        }

        void _Grd_AddingNewRowWillBeSet(object sender, EventArgs e)
        {
            EnableRowSaveHandling();
        }

        internal void EnableRowSaveHandling()
        {
            _Grd.DetailsGrid.AfectRowSaveEvent = true;
            _Grd.DetailsGrid.RowWillBeSaved += new RowEventHandler(xtrGrd_RowWillBeSaved);
        }

        /// <summary>
        /// Returns Value2 of the first KeysToSave pair whose Value1 matches Field per
        /// Functions.IsEqualString, or an empty string when none matches.
        /// </summary>
        internal string FindSaveValue(string Field)
        {
            foreach (TowStringsValue item in _Grd.DetailsGrid.KeysToSave)
            {
                if (Functions.IsEqualString(Field, item.Value1))
                    return item.Value2;
            }

            return "";
        }

        /// <summary>
        /// Starts from an empty text value, so if the handlers leave it unchanged the result is an
        /// empty string.
        /// </summary>
        string _GetFieldValue(string Field, int Row)
        {
            StringValueType sv = new StringValueType("", OptionType.Text);
            FieldValueNeeded(sv, Field, Row);
            return sv.StringValue;
        }
        void xtrGrd_RowWillBeSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {
            foreach (string Field in ManagedFieldNames)
            {
                if (_Grd.DetailsGrid.KeysToSave.Contains(Field, Ext.EqualToIC))
                {
                    // Only a blank cell is filled; a value already present in the row is kept.
                    if (Functions.NoText(_Grd.DetailsGrid[Field, e.RowIndex]))
                        _Grd.DetailsGrid[Field, e.RowIndex] = _GetFieldValue(Field, e.RowIndex);
                }
                else
                {
                    // Replaces the first ExtraValuesToSave entry with a case-insensitively
                    // matching name; if no entry matches, a new text entry is appended.
                    bool found = false;
                    for (int i = 0; i < _Grd.DetailsGrid.ExtraValuesToSave.Count; i++)
                    {
                        if (Field.SEqual(_Grd.DetailsGrid.ExtraValuesToSave[i].Name, Ext.IEqual))
                        {
                            _Grd.DetailsGrid.ExtraValuesToSave[i] = new ObjectValue(ValueType.Text, Field, _GetFieldValue(Field, e.RowIndex));
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        _Grd.DetailsGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, Field, _GetFieldValue(Field, e.RowIndex)));
                }

            }
        }
    }
}
