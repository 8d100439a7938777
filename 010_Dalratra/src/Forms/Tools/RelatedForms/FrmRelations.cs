/*
 * Shows, in a grouped grid, records from other tables that refer to a given card, and lets the
 * user open the selected one. ShowMe stores the card ID and table taken from the calling form.
 * FormWillBeLoad sets up the five columns and the grouping. FormLoaded then calls WorkOn, which
 * reads the relation list for the table, builds a lookup text for each related table through
 * Stringy, runs it, and adds one row per result tagged with an ICardType. Selecting a row with a
 * tag and a key enables BtnOpen, whose click passes that type and key to DatabaseVoids.RunCommand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.Tools.RelatedForms
{
    /// <summary>
    /// Built on XtrForm, so Errp, Word, FormLoaded, FormWillBeLoad and ShowMe(Frm) come from the
    /// base class.
    /// </summary>
    public class FrmRelations : XtrForm
    {
        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        xGrid iG1;
        iGCellStyle iGCellStyle2;
        iGColHdrStyle iGColHdrStyle1;
        iGCellStyle iGCellStyle1;
        XtrButton BtnOpen;
        XtrButton BtnClose;

        /// <summary>
        /// Filled by ShowMe(DataForm, string) from the calling form's Tag.
        /// </summary>
        string MyLinkedCardID = "";
        /// <summary>
        /// Card whose related records are listed; WorkOn embeds it in each lookup text with single
        /// quotes doubled.
        /// </summary>
        string MyCardID = "";
        string MyCardDate = "";
        /// <summary>
        /// Table number passed to Functions.GetRelationsForTable; it stays 1 unless
        /// ShowMe(DataForm, string) replaces it with the caller's MyTable.
        /// </summary>
        int MyTable = 1;

        // Each row: lookup key, display term, optional suffix (0 = none).
        static readonly int[,] TermTable =
        {
            {1152964, 30860, 0},
            {1152988, 30860, 0},
            {1153020, 59092, 0},
            {1153056, 59092, 0},
            {1153090, 59092, 90050},
            {1153126, 30860, 90050},
            {1153158, 30860, 0},
            {1153188, 111824, 0},
            {1153228, 180452, 0},
            {1153260, 361974, 0},
            {1153292, 361852, 0},
            {926064, 111824, 0},
            {1153334, 55058, 0},
            {1153366, 1155840, 0},
            {1153400, 253608, 0},
            {1153432, 440914, 0},
            {1153474, 12554, 139896},
            {1153504, 12554, 139896},
            {1153540, 12554, 930622},
            {1153576, 12554, 930656},
            {1153612, 12554, 930690},
            {1153648, 12554, 930724},
            {1153684, 12554, 930758},
            {1153720, 12554, 0},
            {1153742, 12554, 0},
            {1153764, 12554, 0},
            {754398, 12554, 0},
            {499742, 12554, 0},
            {1153800, 12554, 0},
            {1153830, 12554, 90050},
            {1153852, 12554, 90050},
            {1153876, 12554, 90050},
            {1153906, 12554, 90050},
            {1153928, 12554, 90050},
            {807234, 65976, 0},
            {1153964, 65976, 0},
            {1153998, 65976, 0},
            {1154038, 111824, 0},
            {1154074, 68888, 0},
            {1154136, 67638, 0},
            {1154200, 67766, 0},
            {1154266, 53950, 0},
            {1154308, 1155878, 0},
            {1154348, 69038, 0},
            {1154412, 36130, 0},
            {1154438, 55418, 0},
            {1154472, 68784, 0},
            {1154498, 54300, 0},
            {1154532, 54300, 0},
            {1154568, 54122, 0},
            {1154596, 54122, 0},
            {1154626, 1155910, 0},
            {1154654, 1155940, 0},
            {1154692, 648948, 0},
            {1154738, 55418, 0},
            {1154766, 54770, 0},
            {926112, 182854, 0},
            {1154804, 32698, 0},
            {759834, 32698, 0},
            {1154824, 32698, 0},
            {1154852, 32698, 0},
            {1154878, 32698, 0},
            {1154918, 32698, 90050},
            {1154958, 32698, 90050},
            {926194, 90058, 0},
            {1154984, 90058, 0},
            {1155004, 1155980, 0},
            {28184, 25644, 0},
            {1155032, 25644, 0},
            {1155054, 25644, 0},
            {926236, 645054, 0},
            {1155072, 55312, 0},
            {1155100, 55312, 90050},
            {1155130, 31742, 0},
            {1155154, 31742, 0},
            {1155172, 31742, 0},
            {1155202, 31742, 0},
            {1155228, 31742, 90050},
            {1155254, 31742, 90050},
            {859512, 1156010, 0},
            {1155280, 74226, 90050},
            {1155310, 74226, 0},
            {917298, 90058, 0},
            {751062, 90058, 0},
            {1155338, 33522, 0},
            {859906, 33522, 0},
            {1155364, 33522, 0},
            {1155382, 33522, 90050},
            {1155408, 149000, 0},
            {1155430, 149060, 0},
            {1155454, 53532, 0},
            {759816, 36596, 0},
            {1155486, 36596, 0},
            {1155506, 36596, 90050},
            {926144, 183012, 0},
            {1155526, 53282, 0},
            {759800, 36484, 0},
            {1155556, 36484, 0},
            {1155574, 36484, 90050},
            {926170, 1156032, 0},
            {1155592, 1156058, 0},
            {1155624, 1156058, 90050},
            {1155658, 79622, 0},
            {1155682, 187588, 0},
            {1155710, 187588, 0},
            {1155732, 187588, 0},
            {1155762, 187588, 90050},
            {156906, 7000, 0},
            {1155790, 173422, 0},
            {1155818, 272272, 0}
        };
        /// <summary>
        /// Maps the resolved string of each TermTable key (column 0) to its row index. It is static
        /// and null until the first Stringy call builds it, after which every instance reuses it.
        /// </summary>
        static Dictionary<string, int> TermIndex;

        /// <summary>
        /// Columns and rows are not created here; they come from the FormWillBeLoad and FormLoaded
        /// handlers wired in InitializeComponent.
        /// </summary>
        public FrmRelations()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every name, caption and text fragment in this form is fetched by numeric ID through this
        /// helper, so changing an ID changes the text used at that spot.
        /// </summary>
        static string Res(int Id)
        {
            return StringResources.StringTable.GetString2(Id);
        }

        /// <summary>
        /// Disposes the designer container before letting the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid and the two buttons. BtnOpen starts disabled until a usable row is
        /// selected, and BtnClose returns DialogResult.Cancel. The last step wires the load events
        /// that later fill the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.iG1 = new xGrid();
            this.iGCellStyle2 = new iGCellStyle(true);
            this.iGColHdrStyle1 = new iGColHdrStyle(true);
            this.iGCellStyle1 = new iGCellStyle(true);
            this.BtnOpen = new XtrButton();
            this.BtnClose = new XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iG1)).BeginInit();
            this.SuspendLayout();
            // 
            // iG1
            // 
            this.iG1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.iG1.BorderStyle = iGBorderStyle.Flat;
            this.iG1.DefaultCol.CellStyle = this.iGCellStyle2;
            this.iG1.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.iG1.ForeColor = SystemColors.WindowText;
            this.iG1.GroupBox.Visible = true;
            this.iG1.Header.Height = 19;
            this.iG1.Location = new Point(7, 7);
            this.iG1.Name = Res(3506);
            this.iG1.RowTextCol.CellStyle = this.iGCellStyle1;
            this.iG1.SelectionMode = iGSelectionMode.MultiExtended;
            this.iG1.Size = new Size(636, 299);
            this.iG1.TabIndex = 1;
            this.iG1.TreeCol = null;
            this.iG1.TreeLines.Color = SystemColors.WindowText;
            this.iG1.UseProgramStyle = true;
            this.iG1.WindowKey = "";
            this.iG1.Word = "";
            // 
            // BtnOpen
            // 
            this.BtnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOpen.Enabled = false;
            this.BtnOpen.Id = Res(1152714);
            this.BtnOpen.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnOpen.Location = new Point(417, 313);
            this.BtnOpen.MyCommand = FormCommand.None;
            this.BtnOpen.Name = Res(316826);
            this.BtnOpen.Size = new Size(107, 30);
            this.BtnOpen.TabIndex = 9;
            this.BtnOpen.Text = Res(316842);
            this.BtnOpen.Word = Res(316842);
            this.BtnOpen.Click += new EventHandler(this.BtnOpen_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Id = Res(1152790);
            this.BtnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnClose.Location = new Point(534, 313);
            this.BtnClose.MyCommand = FormCommand.CloseForm;
            this.BtnClose.Name = Res(19022);
            this.BtnClose.Size = new Size(107, 30);
            this.BtnClose.TabIndex = 10;
            this.BtnClose.Text = Res(1214);
            this.BtnClose.Word = Res(1214);
            // 
            // FrmRelations
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 352);
            this.Controls.Add(this.BtnOpen);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.iG1);
            this.Name = Res(1152866);
            this.Text = Res(21404);
            this.Word = Res(21404);
            this.FormLoaded += new EventHandler(this.FrmRelations_FormLoaded);
            this.FormWillBeLoad += new EventHandler(this.FrmRelations_FormWillBeLoad);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iG1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs after FormWillBeLoad, so the columns WorkOn writes into by key already exist.
        /// </summary>
        private void FrmRelations_FormLoaded(object sender, EventArgs e)
        {
            WorkOn();
            // Grouping is applied after all rows are added, using the group column registered in
            // FormWillBeLoad.
            iG1.Group();
            // Subscribed only after filling and grouping, so current-row changes made during those
            // steps do not reach the handler.
            iG1.CurRowChanged += new EventHandler(iG1_CurRowChanged);
        }

        /// <summary>
        /// Keeps BtnOpen in step with the selection: the button state changes only for rows whose
        /// Tag has text, and is then enabled exactly when the row Key has text. Rows with an empty
        /// tag leave the button as it was.
        /// </summary>
        private void iG1_CurRowChanged(object sender, EventArgs e)
        {
            if (iG1.CurRow != null)
            {
                if (!Functions.NoText(iG1.Rows[iG1.CurRow.Index].Tag))
                {
                    BtnOpen.Enabled = !Functions.NoText(iG1.CurRow.Key);
                }
            }
        }

        /// <summary>
        /// Creates the five grid columns whose keys WorkOn later uses to fill cells, so the keys
        /// here and there must stay identical.
        /// </summary>
        private void FrmRelations_FormWillBeLoad(object sender, EventArgs e)
        {
            iG1.Cols.Add(Res(1152894), Translator.Term(Res(1152910)), 150);
            iG1.Cols.Add(Res(43930), Translator.Term(Res(43930)), 150);
            iG1.Cols.Add(Res(15324), Translator.Term(Res(15324)), 150);
            iG1.Cols.Add(Res(13206), Translator.Term(Res(13206)), 150);
            // Only the fifth column gets a format string, applied to its cells through the
            // column's CellStyle.
            iG1.Cols.Add(Res(31618), Translator.Term(Res(31606)), 130).CellStyle.FormatString = Res(1152928);
            // Rows are grouped by the first column once FormLoaded calls iG1.Group().
            iG1.GroupObject.Add(Res(1152894));
            MyCardDate = DatabaseProperties.DateFormat;
        }

        /// <summary>
        /// Builds the lookup text for related table Tro around the value Val, and returns an empty
        /// string when Tro has no case. On the first call it builds TermIndex, and Dictionary.Add
        /// throws if two table keys resolve to the same string.
        /// </summary>
        string Stringy(int Tro, string Val)
        {
            string Strr = "";
            string OldValue = Val;
            // The index is built lazily and shared, so the table walk happens only once per
            // program run.
            if (TermIndex == null)
            {
                Dictionary<string, int> Index = new Dictionary<string, int>(TermTable.GetLength(0));
                for (int n = 0; n < TermTable.GetLength(0); n++)
                    Index.Add(Res(TermTable[n, 0]), n);
                TermIndex = Index;
            }
            int Row;
            // The lookup uses the upper-cased value, so index keys only match in their upper-case
            // form. When there is no match, Val keeps the raw value.
            if (TermIndex.TryGetValue(OldValue.ToUpper(), out Row))
            {
                // On a match the value is replaced by the translated term from column 1, and a
                // nonzero column 2 adds a resource suffix. For example, a row {k, t, 0} gives just
                // Term(Res(t)), while {k, t, s} gives Term(Res(t)) followed by Res(s).
                Val = ProgramLanguage.Term(Res(TermTable[Row, 1]));
                if (TermTable[Row, 2] != 0)
                    Val = string.Concat(Val, Res(TermTable[Row, 2]));
            }
            // Each case joins fixed resource fragments, sometimes translated terms, and Val. Some
            // cases end with Tro formatted by the Res(3008) format string, so the table number
            // becomes part of the text.
            switch (Tro)
            {
                case 2:
                    Strr = string.Concat(Res(1156092), Translator.Term(Res(346390)), Res(1156148), Val, Res(1156296), Tro.ToString(Res(3008)));
                    break;
                case 4:
                    Strr = string.Concat(Res(1156396), Translator.Term(Res(68612)), Res(1156452), Val, Res(1156558));
                    break;
                case 5:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(302464)), Res(1156692), Val, Res(1156796));
                    break;
                case 6:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(461698)), Res(1156888), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 7:
                    Strr = string.Concat(Res(1157076), Translator.Term(Res(233152)), Res(1157132), Val, Res(1157266), Tro.ToString(Res(3008)));
                    break;
                case 8:
                    Strr = string.Concat(Res(1157400), Translator.Term(Res(183398)), Res(1157456), Val, Res(1157594), Tro.ToString(Res(3008)));
                    break;
                case 9:
                    Strr = string.Concat(Res(1157694), Translator.Term(Res(593466)), Res(1157790), Translator.Term(Res(594018)), Res(1157826), Translator.Term(Res(592916)), Res(1157848), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 10: Strr = string.Concat(Res(1157934), Val, Res(1158102)); break;
                case 11:
                    Strr = string.Concat(Res(1158338), Translator.Term(Res(592436)), Res(1158394), Val, Res(1158514));
                    break;
                case 12:
                    Strr = string.Concat(Res(1158338), Translator.Term(Res(592436)), Res(1158618), Val, Res(1158808));
                    break;
                case 15:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(502798)), Res(1159020), Val, Res(1159096));
                    break;
                case 16:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(3274)), Res(1159188), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 20:
                    Strr = string.Concat(Res(1159264), Translator.Term(Res(257522)), Res(1159360), Translator.Term(Res(601690)), Res(1157826), Translator.Term(Res(78716)), Res(1159396), Val, Res(1159486), Tro.ToString(Res(3008)));
                    break;
                case 22: Strr = string.Concat(Res(1159588), Val, Res(1159760)); break;
                case 23: Strr = string.Concat(Res(1159588), Val, Res(1159996)); break;
                case 24: Strr = string.Concat(Res(1159588), Val, Res(1160340)); break;
                case 26:
                    Strr = string.Concat(Res(1160684), Translator.Term(Res(600014)), Res(1160780), Translator.Term(Res(1160816)), Res(1160852), Translator.Term(Res(420158)), Res(1159360), Translator.Term(Res(618106)), Res(1157790), Translator.Term(Res(61240)), Res(1157826), Translator.Term(Res(78716)), Res(1160888), Val, Res(1159486), Tro.ToString(Res(3008)));
                    break;
                case 27: Strr = string.Concat(Res(1160972), Val, Res(1161138)); break;
                case 28: Strr = string.Concat(Res(1160972), Val, Res(1161400)); break;
                case 29: Strr = string.Concat(Res(1160972), Val, Res(1161770)); break;
                case 38: Strr = string.Concat(Res(1157934), Val, Res(1162140)); break;
                case 49:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(183040)), Res(1162484), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 50:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(194678)), Res(1162590), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 51:
                    Strr = string.Concat(Res(1162694), Translator.Term(Res(70482)), Res(1162748), Translator.Term(Res(66344)), Res(1162780), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                // This case produces text only for one specific original value, compared in upper
                // case against Res(859512). Any other value leaves Strr empty.
                case 63:
                    if (OldValue.ToUpper() == Res(859512))
                        Strr = string.Concat(Res(1157076), Translator.Term(Res(233152)), Res(1157132), Val, Res(1162816));
                    break;
                case 68: Strr = string.Concat(Res(1157934), Val, Res(1163064)); break;
                case 71:
                    Strr = string.Concat(Res(1163514), Translator.Term(Res(502798)), Res(1163570), Val, Res(1163660));
                    break;
                case 75:
                    Strr = string.Concat(Res(1156650), Translator.Term(Res(300768)), Res(1163874), Val, Res(1156990), Tro.ToString(Res(3008)));
                    break;
                case 76:
                    Strr = string.Concat(Res(1163974), Translator.Term(Res(300768)), Res(1164030), Val, Res(1164158));
                    break;
                case 77:
                    Strr = string.Concat(Res(1164372), Translator.Term(Res(461698)), Res(1164428), Val, Res(1164558));
                    break;
                case 78:
                    Strr = string.Concat(Res(1164772), Translator.Term(Res(90012)), Res(1164828), Val, Res(1165004));
                    break;
                case 79:
                    Strr = string.Concat(Res(1164772), Translator.Term(Res(90012)), Res(1164828), Val, Res(1165110));
                    break;
                case 80:
                    Strr = string.Concat(Res(1164772), Translator.Term(Res(90012)), Res(1164828), Val, Res(1165324));
                    break;
                case 85:
                    Strr = string.Concat(Res(1165538), Translator.Term(Res(3328)), Res(1165594), Val, Res(1165794), Tro.ToString(Res(3008)));
                    break;
                case 86:
                    Strr = string.Concat(Res(1160684), Translator.Term(Res(600014)), Res(1160780), Translator.Term(Res(1160816)), Res(1160852), Translator.Term(Res(420158)), Res(1159360), Translator.Term(Res(618106)), Res(1157790), Translator.Term(Res(61240)), Res(1157826), Translator.Term(Res(78716)), Res(1160888), Val, Res(1165916));
                    break;
                case 93:
                    Strr = string.Concat(Res(1165538), Translator.Term(Res(3328)), Res(1165594), Val, Res(1166132));
                    break;
                case 96:
                    Strr = string.Concat(Res(1166368), Translator.Term(Res(603530)), Res(1166424), Val, Res(1166512));
                    break;
                case 98: Strr = string.Concat(Res(1166620), Val, Res(1166834)); break;
                case 99: Strr = string.Concat(Res(1166620), Val, Res(1167070)); break;
                // Unlisted table numbers return an empty string, and WorkOn then runs no lookup
                // for them.
                default: break;
            }
            return Strr;
        }

        /// <summary>
        /// Walks the relation rows for MyTable. For each one it builds text through Stringy,
        /// appends column values and the escaped card ID, passes the result to
        /// Functions.GetTBReader, and adds the returned records as grid rows.
        /// </summary>
        void WorkOn()
        {
            string ColName = "";
            TBReader RelationsR = Functions.GetRelationsForTable(MyTable);
            string ShowText = "";
            int TableID = 0;
            while (RelationsR.Read())
            {
                if (ColName.ToUpper() != RelationsR.GetString(Res(549742)))
                {
                    // The relation's table column is converted to a number with EnCoding.Val. That
                    // number chooses both the Stringy case and the ICardType below.
                    TableID = (int)EnCoding.Val(RelationsR.GetString(Res(549742)));
                    ShowText = Stringy(TableID, RelationsR.GetString(Res(1127222)));
                    if (ShowText.Length > 0)
                    {
                        // Doubling single quotes in MyCardID keeps a quote in the ID from ending a
                        // quoted literal in the text.
                        ShowText = string.Concat(ShowText, Res(18716), RelationsR.GetString(Res(549742)), Res(8414), RelationsR.GetString(Res(1127222)), Res(18708), MyCardID.Replace("'", "''"), Res(1378));
                    }
                }
                // Text of five characters or fewer is skipped, so table numbers for which Stringy
                // returns nothing run no lookup.
                if (ShowText.Length > 5)
                {
                    TBReader ReaderRelation = Functions.GetTBReader(ShowText, DataAccessingType.Reader);
                    // Table numbers missing from the switch keep ICardType.None, and their rows
                    // are still added with that tag.
                    ICardType ct = ICardType.None;
                    switch (TableID)
                    {
                        case 1: ct = ICardType.Currency; break;
                        case 2: ct = ICardType.ClosingAccounts; break;
                        case 4: ct = ICardType.AllAccounts; break;
                        case 5: ct = ICardType.CostCenters; break;
                        case 6:
                        case 77: ct = ICardType.ItemsGroups; break;
                        case 7:
                        case 63: ct = ICardType.Items; break;
                        case 8: ct = ICardType.Stores; break;
                        case 10:
                        case 38: ct = ICardType.EntryBonds; break;
                        case 11:
                        case 12: ct = ICardType.Entries; break;
                        case 15:
                        case 71: ct = ICardType.AssetsGroups; break;
                        case 16: ct = ICardType.AgentsCards; break;
                        case 22:
                        case 23:
                        case 24: ct = ICardType.EntryBills; break;
                        case 49: ct = ICardType.Projects; break;
                        case 50: ct = ICardType.Branches; break;
                        case 68: ct = ICardType.NormalBonds; break;
                        case 75:
                        case 76: ct = ICardType.DynamicAccounts; break;
                        case 78:
                        case 79:
                        case 80: ct = ICardType.MunefactureMethod; break;
                        case 85:
                        case 93: ct = ICardType.ArchiveCards; break;
                        default: break;
                    }
                    while (ReaderRelation.Read())
                    {
                        // Each record becomes one row: its Tag holds the card type, and its Key
                        // holds the value later passed to RunCommand by BtnOpen_Click.
                        iGRow iGR = iG1.Rows.Add();
                        iGR.Tag = ct;
                        iGR.Visible = true;
                        iGR.Key = ReaderRelation.GetString(Res(6330));
                        // Cells are filled by the same keys used when the columns were added, and
                        // each value is copied from the reader column with the same name.
                        iGR.Cells[Res(1152894)].Value = ReaderRelation[Res(1152894)];
                        iGR.Cells[Res(43930)].Value = ReaderRelation[Res(43930)];
                        iGR.Cells[Res(15324)].Value = ReaderRelation[Res(15324)];
                        iGR.Cells[Res(13206)].Value = ReaderRelation[Res(13206)];
                        iGR.Cells[Res(31618)].Value = ReaderRelation[Res(31618)];
                    }
                }
            }
        }

        /// <summary>
        /// Frm.Tag must not be null, since ToString is called on it. MyCardID and MyTable are set
        /// before ShowMe(Frm) because WorkOn reads them when the form loads.
        /// </summary>
        public void ShowMe(DataForm Frm,string CardID)
        {
            MyLinkedCardID = Frm.Tag.ToString();
            MyCardID = CardID;
            MyTable = Frm.MyTable;
            ShowMe(Frm);
        }

        /// <summary>
        /// Acts only when the current row carries an ICardType tag. Bond, entry and bill types get
        /// the trimmed key as the third argument with an empty second one, and all other types get
        /// it as the second argument.
        /// </summary>
        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (iG1.CurRow != null && iG1.Rows[iG1.CurRow.Index].Tag is ICardType)
            {
                ICardType f = (ICardType)iG1.Rows[iG1.CurRow.Index].Tag;
                switch (f)
                {
                    case ICardType.AllBonds:
                    case ICardType.EntryBonds:
                    case ICardType.NormalBonds:
                    case ICardType.Entries:
                    case ICardType.EntryBills: DatabaseVoids.RunCommand(f, "", iG1.CurRow.Key.Trim()); break;
                    default: DatabaseVoids.RunCommand(f, iG1.CurRow.Key.Trim(), ""); break;
                }
            }
        }
    }
}
