// SaveValue(text, ...), Left(text, separator), ConvertToNullable, ImageFromColor, GetTag, GetParent, Text, ConcatSql; Decoder (hidden-string stand-in), ChkStr, CLng, String2Int, TextLength, ReplaceColor, SqlEqual, grid column keys; NumberToDateString, OfflineTableName, GetBoolean/GetString(string); Enc/Optized, the quoted SQL literal of a value; GetLong; SetObjectProperty (by name); the mission folders' Set/GetProjectValue; MtrxControl (shows/hides a group); the progress bar setters; the one-argument forms of GetTable, GetTBReader and GetNumber (read like GetImage(string) and GetDate(string), with
// DataAccessingType.Properties), and the character table that ToSQLSelect (Functions.SqlSelectAndColors.cs) sorts an equation's characters by.
using System;
using System.Data;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        // The VB-style comparison XtrGridTools.ImportBillItems calls (StrComp(text, "") == 0: the text is empty): -1, 0 or 1, ordinal.
        public static int StrComp(string a, string b)
        {
            return Math.Sign(string.CompareOrdinal(a, b));
        }

        // "Black gradual" printing (ObdavoDocumentPrinter.BlackGradual): a colour as its grey of the same brightness, keeping
        // its alpha; an image the same way, pixel by pixel, through a grey colour matrix.
        public static System.Drawing.Color ConvertColorToBlack(System.Drawing.Color color)
        {
            int l = (int)Math.Round(0.299 * color.R + 0.587 * color.G + 0.114 * color.B);
            return System.Drawing.Color.FromArgb(color.A, l, l, l);
        }

        public static System.Drawing.Bitmap GetBlackImage(System.Drawing.Bitmap image)
        {
            if (image == null) return null;
            var result = new System.Drawing.Bitmap(image.Width, image.Height);
            var matrix = new System.Drawing.Imaging.ColorMatrix(new float[][] {
                new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 } });
            using (var attributes = new System.Drawing.Imaging.ImageAttributes())
            using (var g = System.Drawing.Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height,
                    System.Drawing.GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        // A message given by its string-table id (ObdavoFontOptions: MsgBox(8908)): the id's text, shown as MsgBox shows text.
        public static void MsgBox(int Id)
        {
            MsgBox(global::StringTable.StringTable.GetString2(Id));
        }

        // The text the card designer shows for a border (ObdavoBorders.ValueString, the grid properties' Border row): the
        // names of the BorderLines sides the number holds ("None" for none).
        public static string BorderValueString(int Value)
        {
            return ((Dalratra.Controls.Report.DesignCard.BorderLines)Value).ToString();
        }

        public static DataTable GetTable(string Stmnt)
        {
            return GetTable(Stmnt, DataAccessingType.Properties);
        }

        public static TBReader GetTBReader(string Stmnt)
        {
            return GetTBReader(Stmnt, DataAccessingType.Properties);
        }

        public static double GetNumber(string SQLStatement)
        {
            return GetNumber(SQLStatement, DataAccessingType.Properties);
        }

        public static double GetNumber(string SQLStatement, int Timeout)
        {
            return GetNumber(SQLStatement, Timeout, DataAccessingType.Properties);
        }

        /// <summary>The value as a quoted SQL literal ('' for each '), as GetExportedDataOfDesign compares ValuesID with it.</summary>
        public static string Enc(string Value)
        {
            return "'" + (Value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>A key as the quoted SQL literal the WHERE clauses of DatabaseValues.PermissionsAndConditions compare with (like Enc).</summary>
        public static string Optized(object Value)
        {
            return Enc(CString(Value));
        }

        /// <summary>The statement's value as a whole number (GetNumber's reading).</summary>
        public static long GetLong(string SQLStatement)
        {
            return (long)GetNumber(SQLStatement);
        }

        /// <summary>CInt's long form (FrmContractsRB): 0 for null or empty text, else the value as a long.</summary>
        public static long CLng(object Nmb)
        {
            if (Nmb != null && CString(Nmb).Length > 0)
                return Convert.ToInt64(Nmb);
            return 0;
        }

        /// <summary>Sets the object's property (or field) of that name, as the forms' DefaultGuide or the info dialog's IsOpen.</summary>
        public static void SetObjectProperty(object Obj, string PropertyName, object Value)
        {
            if (Obj != null) CallMembers.SetValue(Obj, PropertyName, Value);
        }

        /// <summary>
        /// A mission folder's setting (DatabaseVoids' APIMissions and GroupPriceTimer folders): one file per name, holding the
        /// value's text; the folder is made when missing.
        /// </summary>
        public static void SetProjectValue(string Folder, string Name, string Value)
        {
            System.IO.Directory.CreateDirectory(Folder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(Folder, Name), Value ?? "");
        }

        /// <summary>The setting SetProjectValue wrote, or null when the folder or the name has none.</summary>
        public static object GetProjectValue(string Folder, string Name)
        {
            string f = System.IO.Path.Combine(Folder, Name);
            return System.IO.File.Exists(f) ? System.IO.File.ReadAllText(f) : null;
        }

        /// <summary>The part of the text before Separator (HrExtras keys its periods by it); the whole text when it has none.</summary>
        public static string Left(string Text, string Separator)
        {
            Text = Text ?? "";
            int i = string.IsNullOrEmpty(Separator) ? -1 : Text.IndexOf(Separator, StringComparison.Ordinal);
            return i < 0 ? Text : Text.Substring(0, i);
        }

        /// <summary>The value as T, or null for null and DBNull.</summary>
        public static T? ConvertToNullable<T>(object Value) where T : struct
        {
            if (Value == null || Value is DBNull) return null;
            if (Value is T) return (T)Value;
            return (T)Convert.ChangeType(Value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A Width x Height picture filled with the colour (the colour picker's "more colours" button).</summary>
        public static System.Drawing.Image ImageFromColor(System.Drawing.Color Clr, int Width, int Height)
        {
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(Width, Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b)) g.Clear(Clr);
            return b;
        }

        public static object GetTag(System.Windows.Forms.Control Cr)
        {
            return Cr == null ? null : Cr.Tag;
        }

        public static System.Windows.Forms.Control GetParent(System.Windows.Forms.Control Cr)
        {
            return Cr == null ? null : Cr.Parent;
        }

        /// <summary>True when the value holds text (the opposite of NoText).</summary>
        public static bool Text(object Value)
        {
            return !NoText(Value);
        }

        /// <summary>The keyword and the condition joined with blanks (" WHERE " + condition).</summary>
        public static string ConcatSql(string Keyword, string Condition)
        {
            return " " + Keyword + " " + Condition;
        }

        /// <summary>
        /// SaveValue's text form (DatabaseVoids.ImportXmlTable saves a label's ValueBooleanType so): the same UPDATE of the numbered dynamic
        /// form table, the text passed as a parameter.
        /// </summary>
        public static void SaveValue(string Vlu, int Tbl, string Fld, string UpdateCndt)
        {
            if (UpdateCndt.Length > 0)
                UpdateCndt = "WHERE " + UpdateCndt;
            System.Data.SqlClient.SqlCommand Cm = new System.Data.SqlClient.SqlCommand("UPDATE [DynmcFrmDataTbl" + Tbl.ToString() + "] SET [" + (Fld ?? "").Replace("]", "]]") + "] = @Vlu " + UpdateCndt, Statics.DataConnection);
            Cm.Parameters.AddWithValue("@Vlu", Vlu ?? "");
            Cm.ExecuteNonQuery();
        }

        /// <summary>Empties a group before it is filled again (the main window's contract buttons).</summary>
        public static void CleanPanel(System.Windows.Forms.Control.ControlCollection Controls)
        {
            Controls.Clear();
        }

        /// <summary>Shows or hides a group (the main window's custom groups are hidden when they hold no button).</summary>
        public static void MtrxControl(System.Windows.Forms.Control Cr, bool Visible)
        {
            Cr.Visible = Visible;
        }

        /// <summary>Sets the bar moving without an end (marquee) while the length of the work is unknown, or back to blocks.</summary>
        public static void SetProgressBarMarQuee(Elegant.Ui.ProgressBar Pb, bool On)
        {
            Pb.Style = On ? System.Windows.Forms.ProgressBarStyle.Marquee : System.Windows.Forms.ProgressBarStyle.Blocks;
        }

        public static void SetPrgbarValue(Elegant.Ui.ProgressBar Pb, int Value)
        {
            Pb.Value = Value;
        }

        public static void SetPrgbarMaximum(Elegant.Ui.ProgressBar Pb, int Maximum)
        {
            Pb.Maximum = Maximum;
        }

        /// <summary>A date number (GetDateValue's) as the text DateTimeToString writes (SpOfflineClass keeps both).</summary>
        public static string NumberToDateString(double Value)
        {
            return DateTimeToString(CDate(Value));
        }

        /// <summary>The name of the table that SpOfflineClass saves its values in; the code does not show it, so it holds its own name.</summary>
        public const string OfflineTableName = "OfflineTableName";

        public static bool GetBoolean(string Statement)
        {
            return GetBoolean(Statement, DataAccessingType.Properties);
        }

        public static string GetString(string SQLStatement)
        {
            return GetString(SQLStatement, DataAccessingType.Properties);
        }

        /// <summary>XtrGridTools.WriteValue's item-unit reads: the statement's [@1] and [@2] marks take the two values as SQL parameters
        /// (@1, @2) of one scalar read on the program's connection; the text of the first column, "" when nothing is read.</summary>
        public static string GetString(string SQLStatement, object Value1, object Value2, DataAccessingType vtp)
        {
            using (System.Data.SqlClient.SqlCommand DBCommand = new System.Data.SqlClient.SqlCommand(SQLStatement.Replace("[@1]", "@1").Replace("[@2]", "@2"), Statics.DataConnection))
            {
                DBCommand.Parameters.AddWithValue("@1", Value1 ?? DBNull.Value);
                if (SQLStatement.Contains("[@2]")) DBCommand.Parameters.AddWithValue("@2", Value2 ?? DBNull.Value);
                object Tx = DBCommand.ExecuteScalar();
                return Tx == null || Tx == DBNull.Value ? "" : Convert.ToString(Tx);
            }
        }

        public static object GetObject(string SQLStatement)
        {
            return GetObject(SQLStatement, DataAccessingType.Properties);
        }

        /// <summary>Hidden-string stand-in (like Statics.CryEncKey3Times): decodes nothing and hands the text back.</summary>
        public static string Decoder(string Text)
        {
            return Text;
        }

        /// <summary>The value as text, "" for null (ItemQuantityLimit keeps its item and store keys so).</summary>
        public static string ChkStr(object Value)
        {
            return CString(Value);
        }

        public static int String2Int(string Value)
        {
            return CInt(Value);
        }

        public static int TextLength(string Value)
        {
            return Value == null ? 0 : Value.Length;
        }

        /// <summary>
        /// The picture with the pixels inside Area given Clr (each keeps its own transparency); BackColorChanger recolours the
        /// strips of a button picture so.
        /// </summary>
        public static System.Drawing.Bitmap ReplaceColor(System.Drawing.Bitmap Img, System.Drawing.Color Clr, System.Drawing.Rectangle Area)
        {
            Area.Intersect(new System.Drawing.Rectangle(0, 0, Img.Width, Img.Height));
            for (int x = Area.Left; x < Area.Right; x++)
                for (int y = Area.Top; y < Area.Bottom; y++)
                    Img.SetPixel(x, y, System.Drawing.Color.FromArgb(Img.GetPixel(x, y).A, Clr.R, Clr.G, Clr.B));
            return Img;
        }

        /// <summary>"=" and the opening quote of the literal that the callers append, escaped, with Statics.Quote after it.</summary>
        public const string SqlEqual = "='";

        /// <summary>Column keys of the journal entry grid (FrmDailyEntries) and the forms guide; not shown in the code, so each holds its own name.</summary>
        public const string DbRate = "DbRate", DbDebit = "DbDebit", DbCredit = "DbCredit", MainTypeCol = "MainTypeCol";
        public const string DbDebLocal = "DbDebLocal";
        /// <summary>Column keys of the forms guide's group column by card type (FormsGuide); not shown in the code, so each holds its own name.</summary>
        public const string CostCenterField = "CostCenterField", ProjectNoField = "ProjectNoField", BranchNoField = "BranchNoField", ItemNoField = "ItemNoField", ParentCol = "ParentCol", GuideCodeCol = "GuideCodeCol";
        public const string DbCredLocal = "DbCredLocal";
        public const string DbCurrency = "DbCurrency";

        /// <summary>
        /// The characters that end a token of an equation like [Name]='Name' and [id]='id' (categories 0 to 10: blank, the
        /// comparison and arithmetic signs, brackets and the comma) and the quote that opens and closes a literal (category 11).
        /// </summary>
        private static readonly string[] charValuesDic = { " ", "=", "<", ">", "(", ")", "+", "-", "*", "/", ",", "'" };
        private static readonly int[] typesDic = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };

        /// <summary>The number of rows of the table; none for a missing table (AgentCardTools).</summary>
        public static int RowCount(DataTable Table)
        {
            return Table == null ? 0 : Table.Rows.Count;
        }

        /// <summary>How many characters the text holds apart from blanks (CustomizeTools: a custom format is set when it holds any).</summary>
        public static int IntAnyCar(string Value)
        {
            return (Value ?? "").Trim().Length;
        }

        /// <summary>A location saved as its text ("x, y" or "{X=x,Y=y}"): the first two whole numbers in it; none read as 0.</summary>
        public static System.Drawing.Point FindLocation(string Value)
        {
            System.Text.RegularExpressions.MatchCollection m = System.Text.RegularExpressions.Regex.Matches(Value ?? "", @"-?\d+");
            int x = m.Count > 0 ? int.Parse(m[0].Value) : 0;
            int y = m.Count > 1 ? int.Parse(m[1].Value) : 0;
            return new System.Drawing.Point(x, y);
        }

        /// <summary>The number as text in the given format (ExtraSplitTable shows a total with DatabaseProperties.ValuesFormat).</summary>
        public static string FormatValue(ref double Value, string Format)
        {
            return Value.ToString(Format);
        }

        /// <summary>The values as the value list of an INSERT: each a quoted SQL literal, joined by commas (RestaurantsTypesManagment).</summary>
        public static string GetStringArray(params object[] Values)
        {
            string[] parts = new string[Values.Length];
            for (int i = 0; i < Values.Length; i++) parts[i] = Optized(Values[i]);
            return string.Join(",", parts);
        }

        /// <summary>A stored flag as a bool; DBNull and null read as false (WithdrawalBond).</summary>
        public static bool ConvertDbValueToBool(object Value)
        {
            return Value != null && !(Value is DBNull) && CBoolean(Value);
        }

        /// <summary>
        /// A unit's name with the number of digits after the point that its key ends with ("Cmp.Tr.Speed2" gives
        /// "name (0.00)"), as PointOfSaleManagment lists the speed units; a key without a number leaves the name.
        /// </summary>
        public static string AddDigitToPointInName(string Name, string Key)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Key ?? "", @"\d+$");
            if (!m.Success) return Name;
            return Name + " (0." + new string('0', int.Parse(m.Value)) + ")";
        }

        /// <summary>A message under a key (the title, as BooleanMessege(Msg, MsgText) takes it) with its text; OK only.</summary>
        public static void MsgBox(string Msg, string MsgText)
        {
            if (!DatabaseProperties.ProgramMessages[Msg].Bool1) return;
            MsgBoxForm Fh = new MsgBoxForm();
            Voids.PrepareForLanguage(Fh);
            Fh.ShowMyMsg(IsEmpty(MsgText, Msg), MyMessageBoxStyle.OKOnly, NoText(MsgText));
        }

        /// <summary>A time control's value as a statement reads it (StatementsTools): yyyy-MM-dd HH:mm:ss, "" when empty.</summary>
        public static string GetDateTimeString(DateTime? Value)
        {
            return Value.HasValue ? Value.Value.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : "";
        }

        /// <summary>Column keys of the journal entry grid's sort (FrmDailyEntries); not shown in the code, so each holds its own name.</summary>
        public const string DbMonText = "DbMonText", DbBillNo = "DbBillNo", DbLSort = "DbLSort";

        /// <summary>
        /// Gives a control its face: a picture goes to the control's Image (FrmAutoSaveGrid hands its buttons
        /// ProgramResource.BtCancel/BtAccept), anything else to its Text.
        /// </summary>
        public static void SetControlText(System.Windows.Forms.Control Ctrl, object Value)
        {
            if (Value is System.Drawing.Image && Ctrl is Elegant.Ui.Button) ((Elegant.Ui.Button)Ctrl).Image = (System.Drawing.Image)Value;
            else if (Value is System.Drawing.Image && Ctrl is System.Windows.Forms.ButtonBase) ((System.Windows.Forms.ButtonBase)Ctrl).Image = (System.Drawing.Image)Value;
            else Ctrl.Text = CString(Value);
        }

        /// <summary>A new unique code (FinalReport saves a report template under it, as SpReports' quoted IndexID).</summary>
        public static Guid GetNewCode()
        {
            return Guid.NewGuid();
        }

        /// <summary>A button made ready: enabled, with its picture (FrmQuickPrint's cancel and print buttons).</summary>
        public static void MakeThiseEnable(System.Windows.Forms.Control Ctrl, System.Drawing.Image Img)
        {
            Ctrl.Enabled = true;
            SetControlText(Ctrl, Img);
        }

        /// <summary>The text without each of the given parts (a grid's caption without its "*" and its hint).</summary>
        public static string ClearText(string Text, params string[] Parts)
        {
            string r = Text ?? "";
            foreach (string p in Parts)
                if (!string.IsNullOrEmpty(p)) r = r.Replace(p, "");
            return r.Trim();
        }

        /// <summary>A new tab's name: the prefix and the counter, which moves on by one (CustomControls' add-tab button).</summary>
        public static string NewTabString(ref int Cntr, string Prefix)
        {
            return Prefix + (Cntr++).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // XtrDataDate.PrepareMe calls it for a date whose value comes from its equation; nothing shows what it marks: does nothing.
        public static void MayChanged(System.Windows.Forms.Control Ctrl)
        {
        }

        /// <summary>The colours a card's cell may take (ColorCell's list): first the empty one (Transparent), then the named colours.</summary>
        public static System.Drawing.Color[] AllowColors
        {
            get
            {
                var l = new System.Collections.Generic.List<System.Drawing.Color> { System.Drawing.Color.Transparent };
                foreach (System.Drawing.KnownColor k in Enum.GetValues(typeof(System.Drawing.KnownColor)))
                {
                    System.Drawing.Color c = System.Drawing.Color.FromKnownColor(k);
                    if (!c.IsSystemColor && k != System.Drawing.KnownColor.Transparent) l.Add(c);
                }
                return l.ToArray();
            }
        }

        // The group an imported administration data set goes to when none is given (DatabaseValues.InsertAdministrationData
        // writes it into every imported row and hands it back): a group no saved data uses yet, one past the highest.
        public static string GetStaticGroupDestination()
        {
            return CString(GetNumber("SELECT ISNULL(MAX(Group_Distination), 0) + 1 FROM A1_Programs_Data", DataAccessingType.Scalar));
        }

        /// <summary>
        /// FrmOptions.DialogHandlers's name/value form of InsertValues (the taxSystem and general file info rows): the items of ToArray come
        /// as field name, value, field name, value...; a last name without a value is left out. The values go as parameters.
        /// The number beside the table's name is kept unread: nothing shows what it adds (the other forms take it as the table).
        /// </summary>
        public static int InsertValues(int TBL, string Table, object[] FieldsAndValues)
        {
            System.Data.SqlClient.SqlCommand Cm = new System.Data.SqlClient.SqlCommand("", Statics.DataConnection);
            string Flds = "", Vls = "";
            for (int i = 0; i + 1 < FieldsAndValues.Length; i += 2)
            {
                Flds += (Flds.Length > 0 ? ", " : "") + "[" + CString(FieldsAndValues[i]).Replace("]", "]]") + "]";
                Vls += (Vls.Length > 0 ? ", " : "") + "@V" + i.ToString();
                Cm.Parameters.AddWithValue("@V" + i.ToString(), FieldsAndValues[i + 1] ?? DBNull.Value);
            }
            Cm.CommandText = "INSERT INTO " + Table + "(" + Flds + ") VALUES (" + Vls + ")";
            return Cm.ExecuteNonQuery();
        }

        /// <summary>The items as one array (FrmOptions.DialogHandlers hands InsertValues its field names and values so).</summary>
        public static object[] ToArray(params object[] Items)
        {
            return Items;
        }

        /// <summary>
        /// A text read as a date in the given format (FrmOptions.DialogHandlers's dd/MM/yyyy cells), for a parameter; a text that is not a date in
        /// that format stays as it is. The SQL date format it names (the third argument) is not needed for a parameter.
        /// </summary>
        public static object String_To_Date(string Text, string Format, string SqlFormat)
        {
            DateTime D;
            if (DateTime.TryParseExact(Text, Format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out D))
                return D;
            return Text;
        }

        // MonFunctions' rate box calls it with the value box and their ratio; the value box is already recalculated by its own
        // handler (NmbRate_ValueChanged1) and nothing shows what more it does, so it does nothing (README).
        public static void RecalcAuto(object control, double value)
        {
        }

        /// <summary>
        /// A prepared command with its values as parameters (FastCardPrint's FormFunctions.Set/Delete), run as ExcuteThis runs
        /// a statement: on the data connection, the rows touched given back.
        /// </summary>
        public static int ExcuteThis(System.Data.SqlClient.SqlCommand Cmd)
        {
            if (Cmd == null) return 0;
            if (Cmd.Connection == null) Cmd.Connection = Statics.DataConnection;
            ExcutingComplated = true;
            return Cmd.ExecuteNonQuery();
        }

        /// <summary>The value, read as a number, is greater than the limit (RelatedBillButtonLocker: a serial above 0).</summary>
        public static bool ValueCheckIsGreater(object Value, double Limit)
        {
            return CNumber(Value) > Limit;
        }

        /// <summary>
        /// SpDesignPrint's PAGETYPE/DEFAULTPAGETYPE rows: the page size becomes the size of the paper kind the number names,
        /// in hundredths of an inch as the printer gives it; a number that names no paper the printer has takes the given
        /// kind, and a kind without a size (Custom) leaves the page size as it was.
        /// </summary>
        public static void Set(ref System.Drawing.Size PageSize, int Kind, System.Drawing.Printing.PaperKind DefaultKind)
        {
            System.Drawing.Printing.PaperSize Found = null, Default = null;
            try
            {
                foreach (System.Drawing.Printing.PaperSize P in new System.Drawing.Printing.PrinterSettings().PaperSizes)
                {
                    if ((int)P.Kind == Kind && Found == null) Found = P;
                    if (P.Kind == DefaultKind && Default == null) Default = P;
                }
            }
            catch (Exception)
            {
                // no printer installed: no paper sizes to read
            }
            if (Found == null) Found = Default;
            if (Found != null && Found.Kind != System.Drawing.Printing.PaperKind.Custom)
                PageSize = new System.Drawing.Size(Found.Width, Found.Height);
        }
    }
}
