/*
 * Configures the bill's item grid and wires the price, agent and save-time handlers for the bill
 * form. LoadItemsStyle runs first and sets column visibility, the serial source and extra columns
 * from the bill's settings. InitializeControls then builds the price controller and the barcode
 * finder and subscribes to the form's insert, update, delete and value-change events. Changing the
 * agent resets the agent discount and can block price type 2 through SelectedRowIds, which
 * ChangePriceType checks. Before saving, CodesReadyForSave checks that each row's serial list
 * matches its amount converted to base units.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using static Dalratra.Classes.Functions;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
		/// <summary>
		/// Changes the ReplaceValue of the named column's XtrColInformations Tag and stores the
		/// object back on the column; the cast throws if the Tag holds another type.
		/// </summary>
		void SetColumnReplaceValue(string Style, string ColName)
		{
			XtrColInformations cls=(XtrColInformations)EGDetails.Cols[ColName].Tag;
			cls.ReplaceValue=Style;
			EGDetails.Cols[ColName].Tag=cls;
		}
		public void LoadItemsStyle()
		{
            // The bill's Cols setting is a comma-separated list of column keys; only columns with
            // non-zero width are shown or hidden by it, and Price and fixed-prefix columns are
            // left untouched.
            string[] cols = BillReader[Col.Cols].ToString().Split(',');
            foreach (iGCol col in EGDetails.Cols)
                if (col.Width > 0 && col.Key != "Price" && !col.Key.StartsWith(Columns.FixedColumnPrefix))
                    col.Visible = InRange(col.Key, cols);

            // AutoCalculate bills take the flag from WithExceedCode, others from WithCodes.
            WithCodes = AutoCalculate ? BillReader.GetBoolean(Col.WithExceedCode) : BillReader.GetBoolean(Col.WithCodes);
            // Serial is added to the list only after visibility has been set, so this affects
            // which tools are attached below, not the loop above.
            if (WithCodes && !InRange(Columns.Serial,cols) && EGDetails.Cols.KeyExists(Columns.Serial))
            {
                cols = (BillReader.GetString(Col.Cols) + "," + Columns.Serial).Split(',');
            }
			if(InRange(Columns.Serial,cols))
            {
                // A positive MySide reads serials from the output pocket query; zero or negative
                // reads the items barcodes query.
                if (MySide > 0)
                    SerialsView = new DataView(GetTable(PublicSentences.SerialOutputPocket, DataAccessingType.OperativeAccess));
                else
                    SerialsView = new DataView(GetTable(PublicSentences.ItemsBarcodes, DataAccessingType.OperativeAccess));

                Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSerialsCol(EGDetails, MySide, CBoolean(BillReader[ConstantProperties.SeperateRowForSerial]), SerialsSource);
            }
			if(InRange(Columns.Description,cols))
				Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddFormDataViewField(EGDetails,Columns.Description  ,Columns.Definition ,100);
			if(AutoCalculate && !NoText(BillReader[Col.ColumnsSort]))	EGDetails.ColumnsSort=BillReader[Col.ColumnsSort].ToString().Split(',');
			// Expiry date tools are attached only when the expiry column is visible and MySide is
			// negative.
			if (EGDetails.Cols[DataIndexEnum.ExpiryDate].Visible && MySide<0) XtrGridTools.AddExpiryDateTools(EGDetails);
        }
        public bool CodesReadyForSave()
        {
            // With no serials view loaded, no serial check is needed and saving may go ahead.
            if (NoText(SerialsView))
                return true;
            string Source;
            for (int i = 0; i < EGDetails.Rows.Count; i++)
            {
                Source = CString(EGDetails.Cells[i, DataIndexEnum.ItemCode].Value);

                // Only item codes longer than six characters are checked, and only when the code
                // appears in the serials view and the row amount is positive.
                if (Source.Length > 6)
                {
                    SerialsView.RowFilter = Formating.Col(Col.Source) + "='" + Source.Replace("'", "''") + "'";
                    if (SerialsView.Count > 0)
                    {
                        if (CInt(EGDetails.Cells[i, DataIndexEnum.Amount].Value) > 0)
                        {
                            bool countsMatch = false;
                            if (!NoText(EGDetails.Rows[i].Tag))
                            {
                                System.Collections.Generic.List<SerialDetails> tmp = (List<SerialDetails>)EGDetails.Rows[i].Tag;
                                // If the serial list already matches the entered amount in a unit
                                // other than 2 or 3, the row passes without a database lookup.
                                int unitIndex = CInt(EGDetails.Cells[i, DataIndexEnum.ItemUnitIndex].Value);
                                if (unitIndex != 2 && unitIndex != 3 && CInt(EGDetails.Cells[i, DataIndexEnum.Amount].Value) == tmp.Count)
                                    continue;
                                // Amount is converted to base units for unit 2 or 3, for example
                                // amount 2 in unit 3 with Unit3Coff 12 gives 24, so the row's
                                // serial list must then hold 24 entries; CInt truncates a
                                // fractional amount.
                                double Coff = CInt(EGDetails.Cells[i, DataIndexEnum.Amount].Value);
                                switch (CInt(EGDetails.Cells[i, DataIndexEnum.ItemUnitIndex].Value))
                                {
                                    case 3:
                                        Coff *= GetNumber("select Unit3Coff from Items where ItemCode='" + Source.Replace("'", "''") + "'", DataAccessingType.OperativeAccess);
                                        break;
                                    case 2:
                                        Coff *= GetNumber("select Unit2Coff from Items where ItemCode='" + Source.Replace("'", "''") + "'", DataAccessingType.OperativeAccess);
                                        break;
                                }
                                countsMatch = tmp.Count == (int)Coff;
                            }
                            // A row with no serial list in its Tag also fails here, and the grid
                            // cursor moves to its item code.
                            if (!countsMatch)
                            {
                                MsgBox(Translator.Term("Serials Count not Equal to Amounts Count !!")
                                    + Publics.TermLine + CString(EGDetails.Cells[i, DataIndexEnum.ItemCode].Text));
                                EGDetails.SetCurCell(i, EGDetails.Cols[DataIndexEnum.ItemCode].Index);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        void OnAgentSearchChanged(object sender, EventArgs e)
        {
            // The blocked price-type list is cleared on every agent change, so a block from the
            // previous client does not carry over.
            if (SelectedRowIds != null)
                SelectedRowIds.Clear();
            RefreshAgentDiscount();
            if (AgentSearch.IsEmpty)
                return;
            TBReader TB = GetTBReader(PublicSentences.Clients + AgentSearch.Value.Replace("'", "''") + "'", DataAccessingType.OperativeAccess);
            if (TB.Read())
            {
                // A client price type of zero or less leaves the combo as it is.
                int tmp = TB.GetInt(Columns.PriceType);
                if (AgentCombo != null && tmp > 0)
                    AgentCombo.SetValue(tmp);
                if (TB.GetBoolean(Col.WithoutRate))
                {
                    if (SelectedRowIds == null)
                        SelectedRowIds = new List<int>();
                    else
                        SelectedRowIds.Clear();
                    
                    // Clients flagged WithoutRate block price type 2; calling ChangePriceType at
                    // once resets the combo if it already shows that type.
                    SelectedRowIds.Add(2);
                    if (AgentCombo != null)
                        ChangePriceType(AgentCombo, null);
                }
            }
        }
        void ChangePriceType(object sender, EventArgs e)
		{
            // Skipped while the form loads a record or prepares a new one, so stored values are
            // not reset.
            if (BillWForm.InShowData || BillWForm.InSetNewRecord)
                return;
			if(AgentCombo!=null && SelectedRowIds!=null)
            {
                foreach (int Type in SelectedRowIds)
                {
                    // Any selected price type found in SelectedRowIds shows a message and sets the
                    // combo back to type 1.
                    if (Type == CInt(AgentCombo.Value))
                    {
                        Functions.MsgBox("غير مستخدم");
                        AgentCombo.SetValue(1);
                    }
                }
            }
        }
		/// <summary>
		/// Refreshes the agent discount and keeps AlternateTotal's value as the form's LastRate.
		/// </summary>
		void OnRateChanged(object sender, EventArgs e)
		{
			RefreshAgentDiscount();
            if (AlternateTotal != null)
                BillWForm.LastRate = AlternateTotal.Value;
        }
        /// <summary>
        /// NmbDisc takes precedence over NmbDs whenever it exists, and adds nothing while hidden;
        /// NmbExtr is subtracted, so a visible discount of 10 with NmbExtr 3 gives 7.
        /// </summary>
        double GetTotalDiscount()
        {
            double Value = 0;
            if (NmbDisc != null)
            {
                if (NmbDisc.Visible)
                    Value += NmbDisc.Value;
            }
            else if (NmbDs != null)
                Value += NmbDs.Value;
            if (NmbExtr != null)
                Value -= NmbExtr.Value;
            return Value;
        }
        void RefreshAgentDiscount()
		{
			// Reset first so a missing or empty agent leaves a discount of zero.
			BaseDiscount=0;
			if(AgentSearch!=null)
				if(AgentSearch.Value.Length>0)
                    BaseDiscount = DatabaseValues.AgentItemsDiscount(AgentSearch.Value);
		}
        void InitializeControls(object sender, EventArgs e)
        {
            // AffectCustomPrice is read from the secondary settings when present, otherwise from
            // the bill settings, and only until the local options have been prepared.
            if (!LocalOptionPrepared)
            {
                AffectCustomPrice = (SecondaryReader == null ? BillReader : SecondaryReader).GetBoolean(Col.AffectCustomPrice);
            }
            priceController= new PriceControler(IsEmpty(BillOptionName,BillWForm.SaveInTable), ForceSetCustomPrice || (AutoCalculate && AffectCustomPrice), EGDetails, AgentSearch
                    , GInfo, AlternateTotal, UnitSearch, BatchSearch, ExpirySearch, LocationSearch);
            ShowNameB = EGDetails.Cols[DataIndexEnum.Name].Visible;
            // A non-empty SearchFilter wins; otherwise the secondary reader's LocalFromBarCoding
            // is used if it has text, else the bill reader's.
            if(SearchFilter.Length>0)
                BarcodeFinder=new BillBarcodeFinder(SearchFilter);
            else
                BarcodeFinder=new BillBarcodeFinder(SecondaryReader!=null && !NoText(SecondaryReader[Col.LocalFromBarCoding])? SecondaryReader.GetString(Col.LocalFromBarCoding) :BillReader.GetString(Col.LocalFromBarCoding));
            // OnPriceChanged invokes allItemsChanged without a null check; this subscription keeps
            // the delegate non-null.
            allItemsChanged +=BillsTools_AllItemsChanged;
            if(AgentSearch!=null && GInfo!=null) ControlsLibraries.AddPricesMenu(EGDetails, AlternateTotal, AgentSearch, GInfo, UnitSearch, BatchSearch, ExpirySearch, LocationSearch, eDate).PriceChanged += new EventHandler(OnPriceChanged);
            BillWForm.BeforeDataUpdate +=new System.ComponentModel.CancelEventHandler(OnBeforeDataUpdate);
            BillWForm.BeforeDataInsert +=new System.ComponentModel.CancelEventHandler(OnBeforeDataInsert);
           // The guide lock check on update and delete is attached only when RelatedNum3 is zero.
           if(BillWForm.AccessLevel.RelatedNum3==0)
            {
                BillWForm.BeforeDataUpdate +=new System.ComponentModel.CancelEventHandler(CheckGuideLock);
                BillWForm.BeforeDataDelete +=new System.ComponentModel.CancelEventHandler(CheckGuideLock);
            }
            // Rows are recalculated on form value changes only for bills whose settings affect the
            // custom price.
            if(AffectCustomPrice)
            {
                BillWForm.ValueChanged +=new EventHandler(OnFormValueChanged);
            }
        }
        /// <summary>
        /// Cancels the insert when any row fails validation; the update handler passes true instead
        /// of false.
        /// </summary>
        private void OnBeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (!ValidateAllRows(false))
            {
                e.Cancel = true;
            }
        }
        private void OnBeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (!ValidateAllRows(true))
            {
                e.Cancel = true;
            }
        }

        XtrDataDate eDate
        {
            get
            {
                return BillWForm.DataDateControl;
            }
        }

		void OnFormValueChanged(object sender, EventArgs e)
		{
            // Ignored while loading, preparing a new record, while price changes are suspended or
            // before the form is ready, and when the AffectChangePriceToBefore property is set;
            // otherwise every row with an item code is recalculated.
            if (BillWForm.InShowData || BillWForm.InSetNewRecord || BillStaticTools.BreakChangePrice || !BillWForm.ReadyForData)
                return;
            if (DatabaseProperties.GeneralProperties.GetBoolean("AffectChangePriceToBefore"))
                return;
            for (int i = 0; i < EGDetails.Rows.Count; i++)
            {
                if (!NoText(EGDetails[DataIndexEnum.ItemCode, i]))
                    RecalculateRow(i);
            }
		}

        private void CheckGuideLock(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=IsGuideLocked();
		}
		
		/// <summary>
		/// A bill is locked when its guide has a sender record whose SenderGuide differs from the
		/// current user, compared case-insensitively; a missing guide or missing record leaves it
		/// editable.
		/// </summary>
		bool IsGuideLocked()
		{
			if(NoText(BillWForm.CurrentGuide)) return false;
            TBReader R = GetTBReader(PublicSentences.ClientsFilesSender + BillWForm.CurrentGuide + Columns.SenderTable, DataAccessingType.FilesAccess);
			if(R.Read())
			{
                if (R.GetString(Columns.SenderGuide).ToUpper() != Statics.CurrentUser.ToUpper())
                {
                    MsgBox(string.Concat(new string[] { ProgramLanguage.Term("لا يمكن التعديل تم استلامها من قبل"), Publics.TermLine, R.GetString(Col.Definition), Publics.TermLine, ProgramLanguage.Term("أو تعذر الحفظ") }), MyMessageBoxStyle.OKOnly);
                    return true;
                }
			}
			return false;
		}

        private void BillsTools_AllItemsChanged(object sender, EventArgs e)
        {
        }

		public event EventHandler AllItemsChanged
		{
			// Add and remove are synchronized so concurrent subscriptions do not lose handlers
			// while the delegate is combined or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				allItemsChanged = (EventHandler)Delegate.Combine(allItemsChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				allItemsChanged = (EventHandler)Delegate.Remove(allItemsChanged, value);
			}
		}
		/// <summary>
		/// A price picked from the prices menu raises AllItemsChanged with the grid as sender, then
		/// asks for the bill totals to be recalculated.
		/// </summary>
		void OnPriceChanged(object sender, EventArgs e)
		{
			allItemsChanged(EGDetails,e);
            RaiseRecalculate();
		}
	}
}
