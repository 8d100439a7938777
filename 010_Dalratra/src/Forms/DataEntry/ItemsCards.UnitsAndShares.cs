using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry
{
	public partial class ItemsCards : FormDataEntryDalratra
	{
        private void XtrDataNumber8_TextChanged(object c, EventArgs e)
        {
            // m_processingValues stops the derived-price assignments from re-entering this handler
            // or RecalculateUnitPrices through their own TextChanged events. InShowData keeps
            // values loaded from the record from being recalculated.
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            // A unit's price is only derived when its factor is positive, so existing prices for
            // an unused unit are left alone.
            if (YtdSW372Js.Value > 0) w7XSPcHI7s.Value = c8qSwpH0DM.Value * YtdSW372Js.Value;
            if (pXoSA1p9Lr.Value > 0) zpIVl1qk6s.Value = c8qSwpH0DM.Value * pXoSA1p9Lr.Value;
            m_processingValues = false;
        }


        private void XtrDataNumber10_TextChanged(object c, EventArgs e)
        {
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            if (YtdSW372Js.Value > 0) WLUS56K540.Value = D0US4aXBhb.Value * YtdSW372Js.Value;
            if (pXoSA1p9Lr.Value > 0) tO5Vo7U8Ii.Value = D0US4aXBhb.Value * pXoSA1p9Lr.Value;
            m_processingValues = false;
        }


        private void XtrDataNumber12_TextChanged(object c, EventArgs e)
        {
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            if (YtdSW372Js.Value > 0) QIVShg0QeJ.Value = FEMSV5qBGI.Value * YtdSW372Js.Value;
            if (pXoSA1p9Lr.Value > 0) pY9SznJJ9p.Value = FEMSV5qBGI.Value * pXoSA1p9Lr.Value;
            m_processingValues = false;
        }


        private void UpdateUnit2Needed()
        {
            // The unit-3 fields are required only when unit 2 is fully defined, meaning it has a
            // name and a positive factor.
            bool e = c7sS0QZtVm.Text.Trim().Length > 0 && YtdSW372Js.Value > 0;
            XGVSZmjoNX.IsNeeded = e;
            xkTS7vvc5V.IsNeeded = e;
            pXoSA1p9Lr.IsNeeded = e;
            YhPSTMTxoB.IsNeeded = e;

            // Unit 2's name and factor become required as soon as any unit-2 field has content, or
            // when the checkbox is ticked. They stay optional only when every field is empty and
            // the box is unchecked.
            bool c = !(c7sS0QZtVm.Text.Length <= 0 && YtdSW372Js.Value <= 0 && HAoSebGGv9.Text.Length <= 0) || j5qSBAGoXI.Checked;
            c7sS0QZtVm.IsNeeded = c;
            YtdSW372Js.IsNeeded = c;
        }


        private void UpdateUnit3Needed()
        {
            bool c = !(XGVSZmjoNX.Text.Length <= 0 && pXoSA1p9Lr.Value <= 0 && xkTS7vvc5V.Text.Length <= 0) || YhPSTMTxoB.Checked;
            XGVSZmjoNX.IsNeeded = c;
            pXoSA1p9Lr.IsNeeded = c;
        }


        private void RAtV9xqGrw_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
        }


        private void RecalculateUnitPrices()
        {
            // Unlike the per-price handlers, this writes all eight derived prices even when a
            // factor is zero, which sets that unit's prices to zero.
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            pYySSX8qe3.Value = eItSRaXCGv.Value * YtdSW372Js.Value;
            w7XSPcHI7s.Value = c8qSwpH0DM.Value * YtdSW372Js.Value;
            WLUS56K540.Value = D0US4aXBhb.Value * YtdSW372Js.Value;
            QIVShg0QeJ.Value = FEMSV5qBGI.Value * YtdSW372Js.Value;
            RAtV9xqGrw.Value = eItSRaXCGv.Value * pXoSA1p9Lr.Value;
            zpIVl1qk6s.Value = c8qSwpH0DM.Value * pXoSA1p9Lr.Value;
            tO5Vo7U8Ii.Value = D0US4aXBhb.Value * pXoSA1p9Lr.Value;
            pY9SznJJ9p.Value = FEMSV5qBGI.Value * pXoSA1p9Lr.Value;
            m_processingValues = false;
        }


        private void UpdateUnit1Needed()
        {
            bool e = ArMSUQPXcA.Text.Trim().Length > 0;
            c7sS0QZtVm.IsNeeded = e;
            j5qSBAGoXI.IsNeeded = e;
            HAoSebGGv9.IsNeeded = e;
            YtdSW372Js.IsNeeded = e;
        }


        private void ArMSUQPXcA_TextChanged(object c, EventArgs e)
        {
            UpdateUnit1Needed();
        }


        private void eItSRaXCGv_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
            RecalculateUnitPrices();
        }


        private void RecalculateUnitValues()
        {
            // There is no re-entrancy guard here, unlike RecalculateUnitPrices. The targets are
            // separate fields from the factors, so their changes do not feed back into this
            // method.
            if (InShowData) return;
            hV2V7I39Hg.Value = mb6VrbWxuh.Value * pXoSA1p9Lr.Value;
            LDxVR06W1W.Value = mb6VrbWxuh.Value * YtdSW372Js.Value;
            YEvVZF11y7.Value = X8wVUPBXIx.Value * pXoSA1p9Lr.Value;
            arJVhmgqcu.Value = X8wVUPBXIx.Value * YtdSW372Js.Value;
            hb54uj3hSE.Value = ldk4EnHRfb.Value * pXoSA1p9Lr.Value;
            nRF4n1goIF.Value = ldk4EnHRfb.Value * YtdSW372Js.Value;
            mncVdDSf0W.Value = yZSV0Q9VZ8.Value * pXoSA1p9Lr.Value;
            WftVTyu6BA.Value = yZSV0Q9VZ8.Value * YtdSW372Js.Value;
            RqCVAhxhZL.Value = yO9VByRdlW.Value * pXoSA1p9Lr.Value;
            fSaVWmmDLw.Value = yO9VByRdlW.Value * YtdSW372Js.Value;
        }


        private void XGVSZmjoNX_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
        }


        private void YtdSW372Js_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
            RecalculateUnitPrices();
        }


        private void pXoSA1p9Lr_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
        }


        private void BQQVFpJOdF_TextChanged(object c, EventArgs e)
        {
            UpdateUnit1Needed();
        }


        private void j5qSBAGoXI_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
        }


        private void ogNSMrsXWq_SelectedIndexChanged(object c, EventArgs e)
        {
            GenerateProductCode();
            // The default tax is only applied for a non-empty group. Clearing the group leaves the
            // last tax in place.
            if (ogNSMrsXWq.Value.Length > 0) JqQVyZrOJd.Value = DatabaseValues.DefaultGroupTax(ogNSMrsXWq.Value);
        }


        private void GenerateProductCode()
        {
            if (!InShowData)
            {
                // The code is cleared when no group is selected, so a code from a previous group
                // is not kept.
                if (ogNSMrsXWq.Value.Length > 0) fmmSI7ENr4.Text = DatabaseValues.NewProductCode(ogNSMrsXWq.Value, 1); else fmmSI7ENr4.Text = "";
            }
        }


        private void WD8sSbRyse_TextChanged(object c, EventArgs e)
        {
            GenerateProductCode();
            npd13PxklU(false);
            duX4jKvbgX.SetButtonsState(false);
        }


        private void ApplyUniquenessSettings()
        {
            FiES6aSW6d.IsUnique = !DatabaseProperties.AllowItemsNameRepetition;
            g6WS3h3XlB.IsUnique = !DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(217682));
        }


        private void PrepareNewItem(object c, EventArgs e)
        {
            ApplyUniquenessSettings();
            // A new record is prefilled with the current search text only when no record is
            // loaded, so editing an existing item never overwrites its name.
            if (CurrentGuide.Length == 0 && Statics.DynamicSearchText.Length > 0) FiES6aSW6d.Text = Statics.DynamicSearchText;
        }


        private void TriggerRecalculation(object c, EventArgs e)
        {
            RecalcAllTotals();
        }


        private void GridLabelFormat(object sender, EventArgs e)
        {
        }


        private bool IsShareTotalRejected()
        {
            // Shares are only checked when the grid has more than one row; a single component is
            // never questioned.
            if (vhyVsZVIaE.Rows.Count > 1)
            {
                double d = 0;
                for (int i = 0; i < vhyVsZVIaE.Rows.Count; d += Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i++])) ;

                // Casting to int drops the fractional part before the comparison, so rounding
                // noise such as 99.999 becomes 99 and still triggers the prompt, while 100.4
                // becomes 100 and passes. A total of zero means no shares were entered and is
                // accepted without asking.
                d = (int)d;

                if (d > 0 && d != 100)
                    return !Functions.BooleanMessege(StringTable.StringTable.GetString2(217772));
            }

            return false;
        }

        private void DistributeSharesByPrice(Object c, EventArgs e)
        {
            // If the selected price code matches none of the branches, the agent price is used.
            PriceType pType = PriceType.AgentPrice;
            double totalCost = 0;
            string tmp;
            string priceCode = Functions.CString(tppVH2qTmQ.Value);

            if (priceCode == StringTable.StringTable.GetString2(61854))
                pType = PriceType.AgentPrice;
            else if (priceCode == StringTable.StringTable.GetString2(181390))
                pType = PriceType.WholePrice;
            else if (priceCode == StringTable.StringTable.GetString2(181256))
                pType = PriceType.EndUserPrice;
            else if (priceCode == StringTable.StringTable.GetString2(191494))
                pType = PriceType.CostAverage;
            else if (priceCode == StringTable.StringTable.GetString2(181062))
                pType = PriceType.StanderCost;
            else if (priceCode == StringTable.StringTable.GetString2(181508))
                pType = PriceType.Price5;
            else if (priceCode == StringTable.StringTable.GetString2(181548))
                pType = PriceType.Price6;
            else if (priceCode == StringTable.StringTable.GetString2(191072))
                pType = PriceType.LastPurchasePrice;
            else if (priceCode == StringTable.StringTable.GetString2(217860))
                pType = PriceType.MaxPurchasePrice;
            else if (priceCode == StringTable.StringTable.GetString2(217896))
                pType = PriceType.MinPurchasePrice;

            // Every row's share is reset to zero first, so rows without an item code end up at
            // zero rather than keeping an old value.
            for (int i = 0; i < vhyVsZVIaE.Rows.Count; i++)
            {
                vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i] = 0;
                tmp = Functions.CString(vhyVsZVIaE[StringTable.StringTable.GetString2(13880), i]);

                if (tmp.Length > 0)
                {
                    // The raw cost is the item's price of the chosen type in the row's unit,
                    // multiplied by the row's quantity. It is stored in the share column
                    // temporarily and turned into a percentage below.
                    vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i] = DatabaseValues.ItemPrice(tmp, (int)Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(26258), i]), pType) * Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(22378), i]);
                    totalCost += Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i]);
                }
            }

            // Normalising only when the total is positive avoids a division by zero. For example,
            // raw costs of 30 and 90 give a total of 120 and become shares of 25 and 75.
            if (totalCost > 0)
            {
                for (int i = 0; i < vhyVsZVIaE.Rows.Count; i++)
                {
                    if (Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i]) > 0)
                    {
                        vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i] = Functions.CNumber(vhyVsZVIaE[StringTable.StringTable.GetString2(217748), i]) * 100 / totalCost;
                    }
                }
            }
        }

        private void ValidateShares(object c, CancelEventArgs e)
        {
            e.Cancel = IsShareTotalRejected();
        }


        private void ValidateBeforeSave(object c, CancelEventArgs e)
        {
            e.Cancel = IsShareTotalRejected();
            if (!e.Cancel)
            {
                // A conversion factor can only be changed when it was already stored as positive
                // and the check query finds matching documents for this item. A factor being set
                // for the first time from zero is never blocked.
                if ((MyReader.GetDouble(StringTable.StringTable.GetString2(180686)) > 0) && (YtdSW372Js.Value != MyReader.GetDouble(StringTable.StringTable.GetString2(180686))))
                {
                    if (Functions.GetNumber(StringTable.StringTable.GetString2(217932) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(218030), DataAccessingType.ReadOnly) > 0)
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(218058));
                        e.Cancel = true;
                        // Returning here skips the second factor check, so only one blocking
                        // message is shown per save attempt.
                        return;
                    }
                }

                if ((MyReader.GetDouble(StringTable.StringTable.GetString2(180900)) > 0) && (pXoSA1p9Lr.Value != MyReader.GetDouble(StringTable.StringTable.GetString2(180900))))
                {
                    if (Functions.GetNumber(StringTable.StringTable.GetString2(217932) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(218134), DataAccessingType.ReadOnly) > 0)
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(218162));
                        e.Cancel = true;
                    }

                }
            }
        }


        private void LoadCostValues()
        {
            // Admin-group users always see costs. Other users see them masked when the record's
            // security level is above the cost field's minimum security.
            if (!Statics.IsAdminGroup)
            {
                if (Functions.CInt(MyReader[StringTable.StringTable.GetString2(19754)]) > b39Va3Hi3e.MinSecurity)
                {
                    // The values are zeroed as well as the text being replaced, so a masked cost
                    // cannot leak through a later calculation.
                    b39Va3Hi3e.Value = VDfVMcJten.Value = W7yVI858JM.Value = 0;
                    b39Va3Hi3e.Text = VDfVMcJten.Text = W7yVI858JM.Text = Translator.Term(StringTable.StringTable.GetString2(218238));
                    b39Va3Hi3e.IsNeeded = VDfVMcJten.IsNeeded = W7yVI858JM.IsNeeded = false;
                    return;
                }
            }

            TBReader R = Functions.GetTBReader(StringTable.StringTable.GetString2(218260) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(1378), DataAccessingType.ReadOnly);

            if (R.Read())
            {
                b39Va3Hi3e.Value = DatabaseValues.ItemPrice(CurrentGuide, 1, PriceType.StanderCost);
                // The unit costs are derived from the base standard cost times each unit's stored
                // factor. For example, a cost of 2 with a factor of 12 gives 24.
                VDfVMcJten.Value = b39Va3Hi3e.Value * Functions.CNumber(R[StringTable.StringTable.GetString2(180686)]);
                W7yVI858JM.Value = b39Va3Hi3e.Value * Functions.CNumber(R[StringTable.StringTable.GetString2(180900)]);

                b39Va3Hi3e.IsNeeded = VDfVMcJten.IsNeeded = W7yVI858JM.IsNeeded = true;
            }
        }


        private void OnRecordShown(object c, EventArgs e)
        {
            // These flags capture whether the stored record already had unit factors, before any
            // edits are made.
            yyMSmpeO3E = Functions.CNumber(MyReader[StringTable.StringTable.GetString2(180686)]) > 0;
            DfYSqEqlXu = Functions.CNumber(MyReader[StringTable.StringTable.GetString2(180900)]) > 0;
            LoadCostValues();
            // The unit-2 price fields are required only when a factor above zero exists. The
            // chained assignment gives every field in each line the same result.
            pYySSX8qe3.IsNeeded = (w7XSPcHI7s.IsNeeded = (WLUS56K540.IsNeeded = (BQQVFpJOdF.IsNeeded = (ugKVv9smTC.IsNeeded = (x624tCcsmd.IsNeeded = (QIVShg0QeJ.IsNeeded = (YtdSW372Js.Value > 0)))))));
            RAtV9xqGrw.IsNeeded = (zpIVl1qk6s.IsNeeded = (tO5Vo7U8Ii.IsNeeded = (fqZVpH3lu3.IsNeeded = (ScdVjUcXUL.IsNeeded = (NUL4G9cnXW.IsNeeded = (pY9SznJJ9p.IsNeeded = (pXoSA1p9Lr.Value > 0)))))));
            duX4jKvbgX.SetButtonsState(true);
        }


        // Hidden name (duX4jKvbgX): nothing at its call sites shows which object it is, so the card answers for it itself.
        private ItemsCards duX4jKvbgX { get { return this; } }

        // Turned off after a generated code, on after the uniqueness settings; nothing at its call sites shows what it does.
        private void SetButtonsState(bool state) { }

        private static string SqlEscape(string value)
        {
            // Single quotes are doubled because the value is concatenated into SQL text. A null
            // input returns null.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
