/*
 * Shows a modal dialog where the user picks fixed fields to search in, edits pairs in a
 * calculated-field grid and ticks extra options, then returns all of it as a SeletcedFindRows.
 * ShowMe fills the checkboxes, stores the calculated pairs and Src, then calls ShowMeAsDialog. The
 * FormLoaded handler builds the grid from Src, and the Accepted handler narrows FixedFields to the
 * checked names. Once ShowMeAsDialog returns, ShowMe reads the grid rows and the checked extra
 * options into the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataXtra.RelatedDataControls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Controls.EnterDataDalratra.RelatedDataControls
{
    public partial class FrmSetFindInFields : Forms.FormOKCancel
    {
        /// <summary>
        /// Starts as every name passed to ShowMe and is narrowed only by the Accepted handler, so
        /// without Accepted all names come back.
        /// </summary>
        private List<string> FixedFields = null;
        private string Src = "";
        private List<TowStringsValue> CalculatinFields;
        ICardType cardType = ICardType.None;

        public FrmSetFindInFields()
        {
            InitializeComponent();
            Src = "";
        }

        /// <summary>
        /// Each Lst item gives the field name (Value1), its initial check state (BoolValue) and
        /// Value2 to the fixed-field checkboxes.
        /// </summary>
        public SeletcedFindRows ShowMe(List<TowStringsIntBoolean> Lst, string Src, List<TowStringsValue> CalculatinFields, ICardType _cardTp, string[] _localExtraOptions)
        {
            cardType = _cardTp;
            FixedFields = new List<string>();
            foreach (var Item in Lst)
            {
                FixedFields.Add(Item.Value1);
                fixedFieldsCheckBoxes.AddChoice(Item.Value1, Item.BoolValue, Item.Value2);
            }
            this.CalculatinFields = CalculatinFields;
            if (this.CalculatinFields.NoText())
                this.CalculatinFields = new List<TowStringsValue>();
            this.Src = Src;
            List<string> opt = null;
            if (_localExtraOptions != null)
            {
                opt = new List<string>();
                foreach (string s in _localExtraOptions)
                    opt.Add(s.Trim());
            }
            AddExtraColumns(opt);
            this.ShowMeAsDialog();
            var retTp = new SeletcedFindRows(GetData(), FixedFields);
            // ExtraOptions is assigned only when at least one extra option is checked.
            if (extraOptionsCheckBoxes.CheckedItems.Count > 0)
            {
                retTp.ExtraOptions = new List<string>();
                foreach (ListViewItem lstItm in extraOptionsCheckBoxes.CheckedItems)
                    retTp.ExtraOptions.Add(lstItm.Text);
            }
            return retTp;
        }

        /// <summary>
        /// An option starts checked when its exact text is in opt, which ShowMe has already
        /// trimmed. The first option is offered only for ICardType.Items.
        /// </summary>
        private void AddExtraColumns(List<string> opt)
        {
            if (opt == null) opt = new List<string>();
            if (cardType == ICardType.Items)
                extraOptionsCheckBoxes.AddChoice("همكار", "همكار", (opt.IndexOf("همكار") >= 0));
            extraOptionsCheckBoxes.AddChoice("سيار", "سيار", (opt.IndexOf("سيار") >= 0));
        }

        /// <summary>
        /// With no Src text the grid gets no columns or rows. Otherwise it has at least 10 rows: 4
        /// pairs give 10 rows, and 12 pairs give 13, one spare.
        /// </summary>
        private void RetriveValues()
        {
            if (Src.NoText()) return;
            XtrGridTools.SetRowsCount(CalculatinFields.Count > 10 ? CalculatinFields.Count + 1 : 10, calculatedFieldsGrid);
            // Each Field value becomes a choice keyed Src + ".Field_" + name, so Src "T" with
            // field "Price" gives "T.Field_Price".
            var Dr = Functions.GetTBReader("Select * From " + Src, DataAccessingType.Structure);
            var DestCbData = new List<TowStringsValue>();
            while (Dr.Read())
                DestCbData.Add(new TowStringsValue(Src + ".Field_" + Dr.GetString("Field"), Dr.GetString("Field")));
            calculatedFieldsGrid.AddTextColumn("Value_Field", "Value_Field", 150, true);
            XtrGridTools.AddScriptCol(calculatedFieldsGrid, "Field_Name", "Field_Name", "", 200, true, DestCbData);
            // Both columns must exist before cells are set by column key.
            for (int i = 0; i < CalculatinFields.Count; i++)
            {
                calculatedFieldsGrid["Value_Field", i] = CalculatinFields[i].Value1;
                calculatedFieldsGrid["Field_Name", i] = CalculatinFields[i].Value2;
            }
        }

        /// <summary>
        /// Rows that IsNotEmptyRow rejects are skipped, so blank rows add no pairs.
        /// </summary>
        private List<TowStringsValue> GetData()
        {
            var Retns = new List<TowStringsValue>();
            for (int i = 0; i < calculatedFieldsGrid.Rows.Count; i++)
            {
                if (XtrGridTools.IsNotEmptyRow(i, calculatedFieldsGrid))
                    Retns.Add(new TowStringsValue(calculatedFieldsGrid.GetString(i, "Value_Field"), calculatedFieldsGrid.GetString(i, "Field_Name")));
            }
            return Retns;
        }

        private void FrmSetFindInFields_Accepted(object sender, CancelEventArgs e)
        {
            FixedFields.Clear();
            foreach (ListViewItem i in fixedFieldsCheckBoxes.CheckedItems)
                FixedFields.Add(i.Text);
        }

        private void FrmSetFindInFields_FormLoaded(object sender, EventArgs e)
        {
            RetriveValues();
        }
    }
}
