/*
 * Rebuilds the card designer's canvas from a print layout stored in the remote database. The
 * existing related objects are first reset, then, when a printer name is set, one layout is picked
 * from CustomPrint and its PrintControlData rows are replayed in PcdPcnId order. Each row's
 * ControlType picks the branch: the Endofrow row configures the canvas, paper and print
 * conditions, and the other types create a box, apply its saved properties and add it to the
 * canvas. Grid and data-list rows also look up a live control on ownerForm by name. With no
 * printer name the canvas is only rescaled by the width and height percentages, and
 * RefreshCardLayout runs last on every path that does not return early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : XtrForm
    {
        /// <summary>
        /// Populates cardCanvas from the saved layout, or rescales it when printerName is empty. It
        /// relies on ApplyControlProperties for shared per-control properties and on
        /// FindObjectByType to resolve print-condition objects, and it ends with RefreshCardLayout.
        /// Three branches return early: a grid row with no ControlToURL, and a data-list row whose
        /// named control is not a DataListDetailsView. An early return skips the remaining rows and
        /// the final RefreshCardLayout.
        /// </summary>
        private void LoadCardControls()
        {
            // Create item objects
            if (cardCanvas.MyObjects is null)
            {
                // Later steps read and write MyObjects.Items, so the container must exist before
                // anything else runs.
                cardCanvas.MyObjects = new FormRelatedObject();
            }

            // LServer becomes true only when MyObjects already holds at least one item. Later it
            // decides whether PrintAllItems is read from the database.
            var LServer = false;
            if (cardCanvas.MyObjects.Items != null)
            {
                // Each existing item is replaced in place, so Items keeps its count and order
                // while its per-load data is cleared.
                for (var i = 0; i <= cardCanvas.MyObjects.Items.Count - 1; i++)
                {
                    // set that item that previously loaded A server Object reload him only
                    if (!LServer)
                    {
                        LServer = true;
                    }

                    // Rebuilds the item from its ObjectType and Value1, with the two remaining
                    // constructor arguments set to null and an empty string. Condition lists
                    // gathered by an earlier load are dropped, and the Endofrow branch below fills
                    // them again.
                    cardCanvas.MyObjects.Items[i] = new RelatedObject(cardCanvas.MyObjects.Items[i].ObjectType, cardCanvas.MyObjects.Items[i].Value1, null, "");
                }
            }

            // When a printer name is set, the layout is loaded from the database. Otherwise the
            // else branch only rescales the existing canvas.
            if (!Functions.NoText(printerName))
            {
                // Single quotes in printerName are doubled so the name stays one SQL string
                // literal. Rows with an empty FromTable also match, as a generic layout.
                cardTypeCache = Functions.GetString(
                    "Select PtName From CustomPrint Where (FromTable='" + printerName.Replace("'", "''") + "' Or FromTable='') AND TBIsDeleted=0",
                    DataAccessingType.Remote);

                // The subquery sorts FromTable descending, so a row whose FromTable equals
                // printerName comes before a generic row with an empty FromTable, and Top 1 takes
                // it. The controls of that single layout are returned ordered by PcdPcnId.
                var LData = Functions.GetTable(
                    "Select * From PrintControlData Where PnId=(Select Top 1 pndid From CustomPrint Where (FromTable='" + printerName.Replace("'", "''") + "' Or FromTable='') AND TBIsDeleted=0 Order By FromTable Desc) Order By PcdPcnId ",
                    DataAccessingType.Remote);
                // n holds the current row's control type and also goes to ApplyControlProperties,
                // so each box knows which kind of row built it.
                var n = -1;
                foreach (DataRow R in LData.Rows)
                {
                    // ControlType is converted through CNumber before the int cast. A value that
                    // matches no case below is skipped without error.
                    n = (int)Functions.CNumber(R["ControlType"]);
                    var PID = Convert.ToInt32(R["PcdID"]);
                    switch (n)
                    {
                        // The Endofrow row describes the card itself rather than a box on it: its
                        // size, paper, margins, printing order and print conditions.
                        case (int)PrintControlType.Endofrow:
                            {
                                // The canvas gets its saved properties before the paper size is
                                // built, and that paper size reads cardCanvas.Height and Width.
                                // Any size ApplyControlProperties sets is therefore what the paper
                                // size uses.
                                ApplyControlProperties(cardCanvas, PID, n, R);
                                // set printing propearties
                                if (LServer)
                                {
                                    // PrintAllItems is only loaded when the canvas already held
                                    // related objects. If the flag is greater than zero it becomes
                                    // true; zero or less makes it false.
                                    cardCanvas.PrintAllItems = Functions.GetNumber("Select PrintAllItemsInParent From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote) > 0;
                                }

                                // Each PrintControlData column for this PcdID is fetched with its
                                // own remote query rather than read from row R.
                                paperSetup.PageName = Functions.GetString("Select PageName From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote);
                                // The printer is resolved from the printer name through
                                // DatabaseProperties, not read from the layout row.
                                paperSetup.Printer = DatabaseProperties.GetPrinterNameForType(printerName);
                                // The size takes the canvas height before its width, so the paper
                                // size mirrors the canvas dimensions in that argument order.
                                var E = new ObdavoPaperSize(paperSetup.PageName, cardCanvas.Height, cardCanvas.Width);
                                // The stored PaperKind text is parsed with Val and cast to the
                                // PaperKind enum. The page settings of printDocument then receive
                                // this size.
                                E.Kind = (PaperKind)Dalratra.Classes.EnCoding.Val(Functions.GetString("Select PaperKind From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote));
                                printDocument.DefaultPageSettings.PaperSize = E;
                                // PageType keeps the same kind as a plain number, so paperSetup
                                // and printDocument agree on it.
                                paperSetup.PageType = (int)E.Kind;
                                // Margins are parsed from a single stored string by SetValues.
                                cardCanvas.Margins.SetValues(Functions.GetString("Select PagesMargins From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote));

                                int m;
                                // A stored value greater than zero becomes the left splitter's
                                // selected index and ticks its snap box. For example, 2 selects
                                // index 2, while 0 or an empty value leaves both controls as they
                                // were.
                                m = (int)Dalratra.Classes.EnCoding.Val(Functions.GetString("Select PrintingOrder From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote));
                                if (m > 0)
                                {
                                    this.leftSplitter.SelectedIndex = m;
                                    this.leftSnapCheckBox.Checked = true;
                                }

                                // The same rule applies to the card printing order, which drives
                                // the right splitter and its snap box.
                                m = (int)Dalratra.Classes.EnCoding.Val(Functions.GetString("Select PrintingOrderCards From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote));
                                if (m > 0)
                                {
                                    this.rightSplitter.SelectedIndex = m;
                                    this.rightSnapCheckBox.Checked = true;
                                }

                                // This copy must follow SetValues above, or paperSetup would keep
                                // the margins from before this layout was loaded.
                                paperSetup.Margins = cardCanvas.Margins;
                                // Reads only live property rows whose PPropertyID starts with
                                // Condition, ordered by PPrControlID so all rows for one object
                                // type arrive together.
                                var Rdr = Functions.GetTBReader("Select * From PrintControlProProperties Where PCDID=" + PID + " AND TBIsDeleted=0 And (PPropertyID Like 'Condition%') Order By PPrControlID", DataAccessingType.Remote);
                                // The ObjectType.None sentinel forces a lookup on the first row
                                // read.
                                var Ri = new RelatedObject(ObjectType.None, null, null, "");
                                while (Rdr.Read())
                                {
                                    // Ri is reused while consecutive rows share a PrControlID. It
                                    // is looked up again only when the id changes, which the
                                    // ordering of the query keeps to once per object type.
                                    if (Ri.ObjectType == ObjectType.None || (int)Rdr.GetInt("PrControlID") != (int)Ri.ObjectType)
                                    {
                                        Ri = FindObjectByType((ObjectType)Rdr.GetInt("PrControlID"));
                                        if (Ri.ObjectType == ObjectType.None)
                                        {
                                            // Rows whose PrControlID resolves to no known object
                                            // are skipped. Because Ri stays None, the next row
                                            // triggers a fresh lookup.
                                            continue;
                                        }
                                    }

                                    if (!(Ri.ObjectType == ObjectType.None))
                                    {
                                        switch (Ri.ObjectType)
                                        {
                                            // ConditionsForPrint gathers every condition value
                                            // into a list held in Value3.
                                            case ObjectType.ConditionsForPrint:
                                                {
                                                    // Value3 is replaced with an empty list when NoText
                                                    // treats it as empty. After the reset above it
                                                    // starts out as null.
                                                    if (Functions.NoText(Ri.Value3))
                                                    {
                                                        Ri.Value3 = new List<string>();
                                                    }

                                                    // Duplicate condition values are added only once.
                                                    // For example, rows with values A, B, A leave the
                                                    // list as [A, B].
                                                    if (((List<string>)Ri.Value3).IndexOf(Rdr.GetString("PropertyValue") + "") < 0)
                                                    {
                                                        ((List<string>)Ri.Value3).Add(Rdr.GetString("PropertyValue") + "");
                                                    }

                                                    break;
                                                }
                                        }

                                        // Ri is written back over every item of the same
                                        // ObjectType after each row, so the items see the growing
                                        // condition list.
                                        for (var i = 0; i <= cardCanvas.MyObjects.Items.Count - 1; i++)
                                        {
                                            if (Ri.ObjectType == cardCanvas.MyObjects.Items[i].ObjectType)
                                            {
                                                cardCanvas.MyObjects.Items[i] = Ri;
                                            }
                                        }
                                    }
                                }

                                break;
                            }

                        // The plain controls below share one pattern: create the box, apply shared
                        // properties, set Text from the ToggleButtonText column, then add it to
                        // the canvas.
                        case (int)PrintControlType.ToggleButton:
                            {
                                var ToggleData = new ToggleButtonControl();
                                ApplyControlProperties(ToggleData, PID, n, R);
                                // Prefixing with an empty string turns a DBNull cell into an empty
                                // string instead of raising an error.
                                ToggleData.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(ToggleData);
                                break;
                            }

                        case (int)PrintControlType.Label:
                            {
                                var TheLabel = new LabelControl();
                                ApplyControlProperties(TheLabel, PID, n, R);
                                TheLabel.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(TheLabel);
                                break;
                            }

                        case (int)PrintControlType.InformationControl:
                            {
                                var Inf = new InfoControl();
                                ApplyControlProperties(Inf, PID, n, R);
                                Inf.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(Inf);
                                break;
                            }

                        case (int)PrintControlType.DataControlNoEnc:
                            {
                                // Data controls are given ownerForm, the form whose fields they
                                // are bound to.
                                var Txt = new DataControl(ownerForm);
                                ApplyControlProperties(Txt, PID, n, R);
                                Txt.Text = "" + R["ToggleButtonText"];
                                // DataType is parsed from the same ControlType column that chose
                                // this case, so it carries the same number as n.
                                Txt.DataType = (DataType)Dalratra.Classes.EnCoding.Val(R["ControlType"] + "");
                                cardCanvas.AddBox(Txt);
                                break;
                            }

                        case (int)PrintControlType.ImageBox:
                            {
                                var Tb = new ImageControl();
                                ApplyControlProperties(Tb, PID, n, R);
                                Tb.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(Tb);
                                break;
                            }

                        case (int)PrintControlType.Rectangle:
                            {
                                var Rec = new RecShape();
                                ApplyControlProperties(Rec, PID, n, R);
                                Rec.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(Rec);
                                break;
                            }

                        case (int)PrintControlType.Image:
                            {
                                var Il = new ImageBox();
                                ApplyControlProperties(Il, PID, n, R);
                                Il.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(Il);
                                break;
                            }

                        case (int)PrintControlType.DataTBControl:
                            {
                                var Txt = new DataControl(ownerForm);
                                ApplyControlProperties(Txt, PID, n, R);
                                Txt.Text = "" + R["ToggleButtonText"];
                                Txt.DataType = (DataType)Dalratra.Classes.EnCoding.Val(R["ControlType"] + "");
                                cardCanvas.AddBox(Txt);
                                break;
                            }

                        case (int)PrintControlType.DataNUControl:
                            {
                                var Txt = new DataControl(ownerForm);
                                ApplyControlProperties(Txt, PID, n, R);
                                Txt.Text = "" + R["ToggleButtonText"];
                                Txt.DataType = (DataType)Dalratra.Classes.EnCoding.Val(R["ControlType"] + "");
                                cardCanvas.AddBox(Txt);
                                break;
                            }

                        case (int)PrintControlType.DataENUControl:
                            {
                                var Txt = new DataControl(ownerForm);
                                ApplyControlProperties(Txt, PID, n, R);
                                Txt.Text = "" + R["ToggleButtonText"];
                                Txt.DataType = (DataType)Dalratra.Classes.EnCoding.Val(R["ControlType"] + "");
                                cardCanvas.AddBox(Txt);
                                break;
                            }

                        // A grid row mirrors a live iGrid on ownerForm, whose name is stored in
                        // ControlToURL.
                        case (int)PrintControlType.Grid:
                            {
                                var ControlToURL = Functions.GetString("select ControlToURL From PrintControlData Where PcdID=" + PID, DataAccessingType.Remote);
                                if (Functions.NoText(ControlToURL))
                                {
                                    // An empty ControlToURL ends the whole method, so no later row
                                    // is loaded and RefreshCardLayout is not reached.
                                    return;
                                }

                                // FindControl searches ownerForm by name. The result is cast to
                                // iGrid and may be null.
                                var UCtrl = (TenTec.Windows.iGridLib.iGrid)Functions.FindControl(ControlToURL, ownerForm);

                                var BG = new GridBox(cardCanvas);
                                var TheFontStyle = System.Drawing.FontStyle.Regular;
                                var aFontNem = "Tahoma";
                                float aFontSize = 8;
                                // All property rows for this grid, including deleted ones, are
                                // loaded once. Each setting below is then picked out by changing
                                // the RowFilter rather than querying again.
                                var TablsT = Functions.GetTable("Select * From PrintControlProProperties Where PCDID=" + PID,
                                    DataAccessingType.Remote);
                                var TheTable = new DataView(TablsT);
                                // For each filter, only the first matching row is used. If the
                                // setting is absent, the GridBox keeps its own default.
                                TheTable.RowFilter = "PPropertyID='Dis_IsAutoHeight'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.AutoHeight = Functions.CBoolean(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_ImageHorizontal'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.ImageHorizontal = Functions.CBoolean(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_HideHeader'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.HideHeader = Functions.CBoolean(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_IsFontBold'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    // The bold setting is stored as a numeric FontStyle, so one
                                    // value can combine styles such as bold and italic.
                                    TheFontStyle = (System.Drawing.FontStyle)(int)Dalratra.Classes.EnCoding.Val("" + TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_HeaderFont'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    aFontNem = Functions.CString(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_HeaderFontSize'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    aFontSize = (float)Functions.CNumber(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_HeaderBackColor'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    // Colors are stored as integer ARGB values and rebuilt with
                                    // Color.FromArgb.
                                    BG.HeaderBackColor = System.Drawing.Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(TheTable.ToTable().Rows[0]["PropertyValue"]));
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_LineColor'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.LineColor = System.Drawing.Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(TheTable.ToTable().Rows[0]["PropertyValue"]));
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_HeaderFontColor'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.HeaderFontColor = System.Drawing.Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(TheTable.ToTable().Rows[0]["PropertyValue"]));
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_ImageHight'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.ImageHight = Functions.CInt(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_ConditionFormola'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.ConditionFormola = Functions.CString(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                TheTable.RowFilter = "PPropertyID='Dis_DataSource'";
                                if (TheTable.ToTable().Rows.Count > 0)
                                {
                                    BG.DataSource = Functions.CString(TheTable.ToTable().Rows[0]["PropertyValue"]);
                                }

                                // The header font falls back to Tahoma, size 8, Regular for any
                                // setting not found above.
                                BG.HeaderFont = new System.Drawing.Font(aFontNem, aFontSize, TheFontStyle);
                                // When no grid control was found, the box is configured but never
                                // added to the canvas, and loading goes on with the next row.
                                if (UCtrl is null)
                                {
                                    break;
                                }

                                // Both branches make the same cast, so any found control, whatever
                                // its type name, is treated as an xGrid.
                                switch (UCtrl.GetType().Name ?? "")
                                {
                                    case "xGrid":
                                    case "DalratraProGrid":
                                        {
                                            BG.MyXtrGrid = (Dalratra.Controls.XtraControls.XtrGrid.xGrid)UCtrl;
                                            break;
                                        }

                                    default:
                                        {
                                            BG.MyXtrGrid = (Dalratra.Controls.XtraControls.XtrGrid.xGrid)UCtrl;
                                            break;
                                        }
                                }

                                // Columns are loaded for this PcdID before the shared properties
                                // are applied and the box is added.
                                BG.LoadCols(PID);
                                ApplyControlProperties(BG, PID, n, R);
                                BG.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(BG);

                                break;
                            }

                        case (int)PrintControlType.DataListControlNoEnc:
                            {
                                // The NoEnc list variant is a simple DataCheckControl with no
                                // property rows of its own.
                                var Txt = new DataCheckControl();
                                ApplyControlProperties(Txt, PID, n, R);
                                Txt.Text = "" + R["ToggleButtonText"];
                                cardCanvas.AddBox(Txt);
                                break;
                            }

                        case (int)PrintControlType.DataListControl:
                            {
                                // n3 tracks the PrControlID of the detail row being filled. A
                                // change in it starts a new row.
                                var n3 = -1;
                                // Reads live property rows for this control whose PPropertyID
                                // matches Dis_Controls%, ordered by PPrControlID so rows for one
                                // detail row are consecutive.
                                var Rdr = Functions.GetTBReader(
                                    "Select * From PrintControlProProperties Where PCDID=" + Functions.CString(R["PcdID"]) + " AND TBIsDeleted=0 And (PPropertyID Like 'Dis_Controls%') Order By PPrControlID",
                                    DataAccessingType.Remote);
                                var CreatedDis = false;
                                SpDetailsBox Dis = null;
                                var TableType = "";
                                Dalratra.Controls.SpControls.SpDetailsView Row = null;
                                while (Rdr.Read())
                                {
                                    // The PPropertyID of each row selects which setting it
                                    // carries.
                                    TableType = "" + Rdr.GetString("PPropertyID");
                                    switch (TableType ?? "")
                                    {
                                        // The row naming the source control creates the
                                        // SpDetailsBox. Settings rows read before it are ignored,
                                        // because CreatedDis is still false.
                                        case "Dis_ControlsProperties":
                                            {
                                                var ByName = Functions.FindControl(Rdr.GetString("PropertyValue") + "", ownerForm);
                                                if (ByName is Dalratra.Controls.SpControls.DataListDetailsView)
                                                {
                                                    Dis = new SpDetailsBox((Dalratra.Controls.SpControls.DataListDetailsView)ByName, cardCanvas);
                                                    CreatedDis = true;
                                                    ApplyControlProperties(Dis, PID, n, R);
                                                    cardCanvas.AddBox(Dis);
                                                    Dis.RightToLeft = ProgramProperties.RightToLeft;
                                                }
                                                else
                                                {
                                                    // If the named control is not a DataListDetailsView,
                                                    // the whole method ends here, skipping later rows
                                                    // and RefreshCardLayout.
                                                    return;
                                                }

                                                break;
                                            }

                                        default:
                                            {
                                                // Settings rows are applied only once the details
                                                // box exists.
                                                if (CreatedDis)
                                                {
                                                    // On a new PrControlID, the previous row is
                                                    // finalized with ResitView and a fresh row is added
                                                    // to the box.
                                                    if (!(n3 == Rdr.GetInt("PrControlID")))
                                                    {
                                                        if (!(Row is null))
                                                        {
                                                            Row.ResitView();
                                                        }

                                                        n3 = Rdr.GetInt("PrControlID");
                                                        Row = Dis.AddRow(true);
                                                    }

                                                    switch (TableType ?? "")
                                                    {
                                                        case "Dis_GroupBy":
                                                        case "Dis_OrderBy":
                                                        case "Dis_PropertyText":
                                                        case "Dis_ConnectType":
                                                        case "Dis_IsNumber":
                                                            {
                                                                // Stores the raw value under the property name, and
                                                                // its description, looked up against the box's view,
                                                                // under the same name plus the extra suffix.
                                                                Row[Rdr.GetString("PPropertyID")] = Rdr["PropertyValue"];
                                                                Row[Rdr.GetString("PPropertyID") + Dalratra.Classes.ConstantTables.SpecialFeildNames.PropertyValueExtra] = Dalratra.Controls.SpControls.DataListDetailsViewTools.GetDescriptionForText(Rdr.GetString("PropertyValue"), Dis.mDv);
                                                                // The description flag column is set only when the
                                                                // box defines it. It is true whenever the value has
                                                                // text.
                                                                if (Dis.Cols.ColumnExists(Rdr.GetString("PPropertyID") + Dalratra.Classes.ConstantTables.SpecialFeildNames.DescriptionHack))
                                                                {
                                                                    Row[Rdr.GetString("PPropertyID") + Dalratra.Classes.ConstantTables.SpecialFeildNames.DescriptionHack] = !Functions.NoText(Rdr["PropertyValue"]);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_BackColor":
                                                            {
                                                                // The back color is rebuilt from its stored ARGB
                                                                // integer. A brush is created only when the color
                                                                // differs from Color.Empty.
                                                                var CR = System.Drawing.Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(Rdr["PropertyValue"]));
                                                                if (CR != System.Drawing.Color.Empty)
                                                                {
                                                                    Row.CustomBrush = new System.Drawing.SolidBrush(CR);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_Blank":
                                                            {
                                                                if (Rdr.GetInt("PropertyValue") > 0)
                                                                {
                                                                    // Each font flag passes the row's current CustomFont
                                                                    // along with the view's font. Dis_Bold sets the
                                                                    // first boolean, Dis_italic the second and Dis_Blank
                                                                    // the third, and each applies only when the stored
                                                                    // value is above zero.
                                                                    Row.CustomFont = Functions.GetSpGetFont(Row.CustomFont, Dis.mDv.Font, "", 0, false, false, true);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_italic":
                                                            {
                                                                if (Rdr.GetInt("PropertyValue") > 0)
                                                                {
                                                                    Row.CustomFont = Functions.GetSpGetFont(Row.CustomFont, Dis.mDv.Font, "", 0, false, true, false);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_Bold":
                                                            {
                                                                if (Rdr.GetInt("PropertyValue") > 0)
                                                                {
                                                                    Row.CustomFont = Functions.GetSpGetFont(Row.CustomFont, Dis.mDv.Font, "", 0, true, false, false);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_FontSize":
                                                            {
                                                                if (Rdr.GetInt("PropertyValue") > 0)
                                                                {
                                                                    // The size check reads the value as an int, but the
                                                                    // size itself is passed as a double cast to float.
                                                                    Row.CustomFont = Functions.GetSpGetFont(Row.CustomFont, Dis.mDv.Font, "", (float)Rdr.GetDouble("PropertyValue"), false, false, false);
                                                                }

                                                                break;
                                                            }

                                                        case "Dis_FontName":
                                                            {
                                                                if (!Functions.NoText(Rdr["PropertyValue"]))
                                                                {
                                                                    // A font name is applied only when the value has
                                                                    // text. Size 0 and all flags false are passed with
                                                                    // it.
                                                                    Row.CustomFont = Functions.GetSpGetFont(Row.CustomFont, Dis.mDv.Font, Rdr.GetString("PropertyValue"), 0, false, false, false);
                                                                }

                                                                break;
                                                            }

                                                        default:
                                                            {
                                                                break;
                                                            }
                                                    }
                                                }

                                                break;
                                            }
                                    }
                                }

                                // The last detail row is never followed by an id change, so it is
                                // finalized here once the reader is exhausted.
                                if (!(Row is null))
                                {
                                    Row.ResitView();
                                }

                                break;
                            }
                    }
                }
            }
            else
            {
                // Scales the canvas by percentages. The product is truncated to int before the
                // integer division by 100. For example, a width of 333 at 50 percent gives 16650 /
                // 100 = 166.
                cardCanvas.Size = new System.Drawing.Size((int)(cardCanvas.Size.Width * WidthPercentage) / 100, (int)(cardCanvas.Size.Height * HeightPercentage) / 100);
                // Defult Way
            }

            // Runs after either branch, so the layout reflects the loaded boxes or the rescaled
            // size.
            RefreshCardLayout();
        }
    }
}
