/*
 * Dialog for editing the settings of one box-view card type, identified by the DsnID passed to
 * ShowMe. ShowMe stores that id, adds the check-box choices, fills the category combo and the
 * grids through LoadGuideData, then opens the form modally. Saving and loading run through the
 * DataSaving and DataLoading events: saving writes up to three records with Functions.InsertValues
 * built from the combos, the check box and the function text, and loading reads a TBReader sender
 * and branches on its ControlType. A CommandsGridloader bound to DetailsGrid handles per-row work,
 * and two lookup lists are cached on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Explorer;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class BoxViewTypes : FormOKCancel
    {
        internal ICardType CardType;
        /// <summary>
        /// Backing delegate for the DataSaving event.
        /// </summary>
        private EventHandler dataSavingHandler;
        /// <summary>
        /// Backing delegate for the DataLoading event.
        /// </summary>
        private EventHandler defaultRecordHandler;
        private CommandsGridloader gridLoader;

        private IContainer components;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle colHdrStyle1;
        private iGCellStyle cellStyle2;
        private ObdavoSplitContainer XtrrSplitterSystemGr;
        private ObdavoLabel XlblRerEviewOpcFun;
        private ObdavoLabel XlblConstsTablesSystem;
        private XtrAnderControlList XtrrEnNavBoxTabs;
        private XtrAnderControl guideExpander;
        internal StyledCheckBoxes CheckBoxes;
        private XtrDataNumeric secondaryNumeric;
        private XtrDataNumeric primaryNumeric;
        private ObdavoLabel Xlblvb;
        internal XtrTabPanel XtrrEnNavBoxsViewTypes;
        internal XtrDataText NameText;
        internal XtrDataCombo CategoryCombo;
        internal XtrEnterDataGrid XtrrGrTablesSystemWord;
        internal XtrEnterDataGrid DetailsGrid;
        public XtrAnderControl TbConsts;
        internal ObdavoSplitContainer XttexttVlistProgram;
        internal XtrEnterDataGrid SecondaryGrid;
        private XtrAnderControl XtrrEnNavBoxDrillDown;
        internal XtrEnterDataGrid TertiaryGrid;
        internal ObdavoGroupBox XgrBoxFunciones;
        private ObdavoGroupBox GrBoxTablesFilters;
        private ObdavoButton XbtFunEngFunctions;
        private SpViewFunction XtrrFulFunction;
        private XtrCheckBox XcbEnExplorerService;
        private XtrDataCombo lookupCombo;

        public event EventHandler DataSaving
        {
            // Synchronized accessors lock on the form instance, so handlers added or removed from
            // several threads at once are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { dataSavingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { dataSavingHandler -= value; }
        }

        public event EventHandler DataLoading
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { defaultRecordHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { defaultRecordHandler -= value; }
        }

        /// <summary>
        /// InitializeComponent has to run before the wiring below, because DetailsGrid and
        /// CategoryCombo are created there. Handlers fire in the order they are added, so the empty
        /// idle handlers run before OnDataSaving and OnDataLoading.
        /// </summary>
        public BoxViewTypes()
            : base()
        {
            CardType = ICardType.BoxView;
            // Both caches start as null so that the first GetStoredItems or GetCardTypes call
            // builds them.
            storedItems = null;
            cardTypeItems = null;
            components = null;
            InitializeComponent();
            FormLoaded += new EventHandler(LoadGuideData);
            Load += new EventHandler(OnFormLoadedExpand);
            DataSaving += new EventHandler(OnDataSavingIdle);
            DataLoading += new EventHandler(OnDataLoadingIdle);
            // Binds the loader to DetailsGrid with the name, command, value, flag and type column
            // names it works with.
            gridLoader = new CommandsGridloader(this, DetailsGrid, "Name", "Commands", "CommandValue","CommandFlag","CommandType");
            gridLoader.RowLoaded += new RowEventHandler(OnRowLoaded);
            gridLoader.RowSaved += new RowEventHandler(OnRowSaved);
            DataLoading += new EventHandler(OnDataLoading);
            DataSaving += new EventHandler(OnDataSaving);
            this.CategoryCombo.ValueChanged += new System.EventHandler(this.LoadItemCombo);
        }

        private void OnDataSaving(object sender, EventArgs e)
        {
            // Convert.ToByte(bool) yields 1 for true and 0 for false, so Flags is always "1" or
            // "0".
            string Flags = Convert.ToByte(XcbEnExplorerService.Checked).ToString();
            // The pieces are joined with no separators. For example, with CurrentGuide "7", the
            // box checked and category value "A", the argument is "DsnID7BoxFlags1AADsnID".
            Functions.InsertValues(34, "TableTitle", string.Concat(new string[] { "DsnID", CurrentGuide,
                "BoxFlags", Flags, "", CategoryCombo.Value, "", CategoryCombo.Value, "DsnID" }));
            
            // The lookup record is written only when Functions.NoText returns false for the lookup
            // combo's value.
            if (!Functions.NoText(this.lookupCombo.Value))
            {
                Flags = Convert.ToByte(XcbEnExplorerService.Checked).ToString();
                Functions.InsertValues(34, "TableTitle", string.Concat(new string[] { "DsnID", CurrentGuide,
                    "DbCommand", Flags, "", CategoryCombo.Value, "", lookupCombo.Value, "DsnID" }));
            }

            // The function record is written only when the function editor has text. Replace
            // removes every "DsnID" from that text, so the only occurrences in the result are the
            // ones added around it.
            if (!Functions.NoText(this.XtrrFulFunction.Value))
            Functions.InsertValues(34, "TableTitle", string.Concat(new string[] { "DsnID", CurrentGuide,
                "LuaCommand", CategoryCombo.Value, "",
                XtrrFulFunction.Value.Replace("DsnID", ""), "DsnID" }));
        }

        private void OnDataLoading(object sender, EventArgs e)
        {
            // Only a TBReader sender is handled, and any other sender leaves the controls
            // unchanged.
            if (sender is TBReader)
            {
                TBReader R = (TBReader)sender;
                // ControlType -50 fills the lookup combo and the check box, and -51 fills the
                // function text. Any other value changes nothing.
                switch (R.GetInt("ControlType"))
                { 
                    case -50:
                        lookupCombo.SetValue(R["DbCommand"]);
                        XcbEnExplorerService.Checked = R.GetBoolean("BoxFlags");
                        break;
                    case -51:
                        XtrrFulFunction.Value = R.GetString("DbCommand");
                        break;
                }
            }
        }
        private void OnRowSaved(XtrEnterDataGrid sender, RowEventArgs e)
        { 
        }
        private void OnRowLoaded(XtrEnterDataGrid sender, RowEventArgs e)
        {
            // The query text is "TableTitle" with the row key appended. Only the first returned
            // row is used, and if none comes back, the CommandType cell keeps its value.
            TBReader R = Functions.GetTBReader(string.Concat("TableTitle", e.RowKey), DataAccessingType.Normal);
            if (R.Read()) DetailsGrid["CommandType", e.RowIndex] = R["CommandType"];
        }
        private void OnDataLoadingIdle(object sender, EventArgs e)
        {
        }
        private void OnDataSavingIdle(object sender, EventArgs e)
        { 
        }
        /// <summary>
        /// Adds four choices, each with an empty second argument and false as the third.
        /// </summary>
        private void AddChoices()
        {
            this.CheckBoxes.AddChoice("CompName", "", false);
            this.CheckBoxes.AddChoice("CompInfo", "", false);
            this.CheckBoxes.AddChoice("CompControl", "", false);
            this.CheckBoxes.AddChoice("CheckAccess", "", false);
        }
        void OnFormLoadedExpand(object sender, EventArgs e)
        {
            // On Load the TbConsts panel is opened expanded.
            TbConsts.IsExpand = true;
        }
        public void ShowMe(string DsnID)
        {
            // CurrentGuide is set first so that the loading and saving handlers that run while the
            // dialog is open see this id.
            this.CurrentGuide = DsnID;
            AddChoices();
            LoadGuideData();
            this.ShowMeAsDialog();
        }
        #region " دریافت اطلاعات "
        private List<StringAndObject> cardTypeItems;
        /// <summary>
        /// Built once from DatabaseValues.CardTypes(true), with each entry's text and number stored
        /// as a StringAndObject. Later calls return the same list.
        /// </summary>
        private List<StringAndObject> GetCardTypes()
        {
            if (cardTypeItems == null)
            {
                cardTypeItems = new List<StringAndObject>();
                foreach (IntAndString t in DatabaseValues.CardTypes(true))
                    cardTypeItems.Add(new StringAndObject(t.StringValue, t.IntValue));
            }
            return cardTypeItems;
        }
        private List<StringAndObject> storedItems;
        /// <summary>
        /// Built once from the TableTitle rows with Available=1 and DsnType=-5, using Name as the
        /// text and DsnName as the value. Because the list is cached, rows added afterwards are not
        /// picked up by this instance.
        /// </summary>
        private List<StringAndObject> GetStoredItems()
        {
            if (storedItems == null)
            {
                storedItems = new List<StringAndObject>();
                TBReader r = Functions.GetTBReader("Select Name,DsnName From TableTitle Where Available=1 and DsnType=-5", DataAccessingType.Normal);
                while (r.Read()) storedItems.Add(new StringAndObject(r.GetString("Name"), r.GetString("DsnName")));

            }
            return storedItems;
        }
        private void LoadGuideData()
        {
            // Each ControlTypes row adds one category item, passing its DsnName column first and
            // its Name second.
            TBReader r = Functions.GetTBReader("Select * From ControlTypes", DataAccessingType.Normal);
            while (r.Read()) 
                this.CategoryCombo.AddItem(r["DsnName"], r.GetString("Name"), null);
            // The first category is preselected only when at least one row was read.
            if(this.CategoryCombo.Items.Count>0)
            this.CategoryCombo.SelectedIndex = 0;
            XtrrGrTablesSystemWord.AddTextColumn("Name", "Name", 125, false);
            List<TowStringsValue> CmdList3 = new List<TowStringsValue>();
            CmdList3.Add(new TowStringsValue("DsnName", ProgramLanguage.Term("Caption")));
            XtrGridTools.AddScriptCol(this.XtrrGrTablesSystemWord, "Commands", "Commands", "", 150, true, CmdList3);
            XtrGridTools.AddColorCol(this.XtrrGrTablesSystemWord, "CommandValue", "CommandValue", 100);
            // Options for the CommandType column: codes "0", "1" and "2" mapped to the localized
            // Caption, Format and Message terms.
            List<TowStringsValue> CmdList = new List<TowStringsValue>();
            CmdList.Add(new TowStringsValue("0", ProgramLanguage.Term("Caption")));
            CmdList.Add(new TowStringsValue("1", ProgramLanguage.Term("Format")));
            CmdList.Add(new TowStringsValue("2", ProgramLanguage.Term("Message")));
            XtrGridTools.AddScriptCol(this.XtrrGrTablesSystemWord, "CommandType", "CommandType", "", 150, true, CmdList);
            this.gridLoader.AddMessageTools("CommandType", "", this);
           
            SecondaryGrid.AddTextColumn("Name", "Name", 150, true);
            // SecondaryGrid's Commands column uses the same three-entry list before CmdList is
            // pointed at a new list.
            XtrGridTools.AddScriptCol(SecondaryGrid, "Commands", "Commands", "", 300, true, CmdList);
            // A new list is created here, so the columns added above keep their three options and
            // only TertiaryGrid's column gets the single "-8" entry.
            CmdList = new List<TowStringsValue>();
            CmdList.Add(new TowStringsValue("-8","Format"));
            TertiaryGrid.AddTextColumn("Name", "Name", 120, true);
            XtrGridTools.AddScriptCol(TertiaryGrid, "Commands", "While", "", 150, true, CmdList);
        }
        #endregion

    }
}
