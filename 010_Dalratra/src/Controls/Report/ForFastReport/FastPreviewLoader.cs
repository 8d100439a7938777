/*
 * Builds a FastReport preview for a form or an iGrid and loads report templates into it.
 * LoadTemplate reads a stored template by numeric ID or by name, builds a one-table DataSet from
 * the grid through the lazily created FastReportTools, and hands both to the FastPreview control.
 * AddItem turns one layout row into a text, barcode or image control on the data band, with its
 * value taken from the grid (GetDSValue) or from the parent form (CrValue, GetImage). Values can
 * be SQL statements whose @ROWKEY and @RES(...) placeholders are replaced by quoted values before
 * they run. LoadStatments reads the page settings from property rows.
 */
using System;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;
using Dalratra.Controls.Report;
using Dalratra.Controls.EnterData;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Forms.Reports;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.Report.ForFastReport
{
    /// <summary>
    /// Permite la administracion y carga de formatos de reportes de FastReport para mostrarlos en el control FastPreview.
    /// </summary>
    public class FastPreviewLoader
    {
        private FastPreview FastPreview;
        /// <summary>
        /// Obtiene el control FastPreview que maneja este objeto.
        /// </summary>
        public FastPreview PreviewControl { get { return FastPreview; } }
        TBReader TBR;
        DataTable dtFields;
        /// <summary>
        /// Obtiene o establece el text para aplicar los filtros en la pre visualizacion del reporte.
        /// </summary>
        public string CurGridCondition = "";
        /// <summary>
        /// Page setup fields: LoadStatments fills PageSize, DefaultPaperSourse, PageMargins and
        /// LandScape from FormPassedStatements.
        /// </summary>
        int CurPageNumber = 0;
        StringAndObjectCollection FormPassedStatements = null;
        System.Drawing.Size PageSize = new System.Drawing.Size(0, 0);
        int DefaultPaperSourse = 0;
        SpMargins PageMargins = new SpMargins(0);
        bool LandScape = false;
        Form ParentForm;
        /// <summary>
        /// Obtiene el formulario padre.
        /// </summary>
        public Form MyForm { get { return ParentForm; } }
        /// <summary>
        /// Obtiene el tipo de formulario.
        /// </summary>
        public string FormType
        {
            get
            {
                // With no parent form the type is an empty string. A ListPreview maps to one of
                // two fixed codes, chosen by the IsPIROW database property. Any other form reports
                // its Name.
                if (ParentForm == null) return "";
                else if (ParentForm is ListPreview)
                {
                    if (DatabaseProperties.GeneralProperties.GetBoolean("IsPIROW")) return "PIROW";
                    else return "PIAC";
                }
                return ParentForm.Name;
            }
        }
        /// <summary>
        /// Se desencadena cuando el preview esta listo.
        /// </summary>
        public event EventHandler Ready;
        /// <summary>
        /// Report object that AddItem adds each generated control to, under the DataBand category.
        /// </summary>
        yFastClass fc = null;
        StringAndObjectCollection SourceCollection = null;
        /// <summary>
        /// Obtiene o establece si la fuete de datos es un control iGrid
        /// </summary>
        public bool SourceIsGrid = false;
        /// <summary>
        /// Obtiene o establece si los datos seran mostrados como texto no importa de que tipo sean
        /// </summary>
        public bool ForceAsText = false;
        /// <summary>
        /// Obtiene el grid fuente de los datos si la hay.
        /// </summary>
        iGrid GR = null;
        int CurrentRow = 0;
        /// <summary>
        /// Función para imprimir directamente un documento.
        /// </summary>
        /// <returns></returns>
        public bool PrintOut()
        {
            // With no preview control, printing is skipped and false is returned instead of the
            // control's own result.
            if (FastPreview == null) return false;
            return FastPreview.PrintOut();
        }
        private FastReportTools _RPTool = null;
        FastReportTools RPTool
        {
            get
            {
                // The tool is created on first use and then reused for every later template load.
                if (_RPTool == null)
                _RPTool = new FastReportTools();
                return _RPTool;
            }
        }
        /// <summary>
        /// Establece la variable FastPreview
        /// </summary>
        /// <param name="_fv"></param>
        /// <param name="_forForm"></param>
        public FastPreviewLoader(FastPreview _fv, Form _forForm)
        {
            this.FastPreview = _fv;
            this.ParentForm = _forForm;
            // The preview's Ready event is forwarded through this loader, so subscribers to Ready
            // get the preview as sender. The constructor therefore needs a non-null preview.
            this.FastPreview.Ready += new EventHandler(FastPreviewLoader_Ready);
        }
        /// <summary>
        /// Cargará un objeto iGrid como fuente de datos para la plantilla de reporte.
        /// </summary>
        /// <param name="Gv"></param>
        public void LoadSourceFromGrid(iGrid Gv)
        {
            // Switches AddItem and the value lookups to the grid path. Later lookups read cells of
            // Gv at CurrentRow.
            SourceIsGrid = true; 
            GR = Gv;
        }
        void FastPreviewLoader_Ready(object c, EventArgs e)
        {
            // Ready is raised only when something subscribed; otherwise the preview's event is
            // dropped.
            if ((object)Ready != null)
            Ready(c, e);
        }
        /// <summary>
        /// Carga una plantilla de reporte a partir de su ID
        /// </summary>
        /// <param name="tmpID"></param>
        public void LoadTemplate(string tmpID)
        {
            // A numeric ID selects by the ID column. Any other text selects by Name, with single
            // quotes doubled: the name O'Brien is queried as Name='O''Brien'.
            object val = Functions.GetObject("SELECT Template FROM FastTemplB WHERE " + (Functions.IsNumber(tmpID) ? "ID=" + tmpID : "Name='" + tmpID.Replace("'", "''") + "'"), DataAccessingType.Object);
            // When no template row is found, nothing is loaded and the preview keeps its current
            // content.
            if (val == null) return;
            byte[] bt = (byte[])val;
            DataSet DSTable = new DataSet();
            // The report data comes from the grid set by LoadSourceFromGrid, as one table added to
            // a fresh DataSet.
            DSTable.Tables.Add(RPTool.GetReportData(GR, ProgramLanguage.MainTerm(""), false));

            // The stored template bytes are decoded as UTF-8 text before being passed to the
            // preview.
            FastPreview.LoadSpecifiedTemplate(Encoding.UTF8.GetString(bt), DSTable, false);
            
        }
        /// <summary>
        /// Obtiene la información de sistema
        /// segun el parametro Tp, que define el tipo:
        /// 0 : nombre de usuaio actual
        /// otro valor : fecha y hora actual con el formato TFormat
        /// </summary>
        /// <param name="Tp"></param>
        /// <param name="TFormat"></param>
        /// <returns></returns>
        public string GetInformation(int Tp, string TFormat)
        {
            // Tp 0 gives the current user's name. Every other value formats the current local time
            // with TFormat, so "yyyy" yields only the year.
            switch (Tp)
            {
                case 0: return DatabaseProperties.CurrentUserName;
                default:
                    DateTime dt = DateTime.Now;
                    return dt.ToString(TFormat);
            }
        }
        string GetDataSourceValue(string c)
        {
            return Functions.CString(GetDSValue(c));
        }
        object GetDSValue(string c)
        {
            // Input containing @" is treated as an SQL statement for the current row. Any other
            // input is matched against grid column keys.
            c = c.Trim();
            string s = "";
            if (c.IndexOf("@\"") > -1)
            {
                // Only a leading @ is removed, so @"SELECT ..." and "SELECT ..." are handled the
                // same way.
                if (c.StartsWith("@")) c = c.Substring(1);
                // @ROWKEY becomes the current row key as a quoted SQL literal, with embedded
                // single quotes doubled.
                s = c.Replace("@ROWKEY", "'" + Functions.CString((object)GR.Rows[CurrentRow].Key).Replace("'", "''") + "'");
                int aa = 0;
                // Each pass replaces @RES(key) for one column, in column order, with that column's
                // cell value quoted. The loop stops once no @RES( remains or every column has been
                // tried. Placeholders naming no column key stay in the text.
                while (s.IndexOf("@RES(") > -1 && aa < GR.Cols.Count)
                {
                    s = s.Replace("@RES(" + Functions.CString((object)GR.Cols[aa].Key) + ")", "'" + Functions.CString(GR.Cells[CurrentRow, aa].Value).Replace("'", "''") + "'");
                    aa++;
                }
                if (GR.Tag is DataTable)
                {
                    DataTable dt = (DataTable)GR.Tag;
                    // DataTable column names are used only when the table has as many rows as the
                    // grid, so CurrentRow indexes both.
                    if (GR.Rows.Count == dt.Rows.Count)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            s = s.Replace("@RES(" + dc.ColumnName.Trim() + ")", "'" + Functions.CString(dt.Rows[CurrentRow][dc.ColumnName]).Replace("'", "''") + "'");
                        }
                    }
                }
                // The statement with its placeholders filled is run, and its result is returned as
                // a string.
                return Functions.GetString(s, DataAccessingType.CommandSQL);
            }
            else
            {
                // Column keys are trimmed before comparing, but the comparison is case-sensitive.
                for (int mc = 0; mc < GR.Cols.Count; mc++)
                {
                    string ss = Functions.CString((object)GR.Cols[mc].Key).Trim();
                    if (ss == c)
                    {
                        // A byte-array cell is returned as an image, which AddItem's image case
                        // checks for with "is Image".
                        if (GR.Cells[CurrentRow, mc].Value is byte[])
                            return Functions.CImage(GR.Cells[CurrentRow, mc].Value);
                        // A matched non-binary column yields the text @RES(tag), built from the
                        // column's Tag, not the cell value.
                        return "@RES(" + Functions.CString(GR.Cols[mc].Tag) + ")";
                    }
                }
                // No matching column gives an empty string.
                return s;
            }
        }
        string Inmage2Value(Image img)
        {
            // Empty images become an empty string. Others are converted to bytes and then to text
            // that can go into a FastReport Text property.
            if (Functions.NoText(img)) return "";
            return Functions.BytesToString(Functions.ImageToBytes(img, false));
        }
        /// <summary>
        /// Obtiene el valor del campo del formulario.
        /// </summary>
        /// <param name="CrName"></param>
        /// <param name="NullIsEmpty"></param>
        /// <returns></returns>
        public string CrValue(string CrName, bool NullIsEmpty)
        {
            // A leading @ is removed first, as in GetDSValue.
            if (CrName.StartsWith("@")) CrName = CrName.Substring(1);
            if (CrName.IndexOf("@RES(") > -1)
            {
                string result = StatementsTools.GetCommand(CrName, ParentForm, NullIsEmpty);
                // @RES(...) expressions are resolved against the parent form. A result that is a
                // SELECT statement is then executed, and its result is used.
                if (StatementsTools.IsSelectStatement(result)) result = Functions.GetString(result, DataAccessingType.CommandSQL);
                // A non-numeric result sets the shared ForceAsText flag. That flag stays as set
                // for the next items, until another @RES value resets it or a caller changes it.
                ForceAsText = !Functions.IsNumber(result);
                return result;
            }
            // Names without @RES( are read directly as a form value through
            // StatementsTools.GetCrValue.
            return Functions.CString(StatementsTools.GetCrValue(CrName, ParentForm, 0));
        }
        Image GetImage(string source)
        {
            if (Functions.NoText(source)) return null;
            else if (source.Trim().IndexOf("@\"") > -1)
            {
                source = StatementsTools.GetCommand(source, ParentForm);
                return Functions.GetImage(source);
            }
            else
            {
                // Any other source is a control reference. Only an EnterImageData control yields
                // an image; every other control, or none, gives null.
                Control ctrl = GetControlFrmString(source);
                if (ctrl is EnterImageData) return ((EnterImageData)ctrl).GetFileAsImage();
                else
                {
                    return null;
                }
            }
        }
        Control GetControlFrmString(string tgSource)
        {
            Control ctl = Functions.FindControl(tgSource, ParentForm);
            // A control is found by name first. Only if that fails is it found by the field it
            // saves into.
            if (ctl == null) ctl = Functions.FindControlBySaveInField(tgSource, ParentForm);
            return ctl;
        }
        void AddItem(DataRow dr, bool CanGrow)
        {
            yFastControl fastControl;
            int cType = Functions.CInt(dr["ControlType"]);
            // Layout properties are loaded by PID and control type. When none are found, the row
            // adds nothing.
            StringAndObjectCollection Properties = ControlsLibraries.GetPtoperties(Functions.CInt(dr["PID"]), cType, TBR);
            if (Properties != null)
            {
                Dalratra.Classes.Barcode.BarcodeLib.TYPE barC;
                if (Properties.GetInt("BarcodeType") > 0)
                {
                    // A positive BarcodeType makes a barcode object and turns off CanGrow,
                    // whatever the caller passed.
                    CanGrow = false;
                    fastControl = new yFastControl(FastControlObject.BarcodeObject);
                    barC = Functions.BarcodeType(Properties.GetInt("BarcodeType"));
                    fastControl["Typ"] = Functions.FirstLetterIsCapital(barC.ToString());
                    fastControl["TB2DChild"] = true;
                    fastControl["TBar"] = false;
                }
                else fastControl = new yFastControl(FastControlObject.TextObject);
                
                fastControl.Width = Properties.GetInt("Width");
                fastControl.Height = Properties.GetInt("Height");
                fastControl.Top = Properties.GetInt("Top");
                fastControl.Left = Properties.GetInt("Left");
                fastControl["CanGrow"] = CanGrow;
                string DataSourceType = Properties.GetString("PPE");
                string source = null;
                string FName = "";
                Image thisImg = null;
                ValueType valType = ValueType.Text;
                // PPE sets the value type: empty means text, text containing # means number, and
                // any other text means date.
                if (DataSourceType.Length > 0)
                {
                    if (DataSourceType.IndexOf("#") > -1) valType = ValueType.Number;
                    else valType = ValueType.Date;
                }
                switch (cType)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 5:
                    case 18:
                        FName = Properties.GetString("Statement");
                        // Field-like control types (0, 1, 2, 5, 18) read Statement from the grid
                        // when one is loaded. Otherwise they read it from the form, with
                        // NullIsEmpty true unless Statement is a SELECT.
                        if (SourceIsGrid) source = GetDataSourceValue(FName);
                        else source = CrValue(FName, !StatementsTools.IsSelectStatement(FName));
                        if (ForceAsText) valType = ValueType.Text;
                        break;
                    case 4:
                        source = Properties.GetString("Text");
                        break;
                    case 6:
                        // Type 6 uses the image stored in the row's DT2 column. Types 6 and 9
                        // leave the text null when no image is found.
                        valType = ValueType.Image;
                        thisImg = Functions.CImage(dr["DT2"]);
                        if (thisImg != null)
                            source = Inmage2Value(thisImg);
                        break;
                    case 7:
                        valType = ValueType.Text;
                        // For type 7, PPE is the date format passed to GetInformation, not a
                        // number pattern.
                        source = GetInformation(Properties.GetInt("InformationType"), Properties.GetString("PPE"));
                        break;
                    case 9:
                        valType = ValueType.Image;
                        // From a grid, the Statement lookup must return an Image. Other results,
                        // such as the @RES text, leave the image empty.
                        if (SourceIsGrid)
                        {
                            object v = GetDSValue(Properties.GetString("Statement"));
                            if (v is Image) thisImg = (Image)v;
                        }
                        else
                        {
                            thisImg = GetImage(Functions.IsEmpty(Properties.GetString("Statement"), "DT2"));
                        }
                        if (thisImg != null)
                            source = Inmage2Value(thisImg);
                        break;
                }
                int AlignmE = Properties.GetInt("Borders");
                string BS = "";

                // Borders is a bit set: 8 Bottom, 4 Left, 2 Right, 1 Top. For example, 13 = 8 + 4
                // + 1 gives "Bottom, Left, Top". Zero leaves Border.Lines unset.
                if (AlignmE > 0)
                {
                    if (AlignmE >= 8)
                    {
                        BS += "Bottom";
                        AlignmE = AlignmE - 8;
                    }
                    if (AlignmE >= 4)
                    {
                        if (BS != "") BS += ", ";
                        BS += "Left";
                        AlignmE = AlignmE - 4;
                    }
                    if (AlignmE >= 2)
                    {
                        if (BS != "") BS += ", ";
                        BS += "Right";
                        AlignmE = AlignmE - 2;
                    }
                    if (AlignmE >= 1)
                    {
                        if (BS != "") BS += ", ";
                        BS += "Top";
                    } 
                    fastControl["Border.Lines"] = BS;

                }
                AlignmE = Properties.GetInt("Alignment");

                // Alignment is cast directly to FastContentAlignment, so the stored number must
                // match that enum's values.
                fastControl.Alignment = (FastContentAlignment)AlignmE;
                fastControl["Text"] = source;
                fc.AddValue(FastCategoryObject.DataBand, fastControl);

            }
        }
        void LoadStatments(DataTable AData)
        {
            // Each row stores PropertyValue under its DataSource name. The page settings below
            // read from these entries.
            foreach (DataRow dr in AData.Rows)
                FormPassedStatements[Functions.CString(dr["DataSource"])] = dr["PropertyValue"];
            PageSize = new Size(
                FormPassedStatements.GetInt("Width"),
                FormPassedStatements.GetInt("Height"));
            DefaultPaperSourse = FormPassedStatements.GetInt("DefaultPaperSource");
            // Margins are ';'-separated. With four or more parts, such as "10;10;20;20", the first
            // four become separate margins.
            string[] TMarg = FormPassedStatements.GetString("Margins").Split(new char[] { ';' });
            if (TMarg.Length > 3)
            {
                PageMargins = new SpMargins((int)EnCoding.Val(TMarg[0]), (int)EnCoding.Val(TMarg[1]), (int)EnCoding.Val(TMarg[2]), (int)EnCoding.Val(TMarg[3]));
            }
            else
            {
                // With fewer than four parts, only the first value is used, through the
                // single-value SpMargins constructor.
                PageMargins = new SpMargins((int)EnCoding.Val(TMarg[0]));
            }
            LandScape = FormPassedStatements.GetBoolean("LandScape");
        }
    }
}
