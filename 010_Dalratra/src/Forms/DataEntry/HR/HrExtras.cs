/*
 * Sets up two HR data-entry helpers and one small value type. ReportPeriodClass fills a period
 * combo with salary periods when the form loads. It then copies the selected period's from and to
 * dates into two date fields whenever the combo value changes or a record loads. DiscountsExtras
 * builds the columns of a discount grid. When a category option is set, it also writes discount
 * IDs read from tblSalaryDiscounts into the grid's I_CAT column, for new records and for loaded
 * ones.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// الفترة
    /// </summary>
    public class ReportPeriodClass
    {
        Form FRm;
        XtrDataCombo cmbPeriod;
        XtrDataDate DFDate, DTDate;
        
        /// <summary>
        /// One entry per salary period, keyed by the same Left cut of TM that GetOf applies to the
        /// combo value, so a selection can be mapped back to its dates.
        /// </summary>
        List<String2Date> Lst;
        /// <summary>
        /// الفترة
        /// </summary>
        public ReportPeriodClass(XtrDataCombo _cmb, Form _rpt, XtrDataDate _eDFDate, XtrDataDate _eDToDate)
        {
            DFDate = _eDFDate; DTDate = _eDToDate;
            cmbPeriod = _cmb;
            FRm = _rpt;
            // The combo is filled from the form's Load event, so it has no items until the form
            // loads.
            _rpt.Load += new EventHandler(Frm_Shown);
            _cmb.ValueChanged += new EventHandler(cmbPeriod_ValueChanged);
            cmbPeriod.ValueType = XtrComboValueType.ValueMember;
            cmbPeriod.ValueMemberType = XtrValueMemberType.String;
            Lst = new List<String2Date>();

        }
        String2Date GetOf()
        {
            // Takes the same "#>#" cut that was used to build the keys in Frm_Shown, then matches
            // it against those keys ignoring case.
            string V = Functions.Left(cmbPeriod.Value, "#>#");
            foreach (String2Date S in Lst)
            {
                if (NSys.EqualsNotCase(S.Text, V)) return S;
            }
            return default(String2Date);
        }
        private void cmbPeriod_ValueChanged(object sender, EventArgs e)
        {
            SetupPeriod();
        }
        private void SetupPeriod()
        {
            // With no rows, both date fields are locked. Otherwise they are unlocked and take the
            // period's dates, and a date with no value leaves its field as it was.
            if (cmbPeriod.RowsCount > 0)
            {
                DFDate.ReadOnly = DTDate.ReadOnly = false;
                String2Date s = GetOf();
                if (s.Value1.HasValue) DFDate.Value = s.Value1.Value;
                if (s.Value2.HasValue) DTDate.Value = s.Value2.Value;
                
            }
            else DFDate.ReadOnly = DTDate.ReadOnly = true;
        }
        private void Frm_Shown(object sender, EventArgs e)
        {
            // The first item is ALL with a null value, and no entry is added to Lst for it.
            cmbPeriod.AddItem(null, ProgramLanguage.ALL, null);
            yDataTable dt = HRStaticsTools.GetSalariesPeriods();
            foreach (yDataRow DR in dt.Rows)
            {
                cmbPeriod.AddItem(Functions.CString(DR["TM"]), Functions.CString(DR["SFT_DESC"]), null);
                // Each period row gives the combo value (TM), the display text (SFT_DESC) and
                // nullable start and end dates (T_FROM, T_TO).
                Lst.Add(new String2Date( Functions.Left(Functions.CString(DR["TM"]), "#>#"), Functions.ConvertToNullable<DateTime>(DR["T_FROM"]), Functions.ConvertToNullable<DateTime>(DR["T_TO"])));
            }
            cmbPeriod.IsNeeded = false;
            cmbPeriod.ComboIndex = 0;
            if (FRm is DataForm)
            {
                ((DataForm)FRm).SetPendingChange(false);
                ((DataForm)FRm).DataRecordLoaded += new EventHandler(YAmalia);
            }
        }

        private void YAmalia(object sender, EventArgs e)
        {
            SetupPeriod();
        }

    }

    /// <summary>
    /// ميزة الخصومات
    /// </summary>
    public class DiscountsExtras
    {
        /// <summary>
        /// Category GUID option; when it is empty, category-based prefilling of the grid is
        /// skipped.
        /// </summary>
        string AffCat;

        /// <summary>
        /// ثابت التأمينات
        /// </summary>
        public void PrepareForInsurance()
        {
            grd.Cols["I_CAT"].Text = ProgramLanguage.Term("التصنيف");
            XtrGridTools.AddScriptCol(grd, "S_ID", "", "", 125, false, HRStaticsTools.GetFunctions());
            grd.AddNumber("TMAT", "", false, "", "", DatabaseProperties.ValuesFormat);
            grd.AddDateColumn("FM_DA", "", 100, false, DatabaseProperties.DateFormat);
            grd.AddDateColumn("T_DA", "", 100, false, DatabaseProperties.DateFormat);
            // Replaces the SH.CAT value set in the constructor with the AVCAT option. Tb uses
            // whichever value is current the first time it is read.
            AffCat = DatabaseProperties.GetGuidOption("AVCAT");

        }
        /// <summary>
        /// ملييزة الخصومات
        /// </summary>
        public DiscountsExtras(XtrEnterDataGrid _tv, DataForm Frm)
        {
            AffCat = "";
            IData = null;
            AffCat = DatabaseProperties.GetGuidOption("SH.CAT");
            grd = _tv;
            //SearchCondition
            string s = "";
            // The category search column is limited to categories under AffCat only when that
            // option has text.
            if (!Functions.NoText(AffCat)) s = DatabaseValues.CategoriesCondition(AffCat, "3");
            grd.AddSearchColumn("I_CAT", "", false, ICardType.Category, 150, s);
            XtrGridTools.AddScriptCol(grd, "I_ID", "", "", 125, true, HRStaticsTools.GetFunctions());
            List<TowStringsValue> Lst = new List<TowStringsValue>();
            Lst.Add(new TowStringsValue(ProgramLanguage.Term("نسبة من الراتب الكلي"),"KR"));
            Lst.Add(new TowStringsValue(ProgramLanguage.Term("مبلغ ثابت"),"KST"));
            grd.AddComo("AM_TP", "", 100, Lst, true);
            grd.AddTextColumn("HI_CO");
            grd.AddSearchColumn("TMAT", "", false, ICardType.Currency);
            // Without the SH.CAT option, no record handlers are attached and the grid is never
            // prefilled.
            if (Functions.NoText(AffCat)) return;
            Frm.DataRecordNew += new EventHandler(Frm_DataRecordNew);
            Frm.DataRecordLoaded += new EventHandler(Frm_DataRecordLoaded);
        }

        void Frm_DataRecordLoaded(object sender, EventArgs e)
        {
            if (Tb != null)
            {
                int K;
                foreach (DataRow DR in Tb.Rows)
                {
                    // GetRow gives -1 for an ID already in the grid; otherwise it gives the first
                    // row with an empty I_CAT, so only missing IDs are added.
                    K = GetRow(Functions.CString(DR[0]));
                    if (K >= 0) grd["I_CAT", K] = DR[0];
                }
            }
        }

        DataTable IData;
        DataTable Tb
        {
            get
            {
                // The query runs at most once and its result is cached in IData; while AffCat is
                // empty, null is returned.
                if (IData == null && !Functions.NoText(AffCat)) IData = Functions.GetTBReader("SELECT I_ID FROM tblSalaryDiscounts WHERE I_ID IN " + DatabaseValues.CategoriesCondition(AffCat, "3"), DataAccessingType.GetTBReader).Data;
                return IData;
            }
        }
        int GetRow(string _ID)
        {
            if (IsExists(_ID)) return -1;
            for (int I = 0; I < grd.Rows.Count; I++)
            {
                if (Functions.NoText(grd["I_CAT", I])) return I;
            }
            return -1;
        }
        bool IsExists( string _ID)
        {
            _ID = _ID.Replace(" ", "");
            for (int I = 0; I < grd.Rows.Count; I++)
            {
                // The scan stops at the first empty I_CAT cell, so rows below it are not checked.
                // Spaces are removed and case is ignored, so "A B" matches "ab".
                if (Functions.NoText(grd["I_CAT", I])) return false;
                if (NSys.EqualsNotCase(Functions.CString( grd["I_CAT", I]).Replace(" ", ""), _ID)) return true;
            }
            return false;
        }

        void Frm_DataRecordNew(object sender, EventArgs e)
        {
            if (Functions.NoText(AffCat)) return;
            int I = 0;
            foreach (DataRow DR in Tb.Rows)
            {
                grd["I_CAT", I]=DR[0];
                I++;
            }
        }

        XtrEnterDataGrid grd;
    }

    /// <summary>
    /// Carries a RefinementRowType set through its constructor.
    /// </summary>
    public struct HrRowInfo
    {
        public RefinementRowType InfoType;

        public HrRowInfo(RefinementRowType _tp)
        {
            InfoType = _tp;
        }
    }
}
