/*
 * Shows a tree of guide tables and, when a node is chosen, rebuilds the main grid from that
 * table's GridForms definition. FormWillBeLoad hooks the node-change, new-row and row-save
 * handlers, and FormLoaded creates the GridLoader that the node-change handler later uses through
 * PrepareGrid. The node-change handler sets myCardType and Parent, and the new-row, ready-to-save
 * and user row-saved handlers read them afterwards. Calculated columns returned by PrepareGrid are
 * recalculated on each cell change.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;

#endregion

namespace Dalratra.Forms.ViewData
{
    /// <summary>
    ///     Summary description for FormsGuide.
    /// </summary>
    public partial class FormsGuide : XtrDataTreeView
    {
        #region "Members"

        /// <summary>
        /// Card type of the table now shown. It is reset to None at every node change and stays
        /// None when no GridForms row is found.
        /// </summary>
        private ICardType myCardType = ICardType.None;
        /// <summary>
        /// Code of the group row with Balance '1' for the current table. It becomes the default
        /// string for new rows, the group for new agent accounts and part of WindowKey.
        /// </summary>
        private string Parent = "";
        private GridLoader myGridLoader;
        /// <summary>
        /// Null until a table has been loaded, and the cell-change handler returns early while it
        /// is null.
        /// </summary>
        private List<string> GridCalcCols;
        private IContainer components;

        #endregion

        #region "Constructors And Destructors"

        public FormsGuide()
        {
            InitializeComponent();

            SetAllowShowAllData(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region "Methods"

        private void InitializeComponent()
        {
            ((ISupportInitialize)Errp).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(672, 469);
            MinimumSize = new Size(600, 450);
            Name = "FormsGuide";
            Text = "Forms Guide";
            Word = "Forms Guide";
            FormWillBeLoad += FormsGuide_FormWillBeLoad;
            FormLoaded += FormsGuide_FormLoaded;
            ((ISupportInitialize)Errp).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so the value can sit inside [...], e.g. a]b becomes a]]b.
        /// Null becomes an empty string.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? "" : value.Replace("]", "]]");
        }

        private void FormsGuide_FormWillBeLoad(object c, EventArgs e)
        {
            CardType = ICardType.DesignForm;
            SelectedNodeChanged += StringAndBoolEventHandler;
            NewRowWillBeAdded += StringAndBoolEventHandler2;
            mainGrid.RowReadyToSave += MyGridRowReadyToSave;
            mainGrid.AfectRowSaveEvent = true;
        }

        /// <summary>
        /// Hands the Parent found at the last node change to each new row, so the row starts under
        /// that group. It is empty when the table has no group.
        /// </summary>
        private void StringAndBoolEventHandler2(ref StringAndBool c)
        {
            c.StringValue = Parent;
        }

        /// <summary>
        /// Acts only on agents cards whose code cell is empty. It creates an agent account from the
        /// name cell text and Parent, writes the returned code into the row and sets ResetSave. An
        /// empty result cancels the save with a message.
        /// </summary>
        private void MyGridRowReadyToSave(object c, CancelRowEventArgs e)
        {
            if (myCardType != ICardType.AgentsCards)
            {
                return;
            }

            var myData = Functions.CString(mainGrid.Cells[e.RowIndex, GV.CodeCol].Value);
            if (!Functions.NoText(myData))
            {
                return;
            }

            myData = DatabaseValues.AddAgentAccount(Functions.CString(mainGrid.Cells[e.RowIndex, GV.NameCol].Text), "", Parent);
            if (Functions.NoText(myData))
            {
                e.CancelMessage = Translator.Term("Cannot have no code");
                return;
            }

            mainGrid[GV.CodeCol, e.RowIndex] = myData;
            e.ResetSave = true;
        }

        /// <summary>
        /// Adds a Name column for these card types only when PrepareGrid did not create one. The
        /// KeyExists check avoids a duplicate column key, so this must run after PrepareGrid.
        /// </summary>
        private void Add_Or_HideColumn()
        {
            switch (myCardType)
            {
                case ICardType.Items:
                case ICardType.ItemsGroups:
                case ICardType.Projects:
                case ICardType.Branches:
                case ICardType.CostCenters:
                    if (!mainGrid.Cols.KeyExists(GV.NameCol))
                    {
                        mainGrid.AddTextColumn(GV.NameCol, "Name", 100, true);
                    }

                    break;
            }
        }

        /// <summary>
        /// State from the previous table is cleared first. UsersGridRowSaved is detached each time,
        /// so it stays attached once at most and only while a Users table is shown.
        /// </summary>
        private void StringAndBoolEventHandler(ref StringAndBool c)
        {
            mainGrid.ExtraValuesToSave.Clear();
            var ThisTable = GetCurrentKey();
            c.BoolValue = false;
            myCardType = ICardType.None;
            Parent = "";
            mainGrid.RowSaved -= UsersGridRowSaved;
            // For keys of five characters or fewer, the rows, columns, WindowKey and style are
            // left as they were, and only access levels are applied again.
            if (ThisTable.Length <= 5)
            {
                ApplyAccessLevels();
                return;
            }

            mainGrid.Rows.Clear();
            mainGrid.Cols.Clear();
            mainGrid.RecordGuideField = GV.CodeCol;
            XtrGridTools.SetNumberCol(mainGrid);
            // Only the first GridForms row by RowIndex with an empty StyleName is read. When there
            // is none, the cleared grid still gets a WindowKey and style below.
            var myReader = Functions.GetTBReader("Select  * From GridForms Where GridTableName='" + SqlText(ThisTable) + "' And StyleName = '' Order By RowIndex", DataAccessingType.TextString);
            if (myReader.Read())
            {
                myCardType = (ICardType)myReader.GetInt("CardType");
                cardTypeOverride = myCardType;
                // The returned pair gives the table rows are saved in and the grid's main field.
                var myV = Functions.GetFormToGrid(myCardType);
                mainGrid.SaveinTable = myV.Value1;
                mainGrid.MainField = myV.Value2;
                // Each listed type adds a search column pointing at its group type and reads
                // Parent from the matching group table's Balance '1' row. Types not listed keep
                // Parent empty and BoolValue false.
                switch (myCardType)
                {
                    case ICardType.MainAccounts:
                    case ICardType.NormalAccounts:
                    case ICardType.AllAccounts:
                        mainGrid.AddSearchColumn(mainGrid.MainField, "Contains No", true, ICardType.MainAccounts);
                        c.StringValue = Parent = Functions.GetString("Select Code From MainAccounts Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.AgentsCards:
                        mainGrid.AddSearchColumn(mainGrid.MainField, "Belongs To Group", true, ICardType.AgentsGroups);
                        c.StringValue = Parent = Functions.GetString("Select Code From AgentsGroups Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.CostCenters:
                        mainGrid.AddSearchColumn(Functions.CostCenterField, "Belongs To the Group", true, ICardType.CostCenters);
                        c.StringValue = Parent = Functions.GetString("Select Code From CostCenters Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.Projects:
                        mainGrid.AddSearchColumn(Functions.ProjectNoField, "Belongs To the Group", true, ICardType.Projects);
                        c.StringValue = Parent = Functions.GetString("Select Code From Projects Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.Branches:
                        mainGrid.AddSearchColumn(Functions.BranchNoField, "Belongs To", true, ICardType.Branches);
                        c.StringValue = Parent = Functions.GetString("Select Code From Branches Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.Items:
                        mainGrid.AddSearchColumn(Functions.ItemNoField, "Belongs To", true, ICardType.ItemsGroups);
                        c.StringValue = Parent = Functions.GetString("Select Code From ItemsGroups Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                    case ICardType.ArchiveCards:
                        mainGrid.AddSearchColumn(Functions.MainTypeCol, "Main Type", true, ICardType.ArchiveTypes);
                        c.StringValue = Parent = Functions.GetString("Select Code From ArchiveCardsTypes Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;

                        break;
                    case ICardType.ItemsGroups:
                        mainGrid.AddSearchColumn(Functions.ParentCol, "Contained In No.", true, ICardType.ItemsGroups);
                        c.StringValue = Parent = Functions.GetString("Select Code From ItemsGroups Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;

                        break;
                    // Users get no search column. Parent is the TableName from UserGroups, rows
                    // are keyed by GuideCodeCol, and the row-saved handler is attached here.
                    case ICardType.Users:
                        c.StringValue = Parent = Functions.GetString("Select Top 1 TableName From UserGroups Where Balance='1' And TableName='" + SqlText(ThisTable) + "'", DataAccessingType.TextString);
                        mainGrid.RowSaved += UsersGridRowSaved;
                        mainGrid.RecordGuideField = Functions.GuideCodeCol;

                        c.BoolValue = true;
                        break;
                    // Category reads its parent from ArchiveCardsTypes, the same table
                    // ArchiveCards uses.
                    case ICardType.Category:
                        mainGrid.AddSearchColumn(Functions.MainTypeCol, "Main Type", true, ICardType.CategoriesTypes);
                        c.StringValue = Parent = Functions.GetString("Select Code From ArchiveCardsTypes Where Balance ='1' And TableName= '" + SqlText(ThisTable) + "' ", DataAccessingType.TextString);
                        c.BoolValue = true;
                        break;
                }

                // The filter picks this table's column definitions. The returned names drive
                // MyGridCellValueChanged.
                GridCalcCols = myGridLoader.PrepareGrid("GridTableName='" + SqlText(ThisTable) + "'");

                Add_Or_HideColumn();

                // Reset here so that only archive card tables carry update statements.
                dataOrder = "";
                switch (myCardType)
                {
                    case ICardType.AgentsCards:
                        if (!mainGrid.Cols.KeyExists(GV.CodeCol))
                        {
                            // Added only when PrepareGrid gave no code column. The false argument
                            // differs from the grouping columns above, which pass true.
                            mainGrid.AddSearchColumn(GV.CodeCol, "Relative To", false, ICardType.NormalAccounts);
                        }

                        break;
                    case ICardType.ArchiveCards:
                    {
                        // Builds one Update statement per column row, in ColIndex order, and joins
                        // them with WithVoid once dataOrder is longer than two characters. For
                        // column Color with value Red this gives Update $GuideCardsDetails Set
                        // [FlowOutColor]='$$Red' Where CardType=$CardType And
                        // MainCode='$MainCode'. The $ tokens are left unreplaced here.
                        var MyColReader = Functions.GetTBReader(TableCols() + " And GridTableName='" + SqlText(ThisTable) + "' Order By ColIndex", DataAccessingType.TextString);
                        while (MyColReader.Read())
                        {
                            if (dataOrder.Length > 2)
                            {
                                dataOrder += WithVoid;
                            }

                            dataOrder += "Update $GuideCardsDetails Set [FlowOut" + SqlName(MyColReader.GetString("ColName")) + "]='$$" + SqlText(MyColReader.GetString("PropertyValue")) + "' Where CardType=$CardType And MainCode='$MainCode'";
                            // The same name and value pair is also queued as an extra text value
                            // for each save. The list was cleared at the start of this handler.
                            mainGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, MyColReader.GetString("ColName"), MyColReader.GetString("PropertyValue")));
                        }

                        break;
                    }
                }

                XtrGridTools.CheckShowStatement(mainGrid);
            }

            // The key combines the form name, Parent and table, so each table and group pair loads
            // its own saved grid style.
            mainGrid.WindowKey = Name + Parent + ThisTable;
            mainGrid.LoadStyle();
            ApplyAccessLevels();
        }

        /// <summary>
        /// After a user row is saved, reads the Password column as a date, turns it into OLE
        /// Automation days and appends the user code. With 45000 days and code U1 this gives
        /// 45000U1, which goes through GetPass and is written back. The value is then read again,
        /// converted the same way and passed to UpdateGruop with Parent.
        /// </summary>
        private void UsersGridRowSaved(XtrEnterDataGrid C, RowEventArgs e)
        {
            // Nothing happens when there is no current row or when the saved row has no key.
            if (mainGrid.CurRow == null)
            {
                return;
            }

            var NowID = mainGrid.Rows[e.RowIndex].Key;
            if (Functions.NoText(NowID))
            {
                return;
            }

            var TB = Functions.GetTable("Select Password,Name From Users Where Code = '" + SqlText(NowID) + "'", DataAccessingType.DataTable);

            var Expire = Convert.ToDateTime(TB.Rows[0]["Password"]);
            var myDays = Expire.ToOADate();
            var Pass1 = myDays.ToString() + NowID;
            Functions.ExcuteThis("Update Users Set Password='" + SqlText(Functions.GetPass("", Pass1)) + "' Where Code='" + SqlText(NowID) + "'");

            Expire = Convert.ToDateTime(Functions.GetObject("Select PassWord From Users Where Code='" + SqlText(NowID) + "'", DataAccessingType.ValueObject));
            myDays = Expire.ToOADate();
            DatabaseVoids.UpdateGruop(myDays.ToString(), Parent, NowID);
        }

        private void FormsGuide_FormLoaded(object c, EventArgs e)
        {
            // Created here, after FormWillBeLoad has run, and with the image column turned off.
            myGridLoader = new GridLoader(mainGrid);
            myGridLoader.LoadImageCol = false;
            mainGrid.CellValueChanged += MyGridCellValueChanged;
        }

        /// <summary>
        /// Recalculates each listed column for the edited row only, in the order PrepareGrid
        /// returned them.
        /// </summary>
        private void MyGridCellValueChanged(XtrEnterDataGrid C, CellEventArgs e)
        {
            if (GridCalcCols == null)
            {
                return;
            }

            foreach (var STR in GridCalcCols)
            {
                XtrGridTools.RecalcCell(mainGrid, STR, e.RowIndex);
            }
        }

        #endregion
    }
}
