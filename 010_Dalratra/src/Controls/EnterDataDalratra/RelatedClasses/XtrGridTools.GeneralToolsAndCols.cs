using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    /// <summary>
    /// Static helpers that set up and restyle xGrid and XtrEnterDataGrid columns and rows.
    /// </summary>
    public static partial class XtrGridTools
    {
        /// <summary>
        /// Add Grid Toolbox.
        /// </summary>
        /// <param name="Grd">Grid to attach the toolbox to.</param>
        /// <returns>xGridToolBox control.</returns>
        public static xGridToolBox AddToolBox(xGrid Grd)
        {
            xGridToolBox XtrTlB = new xGridToolBox(Grd);
            return XtrTlB;
        }

        public static void AddGeneralTools(xGrid Grd)
        {
            StateHolder57.Invoke(Grd, new EventHandler(OnGridLayoutChanged), StateHolder57.Value14);
            // 21 is only the starting header height; OnGridLayoutChanged later sets the same value
            // from the grid font.
            SlotHolderBB.Apply(StateHolder64.Invoke(Grd, StateHolder64.Value01), 21, SlotHolderBB.Slot10);

            LambdaThreeStateHolder.Invoke(Grd, ColorResolver.LookupSetting(ColorResolver.GridColor), LambdaThreeStateHolder.Instance12);

            Color ColorToUse;
            switch (Launcher.ProgramEntry.MainForm.StyleIndex)
            {
                case 1:
                case 6:
                    // The hover colour and the current-row colour are always given the same value.
                    // Any StyleIndex outside 0 to 6 falls back to the default row colour.
                    Grd.ActiveRowClr = Grd.CurrentRowClr = ColorToUse = ColorResolver.LookupSetting(ColorResolver.AlternateRowColor); break;
                case 2:
                    Grd.ActiveRowClr = Grd.CurrentRowClr = ColorToUse = ThemeSlotRegistry.Invoke(ThemeSlotRegistry.ControlText); break;
                case 0:
                case 3:
                case 4:
                case 5:
                    Grd.ActiveRowClr = Grd.CurrentRowClr = ColorToUse = ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Border); break;
                default:
                    Grd.ActiveRowClr = Grd.CurrentRowClr = ColorToUse = ColorResolver.LookupSetting(ColorResolver.DefaultRowColor); break;
            }

            // The hover highlight depends on these enter and leave handlers together with
            // lstActiveRow.
            EventBinder.Invoke(Grd, new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(OnCellMouseEnter), EventBinder.CellMouseEnter);
            EventBinder.Invoke(Grd, new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(OnCellMouseLeave), EventBinder.CellMouseLeave);
            InstanceHolder05.Invoke(Grd, new TenTec.Windows.iGridLib.iGColHdrMouseUpEventHandler(OnColumnHeaderMouseUp), InstanceHolder05.ColHdrMouseUp);
        }

        private static void OnColumnHeaderMouseUp(object sender, TenTec.Windows.iGridLib.iGColHdrMouseUpEventArgs e)
        {
            xGrid g = (xGrid)sender;

            // When ColIndex is negative, the || stops here, so GetCell is never called with a
            // negative index. Otherwise the upper-cased header text must match string 5704
            // ordinally.
            if (e.ColIndex < 0 ||
                StringMatcher.MatchesText(TextCaseHolder.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(g, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextCaseHolder.Slot13), StringTable.StringTable.GetString2(5704), StringMatcher.EqualsOperation))
            {
                // Current-cell events stay switched off until both loops below have finished, and
                // the flag is set back to false only after them.
                g.DeActiveCurCellEvents = true;

                // Each of the two loops below keeps calling on the item at index 0 while its count
                // is above zero. It ends only if that call lowers the count; a call that leaves
                // the count unchanged never exits.
                OrderStates.Invoke(g, null, OrderStates.CurCell);

                while (ProductCategories.Compare(UserRoles.Invoke(g, UserRoles.SelectedRows), ProductCategories.Count) > 0) StateHolder22.Invoke(StateHolder72.GetPath(UserRoles.Invoke(g, UserRoles.SelectedRows), 0, StateHolder72.ItemProperty), false, StateHolder22.Value06);

                while (ProductCategories.Compare(BillingPlan.Invoke(g, BillingPlan.SelectedCells), ProductCategories.Count) > 0) StateHolder22.Invoke(StateHolder78.Invoke(BillingPlan.Invoke(g, BillingPlan.SelectedCells), 0, StateHolder78.Item), false, StateHolder22.Value02);
                g.DeActiveCurCellEvents = false;
            }
        }

        private static void OnCellMouseLeave(object sender, TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
        {
            xGrid g = (xGrid)sender;

            // The stored index is checked against the current row count, because rows may have
            // changed since it was saved. A value of -1 means no row is remembered.
            if (g.lstActiveRow > -1 && g.lstActiveRow < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty))
            {
                 // Clears the highlight by giving the remembered row Color.Empty.
                 SlotHolderAC.AddControl(StateHolder72.GetPath(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), g.lstActiveRow, StateHolder72.Item), Color.Empty, SlotHolderAC.Slot02);
            }
        }

        private static void OnCellMouseEnter(object sender, TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
        {
            xGrid g = (xGrid)sender;

            if (g.lstActiveRow > -1 && g.lstActiveRow < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty))
            {
                if (g.lstActiveRow == g.lstCurrentRow)
                    SlotHolderAC.AddControl(StateHolder72.GetPath(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), g.lstActiveRow, StateHolder72.Item), Color.Empty, SlotHolderAC.Slot02);
                else SlotHolderAC.AddControl(StateHolder72.GetPath(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), g.lstActiveRow, StateHolder72.Item), Color.Empty, SlotHolderAC.Slot02);
            }

           // e.RowIndex is used as given, without the range check applied to lstActiveRow.
           SlotHolderAC.AddControl(StateHolder72.GetPath(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), e.RowIndex, StateHolder72.Item), g.ActiveRowClr, SlotHolderAC.Slot02);
            // Remembered so that the next enter or leave can clear this row first.
            g.lstActiveRow = e.RowIndex;
        }

        private static void OnGridLayoutChanged(object sender, EventArgs e)
        {
            TenTec.Windows.iGridLib.iGrid g = (TenTec.Windows.iGridLib.iGrid)sender;
            // Header and row height is the font value plus 6. For example, 15 gives 21, the
            // starting value AddGeneralTools sets before the first layout change.
            int HdH = GatewayHolder.Invoke(StateHolder38.Get(g, StateHolder38.Font), GatewayHolder.Height) + 6;

            SlotHolderBB.Apply(StateHolder64.Invoke(g, StateHolder64.Value01), HdH, SlotHolderBB.Slot10);
            // Every row is reset to the same height on each layout change, so the work grows with
            // the row count.
            for (int iRow = 0; iRow < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); iRow++) StateHolder92.Invoke(StateHolder72.GetPath(InstanceHolder59.GetRows(g, InstanceHolder59.Rows), iRow, StateHolder72.Item), HdH, StateHolder92.Value06);
        }

        /// <summary>
        /// Change grid font, rows that are lower than the font get a greater height.
        /// </summary>
        /// <param name="MyGrid">Grid to change.</param>
        /// <param name="Fnt">New font.</param>
        public static void ChangeFont(xGrid MyGrid, Font Fnt)
        {
            #region change the font, and the hight too if the row hght smaller than the font.
            // The same test and the same two loops appear in ChangeFontColor and ChangeBackColor.
            // If both counts are zero, the setting goes on the grid itself. The #endregion
            // directive between else and its statement is not code, so the else still governs that
            // SetFont call.
            if (ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count) > 0 || ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count) > 0)
            {
                for (int r = 0; r < ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count); r++)
                {
                    ColorPalette3.SetFont(StateHolder78.Invoke(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), r, StateHolder78.Item), Fnt, ColorPalette3.Slot6);
                    // Rows here are only grown, never shrunk. With a font value of 15, a row 12
                    // high becomes 21, while a row 25 high keeps its height.
                    if (ColumnWidthCalculator.Invoke(StateHolder72.GetPath(InstanceHolder59.GetRows(MyGrid, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder78.Invoke(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), r, StateHolder78.Item), ProductCategories.RowIndex), StateHolder72.Item), ColumnWidthCalculator.Height) < GatewayHolder.Invoke(Fnt, GatewayHolder.Height)) StateHolder92.Invoke(StateHolder72.GetPath(InstanceHolder59.GetRows(MyGrid, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder78.Invoke(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), r, StateHolder78.Item), ProductCategories.RowIndex), StateHolder72.Item), GatewayHolder.Invoke(Fnt, GatewayHolder.Height) + 6, StateHolder92.Value06);

                }
                for (int r = 0; r < ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count); r++)
                {
                    ColorPalette3.SetFont(StateHolder72.GetPath(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), r, StateHolder72.ItemProperty), Fnt, ColorPalette3.Slot2);
                    // Unlike the loop above, every entry of this collection is set to the font
                    // value plus 6, whatever its current height.
                    StateHolder92.Invoke(StateHolder72.GetPath(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), r, StateHolder72.ItemProperty), GatewayHolder.Invoke(Fnt, GatewayHolder.Height) + 6, StateHolder92.Value06);
                }
            }
            else
                #endregion
                ColorPalette3.SetFont(MyGrid, Fnt, ColorPalette3.Slot1);

        }

        /// <summary>
        /// Change only the font color
        /// </summary>
        /// <param name="MyGrid">Grid to change.</param>
        /// <param name="Fnt">New font color.</param>
        public static void ChangeFontColor(xGrid MyGrid, Color Fnt)
        {
            // Text colour goes to every entry of both collections, or to the grid when both are
            // empty.
            if (ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count) > 0 || ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count) > 0)
            {
                for (int r = 0; r < ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count); r++)
                {
                    SlotHolderAC.AddControl(StateHolder78.Invoke(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), r, StateHolder78.Item), Fnt, SlotHolderAC.Slot10);
                }
                for (int r = 0; r < ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count); r++)
                {
                    SlotHolderAC.AddControl(StateHolder72.GetPath(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), r, StateHolder72.ItemProperty), Fnt, SlotHolderAC.Slot03);
                }
            }
            else SlotHolderAC.AddControl(MyGrid, Fnt, SlotHolderAC.ForeColor);
        }
        /// <summary>
        /// The back colour uses the same rule as ChangeFontColor: both collections, or the grid
        /// itself when both are empty.
        /// </summary>
        public static void ChangeBackColor(xGrid MyGrid, Color Fnt)
        {
            if (ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count) > 0 || ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count) > 0)
            {
                for (int r = 0; r < ProductCategories.Compare(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), ProductCategories.Count); r++)
                {
                    SlotHolderAC.AddControl(StateHolder78.Invoke(BillingPlan.Invoke(MyGrid, BillingPlan.SelectedCells), r, StateHolder78.Item), Fnt, SlotHolderAC.BackColor);
                }
                for (int r = 0; r < ProductCategories.Compare(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), ProductCategories.Count); r++)
                {
                    SlotHolderAC.AddControl(StateHolder72.GetPath(UserRoles.Invoke(MyGrid, UserRoles.SelectedRows), r, StateHolder72.ItemProperty), Fnt, SlotHolderAC.Slot02);
                }
            }
            else SlotHolderAC.AddControl(MyGrid, Fnt, SlotHolderAC.Slot01);
        }

        /// <summary>
        /// Add column to present boolean values(true \ False).
        /// </summary>
        /// <param name="Cr">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">If the column Presents a DalratraTranslate Function, all we need is the function Name.
        /// if not, the text vill be translated by the Function Translator.Term</param>
        /// <returns>iGCol created column.</returns>
        public static TenTec.Windows.iGridLib.iGCol AddBooleanCol(xGrid Cr, string ClName, string ClText)
        {
            // The column is not marked as required.
            return AddBooleanCol(Cr, ClName, ClText, false);
        }

        /// <summary>
        /// Add colum to present boolean value.
        /// </summary>
        /// <param name="Cr">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">If the column Presents a DalratraTranslate Function, all we need is the function Name.
        /// if not, the text vill be translated by the Function Translator.Term</param>
        /// <param name="IsNeeded">Is the column value must be enterd.</param>
        /// <returns>iGCol created column.</returns>
        public static TenTec.Windows.iGridLib.iGCol AddBooleanCol(xGrid Cr, string ClName, string ClText, bool IsNeeded)
        {
            TenTec.Windows.iGridLib.iGCol Col;
            // The caption is the translated text, but Info.Term below keeps the untranslated
            // ClText.
            Col = MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(Cr, UpsilonStateHolder.Cols), ClName, Translator.Term(ClText), 50, MessageHolder.AddCall);
            StateHolder83.SetCellType(DeviceDriver.GetCells(Col, DeviceDriver.CellStyle), (TenTec.Windows.iGridLib.iGCellType)2, StateHolder83.Value01);
            XtrColInformations Info;
            // Starting from default leaves every field not set below at its default value.
            Info = default(XtrColInformations);
            Info.Term = ClText;
            Info.ColType = XtrColType.CheckBox;
            Info.IsNeeded = IsNeeded;
            CellValueHolder.SetCellValue2(Col, Info, CellValueHolder.Tag);

            return Col;
        }

        /// <summary>
        /// Add column to present a list of values
        /// </summary>
        /// <param name="Cr">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">If the column Presents a DalratraTranslate Function, all we need is the function Name.
        /// if not, the text vill be translated by the Function Translator.Term</param>
        /// <param name="Lst"> List of the values.</param>
        /// <returns>iGCol created column.</returns>
        public static TenTec.Windows.iGridLib.iGCol AddMultiValuesCol(XtrEnterDataGrid Cr, string ClName, string ClText, List<IntAndString> Lst)
        {
            TenTec.Windows.iGridLib.iGCol Col;
            Col = MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(Cr, UpsilonStateHolder.Cols), ClName, Translator.Term(ClText), 100, MessageHolder.AddCall);

            TenTec.Windows.iGridLib.iGDropDownList ColDrop = new TenTec.Windows.iGridLib.iGDropDownList();
            // Items are added in list order, each with its display text and its int value.
            // Duplicates are not filtered, and an empty list gives an empty drop-down.
            for (int li = 0; li < Lst.Count; li++) DropDownItemAdder.Invoke(ColDrop.Items, Lst[li].StringValue, Lst[li].IntValue, DropDownItemAdder.Slot01);
            InstanceHolder41.SetEditor(DeviceDriver.GetCells(Col, DeviceDriver.CellStyle), ColDrop, InstanceHolder41.Slot02);
            InstanceHolder40.SetFlags(DeviceDriver.GetCells(Col, DeviceDriver.CellStyle), (TenTec.Windows.iGridLib.iGCellTypeFlags)12, InstanceHolder40.TypeFlags);
            XtrColInformations Info;
            Info = default(XtrColInformations);
            Info.Term = ClText;
            Info.ColType = XtrColType.MultiChoices;
            CellValueHolder.SetCellValue2(Col, Info, CellValueHolder.Tag);

            return Col;
        }

        /// <summary>
        /// Add column to present two text values
        /// </summary>
        /// <param name="Tv">Grid to add the column to.</param>
        /// <param name="SaveInField1">First column key.</param>
        /// <param name="SaveInField2">Second column key.</param>
        /// <param name="Trm">Term name.</param>
        /// <returns>iGCol created column.</returns>
        public static TenTec.Windows.iGridLib.iGCol AddTowValuesCol(XtrEnterDataGrid Tv, string SaveInField1, string SaveInField2, string Trm)
        {
            TenTec.Windows.iGridLib.iGCol Col;
            // The column key is SaveInField1. The second key travels in Info.StringParametr1, and
            // the caption comes from Trm.
            Col = MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(Tv, UpsilonStateHolder.Cols), SaveInField1, Translator.Term(Trm), 200, MessageHolder.AddCall);

            XtrColInformations Info;
            // Info.Term is not set in this method, so it stays at its default.
            Info = default(XtrColInformations);
            Info.IsNeeded = false;
            // StringParametr1 means a different thing for each ColType: the second key here, and
            // the source name in AddFunctionReadOnly.
            Info.StringParametr1 = SaveInField2;
            Info.ColType = XtrColType.TowValues;
            InstanceHolder40.SetFlags(DeviceDriver.GetCells(Col, DeviceDriver.CellStyle),(TenTec.Windows.iGridLib.iGCellTypeFlags) 20,InstanceHolder40.TypeFlags);
            CellValueHolder.SetCellValue2(Col, Info, CellValueHolder.Tag);

            return Col;
        }

        /// <summary>
        /// Add extra params columns, the func return one value.
        /// </summary>
        /// <param name="Tv">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">Column Text(visible).</param>
        /// <param name="FDataSource">Function to get the data or list.</param>
        /// <param name="Paramtr">Parameter to send.</param>
        public static void AddExtraCol(this xGrid Tv, string ClName, string ClText, string FDataSource, string Paramtr)
        {
            // The parameter type defaults to (ValueColType)0.
            AddExtraCol(Tv, ClName, ClText, FDataSource, Paramtr, (ValueColType)0);
        }

        /// <summary>
        /// Add extra params columns, the func return one value.
        /// </summary>
        /// <param name="Tv">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">Column Text(visible).</param>
        /// <param name="FDataSource">Function to get the data or list.</param>
        /// <param name="Paramtr">Parameter to send.</param>
        /// <param name="Tp">Parameter col type var(int, string..).</param>
        public static void AddExtraCol(this xGrid Tv, string ClName, string ClText, string FDataSource, string Paramtr, ValueColType Tp)
        {
            // The default is no related control.
            AddExtraCol(Tv, ClName, ClText, FDataSource, Paramtr, Tp, null);
        }

        /// <summary>
        /// Add extra params columns, the func return one value.
        /// </summary>
        /// <param name="Tv">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">Column Text(visible).</param>
        /// <param name="FDataSource">Function to get the data or list.</param>
        /// <param name="Paramtr">Parameter to send.</param>
        /// <param name="Tp">Parameter col type var(int, string..).</param>
        /// <param name="PrmtrControl">Related Control, if we need to get the parameter from the user,like combo.</param>
        public static void AddExtraCol(this xGrid Tv, string ClName, string ClText, string FDataSource, string Paramtr, ValueColType Tp, Control PrmtrControl)
        {
            // The return type defaults to (ValueColType)0.
            AddExtraCol(Tv, ClName, ClText, FDataSource, Paramtr, Tp, PrmtrControl, (ValueColType)0); 
        }

        /// <summary>
        /// Add extra params columns, the func return one value.
        /// </summary>
        /// <param name="Tv">Grid to add the column to.</param>
        /// <param name="ClName">Column name.</param>
        /// <param name="ClText">Column Text(visible).</param>
        /// <param name="FDataSource">Function to get the data or list.</param>
        /// <param name="Paramtr">Parameter to send.</param>
        /// <param name="Tp">Parameter col type var(int, string..).</param>
        /// <param name="PrmtrControl">Related Control, if we need to get the parameter from the user,like combo.</param>
        /// <param name="Tp2">Return col value type(int, string..).</param>
        public static void AddExtraCol(this xGrid Tv, string ClName, string ClText, string FDataSource, string Paramtr, ValueColType Tp, Control PrmtrControl, ValueColType Tp2)
        {
            ValueCol vl;
            vl = default(ValueCol);
            vl.ColName = ClName;
            // Term keeps the untranslated text, while ColText holds the translated caption.
            vl.Term = ClText;
            vl.ColFunction = FDataSource;
            vl.MainColParameter = Paramtr;
            vl.ColText = Translator.Term(ClText);
            vl.MyType = Tp;
            vl.MyType2 = Tp2;
            vl.RelatedParamter = PrmtrControl;
            // Entries are appended without a name check. GetByName returns the first match, so a
            // later entry with a duplicate name is never found.
            Tv.ExstraCols.Add(vl);
        }

        /// <summary>
        /// Get the extra column with the given name, or an empty one if there is none.
        /// </summary>
        /// <param name="FromLst">Columns to search.</param>
        /// <param name="iName">Column name.</param>
        /// <returns>Found column.</returns>
        public static ValueCol GetByName(List<ValueCol> FromLst, string iName)
        {
            // Entries are searched in list order, and the first name match wins.
            foreach (ValueCol xPl in FromLst)
            {
                if (StringMatcher.MatchesText(xPl.ColName, iName, StringMatcher.EqualsOperation)) return xPl;
            }
            // A miss returns default(ValueCol) with no field set, so callers must test a field
            // such as ColName to tell it from a hit. An empty list always ends here.
            ValueCol wPl;
            wPl = default(ValueCol);

            return wPl;
        }

        public static TenTec.Windows.iGridLib.iGCol AddFunctionReadOnly(XtrEnterDataGrid Cr, string ColKey, string ColText, string SourceName, string IdField, string RtFld, int Wdth, string Parametrs)
        {
            TenTec.Windows.iGridLib.iGCol Col = MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(Cr, UpsilonStateHolder.Cols), ColKey, Translator.Term(ColText), Wdth, MessageHolder.AddCall);
            DeltaFourStateHolder.SetBool(DeviceDriver.GetCells(Col, DeviceDriver.CellStyle), (TenTec.Windows.iGridLib.iGBool)0, DeltaFourStateHolder.ReadOnly);

            XtrColInformations Info;
            Info = default(XtrColInformations);
            // The source name, id field and return field go into StringParametr1, 2 and 3, in that
            // order.
            Info.ColType = XtrColType.ReadOnlyFunction;
            Info.Term = ColText;
            Info.StringParametr1 = SourceName;
            Info.StringParametr2 = IdField;
            Info.StringParametr3 = RtFld;
            Info.Parametrs = Parametrs;

            CellValueHolder.SetCellValue2(Col, Info, CellValueHolder.Tag);
          

            return Col;
        }

    }
}
