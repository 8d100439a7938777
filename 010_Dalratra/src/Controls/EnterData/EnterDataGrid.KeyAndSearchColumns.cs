/*
 * Extends the data-entry grid with search-backed lookup columns and combo-box columns, and
 * resolves a typed cell value to a record. Each AddSearchColumn overload funnels into the full
 * overload, which stores the lookup settings in a ColInfo kept in the column's Tag. SetKey reads
 * that ColInfo back to build the source expression, run the search, fill the cell and then cascade
 * into the dependent columns listed in ReCalcFields. SetKey recurses through those dependents, so
 * the ReCalcFields chains decide how far one edit spreads across a row.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData.Search;
using System.ComponentModel;
using System.Data;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : EGridAutoNumber
    {
        /// <summary>
        /// Resolves the text typed in Icl to a record and writes the display text into Value and
        /// the record ID into AuxValue. A non-empty Condtion selects the conditional search paths;
        /// with JustIfExist also set, it only checks whether the text exists. The method exits
        /// silently during load, or when any parameter cell in the row is empty.
        /// </summary>
        public void SetKey(iGCell Icl, bool InLoad, string Condtion, bool SearshAll, bool JustIfExist)
        {
            if (InLoad)
                return;
            ColInfo ci = (ColInfo)this.Cols[Icl.Col.Key].Tag;
            string bbs = ci.SearchSource;
            // A parameterised source becomes a call, taking its arguments from the same row's
            // cells and doubling quotes. For example, with Parameters "Acc,Cur" and row values A'1
            // and 5, bbs becomes {P}Src('A''1','5').
            if (ci.Parameters.Length > 0)
            {
                bbs = "{P}" + bbs + "(";
                // CalcParameters, when set, replaces Parameters as the list of argument columns;
                // Parameters still decides whether the source is parameterised at all.
                if (ci.CalcParameters.Length > 0)
                {

                    string[] pars = ci.CalcParameters.Split(',');
                    for (int i = 0; i < pars.Length; i++)
                    {
                        if (pars[i].Length > 0)
                        {
                            if (i > 0)
                                bbs = bbs + ",";
                            if (Functions.NoText(this[pars[i], Icl.Row.Index]))
                                return;
                            bbs = bbs + "'" + this[pars[i], Icl.Row.Index].ToString().Replace("'", "''") + "'";
                        }
                    }

                }
                else
                {

                    string[] pars = ci.Parameters.Split(',');
                    for (int i = 0; i < pars.Length; i++)
                    {
                        if (pars[i].Length > 0)
                        {
                            if (i > 0)
                                bbs = bbs + ",";
                            if (Functions.NoText(this[pars[i], Icl.Row.Index]))
                                return;
                            bbs = bbs + "'" + this[pars[i], Icl.Row.Index].ToString().Replace("'", "''") + "'";
                        }
                    }

                }


                bbs = bbs + ")";

            }
            string Wher = "";
            if (Condtion.Length > 0)
                Wher = " WHERE " + Condtion;

            // Any source not listed here is treated as Accounts.
            SearchControlType cardType = SearchControlType.Accounts;
            switch (ci.SearchSource)
            {
                case "Currencies":
                    cardType = SearchControlType.Currencies;
                    break;
                case "Groups":
                    cardType = SearchControlType.Groups;
                    break;
                case "CostCenters":
                case "CostCentersAdd":
                    cardType = SearchControlType.CostCenters;
                    break;
                case "Items":
                case "ItemsServices":
                    cardType = SearchControlType.Items;
                    break;
                case "Stors":
                    cardType = SearchControlType.Stors;
                    break;
                case "ClosingAccounts":
                    cardType = SearchControlType.ClosingAccounts;
                    break;
                case "Projects":
                    cardType = SearchControlType.Projects;
                    break;
                case "Branches":
                    cardType = SearchControlType.Branches;
                    break;
                default:
                    break;
            }
            int securitylevel = -1;
            // Currencies never use a security level. The flag is cleared on the shared ColInfo
            // itself, so it stays cleared for later calls on this column.
            switch (cardType)
            {
                case SearchControlType.None:
                case SearchControlType.Currencies:
                case SearchControlType.Others:
                    ci.InitializeSecurity = false;

                    break;
                default:

                    break;
            }

            if (ci.InitializeSecurity)
                securitylevel = ci.SecurityLevel;
            // The last argument joins the form name and the column key into a single identifier.
            SearchClass sc = new SearchClass(bbs + Wher, ci.SearchInFields, ci.IDField, cardType, ci.OrderByColumn, securitylevel, this.FindForm().Name + Classes.Functions.CString(this.Cols[Icl.Col.Key].Key));
            string saveIn;
            if (Condtion.Length == 0)
                saveIn = sc.SearchThis(Icl.Text, SearshAll, cancelAllHandler);
            else
            {
                if (JustIfExist)
                    saveIn = sc.SearchIfExist(Icl.Text);
                else
                    saveIn = sc.SearchThis(Icl.Text, cancelAllHandler);
            }
            string SrcIn = "";

            // A non-blank result, or a pending CancelAll, still shows info and triggers
            // recalculation even when nothing is written to the cell.
            if (saveIn.Trim().Length > 0 || CancelAll)
            {
                if (saveIn.Length > 0)
                {
                    // Reads ReturnFields for the chosen ID from the same source expression. The
                    // values of the first row are joined with commas, so ReturnFields "Code,Name"
                    // could produce display text such as 101,Cash.
                    DataTable dt = Functions.GetTable("SELECT " + ci.ReturnFields + " FROM " + bbs + " WHERE " + ci.IDField + "='" + saveIn.Replace("'", "''") + "'", DataAccessingType.BlackList);
                    foreach (DataColumn cl in dt.Columns)
                    {
                        if (SrcIn.Length > 0)
                            SrcIn = SrcIn + ",";
                        SrcIn = SrcIn + dt.Rows[0][cl].ToString();

                    }
                    Icl.Value = SrcIn;
                    Icl.AuxValue = saveIn;
                    // CancelAll is reset only after a value has been stored.
                    CancelAll = false;
                }



                DatabaseVoids.ShowInfo(Classes.Functions.CString(saveIn), cardType);

                // Each column named in ReCalcFields is refreshed after this column changes, using
                // its own ColInfo type.
                if (!Functions.NoText(ci.ReCalcFields))
                {
                    string[] vs = ci.ReCalcFields.Split(',');
                    string calcAll = "";
                    foreach (string cl in vs)
                    {
                        calcAll = "";
                        ColInfo colInfo = (ColInfo)this.Cols[cl].Tag;
                        switch (colInfo.ColType)
                        {
                            case ColType.BySearch:
                                string searchF = "";
                                // A CalculateString of the form Func`ColA,ColB becomes the
                                // condition Func('a','b') built from this row's values. Without a
                                // backtick, it is used as-is as the condition. An empty
                                // CalculateString leaves the condition empty, so the dependent
                                // cell gets an unconditioned search.
                                if (colInfo.CalculateString.Length > 0)
                                {
                                    if (colInfo.CalculateString.IndexOf("`") > -1)
                                    {
                                        string[] CS = colInfo.CalculateString.Split('`');
                                        searchF = CS[0];
                                        string[] pars = CS[1].Split(',');

                                        calcAll = "";

                                        for (int i = 0; i < pars.Length; i++)
                                        {
                                            if (i > 0)
                                                calcAll = calcAll + ",";
                                            if (Functions.NoText(this[pars[i], Icl.Row.Index]))
                                                return;
                                            calcAll = calcAll + "'" + this[pars[i], Icl.Row.Index].ToString().Replace("'", "''") + "'";
                                        }

                                        searchF = searchF + "(" + calcAll + ")";

                                    }
                                    else
                                    {
                                        searchF = colInfo.CalculateString;
                                    }
                                }
                                // The recursive call passes JustIfExist as true, so dependents
                                // with a condition only check for existence. Dependents with their
                                // own ReCalcFields cascade further.
                                SetKey(this.Cells[Icl.Row.Index, cl], false, searchF, SearshAll, true);
                                break;
                            case ColType.SearchOnly:
                                RecalcAll(cl, Icl.Row.Index, SearshAll, true);
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Converts the IntAndString pairs into drop-down items, with the int as the value and the
        /// string as the text, then delegates.
        /// </summary>
        public iGCol AddComboBox(string CKey, string Header, List<IntAndString> Lst, bool Needed, int Wdth)
        {
            iGDropDownList lSt = new iGDropDownList();
            foreach (IntAndString d in Lst)
                lSt.Items.Add(new iGDropDownListItem(d.IntValue, d.StringValue));
            return AddComboBox(CKey, Header, lSt, Needed, Wdth);
        }
        /// <summary>
        /// The column is tagged with a ComboBox ColInfo so the grid can recognise it. Needed is the
        /// only other setting stored.
        /// </summary>
        public iGCol AddComboBox(string CKey, string Header, iGDropDownList Lst, bool Needed, int Wdth)
        {

            iGCol c = this.Cols.Add(CKey, Header, Wdth);
            ColInfo ci = new ColInfo();
            ci.ColType = ColType.ComboBox;
            ci.Needed = Needed;
            c.CellStyle.DropDownControl = Lst;

            c.CellStyle.Flags = iGCellFlags.DisplayText;
            c.CellStyle.TypeFlags = iGCellTypeFlags.DisplayData | iGCellTypeFlags.DropDown;

            c.Tag = ci;

            return c;

        }

        /// <summary>
        /// These shorter overloads all forward to the full overload, passing empty strings for the
        /// omitted settings and false for SearchAnyWay. Only some of them return the created
        /// column.
        /// </summary>
        public iGCol AddSearchColumn(string SaveInField, string HeaderText, string SearchSource, string SearchInFields, string ReturnFields, bool Needed, string IDField, Control DefaulKeyControl, int wdth, SearchControlType SecLevel)
        {
            return AddSearchColumn(SaveInField, HeaderText, SearchSource, SearchInFields, ReturnFields, Needed, IDField, DefaulKeyControl, "", "", "", "", "", "", wdth, false, "", SecLevel);
        }
        public iGCol AddSearchColumn(string SaveInField, string HeaderText, string SearchSource, string SearchInFields, string ReturnFields, bool Needed, string IDField, Control DefaulKeyControl, string TableKey, int wdth, SearchControlType SecLevel)
        {
            return AddSearchColumn(SaveInField, HeaderText, SearchSource, SearchInFields, ReturnFields, Needed, IDField, DefaulKeyControl, "", "", "", "", TableKey, "", wdth, false, "", SecLevel);
        }
        public void AddSearchColumn(string SaveInField, string HeaderText, string SearchSource, string SearchInFields, string ReturnFields, bool Needed, string IDField, Control DefaulKeyControl, string TableKey, int wdth, string OrderByCl, SearchControlType SecLevel)
        {
            AddSearchColumn(SaveInField, HeaderText, SearchSource, SearchInFields, ReturnFields, Needed, IDField, DefaulKeyControl, "", "", "", "", TableKey, "", wdth, false, OrderByCl, SecLevel);
        }
        public void AddSearchColumn(string SaveInField, string HeaderText, string SearchSource, string SearchInFields, string ReturnFields, bool Needed, string IDField, Control DefaulKeyControl, string CalculateString, string Parameters, string ReCalcFields, string ViewStatement, string TableKey, string CalcParameters, int wdth, bool SearchAnyWay, SearchControlType SecLevel)
        {
            AddSearchColumn(SaveInField, HeaderText, SearchSource, SearchInFields, ReturnFields, Needed, IDField, DefaulKeyControl, CalculateString, Parameters, ReCalcFields, ViewStatement, TableKey, CalcParameters, wdth, SearchAnyWay, "", SecLevel);
        }
        /// <summary>
        /// Adds a read-only column of type SearchOnly, which SetKey refreshes through RecalcAll
        /// when listed in another column's ReCalcFields. Fnction is stored as the search source and
        /// LoadAsClName as the view statement.
        /// </summary>
        public void AddSearchOnly(string KeyName, string LoadAsClName, string Txt, string IDCol, string Fnction, string IDFunction, int wdth)
        {
            iGCol c = this.Cols.Add(KeyName, Txt, wdth);

            c.CellStyle.ReadOnly = iGBool.True;


            ColInfo ci = new ColInfo();
            ci.IDField = IDCol;
            ci.ColType = ColType.SearchOnly;
            ci.SearchSource = Fnction;
            ci.ViewStatement = LoadAsClName;
            c.Tag = ci;
        }
        /// <summary>
        /// Builds the BySearch column that SetKey later reads; every setting is kept in the ColInfo
        /// stored in the column's Tag.
        /// </summary>
        public iGCol AddSearchColumn(string SaveInField, string HeaderText, string SearchSource, string SearchInFields, string ReturnFields, bool Needed, string IDField, Control DefaulKeyControl, string CalculateString, string Parameters, string ReCalcFields, string ViewStatement, string TableKey, string CalcParameters, int wdth, bool SearchAnyWay, string OrderByCl, SearchControlType SecLevel)
        {
            // Without a ViewStatement, a source already used by another column gets a TableKey of
            // Source. when the given one is null or empty. A first-time source always gets
            // TableKey equal to the source name, whatever was passed. With a ViewStatement,
            // TableKey is kept as given.
            if (ViewStatement.Length == 0)
                if (HasSearchSource(SearchSource))
                {
                    if (TableKey == null)
                        TableKey = SearchSource + ".";
                    if (TableKey.Length == 0)
                        TableKey = SearchSource + ".";
                }
                else
                    TableKey = SearchSource;
            iGCol Cl = this.Cols.Add(SaveInField, HeaderText, wdth);

            ColInfo ci = new ColInfo();
            ci.ColType = ColType.BySearch;
            ci.IDField = IDField;
            ci.Needed = Needed;
            ci.SearchAnyWay = SearchAnyWay;
            ci.CalcParameters = CalcParameters;
            ci.CalculateString = CalculateString;
            ci.ReturnFields = ReturnFields;
            ci.Parameters = Parameters;
            ci.SecurityLevel = DatabaseValues.SecurityLevel(SecLevel);
            ci.CardTp = SecLevel;
            // Security is applied only when a level exists (greater than -1) and the card type is
            // not None. SetKey can still clear it later.
            if (ci.SecurityLevel > -1 && SecLevel != SearchControlType.None)
                ci.InitializeSecurity = true;
            else
                ci.InitializeSecurity = false;

            ci.ReCalcFields = ReCalcFields;
            ci.SearchInFields = SearchInFields;

            if (DefaulKeyControl != null)
            {
                // The control is told apart by its runtime type name. Any other control is cast to
                // XtrSearchData.
                if (DefaulKeyControl.GetType().ToString() == "Dalratra.Controls.EnterData.EnterBySearch")
                    ci.DefaultKey = (EnterBySearch)DefaulKeyControl;
                else
                    ci.DefaultKeyXtr = (Dalratra.Controls.EnterDataXtra.XtrSearchData)DefaulKeyControl;
            }
            ci.TableKey = TableKey;
            ci.ViewStatement = ViewStatement;
            ci.SearchSource = SearchSource;
            ci.OrderByColumn = OrderByCl;
            // Button cells give each lookup column its own search button.
            Cl.CellStyle.TypeFlags = iGCellTypeFlags.Button;
            Cl.Tag = ci;
            return Cl;
        }

        /// <summary>
        /// Returns whether any tagged column other than the one at index 0 already uses this search
        /// source.
        /// </summary>
        private bool HasSearchSource(string c)
        {
            foreach (iGCol Cl in Cols)
            {
                if (Cl.Tag != null)
                {
                    if (Cl.Index > 0)
                    {
                        ColInfo cif = (ColInfo)Cl.Tag;
                        if (cif.SearchSource == c)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Delegates with a translated header and a fixed width of 125. The first overload
        /// translates the field name; the second translates Trm instead.
        /// </summary>
        public iGCol AddNumber(string SaveInField, string NFormat, string CalculateStatement, string ReCalcFds)
        {
            return AddNumber(SaveInField, Translator.Term(SaveInField), false, 125, NFormat, "", CalculateStatement, ReCalcFds);
        }
        public iGCol AddNumber(string SaveInField, string Trm, string NFormat, string CalculateStatement, string ReCalcFds)
        {
            return AddNumber(SaveInField, Translator.Term(Trm), false, 125, NFormat, "", CalculateStatement, ReCalcFds);
        }


    }
}
