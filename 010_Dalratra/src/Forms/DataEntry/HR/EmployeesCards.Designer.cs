using Dalratra.Classes;
using Elegant.Ui;
using System;
using System.Text;
using System.ComponentModel;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class EmployeesCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        #region Events

        private void Age_ValueChanged(object sender, EventArgs e)
        {
            if (primaryText.Text.Length > 0)
                if (primaryText.Text.IndexOf(StringTable.StringTable.GetString2(6458)) == -1)
                {
                    primaryText.Text += StringTable.StringTable.GetString2(6458);
                    primaryText.Select();
                    primaryText.SelectionStart = primaryText.Text.Length;
                    ShowError((Elegant.Ui.ControlBase)primaryText);
                }
                else if (primaryText.Text.EndsWith(StringTable.StringTable.GetString2(6458)))
                {
                    primaryText.Text += StringTable.StringTable.GetString2(4290618);
                }
                else if (primaryText.Text.IndexOf(StringTable.StringTable.GetString2(8414)) < 8)
                {
                    primaryText.Text += StringTable.StringTable.GetString2(4290644);
                }
        }

        private void LoadLookupDefault(object sender, EventArgs e)
        {
            agentCategorySearch.DefaultValue = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(846284));
        }

        private void HandleBlankEvent(object sender, EventArgs e)
        {
        }

        private static string QuoteSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        private bool ValidateBeforeSave()
        {
            bool r = true;
            if (agentAccountSearch.Value.Length > 0 && !DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(350834)))
            {
                if (CurrentGuide.Length > 0)
                {
                    if (Functions.GetNumber(StringTable.StringTable.GetString2(4279364) + QuoteSql(CurrentGuide) + StringTable.StringTable.GetString2(4279458) + QuoteSql(agentAccountSearch.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.Online) > 0.0)
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(4279494));
                        r = false;
                    }
                }
                else if (Functions.GetNumber(StringTable.StringTable.GetString2(4279614) + QuoteSql(agentAccountSearch.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.Online) > 0.0)
                {
                    Functions.MsgBox(StringTable.StringTable.GetString2(4279494));
                    r = false;
                }
            }
            return r;
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = !ValidateBeforeSave();
        }

        private void OnSaveClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = !ValidateBeforeSave();
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            InitializeExtraColumns();
        }

        private void OnPhotoRowChanged(object sender, EventArgs e)
        {
            if (documentsGrid.CurRow != null)
                imageData2.SetImage(Functions.AsImage(documentsGrid[StringTable.StringTable.GetString2(7304), documentsGrid.CurRow.Index]));
        }

        private void OnGuideChanged(object sender, EventArgs e)
        {
            ExecuteTreateLists(permissionsGrid.GetTotal(StringTable.StringTable.GetString2(8452)) > 0.0);
            LoadDetailRows();
            int day = (int)Functions.GetNumber(StringTable.StringTable.GetString2(4364644) + QuoteSql(CurrentGuide) + StringTable.StringTable.GetString2(1378), DataAccessingType.Cached);
            dateData3.Enabled = day == 0;
            System.DateTime? d = HRStaticsTools.GetLastExpiryDate(CurrentGuide);
            if (d != null)
                this.dateData5.Value = (System.DateTime)d;
            UpdateHoursTip();
        }

        private void ExecuteTreateLists(bool b)
        {
            jobSearch.Enabled = b;
            hoursNumber.Enabled = b;
            numberData3.Enabled = b;
            baseNumber.Enabled = b;
            leaveNumber.Enabled = b;
            numberData4.Enabled = b;
            dateData3.Enabled = b;
            dateData2.Enabled = b;
            discountsGrid.Enabled = b;
            checkBoxData7.Enabled = !b;
            checkBoxData8.Enabled = !b;
            checkBoxData4.Enabled = !b;
            checkBoxData3.Enabled = !b;
            checkBoxData2.Enabled = !b;
            checkBoxData5.Enabled = !b;
            checkBoxData6.Enabled = !b;
        }

        private void OnLookupLeave(object sender, EventArgs e)
        {
            ExecuteTreateLists(false);
            agentCategorySearch.Value = Functions.IsEmpty(agentCategorySearch.Value, agentCategorySearch.DefaultValue);
        }

        private void OnDepartmentChanged(object sender, EventArgs e)
        {
            LoadDetailRows();
        }

        private void LoadDetailRows()
        {
            if (Functions.NoText(searchData4.Value)) return;
            TBReader Tb = Functions.GetTBReader(StringTable.StringTable.GetString2(549324) + QuoteSql(searchData4.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.Online);
            while (Tb.Read() == true)
            {
                int Ind = FindRowIndex(Tb.GetString(StringTable.StringTable.GetString2(331056)));
                if (Ind > -1)
                    vacationGrid[StringTable.StringTable.GetString2(146580), Ind] = Tb[StringTable.StringTable.GetString2(331056)];
            }
        }

        private int FindRowIndex(string s)
        {
            if (RowExists(s))
                return -1;
            else
            {
                for (int i = 0; i < vacationGrid.Rows.Count; i++)
                {
                    if (Functions.NoText(vacationGrid[StringTable.StringTable.GetString2(146580), i]))
                        return i;
                }
                return -1;
            }
        }

        private bool RowExists(string s)
        {
            for (int i = 0; i < vacationGrid.Rows.Count; i++)
                if (Functions.IsEqualString(vacationGrid[StringTable.StringTable.GetString2(146580), i], s))
                        return true;
            return false;
        }
        private void OnDetailRowEvent(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
        {
        }

        private double SumAmounts()
        {
            double r = 0;
            for (int i = 0; i < discountsGrid.Rows.Count; i++)
            {
                if (Functions.IsNumber(discountsGrid[StringTable.StringTable.GetString2(8678), i]))
                {
                    r = r + Functions.CInt(discountsGrid[StringTable.StringTable.GetString2(8452), i]) * Functions.CNumber(discountsGrid[StringTable.StringTable.GetString2(8678), i]);
                }
            }
            return r;
        }
        private void OnAmountsChanged(object sender, EventArgs e)
        {
            UpdateHoursTip();
        }

        private void UpdateHoursTip()
        {
            ScreenTipData t = hoursNumber.ScreenTipData;
            double Nb = hoursNumber.Value + SumAmounts();
            t.Text = Nb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
