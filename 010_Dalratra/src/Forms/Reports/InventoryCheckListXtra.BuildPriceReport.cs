/*
 * Builds the query text for an inventory check list, priced by the method named in the price combo
 * box. The chosen price name is looked up among six price keys. Each match joins shared head,
 * unit, price, join and rate fragments with its own pieces. Any other name falls to a default
 * query that can embed the name itself. Several cases first refresh stored prices while isSaved is
 * set. Each case also sets currentPriceType and isCancelled, and the finished text passes through
 * FormatReportLine.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using static Dalratra.Classes.Functions;
namespace Dalratra.Forms.Reports
{
	public partial class InventoryCheckListXtra : FinalReport
	{
		/// <summary>
		/// The argument c is used only by BuildFilterClause, and it reaches every case the same
		/// way.
		/// </summary>
		private string BuildPriceReport(int c)
		{
			// isInitialized becomes true only when ExtraFields has at least one element.
			isInitialized = ExtraFields.Length > 0;
			// costColumn takes one of two pieces, depending on the CheckBoxes entry. Every case,
			// including the default, inserts it at the same spot after the cost fragment.
			var costColumn = WorkbookHolder.MoveNext(CheckBoxes[Piece(381642)], WorkbookHolder.Checked) ? Piece(385810) : Piece(178062);
			var reportSql = "";
			// selectedIndex comes from the security level of the price type that maps from the
			// combo's current text. The same text is read again on the next line for the switch.
			selectedIndex = DatabaseValues.SecurityLevelForPrice(DatabaseValues.GetPriceType(CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07))));
			string priceName = CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07));
			// The position of priceName in this array picks the case. A name matching none gives
			// -1 and goes to default. If two keys were equal, IndexOf would return the first.
			string[] priceKeys = { Piece(385822), Piece(385848), Piece(191494), Piece(385880), Piece(385918), Piece(191072) };
			switch (Array.IndexOf(priceKeys, priceName))
			{
				case 0:
					// The saved-cost refresh runs only while isSaved is set, and isSaved is
					// cleared after the switch.
					if (isSaved) { DatabaseVoids.CheckSavedCostPrices(); }
					currentPriceType = PriceType.SavedCostPrice;
					reportSql = Combine(HeadColumns(385930, 385954), UnitColumns(), PriceColumns(), JoinColumns(388124, 389394),
						Piece(389684), FilterValue, Piece(391034), FilterValue, Piece(391156), FilterValue, Piece(391362), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), isEditable ? InstanceHolder26.Concatenate(Piece(392184), FilterValue, Piece(392234), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(389276), FilterValue, Piece(394436),
						isEditable ? Piece(394462) : "", BuildColumnList(false), Piece(394518), FilterValue, Piece(394532), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					// All six keyed cases set isCancelled to true; only the default sets it false.
					isCancelled = true;
					break;
				case 1:
					if (isSaved) { DatabaseVoids.CheckSavedCostPrices(); }
					// ForceValuation is cleared here. Case 4 skips its FIFO refresh while this
					// flag is set.
					ForceValuation = false;
					string rangeText;
					// A range fragment is built only when the closing date value exceeds 5. It
					// uses the day after the closing date, so 100 becomes the text of 101.
					// Otherwise both range slots in the subquery get empty text.
					if (ClosingDate.DateValue > 5d)
					{
						string rangeStart = Piece(394884);
						double nextValue = ClosingDate.DateValue + 1d;
						rangeText = UploadLimiter.MergeText(rangeStart, SessionToken.ToText(ref nextValue, SessionToken.ToStringCall), UploadLimiter.Concat);
					}
					else
					{
						rangeText = "";
					}
					// These four accumulators grow in step, one piece each per matched detail
					// field.
					string outerFields = "", selectFields = "", joinFields = "", groupFields = "";
					string[] detailKeys = { Piece(394920), Piece(394970), Piece(395014), Piece(395056), Piece(395096), Piece(395146), Piece(395196), Piece(395246), Piece(395296) };
					// Row i matches detailKeys[i]. Columns 0 to 3 feed the join, group, outer and
					// select texts. Rows 1 and 2 share the same group piece.
					int[,] detailParts =
					{
						{ 395346, 395454, 395532, 395798 },
						{ 396186, 396242, 396270, 396428 },
						{ 396764, 396242, 396816, 396966 },
						{ 397262, 397356, 397428, 397662 },
						{ 398000, 398068, 398104, 398286 },
						{ 398654, 398722, 398758, 398940 },
						{ 399308, 399376, 399412, 399594 },
						{ 399962, 400030, 400066, 400248 },
						{ 400616, 400684, 400720, 400902 },
					};
					// Each field is upper-cased before lookup, and fields matching no key are
					// skipped. If a field matches detailKeys[3], 397262 is added to the join text,
					// 397356 to group, 397428 to outer and 397662 to select. Field order decides
					// fragment order, and a field listed twice adds its pieces twice.
					foreach (string detailField in DatabaseProperties.PriceDetailedFields)
					{
						int detail = Array.IndexOf(detailKeys, TextCaseHelper.ToUpperText(detailField, TextCaseHelper.ToUpper));
						if (detail < 0) { continue; }
						joinFields = UploadLimiter.MergeText(joinFields, Piece(detailParts[detail, 0]), UploadLimiter.Concat);
						groupFields = UploadLimiter.MergeText(groupFields, Piece(detailParts[detail, 1]), UploadLimiter.Concat);
						outerFields = UploadLimiter.MergeText(outerFields, Piece(detailParts[detail, 2]), UploadLimiter.Concat);
						selectFields = UploadLimiter.MergeText(selectFields, Piece(detailParts[detail, 3]), UploadLimiter.Concat);
					}
					// The subquery uses joinFields, rangeText and groupFields twice each. Each
					// groupFields use is followed by the plain column list, so the two halves stay
					// parallel.
					string subQuery = Combine(Piece(401270), selectFields, Piece(401978), joinFields, Piece(402104), joinFields,
						Piece(402600), rangeText, Piece(403008), groupFields, BuildColumnList(false), Piece(403062), outerFields,
						Piece(403190), rangeText, Piece(403292), groupFields, BuildColumnList(false), Piece(403368));
					// This case reports under the same price type as case 0, but with the detail
					// subquery in place of case 0's cost source.
					currentPriceType = PriceType.SavedCostPrice;
					isCancelled = true;
					// Unlike case 0, the optional piece here depends on the ChkFields checkbox,
					// not on isEditable.
					reportSql = Combine(HeadColumns(385930, 385954), UnitColumns(), PriceColumns(), JoinColumns(388124, 403624),
						Piece(389684), FilterValue, Piece(403878), FilterValue, Piece(404004), subQuery, Piece(404150), FilterValue, Piece(404170), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), WorkbookHolder.MoveNext(ChkFields[Piece(79876)], WorkbookHolder.Checked) ? InstanceHolder26.Concatenate(Piece(404232), FilterValue, Piece(404284), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(404340), BuildColumnList(false),
						isEditable ? Piece(394462) : "", Piece(404366), FilterValue, Piece(389312), FilterValue, Piece(404384), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					break;
				case 2:
					// Refreshes cost-average prices only while isSaved is set.
					if (isSaved) { DatabaseVoids.CheckCostAvrgPrices(); }
					currentPriceType = PriceType.CostAverage;
					reportSql = Combine(HeadColumns(385930, 385954), UnitColumns(), PriceColumns(), JoinColumns(388124, 404716),
						Piece(389684), FilterValue, Piece(391034), FilterValue, Piece(405038), FilterValue, Piece(405238), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), WorkbookHolder.MoveNext(ChkFields[Piece(79876)], WorkbookHolder.Checked) ? InstanceHolder26.Concatenate(Piece(404232), FilterValue, Piece(404284), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(404340), BuildColumnList(false),
						isEditable ? Piece(394462) : "", Piece(404366), FilterValue, Piece(389312), FilterValue, Piece(404384), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					isCancelled = true;
					break;
				case 3:
					// The cost-by-date refresh gets an empty first argument plus the current group
					// search and group filter values.
					if (isSaved) { DatabaseVoids.CheckCostByDatePrices("", groupSearchData.Value, groupFilter.Value); }
					currentPriceType = PriceType.CostByDate;
					// Only this case uses its own head pair and join start instead of the
					// 385930/385954 and 388124 pieces.
					reportSql = Combine(HeadColumns(405316, 405342), UnitColumns(), PriceColumns(), JoinColumns(405362, 406514),
						Piece(389684), FilterValue, Piece(391034), FilterValue, Piece(406836), FilterValue, Piece(407036), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), isEditable ? InstanceHolder26.Concatenate(Piece(392184), FilterValue, Piece(392234), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(389276), FilterValue, Piece(394436),
						isEditable ? Piece(394462) : "", BuildColumnList(false), Piece(394518), FilterValue, Piece(394532), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					isCancelled = true;
					break;
				case 4:
					// The FIFO refresh needs both ForceValuation clear and isSaved set.
					if (!ForceValuation) { if (isSaved) { DatabaseVoids.CheckFIFOPrices(""); } }
					currentPriceType = PriceType.FIFO;
					reportSql = Combine(HeadColumns(385930, 385954), UnitColumns(), PriceColumns(), JoinColumns(388124, 407114),
						Piece(389684), FilterValue, Piece(391034), FilterValue, Piece(407436), FilterValue, Piece(407636), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), isEditable ? InstanceHolder26.Concatenate(Piece(392184), FilterValue, Piece(392234), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(389276), FilterValue, Piece(394436),
						isEditable ? Piece(394462) : "", BuildColumnList(false), Piece(394518), FilterValue, Piece(394532), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					isCancelled = true;
					break;
				case 5:
					// Refreshes last-cost prices only while isSaved is set.
					if (isSaved) { DatabaseVoids.CheckLastCostPrices(); }
					currentPriceType = PriceType.LastPurchasePrice;
					// A different piece follows costColumn here, and a different closing piece
					// comes before the final filter, join and order texts.
					reportSql = Combine(HeadColumns(385930, 385954), UnitColumns(), PriceColumns(), JoinColumns(388124, 407714),
						Piece(389684), FilterValue, Piece(391034), FilterValue, Piece(408036), FilterValue, Piece(408236), costColumn, Piece(408314), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), isEditable ? InstanceHolder26.Concatenate(Piece(392184), FilterValue, Piece(392234), InstanceHolder26.Concat) : "",
						Piece(392176), BuildFilterClause(c), Piece(392290), FilterValue, Piece(404340),
						isEditable ? Piece(394462) : "", BuildColumnList(false), Piece(394518), FilterValue, Piece(389312), FilterValue, Piece(408454), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					isCancelled = true;
					break;
				default:
					// noPrice holds when the name maps to no price type. Then a fixed piece
					// replaces the name fragment and the second name clause is left out. Otherwise
					// priceName goes directly into the text twice.
					bool noPrice = DatabaseValues.GetPriceType(priceName) == PriceType.None;
					currentPriceType = PriceType.None;
					reportSql = Combine(Piece(385930), BuildColumnList(true), Piece(385954), FilterValue, Piece(385976), FilterValue, Piece(408928),
						noPrice ? Piece(409128) : InstanceHolder26.Concatenate(Piece(409026), priceName, Piece(409060), InstanceHolder26.Concat),
						Piece(409178), FilterValue, Piece(386490), FilterValue, Piece(409480),
						UnitColumns(), PriceColumns(), JoinColumns(409600, 411852),
						Piece(411878), FilterValue, Piece(8186), costColumn, Piece(391424), FilterValue, Piece(391564),
						RateColumn(),
						Piece(392176), BuildFilterClause(c), Piece(412324),
						noPrice ? "" : InstanceHolder26.Concatenate(Piece(412422), priceName, Piece(30860), InstanceHolder26.Concat),
						Piece(412442), FilterValue, Piece(389276), FilterValue, Piece(394436),
						isEditable ? Piece(394462) : "", BuildColumnList(false), Piece(394518), FilterValue, Piece(414356), FilterValue,
						Piece(394860), BuildFilterText(true), BuildJoinText(), BuildOrderText(true));
					isCancelled = false;
					break;
			}
			// isSaved is cleared after every case, so the next build skips the refresh calls
			// unless the flag is set again.
			isSaved = false;
			return FormatReportLine(reportSql);

			// Fetches a fragment from the string table by numeric id; every literal in the query
			// text comes through here.
			string Piece(int id) => StringTable.StringTable.GetString2(id);

			// Joins the parts in argument order.
			string Combine(params string[] parts) => PrinterSetup.Join(parts, PrinterSetup.Concat);

			// The two ids frame the full column list. The fixed middle interleaves FilterValue
			// between five pieces.
			string HeadColumns(int first, int second) => Combine(Piece(first), BuildColumnList(true), Piece(second), FilterValue,
				Piece(385976), FilterValue, Piece(386050), FilterValue, Piece(386490), FilterValue, Piece(386546), FilterValue, Piece(386606));

			// Editable and non-editable reports get different unit fragments, with five and three
			// FilterValue slots.
			string UnitColumns() => !isEditable
				? Combine(Piece(386674), FilterValue, Piece(386704), FilterValue, Piece(386774), FilterValue, Piece(386910), FilterValue, Piece(386982))
				: Combine(Piece(387100), FilterValue, Piece(387146), FilterValue, Piece(387432));

			// Like UnitColumns, PriceColumns chooses its fragment by isEditable. The editable form
			// reuses piece 387100.
			string PriceColumns() => !isEditable
				? Combine(Piece(387686), FilterValue, Piece(387704), FilterValue, Piece(387754))
				: InstanceHolder26.Concatenate(Piece(387100), FilterValue, Piece(387850), InstanceHolder26.Concat);

			// Ends with the join, order and filter texts built with the false flag. The main
			// query's tail adds them again in filter, join, order order with the true flag.
			string JoinColumns(int first, int last) => Combine(Piece(first), FilterValue, Piece(389276), FilterValue, Piece(389312), FilterValue,
				Piece(389348), FilterValue, Piece(last), BuildJoinText(), BuildOrderText(false), BuildFilterText(false));

			// Returns empty text when the report is not editable, so no rate column is added.
			string RateColumn()
			{
				if (!isEditable) { return ""; }
				string rateStart = Piece(392054);
				// Reads the decimal from numericEntry, formats it, and picks the piece after it by
				// isFiltered.
				decimal rate = ControlValueReader.ReadDecimal(numericEntry, ControlValueReader.DecimalSlot);
				return Combine(rateStart, SharedStateAj.FormatNumber(ref rate, Piece(10162), SharedStateAj.NumberSlot), Piece(5004),
					isFiltered ? Piece(31510) : Piece(10162), Piece(392100), FilterValue, Piece(392120));
			}
		}
	}
}
