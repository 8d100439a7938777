/*
 * Provides a modal designer that loads a card layout from the local DesignCards and
 * DesignCardDetails tables onto a design surface, lets the user edit it, and writes it back.
 * ShowMe sets CardGuide and the caption, then LoadCard resolves the card through MyGuide, rebuilds
 * each stored control with its properties, and fills the controls combo. Event handlers keep the
 * combo, the design surface and the properties grid in step: combo entry 0 is the card itself and
 * entry n is designSurface.Controls[n - 1]. Saving deletes the card's detail rows and re-inserts
 * one header row per control. Property rows follow each header, keyed by its GUID and using the
 * same numeric property IDs that LoadProperty reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Report;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using System.Collections.Generic;
using Dalratra.Controls.Forms;


namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
    /// <summary>
    /// Form hosting the designer; InitializeComponent builds its layout, and its state is CardGuide
    /// plus whatever the design surface holds.
    /// </summary>
    public class POSRestaurantDesign : ObdavoRibbonForm
    {
        #region Properties

        /// <summary>
        /// Key of the card passed to ShowMe; TypeGuide embeds it in a query, so it must be set
        /// before MyGuide, LoadCard or SaveData are used. The constructor starts it as an empty
        /// string.
        /// </summary>
        public string CardGuide;

        #endregion

        #region system

        public POSRestaurantDesign()
        {
            InitializeComponent();
            CardGuide = "";
            // The grid reports edits through this handler; only edits keyed "Txt" are pushed back
            // to a control.
            propertiesGrid.PropertyChanged += new RowEventHandler(PropertiesGrid_PropertyChanged);
        }

        private void PropertiesGrid_PropertyChanged(object c, RowEventArgs e)
        {
            // Edits apply only to the first selected control, which is cast to LabelControl, so
            // the selection must be a LabelControl or derived from it when the "Txt" row changes.
            if (designSurface.SelectedControls.Count > 0)
            {
                switch (e.Key)
                {
                    case "Txt":
                        ((LabelControl)designSurface.SelectedControls[0]).MainText =
                            Functions.CString(propertiesGrid[e.RowIndex]);
                        break;
                }
            }
        }

        /// <summary>
        /// A guide of destination control
        /// </summary>
        public string MyGuide
        {
            // Runs the TypeGuide query against the local file and returns the TypeGuide column of
            // the DesignCards row whose Guide equals CardGuide; LoadCard and SaveData treat a
            // zero-length result as a card with no stored layout.
            get
            {
                return (Functions.GetString(TypeGuide, DataAccessingType.LocalFile));
            }
        }

        /// <summary>
        /// Adds a control to the list of controls
        /// </summary>
        /// <param name="c">A reference Control</param>
        private void AddControlItem(Control c)
        {
            // Adds one combo entry per recognised Tag; the combo-to-surface index mapping, offset
            // by one for the card entry, holds only while every control on the surface falls into
            // one of these cases.
            switch (Convert.ToString(c.Tag))
            {
                case "LabelControl":
                    controlsCombo.Items.Add(c.Name + " : " + Translator.Term("Select "));
                    break;
                case "DataControl":
                    // Text, Number and Date produce the same caption; a DataControl of any other
                    // DataType adds no entry.
                    switch (((DataControl)c).DataType)
                    {
                        case DataType.Text:
                            controlsCombo.Items.Add(c.Name + " : " + Translator.Term("SelectType"));
                            break;
                        case DataType.Number:
                            controlsCombo.Items.Add(c.Name + " : " + Translator.Term("SelectType"));
                            break;
                        case DataType.Date:
                            controlsCombo.Items.Add(c.Name + " : " + Translator.Term("SelectType"));
                            break;
                    }
                    break;
                case "GridBox":
                    controlsCombo.Items.Add(c.Name + " : " + Translator.Term("SelectDataTable"));
                    break;
            }
        }

        #endregion

        #region controls

        private void AddTextBoxButton_Click(object c, EventArgs e)
        {
            // Names the new label after the next position, so with three controls already on the
            // surface the label is named "4".
            int number = designSurface.Controls.Count + 1;
            designSurface.AddLabel(number.ToString(), Color.Black, Color.White, 50, 50, 100, 100);
        }

        /// <summary>
        /// Each align button passes its edge to the surface, which acts on the current selection.
        /// </summary>
        private void AlignBottomButton_Click(object c, EventArgs e)
        {
            designSurface.AlignSelectedControls(AlignType.Bottom);
        }

        private void AlignLeftButton_Click(object c, EventArgs e)
        {
            designSurface.AlignSelectedControls(AlignType.Left);
        }

        private void AlignRightButton_Click(object c, EventArgs e)
        {
            designSurface.AlignSelectedControls(AlignType.Right);
        }

        private void AlignTopButton_Click(object c, EventArgs e)
        {
            designSurface.AlignSelectedControls(AlignType.Top);
        }

        private void DesignSurface_ControlAdded(object c, ControlEventArgs e)
        {
            // Any add or remove on the surface rebuilds the combo so its indices keep matching the
            // surface's control order.
            RefreshControlsList();
        }

        private void DesignSurface_ControlRemoved(object c, ControlEventArgs e)
        {
            RefreshControlsList();
        }

        private void DesignSurface_SelectedItemsChanged(object c, EventArgs e)
        {
            // Guarded so an empty selection leaves the combo unchanged; changing the combo's index
            // runs ControlsCombo_SelectedIndexChanged, which reselects on the surface and reloads
            // the grid.
            if (designSurface.SelectedControls.Count > 0)
                controlsCombo.SelectedIndex = designSurface.SelectedIndex;
        }

        private void ControlsCombo_SelectedIndexChanged(object c, EventArgs e)
        {
            // The surface is given the combo index first, then the grid is reloaded for the same
            // index.
            designSurface.SetSelected(controlsCombo.SelectedIndex);
            LoadSelectedProperties();
        }

        private void LoadSelectedProperties()
        {
            // Index n > 0 maps to designSurface.Controls[n - 1] because entry 0 is the card
            // caption added by RefreshControlsList; index 2, for example, loads the second
            // control. Index 0 shows the surface itself and -1 clears the grid.
            if (controlsCombo.SelectedIndex > 0)
            {
                propertiesGrid.LoadProperty(designSurface.Controls[controlsCombo.SelectedIndex - 1]);
                // Adds a search row with ID 28, the ID SaveControlProperties uses for a label's
                // MainText; the cast requires the selected control to be a LabelControl.
                propertiesGrid.AddSearchProperty("28", ProgramLanguage.Term("HostingID"), ((LabelControl)designSurface.Controls[controlsCombo.SelectedIndex - 1]).MainText, ICardType.AgentsCards);
            }
            else if (controlsCombo.SelectedIndex == 0)
                propertiesGrid.LoadProperty(designSurface);
            else
                propertiesGrid.LoadProperty((Control)null);
        }

        #endregion
        #region Main features
        /// <summary>
        /// Returns query text, not a key; CardGuide goes through SqlText so an apostrophe in it
        /// cannot end the literal. MyGuide executes this text.
        /// </summary>
        private string TypeGuide
        {
            get
            {
                return ("Select TypeGuide From DesignCards Where Guide='" + SqlText(CardGuide) + "'");
            }
        }
        public void ShowMe(System.Windows.Forms.Form Modl, string FrmGuide, string Txt)
        {
            // Language setup runs first; CardGuide and Text are then set before LoadCard because
            // MyGuide reads CardGuide and RefreshControlsList uses Text as the first combo entry.
            Voids.PrepareForLanguage(this);
            CardGuide = FrmGuide;
            Text = Txt;
            LoadCard();
            // ShowDialog blocks until the form closes, so the card is saved only through the Save
            // button while the form is open.
            ShowDialog(Modl);
        }

        /// <summary>
        /// Fills data of a Card Based on Its GUIDE & DataTypes
        /// </summary>
        private void LoadCard()
        {
            // An empty guide skips loading, but the combo is still rebuilt at the end, leaving
            // only the card entry.
            string guid = MyGuide;
            if (guid.Length > 0)
            {
                DataTable dt = Functions.GetTable(
                    "Select * From DesignCardDetails Where Guide='" + SqlText(guid) + "' Order by OrderNo",
                    DataAccessingType.LocalFile);
                int dataType = -1;
                foreach (DataRow dtr in dt.Rows)
                {
                    // ControlType picks the control kind and MyType is the detail key passed to
                    // LoadControlProperties; -1 is the card itself, 4 a label, and 0 to 2 data
                    // controls.
                    dataType = Convert.ToInt32(dtr["ControlType"]);
                    int myType = Convert.ToInt32(dtr["MyType"]);
                    switch (dataType)
                    {
                        case -1:
                            // The card row sizes the existing surface instead of creating a new
                            // control.
                            LoadControlProperties(designSurface, myType, dataType);
                            Functions.GetString(string.Format("Select Guide From Cols Where MyType = '{0}';", myType),
                                DataAccessingType.LocalFile);
                            break;
                        case 4:
                            LabelControl nc = new LabelControl();
                            LoadControlProperties(nc, myType, dataType);
                            nc.Name = dtr["Txt"].ToString();
                            designSurface.AddBox(nc);
                            break;
                        case 0:
                            DataControl sc = new DataControl(null);
                            LoadControlProperties(sc, myType, dataType);
                            sc.Name = dtr["Txt"].ToString();
                            // ControlType is parsed again and cast to DataType, so a row with
                            // ControlType 1 gets the DataType whose value is 1.
                            sc.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dtr["ControlType"].ToString());
                            designSurface.AddBox(sc);
                            break;
                        case 1:
                            DataControl dc = new DataControl(null);
                            LoadControlProperties(dc, myType, dataType);
                            dc.Name = dtr["Txt"].ToString();
                            dc.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dtr["ControlType"].ToString());
                            designSurface.AddBox(dc);
                            break;
                        case 2:
                            DataControl xc = new DataControl(null);
                            LoadControlProperties(xc, myType, dataType);
                            xc.Name = dtr["Txt"].ToString();
                            xc.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dtr["ControlType"].ToString());
                            designSurface.AddBox(xc);
                            break;
                    }
                }
            }
            // Runs whether or not anything was loaded, so entry 0 exists after every load.
            RefreshControlsList();
        }

        private void RefreshControlsList()
        {
            controlsCombo.Items.Clear();
            // Entry 0 is the form caption, standing for the card itself; each control then adds
            // its entry in surface order, which LoadSelectedProperties relies on.
            controlsCombo.Items.Add(this.Text);
            for (int i = 0; i < designSurface.Controls.Count; i++)
            {
                AddControlItem(designSurface.Controls[i]);
            }
        }

        /// <summary>
        /// Gets data of each items from dataBase
        /// </summary>
        /// <param name="c">Source Control</param>
        /// <param name="e">Reference MyCol</param>
        private void LoadControlProperties(Control c, int e, int f)
        {
            // Height and Width are read for every row, the card included. AutoHeight is read only
            // for the card row (f == -1) and is applied to the surface whatever c is; position,
            // text, colours, font and alignment are read only for placed controls (f > -1).
            LoadProperty(e, ref c, PropertyType.Height);
            LoadProperty(e, ref c, PropertyType.Width);
            if (f == -1)
                LoadProperty(e, ref c, PropertyType.AutoHeight);
            if (f > -1)
            {
                LoadProperty(e, ref c, PropertyType.Left);
                LoadProperty(e, ref c, PropertyType.Top);
                LoadProperty(e, ref c, PropertyType.Text);
                LoadProperty(e, ref c, PropertyType.BackColor);
                LoadProperty(e, ref c, PropertyType.ForeColor);
                LoadProperty(e, ref c, PropertyType.Font);
                LoadProperty(e, ref c, PropertyType.TextAlignment);
                if (f == 4)
                {
                    // For labels, the text comes from the detail row with GUID e and OrderNo 1,
                    // and replaces MainText only when that text is not empty.
                    string txt = 
                        Functions.GetString("Select Txt From DesignCardDetails Where GUID = " +
                        e + " And OrderNo = 1", DataAccessingType.LocalFile);
                    if (!Functions.NoText(txt))
                        ((LabelControl)c).MainText = txt;
                }
            }
            // Data-bound kinds 0, 1, 2 and 5 also take FieldSource and Format, matching the same
            // list of kinds in SaveControlProperties.
            if (f == 0 || f == 1 || f == 2 || f == 5)
            {
                LoadProperty(e, ref c, PropertyType.FieldSource);
                LoadProperty(e, ref c, PropertyType.Format);
            }
        }

        private void LoadProperty(int c, ref Control e, PropertyType f)
        {
            // Each call re-reads every detail row for GUID c and then filters by PropertyID, so
            // loading one control queries the table once per property. A missing property leaves
            // the control's current value unchanged.
            DataTable dt =
              Functions.GetTable("Select * From DesignCardDetails Where GUID = " + c,
              DataAccessingType.LocalFile);
            DataView dv = new DataView(dt);
            switch (f)
            {
                case PropertyType.AutoHeight:
                    dv.RowFilter = "PropertyID = 49";
                    if (dv.ToTable().Rows.Count > 0)
                        designSurface.AutoHight = Convert.ToBoolean(Dalratra.Classes.EnCoding.Val
                            (dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.Height:
                    dv.RowFilter = "PropertyID = 1";
                    if (dv.ToTable().Rows.Count > 0)
                        e.Height = (int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Width:
                    dv.RowFilter = "PropertyID = 2";
                    if (dv.ToTable().Rows.Count > 0)
                        e.Width = (int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.TextAlignment:
                    dv.RowFilter = "PropertyID = 17";
                    if (dv.ToTable().Rows.Count > 0)
                        ((LabelControl)e).TextAlign = (ContentAlignment)(int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Top:
                    dv.RowFilter = "PropertyID = 7";
                    if (dv.ToTable().Rows.Count > 0)
                        e.Top = (int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Format:
                    dv.RowFilter = "PropertyID = 12";
                    if (dv.ToTable().Rows.Count > 0)
                        ((DataControl)e).Format = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    break;
                case PropertyType.Left:
                    dv.RowFilter = "PropertyID = 3";
                    if (dv.ToTable().Rows.Count > 0)
                        e.Left = (int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.BackColor:
                    dv.RowFilter = "PropertyID = 4";
                    if (dv.ToTable().Rows.Count > 0)
                        e.BackColor = Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.ForeColor:
                    dv.RowFilter = "PropertyID = 5";
                    if (dv.ToTable().Rows.Count > 0)
                        e.ForeColor = Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.Text:
                    dv.RowFilter = "PropertyID = 0";
                    if (dv.ToTable().Rows.Count > 0)
                        e.Text = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    break;
                case PropertyType.FieldSource:
                    dv.RowFilter = "PropertyID = 10";
                    if (dv.ToTable().Rows.Count > 0)
                        ((DataControl)e).FieldSource = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    break;
                case PropertyType.Font:
                    dv.RowFilter = "PropertyID = 14";
                    // Font parts start from the control's current font and are replaced one by
                    // one; if only PropertyID 15 is stored, as 12, the name and style stay and the
                    // size becomes 12 points.
                    string fontName = e.Font.Name;
                    if (dv.ToTable().Rows.Count > 0)
                        fontName = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    dv.RowFilter = "PropertyID = 15";
                    float fontSize = e.Font.SizeInPoints;
                    if (dv.ToTable().Rows.Count > 0)
                        fontSize = (float)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"].ToString());
                    dv.RowFilter = "PropertyID = 16";
                    FontStyle fontStyle = e.Font.Style;
                    if (dv.ToTable().Rows.Count > 0)
                        fontStyle = (FontStyle)(int)Dalratra.Classes.EnCoding.Val(
                            dv.ToTable().Rows[0]["PropertyValue"].ToString());
                    // A new Font is built because a Font's name, size and style cannot be changed
                    // on an existing instance.
                    e.Font = new Font(fontName, fontSize, fontStyle);
                    break;
            }
        }

        /// <summary>
        /// Save Nodes Of a Report
        /// </summary>
        private void SaveCard(string c)
        {
            string guide = MyGuide;
            // Deletes every detail row of the card before re-inserting, so each save is a full
            // rewrite; the delete is keyed by MyGuide while new rows use the argument c.
            Functions.ExcuteThis("Delete * From DesignCardDetails Where Guide='" + SqlText(guide) + "'");
            // The surface is written first, as the card row with ControlType -1.
            SaveControl("Card", designSurface, -1, c);
            List<int> orderPos = new List<int>();
            for (int i = 0; i < designSurface.Controls.Count; i++)
                orderPos.Add(i);
            //Sort
            if (designSurface.Controls.Count > 1)
            {
                // Exchange sort on Top: for tops 30, 10, 20 the index list goes 0,1,2 to 1,0,2 to
                // 1,2,0, giving 10, 20, 30. Rows are then inserted top to bottom.
                for (int i = 0; i < orderPos.Count; i++)
                {
                    for (int i2 = i + 1; i2 < orderPos.Count; i2++)
                    {
                        if (designSurface.Controls[orderPos[i]].Top >
                            designSurface.Controls[orderPos[i2]].Top)
                        {
                            int tmp = orderPos[i];
                            orderPos[i] = orderPos[i2];
                            orderPos[i2] = tmp;
                        }
                    }
                }
            }
            //End Of Sort
            for (int i = 0; i < orderPos.Count; i++)
            {
                Control e = designSurface.Controls[orderPos[i]];
                int dataType = -1;
                // Tag decides the stored ControlType: labels 4, data controls their DataType
                // number, grids 10; any other Tag is saved as -1, the same value as the card row.
                switch (Convert.ToString(e.Tag))
                {
                    case "LabelControl":
                        dataType = 4;
                        break;
                    case "DataControl":
                        dataType = (int)((DataControl)e).DataType;
                        break;
                    case "GridBox":
                        dataType = 10;
                        break;
                }
                SaveControl(e.Name, e, dataType, c);
            }
        }

        private void SaveControl(string c, Control e, int f, string g)
        {
            // Inserts the header row with the card key g unquoted and the control name escaped by
            // SqlText.
            Functions.ExcuteThis("Insert Into DesignCardDetails(Guide,Txt,ControlType)values(" +
                g + ",'" + SqlText(c) + "'," + f + ")");
            // The new header's GUID is taken as Max(GUID), so this requires the just-inserted row
            // to have the largest GUID; all of the control's property rows are then keyed by it.
            SaveControlProperties((int)Functions.GetNumber("Select Max(GUID) From DesignCardDetails;", DataAccessingType.LocalFile), e, f);
        }

        private void SaveControlProperties(int c, Control e, int f)
        {
            // Common properties are written under the IDs LoadProperty filters on: 0 text, 1
            // height, 2 width, 3 left, 4 back colour, 5 fore colour, 7 top, and 14 to 16 for font
            // name, style and size.
            SaveProperty(c, "0", e.Text);
            SaveProperty(c, "4", e.BackColor.ToArgb().ToString());
            SaveProperty(c, "5", e.ForeColor.ToArgb().ToString());
            SaveProperty(c, "1", e.Height.ToString());
            SaveProperty(c, "2", e.Width.ToString());
            SaveProperty(c, "3", e.Left.ToString());
            SaveProperty(c, "7", e.Top.ToString());
            SaveProperty(c, "14", e.Font.Name);
            SaveProperty(c, "16", ((int)e.Font.Style).ToString());
            SaveProperty(c, "14", e.Font.Name);
            SaveProperty(c, "15", e.Font.SizeInPoints.ToString());
            // Text alignment (17) is written for types 0 to 9 through a LabelControl cast; the
            // card (-1) and grids (10) skip it.
            if (f > -1 && f < 10)
                SaveProperty(c, "17", ((int)((LabelControl)e).TextAlign).ToString());

            switch (f)
            {
                case 4:
                    // MainText goes under ID 28, and only when it has text.
                    if (!Functions.NoText(((LabelControl)e).MainText))
                        SaveProperty(c, "28", ((LabelControl)e).MainText);
                    break;
                case 0:
                case 1:
                case 2:
                case 5:
                    SaveProperty(c, "12", ((DataControl)e).Format);
                    SaveProperty(c, "10", ((DataControl)e).FieldSource);
                    break;
                case 10:
                    // Grids store their inner grid's name under ID 50, then one row per column
                    // with ClKey in Txt, PropertyID 2 and the column width as the value.
                    SaveProperty(c, "50", ((GridBox)e).MyGrid.Name);
                    foreach (Dalratra.Controls.Report.DesignCard.eColInfo a in ((GridBox)e).MyCols)
                    {
                        SaveColumn(c, a.ClKey, "2", a.ClWidth);
                    }
                    break;
            }
        }

        private void SaveProperty(int c, string e, string f)
        {
            // The value is escaped and quoted, while the ID and c are placed in the statement
            // unquoted, as numbers.
            Functions.ExcuteThis("Insert Into DesignCardDetails(Guide,PropertyID,PropertyValue)values(" +
                    c + "," + e + ",'" + SqlText(f) + "')");
        }

        private void SaveColumn(int c, string e, string f, double g)
        {
            // The width g is concatenated unquoted, so it is written with the current culture's
            // number formatting.
            Functions.ExcuteThis("Insert Into DesignCardDetails(Guide,Txt,PropertyID,PropertyValue) values(" +
                    c + ",'" + SqlText(e) + "','" + SqlText(f) + "'," + g + ")");
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal: it's
            // becomes it''s. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void SaveButton_Click(object c, EventArgs e)
        {
            SaveData();
        }

        private void SaveData()
        {
            string guid = MyGuide;
            // When a layout already exists, the card is rewritten under that guide.
            if (guid.Length > 0)
            {
                SaveCard(guid);
            }
            else
            {
                // TypeGuide is the query text, so FrmGuide is never empty. This branch therefore
                // always inserts a DesignCards row named after the caption with TypeGuide set to
                // CardGuide, then saves under whatever MyGuide returns afterwards.
                string FrmGuide = TypeGuide;
                if (FrmGuide.Length > 0)
                {
                    Functions.ExcuteThis("Insert Into DesignCards(Name,TypeGuide)values(" +
                        "'" + SqlText(Text) + "','" + SqlText(CardGuide) + "')");
                    SaveCard(MyGuide);
                }
            }

        }
        #endregion

        #region Huge

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a tool strip with Save and four align buttons sits above a split
        /// container. The container's fixed left panel holds the add button, controls combo and
        /// properties grid with its hint label, and its scrolling right panel holds the design
        /// surface. It also wires the event handlers the rest of the form depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSRestaurantDesign));
            splitContainer = new ObdavoSplitContainer();
            toolsGroup = new ObdavoButtonGroup();
            addTextBoxButton = new ObdavoButton();
            propertyHintLabel = new Elegant.Ui.Label();
            propertiesGrid = new ObdavoGridProperties();
            controlsCombo = new EnterComboData();
            itemsLabel = new ObdavoLabel();
            designSurface = new nUnderControl();
            toolStrip = new ObdavoToolStrip();
            saveButton = new ObdavoToolStripButton();
            toolStripSeparator = new ToolStripSeparator();
            alignTopButton = new ToolStripButton();
            alignBottomButton = new ToolStripButton();
            alignLeftButton = new ToolStripButton();
            alignRightButton = new ToolStripButton();
            obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            toolsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(propertiesGrid)).BeginInit();
            toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.obdavoPanel1.Controls.Add(this.splitContainer);
            this.obdavoPanel1.Controls.Add(this.toolStrip);
            this.obdavoPanel1.Size = new System.Drawing.Size(775, 471);

            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 44);
            this.splitContainer.Name = "splitContainer";

            this.splitContainer.Panel1.Controls.Add(this.toolsGroup);
            this.splitContainer.Panel1.Controls.Add(this.propertyHintLabel);
            this.splitContainer.Panel1.Controls.Add(this.propertiesGrid);
            this.splitContainer.Panel1.Controls.Add(this.controlsCombo);
            this.splitContainer.Panel1.Controls.Add(this.itemsLabel);
            this.splitContainer.Panel1Word = "";
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.designSurface);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(775, 427);

            this.splitContainer.SplitterDistance = 221;
            this.splitContainer.TabIndex = 1;

            this.toolsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            this.toolsGroup.Controls.Add(this.addTextBoxButton);
            this.toolsGroup.Id = "toolsGroup";
            this.toolsGroup.Location = new System.Drawing.Point(3, 31);
            this.toolsGroup.Name = "toolsGroup";

            this.toolsGroup.Size = new System.Drawing.Size(218, 217);

            this.toolsGroup.TabIndex = 5;

            this.addTextBoxButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.addTextBoxButton.Id = "addTextBoxButton";
            this.addTextBoxButton.Location = new System.Drawing.Point(0, 0);
            this.addTextBoxButton.MyCommand = "";
            this.addTextBoxButton.Name = "addTextBoxButton";

            this.addTextBoxButton.Size = new System.Drawing.Size(64, 63);

            this.addTextBoxButton.StartLocation = new System.Drawing.Point(0, 0);
            this.addTextBoxButton.TabIndex = 0;
            this.addTextBoxButton.Text = "Text Box";
            this.addTextBoxButton.Word = "Text Box";
            this.addTextBoxButton.Click += new System.EventHandler(AddTextBoxButton_Click);

            this.propertyHintLabel.AutoSize = false;
            this.propertyHintLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propertyHintLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.propertyHintLabel.Id = "propertyHintLabel";

            this.propertyHintLabel.Location = new System.Drawing.Point(0, 395);
            this.propertyHintLabel.Name = "propertyHintLabel";

            this.propertyHintLabel.Size = new System.Drawing.Size(221, 32);

            this.propertyHintLabel.TabIndex = 4;
            this.propertyHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.propertyHintLabel.UseMnemonic = false;

            this.propertiesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            this.propertiesGrid.AutoFillColumnSize = true;
            this.propertiesGrid.FieldsToFill = "";
            this.propertiesGrid.Font = new System.Drawing.Font("Arial", 8.5F);
            this.propertiesGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.Header.Height = 20;

            this.propertiesGrid.Location = new System.Drawing.Point(2, 275);
            this.propertiesGrid.MyLabel = this.propertyHintLabel;
            this.propertiesGrid.Name = "propertiesGrid";
            this.propertiesGrid.RecalcCol1 = false;
            this.propertiesGrid.RowHieght = 16;

            this.propertiesGrid.Size = new System.Drawing.Size(216, 115);

            this.propertiesGrid.TabIndex = 3;
            this.propertiesGrid.TextWord = "REplace";
            this.propertiesGrid.TreeCol = null;
            this.propertiesGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.UseProgramStyle = true;
            this.propertiesGrid.UseUltraColors = true;
            this.propertiesGrid.Word = "";

            this.controlsCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            this.controlsCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.controlsCombo.FormatInfo = null;
            this.controlsCombo.FormatString = "";
            this.controlsCombo.FormattingEnabled = false;
            this.controlsCombo.Id = "controlsCombo";
            this.controlsCombo.IsNeeded = false;
            this.controlsCombo.LabelText = "";
            this.controlsCombo.LoadFromTable = "";
            this.controlsCombo.Location = new System.Drawing.Point(10, 251);
            this.controlsCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.controlsCombo.Name = "controlsCombo";
            this.controlsCombo.SaveInField = "";

            this.controlsCombo.Size = new System.Drawing.Size(202, 21);
            this.controlsCombo.Sorted = false;

            this.controlsCombo.TabIndex = 2;
            this.controlsCombo.TermValueMember = "";
            this.controlsCombo.TextEditorWidth = 90;

            this.controlsCombo.ValueText = "";
            this.controlsCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            this.controlsCombo.Word = "";
            this.controlsCombo.SelectedIndexChanged += new System.EventHandler(ControlsCombo_SelectedIndexChanged);

            this.itemsLabel.AutoSize = false;
            this.itemsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsLabel.Id = "itemsLabel";

            this.itemsLabel.Location = new System.Drawing.Point(0, 0);
            this.itemsLabel.Name = "itemsLabel";

            this.itemsLabel.Size = new System.Drawing.Size(221, 28);

            this.itemsLabel.TabIndex = 1;
            this.itemsLabel.Text = "Items";
            this.itemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.itemsLabel.Word = "Items";

            this.designSurface.AllowResize = true;
            this.designSurface.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            this.designSurface.Location = new System.Drawing.Point(3, 3);
            this.designSurface.Name = "designSurface";

            this.designSurface.Size = new System.Drawing.Size(850, 425);

            this.designSurface.TabIndex = 0;
            this.designSurface.Text = "UnderControl";
            this.designSurface.ControlAdded += new ControlEventHandler(DesignSurface_ControlAdded);
            this.designSurface.SelectedItemsChanged += new System.EventHandler(DesignSurface_SelectedItemsChanged);
            this.designSurface.ControlRemoved += new ControlEventHandler(DesignSurface_ControlRemoved);

            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;

            this.toolStrip.Font = new System.Drawing.Font("Verdana", 9F);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;

            this.toolStrip.ImageScalingSize = new System.Drawing.Size(40, 40);

            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
					this.saveButton,
					this.toolStripSeparator,
					this.alignTopButton,
					this.alignBottomButton,
					this.alignLeftButton,
					this.alignRightButton});

            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";

            this.toolStrip.Size = new System.Drawing.Size(775, 44);

            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "Buttons";
            this.saveButton.AutoSize = false;
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("Yii9CLyPsiO.Image")));
            this.saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;

            this.saveButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.saveButton.Name = "saveButton";

            this.saveButton.Size = new System.Drawing.Size(41, 41);

            this.saveButton.Text = "Save";
            this.saveButton.Word = "Save";
            this.saveButton.Click += new System.EventHandler(SaveButton_Click);

            this.toolStripSeparator.Name = "toolStripSeparator";

            this.toolStripSeparator.Size = new System.Drawing.Size(6, 44);

            this.alignTopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.alignTopButton.Image = ((System.Drawing.Image)(resources.GetObject("ia39CGlJ5no.Image")));

            this.alignTopButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.alignTopButton.Name = "alignTopButton";

            this.alignTopButton.Size = new System.Drawing.Size(44, 41);

            this.alignTopButton.Click += new System.EventHandler(AlignTopButton_Click);

            this.alignBottomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.alignBottomButton.Image = ((System.Drawing.Image)(resources.GetObject("GCp9Ctwlgxt.Image")));

            this.alignBottomButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.alignBottomButton.Name = "alignBottomButton";

            this.alignBottomButton.Size = new System.Drawing.Size(44, 41);

            this.alignBottomButton.Click += new System.EventHandler(AlignBottomButton_Click);

            this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.alignLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("n5R9CKN6PSL.Image")));

            this.alignLeftButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.alignLeftButton.Name = "alignLeftButton";

            this.alignLeftButton.Size = new System.Drawing.Size(44, 41);

            this.alignLeftButton.Click += new System.EventHandler(AlignLeftButton_Click);

            this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.alignRightButton.Image = ((System.Drawing.Image)(resources.GetObject("K4i9C26KdmK.Image")));

            this.alignRightButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.alignRightButton.Name = "alignRightButton";

            this.alignRightButton.Size = new System.Drawing.Size(44, 41);

            this.alignRightButton.Click += new System.EventHandler(AlignRightButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(775, 471);

            this.Text = "DataEntry.Warehouses.POSItems.POSRestaurantDesign";
            this.Title = "DataEntry.Warehouses.POSItems.POSRestaurantDesign";

            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.toolsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ObdavoSplitContainer splitContainer;
        private ObdavoButtonGroup toolsGroup;
        private ObdavoButton addTextBoxButton;
        private Elegant.Ui.Label propertyHintLabel;
        private ObdavoGridProperties propertiesGrid;
        private EnterComboData controlsCombo;
        private ObdavoLabel itemsLabel;
        /// <summary>
        /// The editing canvas; the order of its Controls collection defines the combo indices, and
        /// after sorting by Top it defines the save order.
        /// </summary>
        private nUnderControl designSurface;
        private ObdavoToolStrip toolStrip;
        private ObdavoToolStripButton saveButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton alignTopButton;
        private ToolStripButton alignBottomButton;
        private ToolStripButton alignLeftButton;
        private ToolStripButton alignRightButton;
        #endregion
    }
}
