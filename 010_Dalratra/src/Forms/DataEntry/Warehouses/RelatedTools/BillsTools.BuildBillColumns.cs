/*
 * Builds the columns of the bill detail grid EGDetails in one fixed sequence of Add calls. Which
 * variant of several columns is used depends on BillReader fields, SecondaryReader, general
 * database properties, the form type of BillWForm, the AutoCalculate, TaxInludeInValue,
 * PricesLocked and BillFeatures members, and the two flags passed in. QryName is shared state: it
 * is defaulted and possibly extended with the bill code at the start, then read again by the item
 * filter and by the stage-column test. Many column formulas embed EGDetails.SaveinTable and the
 * local expression string. Columns linked by key (item, unit, entry-bill) must be added before the
 * lookups that fetch them back near the end.
 */
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Appends the detail columns of EGDetails in a single pass. isSales only opens the
        /// filtered item-column path. SetGroupName only adds the AgentsCards search column near the
        /// end. Besides the grid, the method writes ColumnsTitle, QryName, InitFlagTwo (sales path
        /// only) and IsEditable (auto-calculate path only), so code that reads those members
        /// afterwards sees values set here. Nothing in this method removes columns already present
        /// in EGDetails before adding its own.
        /// </summary>
        private void BuildBillColumns(bool isSales, bool SetGroupName)
        {
            // The title is stored after ProgramLanguage.Term processes the table entry, so
            // ColumnsTitle holds the value Term returns, not the raw entry.
            this.ColumnsTitle = ProgramLanguage.Term(StringTable.StringTable.GetString2(938182));
            // When Functions.NoText reports QryName as having no text, a default table string is
            // stored before any ProductCategories.Compare test below reads it.
            if (Functions.NoText(this.QryName))
                this.QryName = StringTable.StringTable.GetString2(46540);
            // The same ProductCategories.Compare(QryName, ProductCategories.Length) test appears
            // three times in this method. Only this block can change QryName, so the two later
            // tests see the merged text produced here, not the value QryName had on entry.
            if (ProductCategories.Compare(this.QryName, ProductCategories.Length) > 0)
            {
                // The bill code is read from BillReader and converted by Functions.CNumber into a
                // local double, because NumberFormatter2.Invoke takes it by ref.
                double billCode = Functions.CNumber(this.BillReader[StringTable.StringTable.GetString2(5704)]);
                // QryName becomes its previous text merged with the formatted bill code. The
                // item-column filter, the GenScaler query and the stage-column test all read this
                // bill-specific name afterwards.
                this.QryName = UploadLimiter.MergeText(this.QryName, NumberFormatter2.Invoke(ref billCode, StringTable.StringTable.GetString2(3008), NumberFormatter2.Instance), UploadLimiter.Concat);
                // A scalar query built by wrapping the merged QryName between two table strings is
                // run with CmpScaler, and its result is cast to int. Only a zero result calls
                // DatabaseVoids.SetBillGroupsAndItems; any non-zero result skips it. The argument
                // is the same FormConverter.ToUpperText(BillWForm, Slot02) value that
                // LoadExtraFields receives at the end.
                if ((int)Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1103678), this.QryName, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.CmpScaler) == 0)
                    DatabaseVoids.SetBillGroupsAndItems(FormConverter.ToUpperText(this.BillWForm, FormConverter.Slot02));
            }
            // The filtered item column needs three things at once: a sales call, a passing QryName
            // test, and a GenScaler query over QryName that returns more than 0.0. Because &&
            // short-circuits, the database query runs only when the first two hold. If any part
            // fails, the plain item column of the else branch is added instead.
            if (isSales && ProductCategories.Compare(this.QryName, ProductCategories.Length) > 0 && Functions.GetNumber(UploadLimiter.MergeText(StringTable.StringTable.GetString2(21730), this.QryName, UploadLimiter.Concat), DataAccessingType.GenScaler) > 0.0)
            {
                // Both item-column branches make the same choice. The shorter overload is used
                // when the extra option is not SpBoolean.True and either AutoCalculate is off or
                // BillReader yields a positive integer; otherwise the overload with one more
                // string is used. Example: with AutoCalculate on and that integer equal to 0, the
                // longer overload is taken even when the option is off. On this path both
                // overloads pass QryName as a filter argument.
                if (this.GetExtraBoolOption(StringTable.StringTable.GetString2(46502)) != SpBoolean.True && (!this.AutoCalculate || this.BillReader.GetInt(StringTable.StringTable.GetString2(80436)) > 0))
                    this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, 175, StringTable.StringTable.GetString2(26258), (Control)null, "", this.QryName);
                else
                    this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, 175, StringTable.StringTable.GetString2(26258), (Control)null, "", this.QryName, StringTable.StringTable.GetString2(514902));
                // InitFlagTwo is assigned only on this sales path. On the other path it keeps
                // whatever value it held before the call.
                this.InitFlagTwo = DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(25724));
            }
            else
            {
                // Same condition as the sales branch, but no QryName is passed. The short overload
                // stops after the unit key. The longer one puts a fixed table string where the
                // sales path passes QryName. Either way the item column has width 175,
                // ICardType.Items, and names the same unit key that AddItemUnitCol uses later.
                if (this.GetExtraBoolOption(StringTable.StringTable.GetString2(46502)) != SpBoolean.True && (!this.AutoCalculate || this.BillReader.GetInt(StringTable.StringTable.GetString2(80436)) > 0))
                    this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, 175, StringTable.StringTable.GetString2(26258));
                else
                    this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, 175, StringTable.StringTable.GetString2(26258), (Control)null, "", StringTable.StringTable.GetString2(514926));
            }
            // From here through the last DateG entry, XtrGridTools.AddExtraCol adds helper columns
            // that refer to other columns by key. This first entry is the only one bound to a form
            // control, LastDate. It and the next entry name in their third argument the key of a
            // number column that is added further down in this method.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(1103770), StringTable.StringTable.GetString2(1103792), StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(1103816), ValueColType.DTime, (Control)this.LastDate);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(1103868), StringTable.StringTable.GetString2(1103896), StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(1103926), ValueColType.DTime, (Control)null);
            // The only text-typed extra column. Unlike its neighbours, it names the item key in
            // its fourth argument rather than its third.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(150364), StringTable.StringTable.GetString2(174516), StringTable.StringTable.GetString2(21854), ValueColType.Text);
            // This entry through the last DateH entry add numeric extra columns. All of them
            // relate to the item key and pass ValueColType.DateH as their trailing type, and each
            // has its own fourth-argument table string.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(49460), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1103970), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(49482), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104018), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(19254), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104066), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            // The caption and header are the same table string here, as they are again in two
            // later entries of this DateH run.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(173422), StringTable.StringTable.GetString2(173422), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104114), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(173330), StringTable.StringTable.GetString2(181910), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104166), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            // This entry and the next three share the same second argument; only their first and
            // fourth arguments differ.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(173062), StringTable.StringTable.GetString2(181936), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104218), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(172902), StringTable.StringTable.GetString2(181936), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104270), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(172742), StringTable.StringTable.GetString2(181936), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104322), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(172582), StringTable.StringTable.GetString2(181936), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104374), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(146286), StringTable.StringTable.GetString2(146286), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104428), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(180644), StringTable.StringTable.GetString2(180664), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104482), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(180858), StringTable.StringTable.GetString2(180878), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104536), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(173546), StringTable.StringTable.GetString2(173546), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104590), ValueColType.Numeric, (Control)null, ValueColType.DateH);
            // The DateG run starts with six base columns. Their second arguments are reused, in
            // the same order, as the translated prefixes of the twelve derived captions that
            // follow.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(61854), StringTable.StringTable.GetString2(61878), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104644), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181390), StringTable.StringTable.GetString2(181414), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104698), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181256), StringTable.StringTable.GetString2(192466), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104752), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181508), StringTable.StringTable.GetString2(181532), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104806), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181548), StringTable.StringTable.GetString2(181572), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104860), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181062), StringTable.StringTable.GetString2(181088), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104914), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            // Each derived caption is made by passing the matching base caption through
            // Translator.Term and merging a fixed suffix onto it. In this group of six, all
            // entries share one suffix. The first entry takes the first base column's caption, and
            // so on in base order.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181230), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(61878)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1104968), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181482), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181414)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105022), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181360), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(192466)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105076), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191252), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181532)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105130), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191278), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181572)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105184), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(181160), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181088)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105238), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            // The second group of six repeats the six base captions in the same order with a
            // different suffix. Each base column therefore has exactly two derived companions, one
            // per suffix.
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191304), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(61878)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105292), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191330), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181414)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105346), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191356), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(192466)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105400), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191386), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181532)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105454), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191412), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181572)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105508), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            XtrGridTools.AddExtraCol(this.EGDetails, StringTable.StringTable.GetString2(191438), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(181088)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105562), ValueColType.Numeric, (Control)null, ValueColType.DateG);
            // EmptyUnitName and emptyFactor are used only by the two quantity-column overloads
            // below. By default they are an empty name and a factor of 1.0.
            string EmptyUnitName = "";
            double emptyFactor = 1.0;
            if (this.AutoCalculate)
            {
                // With AutoCalculate on and this general property true, the name becomes the key
                // of the number column added right after the quantity column, and the factor drops
                // to 0.0. A bill without AutoCalculate keeps 1.0 and an empty name whatever the
                // property holds.
                if (DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(353958)))
                { EmptyUnitName = StringTable.StringTable.GetString2(26228); emptyFactor = 0.0; }
            }
            // A quantity-formatted number column that precedes the quantity column.
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(79680), StringTable.StringTable.GetString2(79708), false, "", StringTable.StringTable.GetString2(218518), DatabaseProperties.QuantityFormat);
            // The quantity column (its key equals its caption) takes one of two forms. When
            // AutoCalculate is on and the BillReader value is above 0.0, its fifth argument is a
            // fixed table string; otherwise that slot is empty. Both forms pass width 100, the
            // empty-unit pair and PricesLocked. The same test reappears for a later number column.
            if (this.AutoCalculate && Functions.CNumber(this.BillReader[StringTable.StringTable.GetString2(80618)]) > 0.0)
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), true, 100, StringTable.StringTable.GetString2(447222), StringTable.StringTable.GetString2(1105616), (Control)null, DatabaseProperties.QuantityFormat, emptyFactor, EmptyUnitName, this.PricesLocked, false);
            else
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), true, 100, "", StringTable.StringTable.GetString2(1105616), (Control)null, DatabaseProperties.QuantityFormat, emptyFactor, EmptyUnitName, this.PricesLocked, false);
            // Its key is the value EmptyUnitName takes when the auto-calculate property is set.
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(26228), StringTable.StringTable.GetString2(61626), false, "", "", DatabaseProperties.QuantityFormat);
            // The unit column is tied to the item column key and uses the unit key already named
            // by the item search column.
            this.EGDetails.AddItemUnitCol(StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(26258), true, 100, StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(1105802));
            // Search column over ICardType.VariableUnits. The empty strings and the null control
            // fill the optional slots so the trailing table string reaches its positional
            // parameter.
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(27494), StringTable.StringTable.GetString2(79648), false, ICardType.VariableUnits, 100, StringTable.StringTable.GetString2(218518), (Control)null, "", "", StringTable.StringTable.GetString2(1105860));
            // The last argument of this computed view is a text expression assembled by
            // PrinterSetup.Join that inserts EGDetails.SaveinTable twice. It therefore reflects
            // whatever table name the grid holds at the moment this call runs.
            this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61658), 125, StringTable.StringTable.GetString2(447474), StringTable.StringTable.GetString2(1105912), DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, true, false,
                PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106102), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106130) }, PrinterSetup.Concat));
            // Same joined shape as the previous view: identical opening fragments and two
            // SaveinTable insertions, with only the closing fragment different.
            this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(27520), StringTable.StringTable.GetString2(79756), 125, StringTable.StringTable.GetString2(1106154), StringTable.StringTable.GetString2(218518), DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, true, false,
                PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106102), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106240) }, PrinterSetup.Concat));
            // Same AutoCalculate and BillReader test as the quantity column. When it holds, this
            // column gets one fixed string and IsEditable is cleared. Otherwise it gets a
            // different string and IsEditable is left as it was.
            if (this.AutoCalculate && Functions.CNumber(this.BillReader[StringTable.StringTable.GetString2(80618)]) > 0.0)
            {
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(61682), false, 125, StringTable.StringTable.GetString2(447626), StringTable.StringTable.GetString2(1106272), (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", this.PricesLocked, true);
                this.IsEditable = false;
            }
            else
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(61682), false, 125, StringTable.StringTable.GetString2(447626), StringTable.StringTable.GetString2(1106442), (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", this.PricesLocked, true);
            // expression chooses what the next formulas refer to. It is a fixed table string when
            // BillWForm is an FrmBill or POS and either reader's flag is set; otherwise it is the
            // key of the column added on the next line. SecondaryReader is checked for null first,
            // so a missing secondary reader falls back to BillReader's flag alone. Example: a POS
            // form with the flag set only on BillReader still gets the fixed string, while any
            // other form type gets the column key regardless of flags.
            string expression = (this.BillWForm is FrmBill || this.BillWForm is POS) && ((this.SecondaryReader != null && this.SecondaryReader.GetBoolean(StringTable.StringTable.GetString2(26194))) || this.BillReader.GetBoolean(StringTable.StringTable.GetString2(26194))) ? StringTable.StringTable.GetString2(1106578) : StringTable.StringTable.GetString2(22044);
            // This column and the next pass each other's key as their linked-column argument, so
            // each one names the other.
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22044), StringTable.StringTable.GetString2(79292), false, 125, StringTable.StringTable.GetString2(447704), StringTable.StringTable.GetString2(1106632), (Control)null, DatabaseProperties.ValuesFormat, 0.0, StringTable.StringTable.GetString2(22074), this.PricesLocked);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22074), StringTable.StringTable.GetString2(79350), false, 125, StringTable.StringTable.GetString2(447812), StringTable.StringTable.GetString2(1106742), (Control)null, DatabaseProperties.ValuesFormat, 0.0, StringTable.StringTable.GetString2(22044), this.PricesLocked);
            // The value chosen for expression is read only by this column and the next; every
            // later branch that uses expression assigns it again first. With TaxInludeInValue the
            // formula uses one prefix and the longer overload ending in a table string; otherwise
            // a different prefix and the shorter overload. Both forms send the returned column
            // through DeviceDriver.Invoke with CellStyle and DeltaFourStateHolder.Invoke with
            // iGBool.NotSet and ReadOnly.
            if (this.TaxInludeInValue)
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79924), StringTable.StringTable.GetString2(79952), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1106846), expression, "", InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, this.PricesLocked, StringTable.StringTable.GetString2(1106932)), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            else
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79924), StringTable.StringTable.GetString2(79952), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1107114), expression, "", InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, ""), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            // With tax included, the formula is joined from three fragments with expression
            // inserted twice. Without it, two fragments surround a single copy of expression. All
            // other arguments are the same in both forms.
            if (this.TaxInludeInValue)
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(79376), false, 125,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1107162), expression, StringTable.StringTable.GetString2(1107230), expression, StringTable.StringTable.GetString2(1107290) }, PrinterSetup.Concat),
                    StringTable.StringTable.GetString2(516304), (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", this.PricesLocked);
            else
                this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(79376), false, 125, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1107162), expression, StringTable.StringTable.GetString2(1107358), InstanceHolder26.Concat), StringTable.StringTable.GetString2(516304), (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", this.PricesLocked);
            // A number column with no formula, put through the same CellStyle and ReadOnly call
            // pair as the computed views.
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumber(StringTable.StringTable.GetString2(22398), StringTable.StringTable.GetString2(79898), false, 125, "", "", (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", this.PricesLocked), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            // Another mutually linked pair: each ratio view names the other's key as its last
            // argument and uses RatioFormat.
            this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(21970), StringTable.StringTable.GetString2(79260), 100, StringTable.StringTable.GetString2(1107416), StringTable.StringTable.GetString2(1107476), DatabaseProperties.RatioFormat, StringTable.StringTable.GetString2(22000));
            this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22000), StringTable.StringTable.GetString2(79324), 100, StringTable.StringTable.GetString2(1107586), StringTable.StringTable.GetString2(1107640), DatabaseProperties.RatioFormat, StringTable.StringTable.GetString2(21970));
            // Exactly one of three variants adds this keyed column. With tax included, a long
            // joined expression inserts SaveinTable seven times. With the Totals feature,
            // expression is reset to a column key before the formula is built. In any other case
            // the formula is a fixed table string.
            if (this.TaxInludeInValue)
            {
                this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), 100, StringTable.StringTable.GetString2(1107744), StringTable.StringTable.GetString2(517072), DatabaseProperties.RatioFormat, "", (XtrDataNumber)null, false, true,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1107942), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1107976), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108004), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108068), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108096), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108120) }, PrinterSetup.Concat));
            }
            else if (this.BillFeatures == iBillFeatures.Totals)
            {
                // The Totals branch overrides the earlier choice, so this formula uses the column
                // key even on an FrmBill or POS form whose flag picked the fixed string.
                expression = StringTable.StringTable.GetString2(22044);
                this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1108144), expression, StringTable.StringTable.GetString2(8254), InstanceHolder26.Concat), StringTable.StringTable.GetString2(517072), DatabaseProperties.RatioFormat, "", (XtrDataNumber)null, false, true,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108220), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1107976), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108004), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108252) }, PrinterSetup.Concat));
            }
            else
            {
                // The trailing joined argument is identical to the Totals branch. Only the fourth
                // argument differs: a fixed table string instead of one built from expression.
                this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), 100, StringTable.StringTable.GetString2(1108280), StringTable.StringTable.GetString2(517072), DatabaseProperties.RatioFormat, "", (XtrDataNumber)null, false, true,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108220), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1107976), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108004), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108252) }, PrinterSetup.Concat));
            }
            // The last two computed columns come in four forms, chosen first by TaxInludeInValue
            // and then by BillFeatures. Every form adds the same two keys and applies the
            // CellStyle and ReadOnly call pair to both. In each form the second column also
            // carries a joined expression built around SaveinTable.
            if (this.TaxInludeInValue)
            {
                if (this.BillFeatures == iBillFeatures.Totals)
                {
                    // Tax included with Totals: both formulas are fixed table strings and do not
                    // use expression.
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), 100, StringTable.StringTable.GetString2(1108440), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, this.PricesLocked), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79398), StringTable.StringTable.GetString2(79418), 100, StringTable.StringTable.GetString2(1108514), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, false,
                        PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108628), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108656), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106130) }, PrinterSetup.Concat)), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                }
                else
                {
                    // Tax included without Totals: other fixed formulas, and a joined argument
                    // with one more SaveinTable insertion than the Totals form.
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), 100, StringTable.StringTable.GetString2(1108684), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, this.PricesLocked), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79398), StringTable.StringTable.GetString2(79418), 100, StringTable.StringTable.GetString2(1108778), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, false,
                        PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108628), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108912), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108946), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108656), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106130) }, PrinterSetup.Concat)), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                }
            }
            else if (this.BillFeatures == iBillFeatures.Totals)
            {
                // Without tax but with Totals, expression is set to the column key again. It is
                // inserted into both formulas and also into the joined argument of the second
                // column, where it takes a slot that the other forms fill with SaveinTable.
                expression = StringTable.StringTable.GetString2(22044);
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1108972), expression, StringTable.StringTable.GetString2(1109000), InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, this.PricesLocked), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79398), StringTable.StringTable.GetString2(79418), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1109046), expression, StringTable.StringTable.GetString2(1109092), InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, false,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108628), expression, StringTable.StringTable.GetString2(11890), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109156), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109184), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106130) }, PrinterSetup.Concat)), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            }
            else
            {
                // Remaining case: expression becomes a different table string before both
                // formulas. Unlike the Totals path, the joined argument here uses SaveinTable
                // only.
                expression = StringTable.StringTable.GetString2(1109208);
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1108972), expression, StringTable.StringTable.GetString2(1109258), InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, this.PricesLocked), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79398), StringTable.StringTable.GetString2(79418), 100, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1109320), expression, StringTable.StringTable.GetString2(1109368), InstanceHolder26.Concat), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, false,
                    PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(937522), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109450), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1108034), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109480), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109156), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109508), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1109532), this.EGDetails.SaveinTable, StringTable.StringTable.GetString2(1106130) }, PrinterSetup.Concat)), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            }
            // From here on, most columns take the same shape whatever the bill settings: a store
            // search column and two text columns come first.
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(31742), false, ICardType.Stores);
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(12624));
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), 150, false);
            // Each of these five category search columns gets a filter only when BillReader has
            // text under the column's own key. The filter is the reader's value wrapped between a
            // fixed prefix and the same suffix used in the scalar query at the top. With no text,
            // the filter argument is an empty string. Example: if only the first of the five keys
            // has a value, only the first column receives a non-empty filter.
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344), false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(this.BillReader[StringTable.StringTable.GetString2(11760)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), this.BillReader.GetString(StringTable.StringTable.GetString2(11760)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188), false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(this.BillReader[StringTable.StringTable.GetString2(30010)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), this.BillReader.GetString(StringTable.StringTable.GetString2(30010)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032), false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(this.BillReader[StringTable.StringTable.GetString2(30060)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), this.BillReader.GetString(StringTable.StringTable.GetString2(30060)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876), false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(this.BillReader[StringTable.StringTable.GetString2(30110)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), this.BillReader.GetString(StringTable.StringTable.GetString2(30110)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720), false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(this.BillReader[StringTable.StringTable.GetString2(30160)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), this.BillReader.GetString(StringTable.StringTable.GetString2(30160)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false, ICardType.CostCenters);
            // Three date columns, all formatted with DatabaseProperties.ShortDateFormat.
            this.EGDetails.AddDateColumn(StringTable.StringTable.GetString2(30284), StringTable.StringTable.GetString2(79554), 125, false, DatabaseProperties.ShortDateFormat);
            this.EGDetails.AddDateColumn(StringTable.StringTable.GetString2(79206), StringTable.StringTable.GetString2(79232), 125, false, DatabaseProperties.ShortDateFormat);
            this.EGDetails.AddDateColumn(StringTable.StringTable.GetString2(30260), StringTable.StringTable.GetString2(61904), 125, false, DatabaseProperties.ShortDateFormat);
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(61930), StringTable.StringTable.GetString2(61952), 100, false);
            // Five quantity-formatted numbers followed by one values-formatted number. Only this
            // first one passes a non-empty fifth argument.
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(30314), StringTable.StringTable.GetString2(30314), false, "", StringTable.StringTable.GetString2(1109554), DatabaseProperties.QuantityFormat);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(30330), StringTable.StringTable.GetString2(30330), false, "", "", DatabaseProperties.QuantityFormat);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(30344), StringTable.StringTable.GetString2(79472), false, "", "", DatabaseProperties.QuantityFormat);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(30360), StringTable.StringTable.GetString2(30360), false, "", "", DatabaseProperties.QuantityFormat);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(79440), false, "", "", DatabaseProperties.QuantityFormat);
            this.EGDetails.AddNumber(StringTable.StringTable.GetString2(79798), StringTable.StringTable.GetString2(79822), false, "", "", DatabaseProperties.ValuesFormat);
            // A computed view with the CellStyle and ReadOnly call pair. It is the only view in
            // this method that passes a trailing float, 1f, after an empty string.
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79984), StringTable.StringTable.GetString2(79984), 100, StringTable.StringTable.GetString2(1109624), "", DatabaseProperties.ValuesFormat, "", (XtrDataNumber)null, false, false, "", 1f), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(79996), StringTable.StringTable.GetString2(80020), 100, StringTable.StringTable.GetString2(1109666), "", DatabaseProperties.ValuesFormat, ""), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            // A quantity-formatted view that, unlike its two neighbours, skips the CellStyle and
            // ReadOnly call pair.
            this.EGDetails.AddNumberView(StringTable.StringTable.GetString2(80046), StringTable.StringTable.GetString2(80072), 100, StringTable.StringTable.GetString2(1109720), "", DatabaseProperties.QuantityFormat, "");
            // Five text columns added through the one-argument overload.
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(61976));
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(62002));
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(62028));
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(62054));
            this.EGDetails.AddTextColumn(StringTable.StringTable.GetString2(62080));
            // Its caption is the same table string as the caption of the last DateG base column.
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.EGDetails.AddNumber(StringTable.StringTable.GetString2(420824), StringTable.StringTable.GetString2(181088), false, "", "", DatabaseProperties.ValuesFormat), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            // AddNumber's last argument here is true, where the other number columns pass
            // PricesLocked. The column is kept in a local so three calls can act on it:
            // InstanceHolder67.Invoke with false and Visible, the CellStyle and ReadOnly pair,
            // then the same InstanceHolder67 call again.
            iGCol column = this.EGDetails.AddNumber(StringTable.StringTable.GetString2(168706), StringTable.StringTable.GetString2(1109748), false, 100, "", "", (Control)null, DatabaseProperties.ValuesFormat, 0.0, "", true);
            InstanceHolder67.Invoke(column, false, InstanceHolder67.Visible);
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(column, DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
            InstanceHolder67.Invoke(column, false, InstanceHolder67.Visible);
            this.EGDetails.AddBoolean(StringTable.StringTable.GetString2(80100), StringTable.StringTable.GetString2(80128));
            // The entry-bill search column. Its key is looked up again in the AutoCalculate block
            // below, so it has to be added before that block.
            this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(30376), StringTable.StringTable.GetString2(79622), false, ICardType.EntryBills);
            // With AutoCalculate, an accounts search column is appended. When BillReader's flag is
            // also set, the item and entry-bill columns are fetched back from EGDetails by key
            // through UpsilonStateHolder.GetColumns and FieldHolder.Invoke, then given the
            // CellStyle and ReadOnly pair. Both lookups rely on those columns having been added
            // earlier in this method.
            if (this.AutoCalculate)
            {
                this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(70448), StringTable.StringTable.GetString2(55418), false, ICardType.NormalAccounts);
                if (this.BillReader.GetBoolean(StringTable.StringTable.GetString2(64254)))
                {
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(this.EGDetails, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(21854), FieldHolder.Concat), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                    DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(this.EGDetails, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30376), FieldHolder.Concat), DeviceDriver.CellStyle), iGBool.NotSet, DeltaFourStateHolder.ReadOnly);
                }
            }
            // Repeats the QryName test, so it sees the bill code merged in at the top when that
            // happened. Unlike the filtered item path, it does not depend on isSales.
            if (ProductCategories.Compare(this.QryName, ProductCategories.Length) > 0)
                this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(165990), StringTable.StringTable.GetString2(165926), false, ICardType.Stages);
            // The AgentsCards search column is added only when the caller passes SetGroupName as
            // true.
            if (SetGroupName)
                this.EGDetails.AddSearchColumn(StringTable.StringTable.GetString2(79848), StringTable.StringTable.GetString2(79876), false, ICardType.AgentsCards);
            // Extra fields are loaded last, after every fixed column. They use the grid's
            // SaveinTable and the same ToUpperText value that was passed to SetBillGroupsAndItems
            // at the top.
            ControlsLibraries.LoadExtraFields(this.EGDetails, this.EGDetails.SaveinTable, FormConverter.ToUpperText(this.BillWForm, FormConverter.Slot02));
        }
    }
}
