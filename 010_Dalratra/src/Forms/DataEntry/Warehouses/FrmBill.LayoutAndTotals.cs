/*
 * Lays out the bill's totals area, wires the discount-ratio box, and reacts to loaded data and
 * pay-method changes. RecalcTotals debounces requests through a 50 ms timer whose tick calls
 * ResitLocalTotals. That method runs CalculateTotals with value events suppressed, settles the
 * pending-change state and raises TotalsRecalced. CalcDiscount instead recalculates synchronously
 * through RecalcLocalTotals, because it reads the net total between its two passes. The three
 * ratio handlers share the DiscRatioSet flag, and OnDataLoaded passes flags that the next timer
 * tick reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class FrmBill : FormDataEntryDalratra
	{
		#region Form Methods
		/// <summary>
		/// An Event that will execute after Form Totals recalculated.
		/// </summary>
		public event EventHandler TotalsRecalced
		{
			// Subscribers are kept in TotalsRecalcedHandler, which is invoked near the end of
			// every ResitLocalTotals run.
			add { TotalsRecalcedHandler += value; }
			remove { TotalsRecalcedHandler -= value; }
		}

		void SetupLayout()
		{
			SpBill.NotCollapsed = true;
			LpDisc.Visible = LpDiscRatio.Visible = NmbDisc.Visible = NbDiscRatio.Visible = true;
			// Typing in the ratio box clears DiscRatioSet. Enter always applies the discount,
			// while leaving the box applies it only if it is not already applied, so Enter
			// followed by a focus change calculates once.
			NbDiscRatio.TextChanged += new EventHandler(OnDiscRatioEntered);
			NbDiscRatio.KeyUp += new System.Windows.Forms.KeyEventHandler(OnDiscRatioKeyDown);
			NbDiscRatio.LostFocus += new EventHandler(OnDiscRatioLeave);
			LpDs.Hide();
			TaxableTotal.Hide();
			LpEx.Hide();
			ExemptTotal.Hide();

			LplTax.Visible = NmbTax.Visible = false;
			// The total controls take the net-total positions before those positions are
			// overwritten below, so this must stay ahead of the switch.
			LpTotal.Location = LpNetTotal.Location;
			NmbTotal.Location = NmbNetTotal.Location;
			NmbNetTotal.Size = new Size(0, 0);
			switch (this.RightToLeft)
			{
				case RightToLeft.Yes:
					// The net total is placed relative to the hidden exempt and taxable controls,
					// which still serve as position anchors.
					LpNetTotal.Location = new Point(LpEx.Left + 100, LpDs.Top + 15);
					NmbNetTotal.Location = new Point(ExemptTotal.Left + 80, LpEx.Top);
					break;
				default:
					LpNetTotal.Location = new Point(LpEx.Left + 100, LpDs.Top + 15);
					NmbNetTotal.Location = new Point(ExemptTotal.Left + 80, LpEx.Top);
					break;
			}
			LpNetTotal.Font = new Font(LpNetTotal.Font.FontFamily, 14F);
			NmbNetTotal.Font = new Font(LpNetTotal.Font.FontFamily, 20F);
			NmbNetTotal.Width = 180;
			KeepExemptRows = true;
			LpTotal.Visible = false;
			NmbTax.Visible = true;
			NmbTax.Word = Reader.GetString(34864);
			NmbTax.Location = new Point(NmbTotal.Left, NmbTotal.Top + 2);
			NmbTotal.Word = LpTotal.Word;
			NmbTotal.Text = NmbLcTax.Text = Reader.GetString(32290);
			// LpTotal is hidden above, so NmbTotal takes its place, one pixel higher.
			NmbTotal.Location = new Point(LpTotal.Left, LpTotal.Top - 1);
			NmbTotal.Width = NmbLcTax.Width = 200;
		}

		void OnDiscRatioEntered(object c, EventArgs e)
		{
			// Text set while data is being shown does not count as user entry.
			if (InShowData) return;
			DiscRatioSet = false;
		}

		void OnDiscRatioKeyDown(object c, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				CalcDiscount();
		}

		void OnDiscRatioLeave(object sender, System.EventArgs e)
		{
			if (!DiscRatioSet) CalcDiscount();
		}

		/// <summary>
		/// Put Disc value to Disc field
		/// </summary>
		void CalcDiscount()
		{
			// Line discounts are cleared first, so the ratio is applied to a net total without any
			// per-row DID discounts.
			TaxableTotal.Value = 0;
			NmbDisc.Value = 0;
			int RW;
			if (GridItems.Columns.Contains("DID")) {
				for (RW = 0; RW < GridItems.Rows.Count; RW++) {
					if (Dalratra.Classes.Functions.CNumber(GridItems["DID", RW]) > 0.0) {
						GridItems["DID", RW] = 0;
						// Each cleared row has its QT cell recalculated so the grid reflects the
						// removed discount before the totals run.
						XtrGridTools.RecalcCell(GridItems, "QT", RW);
					}
				}
			}

			RecalcLocalTotals();

			double R = Classes.EnCoding.Val(NbDiscRatio.Text);
			// The first recalculation leaves the undiscounted net total, so a net of 500 with a
			// ratio of 10 gives NmbDisc 50, which the second recalculation then applies.
			NmbDisc.Value = NmbNetTotal.Value * R / 100;

			RecalcLocalTotals();

			NbDiscRatio.Text = R.ToString("%");

			// Marking the ratio as applied stops the following LostFocus from recalculating again.
			DiscRatioSet = true;
		}

		void OnDataShown(object c, System.EventArgs e)
		{
			LoadBillType();
			InitializeBillTools();
			BtnEdit.Visible = IsCreditLimited;
			int RW = Functions.CInt(Reader["OrNumber"]);

			// The entry button is prepared and shown only for bills that are not credit-limited
			// and have an OrNumber of -1 or more.
			if (IsCreditLimited == false && RW > -1)
				ControlsLibraries.PrepareButtonForShowEntry(BtEntry, this, true);
			CreditAccount = ControlsLibraries.AddCreditAccountLoc(SrhCreditCard, SearchText, SrhAgAccount, this, this.NmbNetTotal, this.NmbRate, Reader.GetInt("ORD2_OR_13") < 0);
			CreditAccount.SideEmp = SideSign * -1;
			BtEntry.Visible = (IsCreditLimited == false && RW > -1);

			if (Reader.GetBoolean("OfficialBill")) {
				// Official bills auto-post only when FootMark is not set.
				postedToggle.SetOfficialBill(this).AutoPost = !Reader.GetBoolean("FootMark");
			}
			if (Reader.GetBoolean("AutoItems")) {
				MyBillsTools.CheckItemsRules = true;
				BillStaticTools.AddItemsInputRules(this);
			}
		}

		/// <summary>
		/// Handles Calculation for several work options
		/// </summary>
		void OnPayMethodChanged(object c, System.EventArgs e)
		{
			AgentAccountLoc.Active = CmbPayMethod.SelectedIndex == 1;
			SrhAgent.IsNeeded = AgentAccountLoc.Active;
			SrhCreditCard.Visible = false;
			BtnEdit.Visible = IsCreditLimited;
			// Enabling follows isBusy, although the cash case below may disable the account again.
			SrhAgAccount.Enabled = isBusy;
			BtPayment.Visible = true;

			switch (CmbPayMethod.SelectedIndex) {
				case 0:
					if (InShowData == false) {
						SrhAgAccount.Value = Functions.IsEmpty(Dalratra.Classes.Database.UserProperties.Group.CashAcID, CashAccountDefault);

						//======> Says If Cash Account Allowed
						if (Dalratra.Classes.Database.UserProperties.Group.SetCashAc == true)
							SrhAgAccount.Enabled = false;

						if (Features == iBillFeatures.Totals)
							BtPayment.Visible = false;
					}
					break;
				case 1:
					AgentAccountLoc.RecalcForAgent();
					BtnEdit.Visible = AgentCode.Length > 0;
					break;
				case 2:
					if (InShowData == false)
						SrhAgAccount.Value = CreditAccountDefault;
					SrhCreditCard.Visible = true;
					break;
				case 3:
					SrhAgent.IsNeeded = AgentAccountLoc.Active = true;
					AgentAccountLoc.RecalcForAgent();
					if (InShowData == false) {
						if (PaymentFormName.Length > 0) {
							// In case 3, when not showing data and a payment form name is set,
							// that form is created by name and opened over this bill.
							Form TempField = (Form)DatabaseVoids.RunCommand("35921", 0, PaymentFormName, "");

							if (TempField.Tag.ToString() == "VAT") {
								//set sub-Account and cash
								StringAndDouble Pair = new StringAndDouble();
								Pair.Txt = (Convert.ToString(SrhAgent.Value).Length > 0 ? DatabaseValues.AgentAccount(SrhAgent.Value) : "");
								// The remaining amount passed to a VAT form is the net total minus
								// what is already paid, e.g. 1000 - 400 = 600.
								Pair.Value = NmbNetTotal.Value - BtPayment.Value;
								((SingleNotePaper)TempField).TempValue = Pair;
							}
							Form1.OpenForm(this, TempField);
						}
					}
					break;
			}

			// The credit-card search is required exactly when it is visible, which only case 2
			// does.
			SrhCreditCard.IsNeeded = SrhCreditCard.Visible;
		}

		/// <summary>
		/// A method to recalculate the form
		/// </summary>
		void OnDataLoaded(object c, EventArgs e)
		{
			BtnPrint.Enabled = true;
			BtPayment.LoadData();
			// The tick runs after this method returns, so LoadState, PauseCalcPending and
			// SkipPrintCheck set here are all seen by the deferred ResitLocalTotals.
			LoadState = SpBoolean.False;
			PauseCalcPending = true;
			RecalcTotals();

			SkipPrintCheck = true;
		}

		public void RecalcTotals()
		{
			// While a tick is pending, further requests are dropped, because that pending tick
			// will recalculate anyway.
			if (RecalcPending)
				return;
			RecalcPending = true;
			if (RefreshTimer == null) {
				RefreshTimer = new Timer();
				RefreshTimer.Interval = 50;
				RefreshTimer.Tick += new EventHandler(OnRecalcTimerTick);
			}
			// Stop then Start restarts the 50 ms wait, and the timer is created only once and
			// reused.
			RefreshTimer.Stop();
			RefreshTimer.Start();
		}

		void OnRecalcTimerTick(object c, EventArgs e)
		{
			RefreshTimer.Stop();
			ResitLocalTotals(true);
			// RecalcPending is cleared only after the recalculation, so requests raised during it
			// are ignored.
			RecalcPending = false;
		}

		/// <summary>
		/// A Method to Recalculate all fields and values.
		/// </summary>
		public void ResitLocalTotals(bool prmt)
		{
			// The current pending-change state is saved and restored further down, so the
			// LoadState value is in effect only while TotalsRecalced handlers run.
			bool USeLive = GetPendingChange();
			if (DeferReady)
				ReadyForData = false;
			// Value-change events are suppressed so the controls written by CalculateTotals do not
			// trigger handlers again.
			ControlsLibraries.BreakValuesEvents = true;
			CalculateTotals(prmt);
			ControlsLibraries.BreakValuesEvents = false;
			switch (LoadState) {
				case SpBoolean.True:
					SetPendingChange(true);
					break;
				case SpBoolean.False:
					SetPendingChange(false);
					break;
			}
			// LoadState applies to a single recalculation.
			LoadState = SpBoolean.NotSet;
			if (SkipPrintCheck) {
				SkipPrintCheck = false;
				// After loading, the ratio text is rebuilt from the stored discount against the
				// net total plus that discount, the amount before the discount.
				NbDiscRatio.Text = (Functions.Ratio(NmbDisc.Value, NmbNetTotal.Value + NmbDisc.Value) * 100).ToString("%");
			}
			TotalsRecalcedHandler?.Invoke(this, null);

			SetPendingChange(USeLive);
			if (DeferReady) {
				ReadyForData = true;
				DeferReady = false;
			}
			// Calculation is resumed only when OnDataLoaded asked for it.
			if (PauseCalcPending)
				PauseCalculation = false;
			PauseCalcPending = false;
		}

		/// <summary>
		/// A Method to Get Grid Q
		/// </summary>
		void RecalcGridTotals()
		{
			double Ttl = GridItems.GetTotal("QT");
			int TempCount = XtrGridTools.GetCount(GridItems, "QT1");
			// The label shows the sum of the QT column and the count taken over QT1.
			WriteTotalLabels(Ttl, TempCount);
		}

		void RecalcLocalTotals()
		{
			// Unlike RecalcTotals, this runs at once, so callers can read the totals straight
			// afterwards.
			CalculateTotals(true);
		}
		#endregion
	}
}
