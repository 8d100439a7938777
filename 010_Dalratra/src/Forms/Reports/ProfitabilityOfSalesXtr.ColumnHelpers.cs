/*
 * Maps report column keys to output names or to blanks, and supplies small helpers for scaling and
 * formatting amounts. Each key is upper-cased and looked up in a static table that sorts
 * string-table entries into three groups. The table is built on the first lookup. MapColumnName
 * and MapColumnNameOrBlank both switch on the group, and for group 1 they call IsSelected, which
 * inspects the detail grid's columns. A key that is in no group comes back unchanged.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
using ComponentFactory.Krypton.Toolkit;

namespace Dalratra.Forms.Reports
{
	using StringTable = global::StringTable.StringTable;
	public partial class ProfitabilityOfSalesXtr : FinalReport
	{
/// <summary>
/// Shared by all instances; stays null until the first GetColumnGroup call fills it.
/// </summary>
private static Dictionary<string, int> columnGroups;

/// <summary>
/// Returns 0, 1 or 2 for a known key and -1 otherwise. The dictionary uses exact ordinal matching,
/// so callers pass the upper-cased key.
/// </summary>
private static int GetColumnGroup(string key)
{
	if (columnGroups == null)
	{
		// The capacity matches the entry count: 8 + 19 + 28 = 55 ids across the three groups.
		var groups = new Dictionary<string, int>(55);
		AddGroup(groups, 0, new int[] { 12268, 12282, 561548, 561572, 561598, 561630, 561664, 561706 });
		AddGroup(groups, 1, new int[] { 211344, 211368, 211392, 211416, 211440, 561750, 561774, 561798, 561824, 561850, 561882, 561914, 561942, 494882, 561496, 494860, 561526, 561956, 561988 });
		AddGroup(groups, 2, new int[] { 562020, 562032, 562058, 562090, 156906, 341748, 562110, 562128, 562148, 562168, 562194, 562216, 562240, 562266, 562292, 562316, 562342, 562368, 562396, 562426, 12452, 562456, 562484, 211518, 562512, 562526, 562540, 562558 });
		// The field is assigned only after all three groups are added, so a failure while adding
		// leaves it null and the build is retried on the next call.
		columnGroups = groups;
	}
	int group;
	return columnGroups.TryGetValue(key, out group) ? group : -1;
}
/// <summary>
/// Dictionary.Add throws ArgumentException if any resolved string repeats, within one group or
/// across groups.
/// </summary>
private static void AddGroup(Dictionary<string, int> groups, int group, int[] ids)
{
	foreach (var id in ids)
		groups.Add(StringTable.GetString2(id), group);
}
private double RoundAmount(object c, double e){return ScaleByTotal(Dalratra.Classes.Functions.CNumber(c), e);}
/// <summary>
/// Computes c * e / AmountField.Value. For example, c = 50, e = 200 and a total of 1000 give 10. A
/// zero or negative total gives 0 instead of dividing.
/// </summary>
private double ScaleByTotal(double c, double e){if(AmountField.Value > 0)
return c * e / AmountField.Value;
return 0;
}
private double DivideByUnit(object c, double e){return Divide(Dalratra.Classes.Functions.CNumber(c), e);}
/// <summary>
/// Has no guard, so an e of zero yields Infinity or NaN under double arithmetic rather than an
/// exception.
/// </summary>
private double Divide(double c, double e){return c / e;}
// An amount cell's text in the values format (ProfitabilityOfSales writes its cost and sale cells so).
private string FormatAmount(double c){return c.ToString(DatabaseProperties.ValuesFormat);}
/// <summary>
/// Builds a fresh array on every call, in the fixed order listed.
/// </summary>
private string[] GetHeaderNames(){return new string[]{	StringTable.GetString2(381158),	StringTable.GetString2(381172),	StringTable.GetString2(561358),	StringTable.GetString2(561252),	StringTable.GetString2(561276),	StringTable.GetString2(381828),	StringTable.GetString2(381860),	StringTable.GetString2(561378),	StringTable.GetString2(561420),	StringTable.GetString2(6330),	StringTable.GetString2(49420),	StringTable.GetString2(561328),	StringTable.GetString2(45230),	StringTable.GetString2(561464),	StringTable.GetString2(414852),	StringTable.GetString2(381188),	StringTable.GetString2(381220),	StringTable.GetString2(146286),	StringTable.GetString2(180644),	StringTable.GetString2(180858),	StringTable.GetString2(61854),	StringTable.GetString2(181230),	StringTable.GetString2(191304),	StringTable.GetString2(181390),	StringTable.GetString2(181482),	StringTable.GetString2(191330),	StringTable.GetString2(181256),	StringTable.GetString2(181360),	StringTable.GetString2(191356),	StringTable.GetString2(181062),	StringTable.GetString2(181160),	StringTable.GetString2(191438),	StringTable.GetString2(26258),	StringTable.GetString2(180614),	StringTable.GetString2(180828),	StringTable.GetString2(180686),	StringTable.GetString2(180900),	StringTable.GetString2(46156),	StringTable.GetString2(19232),	StringTable.GetString2(224200),	StringTable.GetString2(25644),	StringTable.GetString2(145942),	StringTable.GetString2(31742),	StringTable.GetString2(284868),	StringTable.GetString2(302802),	StringTable.GetString2(302734),	StringTable.GetString2(182958),	StringTable.GetString2(302870),	StringTable.GetString2(302974),	StringTable.GetString2(302924),	StringTable.GetString2(11760),	StringTable.GetString2(30010),	StringTable.GetString2(30060),	StringTable.GetString2(30110),	StringTable.GetString2(30160)};}
/// <summary>
/// True only when both the MoveNext check and a positive Count hold for the detail columns filtered
/// by Fd. The filter is evaluated separately for each check.
/// </summary>
private bool IsSelected(string Fd)
{
	var Field = TextCaseHelper.ToUpperText(Fd, TextCaseHelper.ToUpper);
	if (Field != null)
	{
		// Two specific group-1 keys are swapped for other string-table names before the grid
		// lookup. Every other key is looked up as given.
		if (StringMatcher.MatchesText(Field, StringTable.GetString2(561496), StringMatcher.EqualsOperation))
			Fd = StringTable.GetString2(380986);
		else if (StringMatcher.MatchesText(Field, StringTable.GetString2(561526), StringMatcher.EqualsOperation))
			Fd = StringTable.GetString2(90058);
	}

	return WorkbookHolder.MoveNext(FieldHolder.Filter(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), Fd, FieldHolder.Item), WorkbookHolder.Visible) && GatewayHolder.Count(FieldHolder.Filter(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), Fd, FieldHolder.Item), GatewayHolder.Iota) > 0;
}
/// <summary>
/// Group 0 places c twice into a format pattern. Group 1 merges c with one of two prefixes, chosen
/// by IsSelected. Group 2 always uses the unselected prefix. The original c, not its upper-cased
/// form, goes into the output.
/// </summary>
private string MapColumnName(string c){
var itemName = TextCaseHelper.ToUpperText(c, TextCaseHelper.ToUpper);
if (itemName != null)
{
switch (GetColumnGroup(itemName))
{
case 0:
	return SlotHolderD.Format(StringTable.GetString2(562576), c, StringTable.GetString2(136864), c, SlotHolderD.ConcatOperation);
case 1:
		if(IsSelected(c)) return UploadLimiter.MergeText(StringTable.GetString2(562592), c, UploadLimiter.Concat);

		return UploadLimiter.MergeText(StringTable.GetString2(510482), c, UploadLimiter.Concat);

case 2:
		return UploadLimiter.MergeText(StringTable.GetString2(510482), c, UploadLimiter.Concat);

}
}
	return c;
}
/// <summary>
/// Mirrors MapColumnName, except that group 0, group 2 and unselected group-1 keys all give an
/// empty string. Only selected group-1 keys and ungrouped keys yield text.
/// </summary>
private string MapColumnNameOrBlank(string c){
var itemName = TextCaseHelper.ToUpperText(c, TextCaseHelper.ToUpper);
if (itemName != null)
{
switch (GetColumnGroup(itemName))
{
case 0:
	return "";

case 1:
		if(IsSelected(c)) return UploadLimiter.MergeText(StringTable.GetString2(562592), c, UploadLimiter.Concat);

		return "";

case 2:
		return "";

}
}
	return c;
}
	}
}
