/*
 * Lets the user edit the column definitions of a card's query in a grid and returns them as a list
 * of rows. ShowMe opens a reader over the saved columns for the given card name, builds the type
 * choices for the card type, adds the grid columns and then shows the form as a dialog. When the
 * form loads, FrmEditCols_FormLoaded copies the saved rows from that reader into the grid, so
 * ShowMe must run before the form is shown. On acceptance, FrmEditCols_Accepted (wired in
 * InitializeComponent) rebuilds Data from the filled grid rows, and ShowMe returns Data once the
 * dialog call ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.Tools.RelatedForms
{
    /// <summary>
    /// نافذة تحرير أعمدة الاستعلام
    /// </summary>
    public class FrmEditCols : FormOKCancel
    {
        /// <summary>
        /// المتغير الذي يخزن البيانات التي سيعيدها النموذج
        /// </summary>
        BoolAnd5StringsInt Data = new BoolAnd5StringsInt();
        /// <summary>
        /// يقرأ الأعمدة المحفوظة للبطاقة
        /// </summary>
        TBReader DBL;

        
        /// <summary>
        /// تحرير أعمدة الاستعلام
        /// </summary>
        public FrmEditCols()
        {
            // Creates the grid and subscribes the Accepted handler; no grid columns exist yet,
            // because ShowMe adds them just before the dialog opens.
            InitializeComponent();
        }
        /// <summary>
        /// Show the column editor
        /// </summary>
        /// <param name="Tp">Sent Card Type</param>
        /// <param name="CardName">Table Name</param>
        /// <returns>Column Parameters</returns>
        public BoolAnd5StringsInt ShowMe(ICardType Tp, string CardName)
        {
            // Holds the entry read from DatabaseProperties.Structure, and is reused by both
            // card-type branches that append extra fields.
            object obj = null; ;
            // The reader name wraps CardName between two fixed words. A null CardName becomes
            // empty, and each single quote is doubled, so "a'b" becomes "a''b". DBL is read only
            // later, in FrmEditCols_FormLoaded, so it must be set here before the dialog is shown.
            DBL = Functions.GetTBReader(string.Concat("فلتر", (CardName ?? "").Replace("'", "''"), "نوع"), DataAccessingType.DataReaderFillsMemoryAndCloses);

            // Each TowStringsValue pairs a stored key with the text shown for it. This list feeds
            // the type column and every script column.
            List<TowStringsValue> comoi = new List<TowStringsValue>();
            // This first entry is added for every card type. Card types matched by no case below
            // keep only this entry, plus the one appended after the type column is built.
            comoi.Add(new TowStringsValue("مسیر", string.Concat("اسم", ProgramLanguage.Term("اسکریپت"), "فلتر")));
            // Only AttendanceTypes, NormalBonds, NormalBills and TransferWithEntry add their own
            // choices. Any other value skips the switch.
            switch (Tp)
            {
                case ICardType.AttendanceTypes:
                    comoi.Add(new TowStringsValue("اسم_عربی", ProgramLanguage.Term("عربی")));
                    comoi.Add(new TowStringsValue("اسم_کوردی", ProgramLanguage.Term("كوردى")));
                    comoi.Add(new TowStringsValue("اسم_روسی", ProgramLanguage.Term("روسی")));
                    comoi.Add(new TowStringsValue("اسم_انگلیسی", ProgramLanguage.Term("إنكليزي")));
                    comoi.Add(new TowStringsValue("اسم_آلمانی", ProgramLanguage.Term("آلمانی")));
                    comoi.Add(new TowStringsValue("اسم_فنلندی", ProgramLanguage.Term("فنلندی")));
                    comoi.Add(new TowStringsValue("اسم_فرانسی", ProgramLanguage.Term("فرانسی")));
                    comoi.Add(new TowStringsValue("اسم_صربی_صربستان", ProgramLanguage.Term("صربی")));
                    comoi.Add(new TowStringsValue("اسم_بلغاریا", ProgramLanguage.Term("بلغاریا")));
                    comoi.Add(new TowStringsValue("اسم_مجری", ProgramLanguage.Term("داكارت")));
                    comoi.Add(new TowStringsValue("اسم_رمانی", ProgramLanguage.Term("رمانی")));
                    comoi.Add(new TowStringsValue("اسم_اسپانیایی", ProgramLanguage.Term("اسپانیایی")));
                    comoi.Add(new TowStringsValue("اسم_ایتالیایی", ProgramLanguage.Term("ایتالیایی")));
                    comoi.Add(new TowStringsValue("اسم_كۆریایی", ProgramLanguage.Term("كۆریایی")));
                    comoi.Add(new TowStringsValue("اسم_لهستانی", ProgramLanguage.Term("لهستانی")));
                    comoi.Add(new TowStringsValue("اسم_ترکی", ProgramLanguage.Term("تركي")));
                    comoi.Add(new TowStringsValue("اسم_لغة_أخرى", ProgramLanguage.Term("لغة أخرى")));
                    break;
                case ICardType.NormalBonds:
                    comoi.Add(new TowStringsValue("حساب", ProgramLanguage.Term("ژ.كراوه")));
                    comoi.Add(new TowStringsValue("لەقەرز", ProgramLanguage.Term("مەدین")));
                    comoi.Add(new TowStringsValue("لەقەبز", ProgramLanguage.Term("دائن")));
                    comoi.Add(new TowStringsValue("دراو", ProgramLanguage.Term("دینار")));
                    comoi.Add(new TowStringsValue("دراو1", ProgramLanguage.Term($"$")));
                    comoi.Add(new TowStringsValue("نرخ", ProgramLanguage.Term("نرخ")));
                    comoi.Add(new TowStringsValue("نرخ1", ProgramLanguage.Term("سعر")));
                    comoi.Add(new TowStringsValue("اسم_انگلیسی", ProgramLanguage.Term("إنكليزي")));
                    comoi.Add(new TowStringsValue("فلتر", ProgramLanguage.Term("فلتر")));
                    comoi.Add(new TowStringsValue("حسابات", ProgramLanguage.Term("حسابات")));
                    comoi.Add(new TowStringsValue("اسم", ProgramLanguage.Term("د.الاسم")));
                    comoi.Add(new TowStringsValue("لەقەرزی_کۆ", ProgramLanguage.Term("د.المدین")));
                    comoi.Add(new TowStringsValue("لەقەبزی_کۆ", ProgramLanguage.Term("د.الدائن")));
                    comoi.Add(new TowStringsValue("ماوە", ProgramLanguage.Term("د.الرصيد")));
                    comoi.Add(new TowStringsValue("اسم_عربی", ProgramLanguage.Term("د.عربی")));
                    comoi.Add(new TowStringsValue("اسم_آلمانی", ProgramLanguage.Term("د.آلمانی")));
                    comoi.Add(new TowStringsValue("اسم_فنلندی", ProgramLanguage.Term("د.فنلندی")));
                    comoi.Add(new TowStringsValue("اسم_فرانسی", ProgramLanguage.Term("د.فرانسی")));
                    comoi.Add(new TowStringsValue("اسم_صربی_صربستان", ProgramLanguage.Term("د.صربی")));
                    comoi.Add(new TowStringsValue("اسم_بلغاریا", ProgramLanguage.Term("د.بلغاریا")));
                    comoi.Add(new TowStringsValue("ژمارە", ProgramLanguage.Term("رقم")));
                    comoi.Add(new TowStringsValue("پۆلی_جۆری_دۆکیۆمێنت", ProgramLanguage.Term("نوع فئة المستند")));
                    comoi.Add(new TowStringsValue("لەقەرزی_دینار", ProgramLanguage.Term("مدين دينار")));
                    comoi.Add(new TowStringsValue("لەقەبزی_دینار", ProgramLanguage.Term("دائن دينار")));
                    comoi.Add(new TowStringsValue("لەقەرزی_دۆلار", ProgramLanguage.Term("مدين دولار")));
                    comoi.Add(new TowStringsValue("لەقەبزی_دۆلار", ProgramLanguage.Term("دائن دولار")));
                    comoi.Add(new TowStringsValue("اسم_عربی", ProgramLanguage.Term("عربی")));
                    comoi.Add(new TowStringsValue("جۆر", ProgramLanguage.Term("نوع")));
                    comoi.Add(new TowStringsValue("ڕوونکردنەوە", ProgramLanguage.Term("شرح")));
                    // The entry at this index is used only when it is a FieldInfoCollection;
                    // otherwise no extra choices are added.
                    obj = DatabaseProperties.Structure[38];
                    if (obj is FieldInfoCollection)
                        foreach (TableFieldInfo tfi in (FieldInfoCollection)obj)
                        {
                            // Each structure field becomes a key wrapped as "اسم" + name + "فلتر".
                            // For a field named X, the key is "اسمXفلتر", and its label comes from
                            // Translator.Term of "ء" + X.
                            comoi.Add(new TowStringsValue(string.Concat("اسم", tfi.Name, "فلتر"), Translator.Term("ء" + tfi.Name)));
                        }
                    break;
                case ICardType.NormalBills:
                case ICardType.TransferWithEntry:
                    comoi.Add(new TowStringsValue("حساب", ProgramLanguage.Term("حساب")));
                    comoi.Add(new TowStringsValue("وەسڵ", ProgramLanguage.Term("وصل")));
                    comoi.Add(new TowStringsValue("بەروار", ProgramLanguage.Term("تاريخ")));
                    comoi.Add(new TowStringsValue("بەروار_نووسین", ProgramLanguage.Term("تاريخ_الكتابة")));
                    comoi.Add(new TowStringsValue("خەرجی_حسێبی", ProgramLanguage.Term("مصروفات_حسابية")));
                    comoi.Add(new TowStringsValue("جۆری_بەرنامە", ProgramLanguage.Term("نوع_البرنامج")));
                    comoi.Add(new TowStringsValue("بەڵگەنامە", ProgramLanguage.Term("مستند")));
                    comoi.Add(new TowStringsValue("لەقەرز", ProgramLanguage.Term("مدین")));
                    comoi.Add(new TowStringsValue("لەقەبز", ProgramLanguage.Term("دائن")));
                    comoi.Add(new TowStringsValue("دراو", ProgramLanguage.Term("دینار")));
                    comoi.Add(new TowStringsValue("دراو1", ProgramLanguage.Term($"دولار")));
                    comoi.Add(new TowStringsValue("تێبینی", ProgramLanguage.Term("ملاحظة")));
                    comoi.Add(new TowStringsValue("تێبینی1", ProgramLanguage.Term("ملاحظة1")));
                    comoi.Add(new TowStringsValue("قەرز", ProgramLanguage.Term("القرض")));
                    comoi.Add(new TowStringsValue("قەبز", ProgramLanguage.Term("الإيداع")));
                    comoi.Add(new TowStringsValue("قەرز_دراو", ProgramLanguage.Term("مدين عملة")));
                    comoi.Add(new TowStringsValue("قەبز_دراو", ProgramLanguage.Term("الائتمان عملة")));
                    comoi.Add(new TowStringsValue("اسم_آلمانی", ProgramLanguage.Term("حساب عملة")));
                    comoi.Add(new TowStringsValue("اسم_فنلندی", ProgramLanguage.Term($"حساب عملة1")));
                    comoi.Add(new TowStringsValue("اسم_فرانسی", ProgramLanguage.Term("عملة حساب الأموال")));
                    comoi.Add(new TowStringsValue("اسم_صربی_صربستان", ProgramLanguage.Term("عملة حساب الأموال عدد")));
                    comoi.Add(new TowStringsValue("اسم_بلغاریا", ProgramLanguage.Term("نرخ")));
                    comoi.Add(new TowStringsValue("اسم_انگلیسی", ProgramLanguage.Term("إنكليزي")));
                    comoi.Add(new TowStringsValue("ژمارەی_نرخ", ProgramLanguage.Term("عدد سعر")));
                    comoi.Add(new TowStringsValue("ژمارەی_پارەی_نرخ", ProgramLanguage.Term("عملة عدد السعر")));
                    comoi.Add(new TowStringsValue("درێژی_کات", ProgramLanguage.Term("مدة الوقت")));
                    comoi.Add(new TowStringsValue("خەرجی_خۆ", ProgramLanguage.Term("مصاريف نفسه")));
                    comoi.Add(new TowStringsValue("جێگا", ProgramLanguage.Term("مكان")));
                    comoi.Add(new TowStringsValue("ڕێژەی_داشکاندن", ProgramLanguage.Term("خصم النسبة المئوية")));
                    comoi.Add(new TowStringsValue("بڕی_داشکاندن", ProgramLanguage.Term("خصم المبلغ")));
                    comoi.Add(new TowStringsValue("جۆری_ڕێنماییکردن", ProgramLanguage.Term("مؤشر النوع")));
                    comoi.Add(new TowStringsValue("ڕێنماییکردن_تۆژ", ProgramLanguage.Term("مؤشر الغبار")));
                    comoi.Add(new TowStringsValue("بەروار_پەسەندکردن", ProgramLanguage.Term("الموافقة تاريخ")));
                    comoi.Add(new TowStringsValue("پەسەندکردن_تۆژ", ProgramLanguage.Term("الموافقة الغبار")));
                    comoi.Add(new TowStringsValue("فیش", ProgramLanguage.Term("فيش")));
                    comoi.Add(new TowStringsValue("فیش_دراو", ProgramLanguage.Term("عملة فيش")));
                    comoi.Add(new TowStringsValue("ژمارەی_فیش_دراو", ProgramLanguage.Term("عملة فيش العدد")));
                    comoi.Add(new TowStringsValue("ژمارەی_فیش", ProgramLanguage.Term("عدد فيش")));
                    comoi.Add(new TowStringsValue("شوێن", ProgramLanguage.Term("موقع")));
                    comoi.Add(new TowStringsValue("کاتژمێر", ProgramLanguage.Term("ساعة")));
                    comoi.Add(new TowStringsValue("پۆلی_جۆری_دۆکیۆمێنت", ProgramLanguage.Term("نوع فئة المستند")));
                    comoi.Add(new TowStringsValue("ڕێنماییکردن_ناوچە", ProgramLanguage.Term("توجيه المنطقة")));
                    comoi.Add(new TowStringsValue("ئەبات", ProgramLanguage.Term("طن")));
                    comoi.Add(new TowStringsValue("ژمارەی_ئایدی", ProgramLanguage.Term("عدد الهوية")));
                    comoi.Add(new TowStringsValue("فیش_دینار", ProgramLanguage.Term("فيش الدينار")));
                    // The same field-expansion step as the bonds case, but it reads a different
                    // index of DatabaseProperties.Structure.
                    obj = DatabaseProperties.Structure[23];
                    if (obj is FieldInfoCollection)
                        foreach (TableFieldInfo tfi in (FieldInfoCollection)obj)
                        {
                            comoi.Add(new TowStringsValue(string.Concat("اسم", tfi.Name, "فلتر"), Translator.Term("ء" + tfi.Name)));
                        }
                    break;
            }

            // The type column is built from the choices as they stand at this point, before the
            // next entry is appended.
            XtrGridTools.AddComo(GrdColsList, "نوع", "نوع", 125, comoi, false);

            // This entry is appended after the type column exists. The three script columns added
            // below receive the list with it included.
            comoi.Add(new TowStringsValue("n", ProgramLanguage.Term("ڕێکەوت")));
            XtrGridTools.AddScriptCol(GrdColsList, "اسکریپت", "اسکریپت", "", 225, true, comoi);

            // The grid columns are added in this order, and FrmEditCols_FormLoaded fills three of
            // them by position. Reordering these calls changes which cells those saved values land
            // in.
            GrdColsList.AddTextColumn("اسم", "اسم", 125, false);

            XtrGridTools.AddScriptCol(GrdColsList, "نیشاندان", "نیشاندان", "", 225, true, comoi);

            GrdColsList.AddBoolean("کۆکردنەوە", "کۆکردنەوە؟");
            GrdColsList.AddTextColumn("ڕیزبەندی", "ڕیزبەندی", 125, false);
            GrdColsList.AddTextColumn("لەسەر_راس", "لەسەر_راس", 125, false);

            XtrGridTools.AddScriptCol(GrdColsList, "(فهرمان", "درستكرن", "", 225, true, comoi);

            // Attached before the dialog opens so the saved rows are loaded into the grid once the
            // form has loaded.
            FormLoaded += FrmEditCols_FormLoaded;

            // Data is returned after this call. It holds the edited rows only if
            // FrmEditCols_Accepted ran. Otherwise it is the instance from the field initializer.
            ShowMeAsDialog();
            return Data;
        }
        /// <summary>
        /// Fills the grid from DBL, one grid row per saved row, using the reader's current row
        /// index as the grid row index.
        /// </summary>
        private void FrmEditCols_FormLoaded(object sender, EventArgs e)
        {
            GrdColsList.NewRecord();
            // Keeps at least one spare row after the saved ones. With 150 saved rows and 100 grid
            // rows, the row count becomes 151. With 3 saved rows, the 100 existing rows are kept.
            if (DBL.Count >= GrdColsList.Rows.Count)
                XtrGridTools.SetRowsCount(DBL.Count + 1, GrdColsList);
            // Each Read advances DBL, and CurrentRowIndex then selects the matching grid row, so
            // reader row k goes to grid row k.
            while (DBL.Read())
            {
                // The first three reader fields are copied by position into grid columns 1 to 3.
                // The remaining values are matched by column name.
                GrdColsList[1, DBL.CurrentRowIndex] = DBL[0];
                GrdColsList[2, DBL.CurrentRowIndex] = DBL[1];
                GrdColsList[3, DBL.CurrentRowIndex] = DBL[2];
                GrdColsList["نیشاندان", DBL.CurrentRowIndex] = DBL["نیشاندان"];
                GrdColsList["کۆکردنەوە", DBL.CurrentRowIndex] = DBL["کۆکردنەوە"];
                GrdColsList["ڕیزبەندی", DBL.CurrentRowIndex] = DBL["ڕیزبەندی"];
                GrdColsList["(فهرمان", DBL.CurrentRowIndex] = DBL["(فهرمان"];
                GrdColsList["لەسەر_راس", DBL.CurrentRowIndex] = DBL["لەسەر_راس"];
            }
        }

        /// <summary>
        /// Builds the dialog's result from the grid when the user accepts the form.
        /// </summary>
        void FrmEditCols_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A fresh result each time, so a second acceptance does not append to rows from an
            // earlier one. BoolValue set to true marks the result as accepted.
            Data = new BoolAnd5StringsInt();
            Data.List = new List<Strings5AndInt>();
            Data.BoolValue = true;
            // Walks every grid row, including the blank spare rows. The condition below drops
            // them.
            for (int i = 0; i < GrdColsList.Rows.Count; i++)
            {
                // A row is kept only if its type cell is filled and at least one other cell is
                // filled. A row with only a type, or only a script, is skipped.
                if (!Functions.NoText(GrdColsList["نوع", i]) &&
                    (!Functions.NoText(GrdColsList["اسکریپت", i]) ||
                    !Functions.NoText(GrdColsList["اسم", i]) ||
                    !Functions.NoText(GrdColsList["نیشاندان", i]) ||
                    !Functions.NoText(GrdColsList["کۆکردنەوە", i]) ||
                    !Functions.NoText(GrdColsList["ڕیزبەندی", i]) ||
                    !Functions.NoText(GrdColsList["لەسەر_راس", i]) ||
                    !Functions.NoText(GrdColsList["(فهرمان", i])))
                    Data.List.Add(new Strings5AndInt(GrdColsList.GetString(i, "نوع"), string.Concat("نوع", GrdColsList.GetString(i, "اسکریپت").Replace("نوع", "نوعنوع"), "نوع"), GrdColsList.GetValue(i, "اسم"), Functions.CString(GrdColsList["نیشاندان", i]).ToUpper(), Functions.CString(GrdColsList["ڕیزبەندی", i]).ToUpper(), Functions.CString(GrdColsList["(فهرمان", i]).ToUpper(), Functions.CString(GrdColsList["لەسەر_راس", i]).ToUpper(), GrdColsList.GetInt(i, "کۆکردنەوە")));
            }
        }

        /// <summary>
        /// إلغاء تخصيص الموارد التي تستخدم حالياً.
        /// </summary>
        /// <param name="disposing">القيمة الحقيقية لإلغاء تخصيص الموارد المدارة؛ بخلاف ذلك، القيمة false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose and only when it exists,
            // then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container checked by Dispose; it stays null unless assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// طريقة مطلوبة لدعم المصمم - لا تُعدل
        /// محتوى هذه الطريق باستخدام محرر التعليمات البرمجية.
        /// </summary>
        void InitializeComponent()
        {
            GrdColsList = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            menu = new iGCellStyle(true);
            pKHeaders = new iGColHdrStyle(true);
            alternate = new iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GrdColsList).BeginInit();
            SuspendLayout();
            // 
            // GrdColsList
            // 
            GrdColsList.AfectRowSaveEvent = false;
            GrdColsList.AllowAddRows = true;
            GrdColsList.AllowDeleteRows = true;
            GrdColsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GrdColsList.AutoLoadData = true;
            GrdColsList.AutoSaveData = true;
            GrdColsList.BackColor = System.Drawing.SystemColors.Control;
            GrdColsList.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            GrdColsList.ClearOnNew = true;
            GrdColsList.CurrencyField = "";
            GrdColsList.DefaultCol.CellStyle = menu;
            GrdColsList.DefaultCol.ColHdrStyle = pKHeaders;
            GrdColsList.ForeColor = System.Drawing.SystemColors.WindowText;
            GrdColsList.Header.Height = 20;
            GrdColsList.IsNeeded = true;
            GrdColsList.Location = new System.Drawing.Point(12, 12);
            GrdColsList.MainField = "";
            GrdColsList.MinRowsCount = 100;
            GrdColsList.Name = "dgv";
            GrdColsList.NeedToSetChange = true;
            GrdColsList.Redo = false;
            GrdColsList.UnDo = false;
            GrdColsList.RecordGuideField = "";
            GrdColsList.RowTextCol.CellStyle = alternate;
            GrdColsList.SaveinTable = "";
            GrdColsList.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            GrdColsList.SetLabel = false;
            GrdColsList.ShowNumbers = true;
            GrdColsList.Size = new Size(541, 308);
            GrdColsList.TabIndex = 3;
            GrdColsList.TotalsRow = null;
            GrdColsList.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            GrdColsList.UseProgramStyle = true;
            GrdColsList.WindowKey = "";
            GrdColsList.Word = "";
            // 
            // FrmEditCols
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(565, 370);
            Controls.Add(GrdColsList);
            Name = "FrmEditCols";
            Text = "تحرير الأعمدة";
            Word = "تحرير الأعمدة";
            Accepted += FrmEditCols_Accepted;
            Controls.SetChildIndex(GrdColsList, 0);
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)GrdColsList).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// The grid whose rows are the column definitions; ShowMe adds its columns at run time.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid GrdColsList;
        /// <summary>
        /// Default cell style for the grid columns.
        /// </summary>
        private iGCellStyle menu;
        /// <summary>
        /// Default column header style for the grid.
        /// </summary>
        private iGColHdrStyle pKHeaders;
        /// <summary>
        /// Cell style used for the grid's row text column.
        /// </summary>
        private iGCellStyle alternate;

        #endregion
    }
}
