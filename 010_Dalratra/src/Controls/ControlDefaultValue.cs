/*
 * Fills dependent values from a key value by running each target's statement through
 * Functions.GetObject. In grid mode the instance listens to AfterCellValueChanged; when the edited
 * column's key matches MainControl, it evaluates every rule in RelatedControls for that row and
 * writes each non-empty result into the rule's target column. In control mode it listens to the
 * ValueChanged event of an XtrSearchData key control. It then raises CalculateStarted, evaluates
 * the Items statements with the new value, sets each XtrSearchData target and raises CalculateEnd.
 * InCalculate marks a run in progress, and PauseCalculating, set from outside, makes control-mode
 * runs skip their work.
 */
using System;
using System.Collections.Generic;
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
namespace Dalratra.Controls
{
    public class ControlDefaultValue
    {
        /// <summary>
        /// Read only by CalculateValues; the grid path ignores it.
        /// </summary>
        public bool PauseCalculating = false;
        /// <summary>
        /// Makes the grid handler return at once while a grid run is in progress, so cell changes
        /// made during that run are not evaluated again.
        /// </summary>
        public bool InCalculate = false;
        public event EventHandler CalculateStarted;
        public event EventHandler CalculateEnd;
        public Control KeyControl;
        public TowStringsValueCollection RelatedControls;
        public List<StringAndControl> Items;
        public string MainControl;

        public ControlDefaultValue()
        {
            PauseCalculating = false;
            InCalculate = false;
            RelatedControls = null;
            CalculateStarted += new EventHandler(OnCalculateStarted);
            CalculateEnd += new EventHandler(OnCalculateEnd);
        }

        private void OnCalculateEnd(object c, EventArgs e)
        {
        }

        private void OnCalculateStarted(object c, EventArgs e)
        {
        }

        public void AddRule(string CrKey, String Stmnt)
        {
            // Creates the collection on first use; until then the grid handler does nothing.
            if (RelatedControls == null)
                RelatedControls = new TowStringsValueCollection();
            RelatedControls[CrKey] = Stmnt;
        }
        public void AddRule(Control Cr, string Stmnt)
        {
            StringAndControl s = new StringAndControl(Stmnt, Cr);
            Items.Add(s);
        }
        public ControlDefaultValue(XtrEnterDataGrid Tv, String MainFld)
        {
            PauseCalculating = false;
            InCalculate = false;
            RelatedControls = null;
            // Stored with a trailing dot for the substring test in OnGridAfterCellValueChanged.
            MainControl = MainFld + ".";
            Tv.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(OnGridAfterCellValueChanged);
        }

        private void OnGridAfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            if (InCalculate || RelatedControls == null)
                return;
            InCalculate = true;
            
            // IndexOf matches anywhere in the key. For example, MainFld "Code" gives "Code.",
            // which both "Code." and "ItemCode." contain, so edits in either column trigger the
            // rules.
            if ((Functions.CString(c.Columns[e.ColIndex].Key) + ".").IndexOf(MainControl, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                String Vl = Functions.CString(c[MainControl, e.RowIndex]);
                foreach (TowStringsValue Im in RelatedControls.Items)
                    this.SetValue(c, e.RowIndex, Im, Vl);
            }
            InCalculate = false;
        }

        public void SetValue(XtrEnterDataGrid Tv, int Rw, TowStringsValue Im, string Vlu)
        {
            if (!Vlu.NoText())
            {
                // Each occurrence of the token from GetString2(8732) in the rule's statement
                // becomes the value wrapped in single quotes with inner quotes doubled, so O'Neil
                // becomes 'O''Neil'. The result is written to column Value1 of the same row only
                // when it has text.
                object o = Functions.GetObject(Im.Value2.Replace(StringTable.StringTable.GetString2(8732), "'" + Functions.CString(Vlu).Replace("'", "''") + "'"), DataAccessingType.Value);
                if (!o.NoText())
                    Tv[Im.Value1, Rw] = o;
            }
        }

        public ControlDefaultValue(Control _keyControl)
        {
            PauseCalculating = false;
            InCalculate = false;
            RelatedControls = null;
            KeyControl = _keyControl;
            Items = new List<StringAndControl>();
            SetRelations();
        }
        
        private void SetRelations()
        {
            
            if (KeyControl is XtrSearchData)
                ((XtrSearchData)KeyControl).ValueChanged += new EventHandler(OnKeyControlValueChanged);
        }

        private void OnKeyControlValueChanged(object c, EventArgs e)
        {
            InCalculate = true;
            CalculateStarted(this, null);
            String Vl = ((XtrSearchData)KeyControl).Value;
            // Quotes are doubled here, but unlike the grid path, no surrounding quotes are added
            // before CalculateValues substitutes the value.
            if (Vl != null && Vl.IndexOf("'") >= 0)
                Vl = Vl.Replace("'", "''");
            CalculateValues(Vl);
            InCalculate = false;
            CalculateEnd(this, null);
        }

        private void CalculateValues(Object Vlu)
        {
            if (PauseCalculating || Vlu.NoText())
                return;
            object o;
            
            foreach (StringAndControl Im in Items)
            {

                o = null;
                // Only statements that begin with SD, compared without regard to case, are
                // evaluated; for the others o stays null.
                if ((Im.Value.TrimEnd('.') + ".").StartsWith("SD",  StringComparison.OrdinalIgnoreCase))
                    o = Dalratra.Classes.Functions.GetObject(Im.Value.Replace(StringTable.StringTable.GetString2(8732), Functions.CString(Vlu)), DataAccessingType.Value);

                if(!o.NoText())
                    SetOneCtrl((Control)Im.Control , o);

            }

            return ;
        }

        private void SetOneCtrl(Control c, object Vlu)
        {
            if(c is XtrSearchData)
                   ((XtrSearchData)c).Value = Vlu.CString ();
        }

        
    }
}
