/*
 * Answers permission questions for the current user group by loading access rules from the
 * security database one rule type at a time and caching them in memory. A lookup through the
 * indexer or GetRules first loads the requested type if it has not been queried yet. It then
 * searches the cached rules for a matching type and converted card name, falling back to an
 * all-zero AccessLevel. ActionLevel sits on top of that lookup and folds the several variant
 * levels of one action into a single number. The two lists are shared state that only Clear
 * resets.
 */
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using System.Collections.Generic;
using System.Windows.Forms;
using XPExplorerBar;
using System;

public class AccessLevelCollection
    {
        /// <summary>
        /// Every AccessLevel read so far, across all loaded types, in the order the reader returned
        /// them; lookups scan it linearly and return the first match.
        /// </summary>
        private List<AccessLevel> rules;
        /// <summary>
        /// Type numbers already queried. A type is recorded even when its query returns no rows, so
        /// an empty type is not queried again until Clear.
        /// </summary>
        private List<int> loadedTypes;

        /// <summary>
        /// Maps a card type to a display name from the string table; the normal, main and
        /// all-with-main variants of one family share a single name. ArchiveCards and any type not
        /// listed give an empty string, which ActionLevel then uses as the card name.
        /// </summary>
        public string GetCardTypeName(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.Currency:
                    return StringTable.StringTable.GetString2(31510);
                case ICardType.FinancialStatementsCards:
                case ICardType.OptionCard:
                    return StringTable.StringTable.GetString2(4298862);
                case ICardType.ClosingAccounts:
                    return StringTable.StringTable.GetString2(194714);
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    return StringTable.StringTable.GetString2(182890);
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    return StringTable.StringTable.GetString2(183176);
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    return StringTable.StringTable.GetString2(183040);
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    return StringTable.StringTable.GetString2(180560);
                case ICardType.AgentsGroups:
                    return StringTable.StringTable.GetString2(111298);
                case ICardType.ItemsGroups:
                case ICardType.AssetsGroups:
                    return StringTable.StringTable.GetString2(182070);
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    return StringTable.StringTable.GetString2(183398);
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                    return StringTable.StringTable.GetString2(150138);
                case ICardType.Items:
                case ICardType.AssetsItems:
                    return StringTable.StringTable.GetString2(174560);
                case ICardType.DynamicAccounts:
                    return StringTable.StringTable.GetString2(302262);
                case ICardType.MunefactureMethod:
                case ICardType.AllManufactureMethods:
                    return StringTable.StringTable.GetString2(236940);
                case ICardType.ArchiveCards:
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Returns the effective level for one command on one card. When no card name is given, the
        /// card type's name stands in for it, and two comparisons against ProductCategories can
        /// return 5 or 1 before any rule is consulted. Otherwise the rule is fetched through the
        /// indexer, which loads the rule type on first use.
        /// </summary>
        public int ActionLevel(CustomSecurityFilter Cmd, RulesForType Tp, ICardType CrdTp, string CardName) {
            if (Functions.NoText(CardName)) {
                CardName = GetCardTypeName(CrdTp);
                if (ProductCategories.Compare(CardName, ProductCategories.Length) < 1) return 5;
                if (ProductCategories.Compare(CardName, ProductCategories.Length) < 2) return 1;
            }
            // If no cached rule matches, c is the all-zero default, so every branch below yields
            // 0.
            AccessLevel c = this[Tp, CardName];
            // A caller that passes no command gets the browse level.
            if (Cmd == CustomSecurityFilter.None) Cmd = CustomSecurityFilter.Browsing;
            switch (Cmd) {
                case CustomSecurityFilter.Browsing:
                    // Each of these actions has posted, second, unposted and unposted-second
                    // fields, and the highest wins, so a level granted in any one variant counts.
                    // For example, Browsing 2, Browsing2 0, BrowsingUnPosted 3 and
                    // BrowsingUnPosted2 1 give 3. For rule types whose LoadRules branch does not
                    // read a variant, that field keeps whatever AccessLevel holds by default.
                    return MaxLevel(new int[4] { c.Browsing, c.Browsing2, c.BrowsingUnPosted, c.BrowsingUnPosted2 });
                case CustomSecurityFilter.CardUsing:
                    // Card use has a single field, so no folding is done.
                    return c.CardUsing;
                case CustomSecurityFilter.Inserting:
                    return MaxLevel(new int[4] { c.Inserting, c.Inserting2, c.InsertingUnPosted, c.InsertingUnPosted2 });
                case CustomSecurityFilter.Updating:
                    return MaxLevel(new int[4] { c.Updating, c.Updating2, c.UpdatingUnPosted, c.UpdatingUnPosted2 });
                case CustomSecurityFilter.Deleting:
                    return MaxLevel(new int[4] { c.Deleting, c.Deleting2, c.DeletingUnPosted, c.DeletingUnPosted2 });
            }
            // Any command not handled above yields 0.
            return 0;
        }

        /// <summary>
        /// Starts from 0 and keeps the larger value, so an empty array, or one holding only zero or
        /// negative values, yields 0.
        /// </summary>
        private int MaxLevel(int[] c) {
            int e = 0;
            foreach (int f in c) if (f > e) e = f;
            return e;
        }

        /// <summary>
        /// Drops all cached rules and the record of loaded types, so the next lookup re-queries the
        /// database. LoadRules reads Statics.CurrentGroup only when a type is first loaded, so
        /// cached rules keep reflecting that group until this is called.
        /// </summary>
        public void Clear()
        {
            rules.Clear();
            loadedTypes.Clear();
        }

        /// <summary>
        /// Narrows the rule type to its byte value and delegates to GetRules, so any read through
        /// the indexer may trigger a database load.
        /// </summary>
        public AccessLevel this[RulesForType Tp, string CName]
        {
            get
            {
                return GetRules((byte)Tp, CName);
            }
        }

        /// <summary>
        /// The string table is initialized first because GetCardTypeName and LoadRules take every
        /// name and query fragment from it.
        /// </summary>
        public AccessLevelCollection()
        {
            StringTable.StringTable.InitializeStrings();
            rules = null;
            loadedTypes = null;
            loadedTypes = new List<int>();
            rules = new List<AccessLevel>();
        }

        /// <summary>
        /// Ensures the type is loaded, then converts the name with the same conversion LoadRules
        /// applies when storing it. It returns the first cached rule with the same type whose name
        /// StringMatcher reports as equal. When none matches, it returns a fresh AccessLevel with
        /// every field set to 0. That object is not cached, so each miss builds a new one and
        /// changing it affects no other lookup.
        /// </summary>
        public AccessLevel GetRules(int Tp, string CName)
        {
            Add(Tp);
            CName = TextConverter.ToUpperText(CName, TextConverter.ToUpper);
            foreach (AccessLevel rule in rules)
                if (rule.CardType == Tp && StringMatcher.MatchesText(rule.CardName, CName, StringMatcher.EqualsOperation)) return rule;
            AccessLevel empty = new AccessLevel();
            empty.SetAll(0);
            return empty;
        }

        /// <summary>
        /// Loads a type only once. The int is narrowed to a byte to form the RulesForType passed to
        /// LoadRules, matching the byte cast the indexer applies.
        /// </summary>
        private void Add(int c)
        {
            if (!Contains(c)) LoadRules((RulesForType)(byte)c);
        }

        /// <summary>
        /// Runs one query for the rule type and builds an AccessLevel from each returned row,
        /// appending it to rules. Only after reading every row does it record the type as loaded.
        /// Which fields are read depends on the type. The same string-table entry is reused for the
        /// same field across Bills, Bonds and OperationBills, and across Cards and
        /// AdministrationCards, so a field read in several branches comes from the same reader
        /// column.
        /// </summary>
        private void LoadRules(RulesForType c) {
            int tp = (byte)c;
            // The query text is joined from string-table fragments, the type number formatted as
            // text, and Statics.CurrentGroup.
            string sql = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(541520), NumberFormatter.Format(ref tp, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(469812), Statics.CurrentGroup, StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat);
            TBReader reader = Functions.GetTBReader(sql, DataAccessingType.Security);
            while (reader.Read()) {
                AccessLevel level = new AccessLevel();
                // The card name is stored in converted form so that GetRules, which converts its
                // argument the same way, compares like with like.
                level.CardName = TextConverter.ToUpperText(reader.GetString(StringTable.StringTable.GetString2(6330)), TextConverter.ToUpper);
                // Stored as the byte value of the type, which is also what the indexer passes in,
                // so GetRules can compare it directly.
                level.CardType = tp;
                // A type with no case here still produces rows, but they carry only CardName and
                // CardType.
                switch (c) {
                    case  RulesForType.Cards:
                        level.Browsing  = reader.GetByte(StringTable.StringTable.GetString2(6582));
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(534372));
                        level.Updating  = reader.GetByte(StringTable.StringTable.GetString2(534394));
                        level.Deleting  = reader.GetByte(StringTable.StringTable.GetString2(6618));
                        level.Printing  = reader.GetByte(StringTable.StringTable.GetString2(534504));
                        level.ModelPrint = reader.GetByte(StringTable.StringTable.GetString2(534556));
                        level.ModelDelete = reader.GetByte(StringTable.StringTable.GetString2(534744));
                        level.ModelInsert = reader.GetByte(StringTable.StringTable.GetString2(534618));
                        level.ModelUpdate = reader.GetByte(StringTable.StringTable.GetString2(534678));
                        level.ShowBalance = reader.GetByte(StringTable.StringTable.GetString2(534450));
                        level.CardUsing   = reader.GetByte(StringTable.StringTable.GetString2(534414));
                    break;
                    case  RulesForType.Bills:
                        // Bills take a fixed ChangeQty of 4 rather than a value from the row.
                        level.ChangeQty  = 4;
                        level.EditItemsForPosted = reader.GetInt(StringTable.StringTable.GetString2(537076));
                        level.EditItemsForUnPosted = reader.GetInt(StringTable.StringTable.GetString2(537148));
                        level.Browsing = reader.GetByte(StringTable.StringTable.GetString2(534810));
                        level.Deleting = reader.GetByte(StringTable.StringTable.GetString2(534998));
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(534872));
                        level.Updating = reader.GetByte(StringTable.StringTable.GetString2(534936));
                        level.Posting = reader.GetByte(StringTable.StringTable.GetString2(535138));
                        level.BrowsePrices = reader.GetByte(StringTable.StringTable.GetString2(536136));
                        level.BrowsingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535156));
                        level.DeletingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535368));
                        level.InsertingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535226));
                        level.UpdatingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535298));
                        level.ExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(535800));
                        level.DiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(535684));
                        level.TotalExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(536026));
                        level.TotalDiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(535904));
                        level.Printing = reader.GetByte(StringTable.StringTable.GetString2(535060));
                        level.MinusOut = reader.GetByte(StringTable.StringTable.GetString2(537000));
                        level.PrintingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535438));
                        level.PrintingUnSaved = reader.GetByte(StringTable.StringTable.GetString2(535524));
                        level.UnPostedExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(536534));
                        level.UnPostedDiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(536410));
                        level.UnPostedTotalExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(536788));
                        level.UnPostedTotalDiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(536646));
                        // The second-variant fields that ActionLevel folds together are read only
                        // in this Bills branch.
                        level.Browsing2 = reader.GetByte(StringTable.StringTable.GetString2(1462850));
                        level.Deleting2 = reader.GetByte(StringTable.StringTable.GetString2(537646));
                        level.Inserting2 = reader.GetByte(StringTable.StringTable.GetString2(537576));
                        level.Updating2 = reader.GetByte(StringTable.StringTable.GetString2(537612));
                        level.BrowsingUnPosted2 = reader.GetByte(StringTable.StringTable.GetString2(1462884));
                        level.DeletingUnPosted2 = reader.GetByte(StringTable.StringTable.GetString2(537840));
                        level.InsertingUnPosted2 = reader.GetByte(StringTable.StringTable.GetString2(537762));
                        level.UpdatingUnPosted2 = reader.GetByte(StringTable.StringTable.GetString2(537802));
                        level.ExtraRatio2 = reader.GetDouble(StringTable.StringTable.GetString2(537724));
                        level.DiscountRatio2 = reader.GetDouble(StringTable.StringTable.GetString2(537680));
                        level.Printing2 = reader.GetByte(StringTable.StringTable.GetString2(1462922));
                        level.PrintingUnPosted2 = reader.GetByte(StringTable.StringTable.GetString2(1462956));
                        level.PrintingUnSaved2 = reader.GetByte(StringTable.StringTable.GetString2(1462994));
                        level.ChangePricesStoreItems = reader.GetByte(StringTable.StringTable.GetString2(537228));
                        level.ChangePricesServiceItems = reader.GetByte(StringTable.StringTable.GetString2(537326));
                        level.ModelDelete = reader.GetByte(StringTable.StringTable.GetString2(534744));
                        level.ModelInsert = reader.GetByte(StringTable.StringTable.GetString2(534618));
                        level.ModelPrint = reader.GetByte(StringTable.StringTable.GetString2(534556));
                        level.ModelUpdate = reader.GetByte(StringTable.StringTable.GetString2(534678));
                        level.RelatedNum1 = reader.GetByte(StringTable.StringTable.GetString2(537432));
                        level.RelatedNum2 = reader.GetByte(StringTable.StringTable.GetString2(537490));
                        level.RelatedNum3 = reader.GetByte(StringTable.StringTable.GetString2(536918));
                        level.UnlimitedExtrasPosted = reader.GetByte(StringTable.StringTable.GetString2(536194));
                        level.UnlimitedExtrasUnPosted = reader.GetByte(StringTable.StringTable.GetString2(536298));
                    break;
                    case  RulesForType.Bonds:
                        // Bonds read no item-editing permissions; both are fixed at 1.
                        level.EditItemsForPosted = 1;
                        level.EditItemsForUnPosted = 1;
                        level.Browsing = reader.GetByte(StringTable.StringTable.GetString2(534810));
                        level.Deleting = reader.GetByte(StringTable.StringTable.GetString2(534998));
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(534872));
                        level.Updating = reader.GetByte(StringTable.StringTable.GetString2(534936));
                        level.Posting = reader.GetByte(StringTable.StringTable.GetString2(535138));
                        level.BrowsingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535156));
                        level.DeletingUnPosted  = reader.GetByte(StringTable.StringTable.GetString2(535368));
                        level.InsertingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535226));
                        level.UpdatingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535298));
                        level.Printing = reader.GetByte(StringTable.StringTable.GetString2(535060));
                        level.PrintingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535438));
                        level.PrintingUnSaved = reader.GetByte(StringTable.StringTable.GetString2(535524));
                        level.ModelDelete = reader.GetByte(StringTable.StringTable.GetString2(534744));
                        level.ModelInsert = reader.GetByte(StringTable.StringTable.GetString2(534618));
                        level.ModelPrint = reader.GetByte(StringTable.StringTable.GetString2(534556));
                        level.ModelUpdate = reader.GetByte(StringTable.StringTable.GetString2(534678));
                    break;
                    case  RulesForType.OperationBills:
                        level.Browsing = reader.GetByte(StringTable.StringTable.GetString2(534810));
                        level.Deleting = reader.GetByte(StringTable.StringTable.GetString2(534998));
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(534872));
                        level.Updating = reader.GetByte(StringTable.StringTable.GetString2(534936));
                        level.BrowsePrices = reader.GetByte(StringTable.StringTable.GetString2(536136));
                        level.ExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(535800));
                        level.DiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(535684));
                        level.BrowsingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535156));
                        level.DeletingUnPosted  = reader.GetByte(StringTable.StringTable.GetString2(535368));
                        level.InsertingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535226));
                        level.UpdatingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535298));
                        level.UnPostedExtraRatio = reader.GetDouble(StringTable.StringTable.GetString2(536534));
                        level.UnPostedDiscountRatio = reader.GetDouble(StringTable.StringTable.GetString2(536410));
                        level.Printing = reader.GetByte(StringTable.StringTable.GetString2(535060));
                        level.PrintingUnPosted = reader.GetByte(StringTable.StringTable.GetString2(535438));
                        level.PrintingUnSaved = reader.GetByte(StringTable.StringTable.GetString2(535524));
                        level.Posting = reader.GetByte(StringTable.StringTable.GetString2(535138));
                        level.ChangePricesStoreItems = reader.GetByte(StringTable.StringTable.GetString2(537228));
                        level.ChangePricesServiceItems = reader.GetByte(StringTable.StringTable.GetString2(537326));
                        level.ChangeQty = reader.GetByte(StringTable.StringTable.GetString2(538068));
                        level.ChangeQty2 = reader.GetByte(StringTable.StringTable.GetString2(538134));
                        // Operation bills get a fixed RelatedNum3 of 1 rather than a value from
                        // the row.
                        level.RelatedNum3 = 1;
                        level.MinusOut = reader.GetByte(StringTable.StringTable.GetString2(537000));
                        level.ModelDelete = reader.GetByte(StringTable.StringTable.GetString2(534744));
                        level.ModelInsert = reader.GetByte(StringTable.StringTable.GetString2(534618));
                        level.ModelPrint = reader.GetByte(StringTable.StringTable.GetString2(534556));
                        level.ModelUpdate = reader.GetByte(StringTable.StringTable.GetString2(534678));
                    break;
                    case  RulesForType.AdministrationCards:
                        level.Browsing  = reader.GetByte(StringTable.StringTable.GetString2(6582));
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(534372));
                        level.Updating  = reader.GetByte(StringTable.StringTable.GetString2(534394));
                        level.Deleting  = reader.GetByte(StringTable.StringTable.GetString2(6618));
                    break;
                    case  RulesForType.Reports:
                        level.Browsing  = reader.GetByte(StringTable.StringTable.GetString2(6582));
                        // Reports read Inserting from a different entry than Cards and
                        // AdministrationCards do.
                        level.Inserting = reader.GetByte(StringTable.StringTable.GetString2(6602));
                    break;
                }
                rules.Add(level);
            }
            // Because the type is marked only after the loop, an exception while reading leaves it
            // unmarked, and the next lookup queries it again. Any rows added before the exception
            // stay in rules, and GetRules returns the earliest match.
            loadedTypes.Add(tp);
        }
        /// <summary>
        /// Linear search of the loaded type numbers, used by Add to decide whether a query is
        /// needed.
        /// </summary>
        private bool Contains(int c)
        {
            return loadedTypes.IndexOf(c) >= 0;
        }
    }
