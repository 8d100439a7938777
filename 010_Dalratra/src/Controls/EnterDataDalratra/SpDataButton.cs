/*
 * A ribbon button that keeps a grid of values as an yDataTable in Value and opens it for editing
 * when clicked. Forms first define columns with AddField, which turns the button into a grid on
 * first use and records any column function as a CustomFieldFunction. A click copies those
 * functions and raises BeforeChangeClick with the copies. It then shows the table through
 * FrmGetTable.ShowMe and keeps what that returns as the new Value. SetValue ties the table to the
 * current record's guide before loading rows, and SetNew empties the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elegant.Ui;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataDalratra
{
    public delegate void BeforeChangeClickEventHandler(System.Collections.Generic.List<Dalratra.Controls.CustomFieldFunction> Functions);
    [DefaultEvent("BeforeChangeClickEventHandler")]
    public partial class SpDataButton : XtrButton
    {
        ControlType _Type;
        object _Value;
        string _MainField;
        string _DataSource;
        private List<CustomFieldFunction> _FirstCustomFieldFunction;
        public object Value { get { return _Value; } set { _Value = value; } }
        public event BeforeChangeClickEventHandler BeforeChangeClick;
        /// <summary>
        /// Assigning Grid builds a fresh table named after DataSource, so DataSource must be set
        /// beforehand, and assigning Grid again drops every column already added.
        /// </summary>
        public ControlType ValueType { get { return _Type; } set
            { _Type = value;
            switch (_Type)
            {
                case ControlType.Grid:
                    Value = new yDataTable();
                    ((yDataTable)Value).Name = DataSource;
                    ((yDataTable)Value).AutoColsDataOnShow = false;                        
                    break;
            }
            }
        }

        public string MainField { get { return _MainField; } set { _MainField = value; } }

        public string DataSource { get { return _DataSource; } set { _DataSource = value; } }

        public void PrepareMe()
        {
            base.PrepareMe();
        }

        /// <summary>
        /// The shorter overloads fill in Needed false, card type ICardType.None and an empty
        /// function text, which records no CustomFieldFunction.
        /// </summary>
        public yDataColumn AddField(string Ky, string Txt, OptionType Tp)
        {
            return AddField(Ky, Txt, Tp, false);
        }

        public yDataColumn AddField(string Ky, string Txt, OptionType Tp, bool Needed)
        {
            return AddField(Ky,Txt,Tp,ICardType.None,Needed, "");
        }

        public yDataColumn AddField(string Ky, string Txt, OptionType Tp, ICardType cTp)
        {
            return AddField(Ky, Txt, Tp, cTp, false, "");
        }

        void MakeCustomFieldFunction(string FieldName, string BuildEvent, string FieldText, string MessageQuery, int MessageType)
        {
            if (_FirstCustomFieldFunction == null)
                _FirstCustomFieldFunction = new List<CustomFieldFunction>();
            _FirstCustomFieldFunction.Add(new CustomFieldFunction(FieldName, BuildEvent, FieldText, MessageQuery, MessageType));
        }

        public yDataColumn AddField(string Ky, string Txt, OptionType Tp, ICardType cTp, bool Needed, string Fnctn)
        {
            // The first AddField call on a button with no type makes it a grid, creating the table
            // that the columns go into.
            if (_Type == ControlType.None) ValueType = ControlType.Grid;
            yDataTable Daty = (yDataTable)Value;
            yDataColumn dcl = Daty.AddColumn(Ky,Txt,Tp,Needed);            
            dcl.CardType = cTp;
            // A non-empty function text is stored against the column key, with empty field text
            // and message query and message type 0.
            if (!Functions.NoText(Fnctn))
            {
                if (_FirstCustomFieldFunction == null) _FirstCustomFieldFunction = new List<CustomFieldFunction>();
                MakeCustomFieldFunction(Ky, Fnctn,"","",0);                         
            }
            return dcl;
        }

        public SpDataButton()
        {
            _Type = ControlType.None;
            _Value = null;            
            _MainField = "";
            _DataSource = "";
            _FirstCustomFieldFunction = null;
            Click += new EventHandler(BttnFindClick);            
            // The empty handler keeps BeforeChangeClick non-null, so raising it in BttnFindClick
            // needs no null check.
            BeforeChangeClick += new BeforeChangeClickEventHandler(SpDataButton_BeforeChangeClick);            
        }

        void SpDataButton_BeforeChangeClick(List<CustomFieldFunction> _CustomFieldFunction)
        {
            
        }

        void BttnFindClick(object sender, EventArgs e)
        {    
            // Handlers get copies, so changes they make to the functions last for this click only
            // and the stored list stays as AddField built it.
            List<CustomFieldFunction> _CustomFieldFunction = new List<CustomFieldFunction>(); ;
            if (_FirstCustomFieldFunction != null)
                foreach (CustomFieldFunction VL in _FirstCustomFieldFunction)
                    _CustomFieldFunction.Add(new CustomFieldFunction(VL.FieldName, VL.BuildEvent, VL.FieldText, VL.MessageQuery, VL.MessageType));                
            BeforeChangeClick(_CustomFieldFunction);
            switch (ValueType)
            {
                case ControlType.Grid:
                    Value = new FrmGetTable().ShowMe(this.FindForm().Text, (yDataTable) Value, _CustomFieldFunction);                    
                    break;
            }
            
        }

        /// <summary>
        /// Only rows are cleared; the columns from AddField remain for the next record.
        /// </summary>
        public void SetNew()
        {
            switch (ValueType)
            {
                case ControlType.Grid:
                    ((yDataTable)Value).Rows.Clear();
                    break;
            }
        }

        public void ResitForMainField(string GD)
        {
            ((yDataTable)Value).SaveTools.ExtraValuesToSave.Clear();
            // With MainField set, for example MainField "Guide" and GD "abc", the save tools hold
            // the single pair (Guide, abc); with MainField empty they hold nothing.
            if (_MainField.Length > 0) ((yDataTable)Value).SaveTools.ExtraValuesToSave.Items.Add(new StringAndObject(_MainField, GD));
        }

        public void SetValue(TBReader Ord,string CurGuide, string _fSrc)
        {
            switch (ValueType)
            {
                case ControlType.Grid:
                    // The main-field pair is reset for CurGuide before the rows are shown from
                    // _fSrc.
                    ResitForMainField(CurGuide);
                    ((yDataTable)Value).SaveTools.ShowDataBySource(_fSrc);
                    break;
            }
            
        }
    }
}
