/*
 * Rebuilds a saved form design from two database tables. LoadDesign picks the table names from the
 * form's guide or, if it has none, from the form's own name. It loads a header table of controls
 * and a detail table of their property rows, then starts LoadControlDesign at the first header row
 * whose PropertyName is SetGrid. LoadControlDesign applies a control's own property rows, then
 * creates each child listed for it, loads that child's design the same way, and only then attaches
 * the child to its parent. Most per-type handlers end in ApplyDesignRow, which sets a public
 * property by name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls.Customize;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {

        public static void LoadDesign(XtrDataEntryDesigner Frm, ControlDesignTools Dsnr)
        {
            String Lll1 = "";
            DataTable dataTable, dataTable2;
            // Without a guide, a form named X reads tables X and X_D. With a guide G, it reads G_0
            // and G_D_0. Both queries are ordered so that header rows follow Z3Order and detail
            // rows follow ControlID, then Grid_Column.
            if (Dalratra.Classes.Functions.NoText(Frm.CurrentGuide))
            {
                Lll1 = Frm.Name;
                dataTable = Functions.GetTable("Select * From " + Lll1 + " Order By Z3Order", DataAccessingType.Reader);
                dataTable2 = Functions.GetTable("Select *,isNUll(PropertyValue,'') PropertyValue From " + Lll1 + "_D Order By ControlID,Grid_Column", DataAccessingType.Reader);
            }
            else
            {
                Lll1 = Frm.CurrentGuide;
                dataTable = Functions.GetTable("Select * From " + Lll1 + "_0 Order By Z3Order", DataAccessingType.Reader);
                dataTable2 = Functions.GetTable("Select * From " + Lll1 + "_D_0 Order By ControlID,Grid_Column", DataAccessingType.Reader);
            }
            DataView dataView = new DataView(dataTable);
            dataView.RowFilter = "PropertyName='SetGrid'";
            // Only the first SetGrid row in Z3Order supplies the root ControlID. If there is no
            // such row, no control design is loaded. The header table is passed as Tbl2 and the
            // detail table as dt, so inside LoadControlDesign Tbl2 lists child controls and dt
            // holds property rows.
            if (dataView.ToTable().Rows.Count > 0)
                LoadControlDesign(Frm, dataTable, dataTable2, Functions.CInt(dataView.ToTable().Rows[0]["ControlID"]), "ControlID", ControlType.Form, Dsnr, Frm is DialogWindowDesigner);
            // EnName is filled only for a guide-based design, from the Comnt column of the guide's
            // _0 table.
            if (Frm.CurrentGuide.Length > 0)
                Frm.EnName = Dalratra.Classes.Functions.GetString("Select Comnt From " + Lll1 + "_0", DataAccessingType.Reader);
        }

        /// <summary>
        /// A width of zero leaves the control untouched. Any other value turns off the context menu
        /// and sets the same margin on all four sides, e.g. 3 gives Padding(3, 3, 3, 3).
        /// </summary>
        private static void ApplyControlMargin(Elegant.Ui.ControlBase Ctl, int Wdd)
        {
            if (Wdd != 0)
            {
                Ctl.ContextMenuEnabled = false;
                Ctl.Margin = new Padding(Wdd);
            }
        }

        /// <summary>
        /// The image list is built on first access and the same instance is returned afterwards.
        /// </summary>
        public static ImageList FieldsImgs
        {
            get
            {
                if (fieldsImages == null)
                {
                    fieldsImages = new ImageList();
                    fieldsImages.Images.Add(ProgramResource.ImageControl);
                    fieldsImages.Images.Add(ProgramResource.TextField);
                    // The number-field icon is chosen by text direction only once, when the list
                    // is first built. A later change of ProgramLanguage.IsRightToLeft does not
                    // alter the cached list.
                    if (ProgramLanguage.IsRightToLeft)
                        fieldsImages.Images.Add(ProgramResource.NumberFieldR);
                    else
                        fieldsImages.Images.Add(ProgramResource.NumberField);
                    fieldsImages.Images.Add(ProgramResource.Calender);
                    // An image's position in the list is its index, so the order of these adds,
                    // duplicates included, must stay as it is. Indexes 4, 6 and 7 all hold
                    // Relationships, and index 9 holds the left-to-right number icon in both text
                    // directions.
                    fieldsImages.Images.Add(ProgramResource.Relationships);
                    fieldsImages.Images.Add(ProgramResource.Checkbox);
                    fieldsImages.Images.Add(ProgramResource.Relationships);
                    fieldsImages.Images.Add(ProgramResource.Relationships);
                    fieldsImages.Images.Add(Properties.Resources.Pic003);
                    fieldsImages.Images.Add(ProgramResource.NumberField);
                    fieldsImages.Images.Add(ProgramResource.ICON01);
                    fieldsImages.Images.Add(Properties.Resources.Pic046);
                }
                return fieldsImages;
            }
        }

        /// <summary>
        /// Recursive. Ctl is the control being loaded, and ParentID is its own ControlID from the
        /// header table. Tbl2 gives its children and dt gives its property rows. CtlID is not read
        /// here.
        /// </summary>
        private static void LoadControlDesign(Control Ctl, DataTable Tbl2, DataTable dt, int ParentID, String CtlID, ControlType Tp, ControlDesignTools Dsnr, bool VarEditor)
        {
            PropertiesCollection LclPro = ControlProperteis(Ctl, Tp);
            DataView DV2 = new DataView(dt);
            // For example, a control whose ControlID is 12 receives only the detail rows whose
            // ParentID is 12.
            DV2.RowFilter = "ParentID=" + ParentID;
            String ValueColumn = StringTable.StringTable.GetString2(7504);
            foreach (DataRow DRR in DV2.ToTable().Rows)
            {
                // The stored property name is upper-cased, so it matches its string-table entry
                // whatever case it was saved in.
                String PropName = DRR[StringTable.StringTable.GetString2(7444)].ToString().ToUpper();
                if (PropName == StringTable.StringTable.GetString2(737156))
                {
                    if (!Functions.NoText(DRR["PropertyValue"]))
                        Ctl.Text = Functions.CString(DRR["PropertyValue"]);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(199556))
                {
                    // Sizes of 3 or less are ignored. The new font keeps the family name, but the
                    // two-argument Font constructor gives it Regular style.
                    if (Functions.CNumber(DRR[ValueColumn]) > 3d)
                        Ctl.Font = new Font(Ctl.Font.Name, (float)Functions.CNumber(DRR[ValueColumn]));
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(925978))
                {
                    // An empty or non-numeric value is skipped. Any control other than
                    // DesignTextBox must derive from Elegant.Ui.ControlBase for the cast to
                    // succeed.
                    if (!Functions.NoNumber(DRR[ValueColumn]))
                    {
                        if (Ctl is DesignTextBox)
                            Ctl.Margin = new Padding((int)Functions.CNumber(DRR[ValueColumn]));
                        else
                            ApplyControlMargin((Elegant.Ui.ControlBase)Ctl, (int)Functions.CNumber(DRR[ValueColumn]));
                    }
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(12394))
                {
                    // Size, position and tab-index rows are handled here the same way for every
                    // control type. Each such branch uses continue, so these rows never reach the
                    // type switch below.
                    GammaFourStateHolder.Apply(Ctl, Functions.CInt(DRR[ValueColumn]), GammaFourStateHolder.Width);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(510964))
                {
                    GammaFourStateHolder.Apply(Ctl, Functions.CInt(DRR[ValueColumn]), GammaFourStateHolder.Height);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(511052))
                {
                    GammaFourStateHolder.Apply(Ctl, Functions.CInt(DRR[ValueColumn]), GammaFourStateHolder.Left);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(824708))
                {
                    GammaFourStateHolder.Apply(Ctl, Functions.CInt(DRR[ValueColumn]), GammaFourStateHolder.Top);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(919374))
                {
                    MenuItems.SetFlag(Ctl, Functions.CBoolean(DRR[ValueColumn]), MenuItems.TabStop);
                    continue;
                }
                if (PropName == StringTable.StringTable.GetString2(918360))
                {
                    GammaFourStateHolder.Apply(Ctl, Functions.CInt(DRR[ValueColumn]), GammaFourStateHolder.TabIndex);
                    continue;
                }

                // Rows not handled above go to a per-type handler. Types that have no case here
                // ignore those rows.
                switch (Tp)
                {
                    case ControlType.ItemUnit:
                        ApplyTextBoxProperties((DesignTextBox)Ctl, DRR);
                        break;
                    case ControlType.Search:
                        ApplyFindBoxRow((DesignFindBox)Ctl, DRR);
                        break;
                    case ControlType.TextBox:
                    case ControlType.NumberBox:
                    case ControlType.DateBox:
                    case ControlType.POPUPWindow:
                    case ControlType.Time:
                        ApplyTextBoxProperties((DesignTextBox)Ctl, DRR);
                        break;
                    case ControlType.Button:
                        ApplyRibbonButtonRow((XtrButton)Ctl, DRR);
                        break;
                    case ControlType.ButtonControl:
                        ApplyButtonRow((DesignButton)Ctl, DRR);
                        break;
                    case ControlType.Label:
                        ApplyLabelRow((DesignLabel)Ctl, DRR);
                        break;
                    case ControlType.DesignListImages:
                        AddTreeImageRelatedOption((DesignTreeImages)Ctl, DRR);
                        break;
                    case ControlType.Image:
                        ApplyImageBoxProperties((DesignImageBox)Ctl, DRR);
                        break;
                    case ControlType.CheckBox:
                        ApplyCheckBoxProperties((DesignCheckBox)Ctl, DRR);
                        break;
                    case ControlType.Form:
                        ApplyDesignerSettings((XtrDataEntryDesigner)Ctl, DRR);
                        break;
                    case ControlType.TabControl:
                        ApplyTabRow((SpTabControl)Ctl, DRR);
                        break;
                    case ControlType.Custom:
                        // A Custom control's Tag selects its handler. Tags other than the three
                        // listed leave the row unapplied.
                        String CustomKind = Ctl.Tag.ToString();
                        switch (CustomKind)
                        {
                            case "Frs":
                                ApplyDateData((XtrDataDate)Ctl, DRR, ProgramLanguage.IsRightToLeft);
                                break;
                            case "Sch":
                                SetAttributeSetting((XtrSearchData)Ctl, DRR, ProgramLanguage.IsRightToLeft);
                                break;
                            case "Bin":
                                SetXtrDataComboSetting((XtrDataCombo)Ctl, DRR, ProgramLanguage.IsRightToLeft);
                                break;
                        }
                        break;
                    case ControlType.Grid:
                        ApplyGridRow((DesignGridBox)Ctl, DRR, VarEditor, ParentID, dt);
                        break;
                    case ControlType.SpToolDynamic:
                        ApplyDynamicToolSettings((SpDinamicTool)Ctl, DRR);
                        break;
                    case ControlType.GroupBox:
                        ApplyLatinText((DsnObdavoGroupBox)Ctl, DRR);
                        break;
                }
            }

            // Second pass: creating children. Only header rows with Grid_Column 0 are taken, in
            // the header table's Z3Order order.
            DataView DV = new DataView(Tbl2);
            // The form is matched by its Name as a quoted string. Every other control is matched
            // by its numeric ControlID.
            if (Tp == ControlType.Form)
                DV.RowFilter = "ControlID='" + Ctl.Name + "' And Grid_Column=0";
            else
                DV.RowFilter = "ControlID=" + ParentID.ToString() + " And Grid_Column=0";
            bool FlgX = true;
            switch (Tp)
            {
                case ControlType.Grid:
                    // For a grid, this step runs before any column controls are created and bound.
                    LoadLocalDataFromTable((DesignGridBox)Ctl, VarEditor, ParentID, dt);
                    break;
            }

            foreach (DataRow DRR in DV.ToTable().Rows)
            {
                if (Functions.CInt(DRR["ControlType"]) < 0)
                {
                    // Rows with a negative ControlType never create controls. Only -2 is acted on,
                    // by adding information to the current control. Other negative values are
                    // skipped.
                    switch (Functions.CInt(DRR["ControlType"]))
                    {
                        case -2:
                            AddInfoToControl(Ctl, DRR, dt);
                            break;
                    }
                }
                else
                {
                    // When no control is created for a row, that row and every row nested under it
                    // are skipped.
                    LoadDesignInfo LableData = CreateDesignControl(DRR, Ctl, dt);
                    if (LableData.Control != null)
                    {
                        LableData.Control.Name = Functions.CString(DRR["Name"]);
                        // The recursion completes the child's properties and its whole subtree
                        // before the child is attached to Ctl, so each control is added already
                        // configured.
                        LoadControlDesign(LableData.Control, Tbl2, dt, Functions.CInt(DRR["ControlID"]), LableData.Control.Name, LableData.ControlKind, Dsnr, VarEditor);

                        if (FlgX)
                        {
                            // The parent decides how a child is attached: a grid binds it as a
                            // grid source by its ControlID, a tree-image control adds it to
                            // itself, and any other parent hands it to the designer.
                            if (Ctl is DesignGridBox)
                                BindGridSource((DesignGridBox)Ctl, LableData.Control, dt, Functions.CInt(DRR["ControlID"]));
                            else if (Ctl is DesignTreeImages)
                                ((DesignTreeImages)Ctl).AddControl(LableData.Control);
                            else
                                Dsnr.AddToDesign(LableData.Control, Ctl, !FlgX);
                        }
                    }
                }
            }

            switch (Tp)
            {
                // Grid texts are reset only after all of its children have been bound.
                case ControlType.Grid:
                    ((DesignGridBox) Ctl).ResetTexts();
                    break;
            }
        }

        /// <summary>
        /// One name and value row of a control's design: the row names a property of the control and gives its
        /// value, which is set by that name; a name the control has no property of is ignored.
        /// </summary>
        private static void ApplyDesignRow(Control c, DataRow dr)
        {
            string name = dr.CText("PropertyName");
            // The name is looked up exactly as stored, using the reflection default of a
            // case-sensitive public lookup. An empty name, a missing property or a read-only
            // property leaves the control unchanged. The raw column value is passed on to
            // SetObjectProperty.
            if (name.Length > 0 && c.GetType().GetProperty(name) != null && c.GetType().GetProperty(name).CanWrite)
                Functions.SetObjectProperty(c, name, dr["PropertyValue"]);
        }

        /// <summary>
        /// Each typed handler forwards to ApplyDesignRow. ApplyGridRow also ignores its extra grid
        /// arguments.
        /// </summary>
        private static void ApplyFindBoxRow(DesignFindBox c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void ApplyRibbonButtonRow(XtrButton c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void ApplyButtonRow(DesignButton c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void ApplyLabelRow(DesignLabel c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void AddTreeImageRelatedOption(DesignTreeImages c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void ApplyTabRow(SpTabControl c, DataRow dr) { ApplyDesignRow(c, dr); }
        private static void ApplyGridRow(DesignGridBox c, DataRow dr, bool VarEditor, int ParentID, DataTable dt) { ApplyDesignRow(c, dr); }

        // Does nothing: nothing shows which local data a designed grid reads from the design tables.
        private static void LoadLocalDataFromTable(DesignGridBox c, bool VarEditor, int ParentID, DataTable dt)
        {
        }
    }
}
