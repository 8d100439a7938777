/*
 * A property grid for a design card, showing one selected control's properties. Loading a control
 * or a list of controls stores the target, rebuilds the rows through ApplyDesignProperties and
 * hooks the control's focus events so the rows are rebuilt again later. Committed edits and
 * ellipsis clicks go to every selected control through ApplyCellProperty, but only the first call
 * gets the equation flag set to true. Moving the current cell shows a translated hint that is
 * looked up from the row's AuxValue key.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra;
using Dalratra.Controls;
using Dalratra.Classes;

#endregion

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties : ForProgram.EGrid
    {
        // Pairs of string table ids: property key, hint term shown for it.
        private static readonly int[,] HintStringIds =
        {
            { 195810, 1402588 },
            { 201896, 1402624 },
            { 201918, 1402692 },
            { 79472, 1402730 },
            { 30330, 1402760 },
            { 178062, 1402788 },
            { 177976, 1402898 },
            { 754084, 1403004 },
            { 202002, 1403030 },
            { 134762, 1403076 },
            { 1402364, 1403116 },
            { 61014, 1403168 },
            { 202066, 1403264 },
            { 202196, 1403384 },
            { 1402316, 1403478 },
            { 202408, 1403542 },
            { 202374, 1403618 },
            { 1402498, 1403694 },
            { 1402522, 1403762 },
            { 1402552, 1402552 }
        };

        /// <summary>
        /// With more than one control selected, the same edit is applied to each one in list order.
        /// Otherwise only targetControl gets it. The afterCommitEdit call runs in both cases, after
        /// every control has been updated.
        /// </summary>
        public void ObdavoGridProperties_AfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            bool lookBoxEquation = true;
            if (controls != null && controls.Count > 1)
            {
                foreach (Control Cr in controls)
                {
                    ApplyCellProperty(Cr, e.RowIndex, e.ColIndex, false, lookBoxEquation);
                    // Cleared after the first pass, so only the first control in the list receives
                    // true.
                    lookBoxEquation = false;
                }
            }
            else
                ApplyCellProperty(targetControl, e.RowIndex, e.ColIndex, false, lookBoxEquation);

            afterCommitEdit(sender, e);
        }

        /// <summary>
        /// Follows the same fan-out as the commit handler but passes true as the fourth argument
        /// and does not call afterCommitEdit.
        /// </summary>
        private void OnEllipsisButtonClick(object sender, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            bool lookEquationBox = true;
            if (controls != null && controls.Count > 1)
            {
                foreach (Control Cr in controls)
                {
                    ApplyCellProperty(Cr, e.RowIndex, e.ColIndex, true, lookEquationBox);
                    lookEquationBox = false;
                }
            }
            else
                ApplyCellProperty(targetControl, e.RowIndex, e.ColIndex, true, lookEquationBox);
        }

        /// <summary>
        /// Throws InvalidCastException if the current target is not an nUnderControl.
        /// </summary>
        private void UpdatePrintAllItems(int RowIndex)
        {
            ((nUnderControl)targetControl).PrintAllItems =  Functions.CBoolean(this[RowIndex]);
        }

        /// <summary>
        /// The cell's value is a RelatedObject whose Value1 is the card type and whose Value3 is
        /// the list of chosen options. If the dialog is confirmed, the new list is stored in both
        /// the cell's AuxValue and its Value.
        /// </summary>
        private void EditTypesForPrint(int RowIndex)
        {
            if (Functions.NoText(Cells[RowIndex, 1].Value)) 
                return;

            RelatedObject RObject = (RelatedObject)Cells[RowIndex, 1].Value;

            ICardType Function = (ICardType)RObject.Value1;
            List<string> Options;
            // An empty Value3 is replaced by a new empty list, so the dialog always receives a
            // list object.
            if (Functions.NoText(RObject.Value3))
                Options = new List<string>();
            else
                Options = (List<string>)RObject.Value3;

            BoolAndObject BO = (new Dalratra.Forms.Tools.RelatedForms.FrmTypesForPrint()).ShowMe(Function, Options);
            if (BO.BoolValue)
            {
                Options = (List<string>)BO.ObjectValue;
                RObject.Value3 = Options;
                Cells[RowIndex, 1].AuxValue = RObject;
                Cells[RowIndex, 1].Value = RObject;

                // Only the first item with the same ObjectType is replaced, and the loop returns
                // there. If no item matches, MyObjects is left unchanged.
                nUnderControl UnderControl = (nUnderControl)targetControl;
                for (int i = 0; i < UnderControl.MyObjects.Items.Count; i++)
                {
                    if (UnderControl.MyObjects.Items[i].ObjectType == RObject.ObjectType)
                    {
                        UnderControl.MyObjects.Items[i] = RObject;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The current source is read from a GridBox's DataSource or from a DataControl's
        /// FieldSource. An equation is built from it according to the type of the parent form, and
        /// the result is written back to the same property.
        /// </summary>
        private void ApplyCalculateEquation(int RowIndex)
        {
            string DS = "";
            if (targetControl is GridBox)
                DS = ((GridBox)targetControl).DataSource;
            else
                DS = ((DataControl)targetControl).FieldSource;

            string Equation = "";
            if (isRibbonForm)
                Equation = new GridProperties.BuildEquation().GetCalculate(DS,  (Forms.ObdavoRibbonForm) parentForm);
            else if (parentForm is Dalratra.Forms.DataEntry.Custumize.FrmReportLoader)
                Equation = new GridProperties.BuildEquation().GetCalculateForXtr(DS, (Dalratra.Forms.DataEntry.Custumize.FrmReportLoader)parentForm);
            else if (parentForm is Forms.XtrForm)
                Equation = new GridProperties.BuildEquation().GetCalculateForXtr(DS, (Forms.XtrForm)parentForm);

            string LCalc = Functions.DisplayCalcStatement(Equation, parentForm);

            // The readable form of the equation goes in Value for display, and the raw equation is
            // kept in AuxValue.
            Cells[RowIndex, "XtraLangCalculate"].Value = LCalc;
            Cells[RowIndex, "XtraLangCalculate"].AuxValue = Equation;

            if (targetControl is GridBox)
                ((GridBox)targetControl).DataSource = Equation;
            else
                ((DataControl)targetControl).FieldSource = Equation;

        }

        /// <summary>
        /// A numeric value becomes an int taken as packed ARGB: for example, -16777216 gives opaque
        /// black. Any non-numeric value gives Blue.
        /// </summary>
        private Color GetColorFromValue(object LColor)
        {
            if (Functions.IsNumber(LColor))
                return Color.FromArgb((int) EnCoding.Val(LColor));
            else
                return Color.Blue;
        }

        private string ToText(object LObject)
        {
            if (LObject != null)
                return LObject.ToString();
            else
                return "";
        }

        private void UpdateHintLabel(object sender, EventArgs e)
        {
            if (CurCell == null)
                return;

            // When the cursor sits on column 0 and a second column exists, the current cell itself
            // moves to column 1, because the key is read from there.
            if (CurCell.ColIndex == 0 && Cols.Count > 1)
                CurCell = Cells[CurCell.RowIndex, 1];

            if (CurCell.AuxValue == null)
                return;

            string Key = CurCell.AuxValue.ToString();
            if (Key == null)
                return;

            // Pairs are checked in table order and the first match wins. If no key matches, the
            // label keeps its previous text.
            for (int i = 0; i < HintStringIds.GetLength(0); i++)
            {
                if (Key == ResourceLookup.ResourceStrings.GetString2(HintStringIds[i, 0]))
                {
                    infoLabel.Text = Translator.Term(ResourceLookup.ResourceStrings.GetString2(HintStringIds[i, 1]));
                    return;
                }
            }
        }

        /// <summary>
        /// Adds the two calculation columns after whatever PrepareMe has set up, which is why
        /// PrepareThis calls PrepareMe first.
        /// </summary>
        private void SetupCells()
        {
            Cols.Add("XtraCalculate", Translator.Term("XtraCalculate"), 80);

            PrepareFCol(Cols["XtraCalculate"], true);

            Cols.Add("XtraLangCalculate", Translator.Term("XtraLangCalculate"), 110);

            DefaultRow.Height = 23;

            GridProperties.ColorCell.LoadColorCombo();
        }

        public void PrepareThis()
        {
            PrepareMe();
            SetupCells();
        }

        /// <summary>
        /// With the list cleared, later commits and ellipsis clicks go only to targetControl.
        /// </summary>
        public void ClearSelectedList()
        {
            controls = null;
        }

        /// <summary>
        /// Only the first control's properties are displayed. A null or empty list stores the list
        /// but leaves the rows and the target as they were.
        /// </summary>
        public void LoadProperty(List<Control> CrS)
        {
            controls = CrS;

            if (controls != null && controls.Count > 0)
                LoadProperty(controls[0]);

        }

        /// <summary>
        /// A null control still clears the rows and sets the target to null, but no rows are built.
        /// </summary>
        public void LoadProperty(Control Cr)
        {
            Rows.Clear();

            targetControl = Cr;

            if (targetControl != null)
            {
                ApplyDesignProperties();
                targetControl.GotFocus += new EventHandler(OnControlRefresh);
                targetControl.LostFocus += new EventHandler(Ctrl_LostFocus);
            }
        }

        private void Ctrl_LostFocus(object sender, EventArgs e)
        {
            // The flag keeps a LostFocus raised while the rows are rebuilding from starting a
            // second, nested rebuild.
            if (!isCommitting)
            {
                isCommitting = true;
                RefreshProperties();
                isCommitting = false;
            }
        }

        private void OnControlRefresh(object sender, EventArgs e)
        {
            RefreshProperties();
        }

        /// <summary>
        /// Rows are rebuilt from scratch rather than updated, so any cell edit that has not been
        /// committed is lost.
        /// </summary>
        private void RefreshProperties()
        {
            Rows.Clear();
            ApplyDesignProperties();
        }

        public string TextWord
        {
            get { return textValue; }
            set { textValue = value; }
        }

        private List<ChoiceValue> BuildLanguageChoices()
        {
            List<ChoiceValue> LVC = new List<ChoiceValue>();
            // Entry -1 is listed first, ahead of every language ID.
            LVC.Add(new ChoiceValue(Translator.Term("XtraLangAll"),-1));

            foreach (SpLanguage SP in ProgramLanguage.Items)
                LVC.Add(new ChoiceValue(SP.Name, SP.ID));

            return LVC;
        }

    }


}
