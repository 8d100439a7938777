using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

using FastReport;
using FastReport.Utils;

using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {
        //
        //******************************************************************************************
        //********************************** TRIAL BALANCE XTR *************************************
        //******************************************************************************************//
        //this object is used to create a
        //snapshot of constant state during
        //a reported period. this allows
        //accountants a way to see the state of
        //the accounts

        #region Sub Routines

        /// <summary>
        /// Accumulates the opening and closing balances of an account row and of the accounts under it.
        /// </summary>
        private void AccumulateAccountTotals(System.Data.DataRow Node, ref double LOB, ref double LCB, int Indent, ref double LTDOB, ref double LTDCB)
        {
            double lLoc_CB = 0.0;
            double lLoc_OB = 0.0;
            double lLoc_TDOB = 0.0;
            double lLoc_TDCB = 0.0;

            string lLoc_Spl_Code = Convert.ToString(Node[StringTable.StringTable.GetString2(6330)]);

            //if this is a code node,
            if(Convert.ToInt32(Node[StringTable.StringTable.GetString2(803824)]) > 0)
            {
                int lLocleftMargin = ReportGrid.Details.Rows.Count;
                System.Data.DataView btempSmallLoop = new DataView(SourceTable);
                btempSmallLoop.RowFilter = StringTable.StringTable.GetString2(920290) + lLoc_Spl_Code + StringTable.StringTable.GetString2(1378);
                //this is used to retrieve all nodes under the current.
                foreach(System.Data.DataRow loopSmallLoop in btempSmallLoop.ToTable().Rows)
                {
                    AccumulateAccountTotals(loopSmallLoop, ref lLoc_OB, ref lLoc_CB, Indent + 1, ref lLoc_TDOB, ref lLoc_TDCB);
                }
                //if wanting to show the balances
                if(PrintRows && (ShowZeroBalances || (lLoc_CB - lLoc_OB) != 0))
                {
                    //add element
                    AddElement(lLoc_Spl_Code, Node, lLoc_OB, lLoc_CB, DefaultLabel, Indent, lLocleftMargin, null, lLoc_TDOB, lLoc_TDCB);
                }
                LCB = LCB + lLoc_CB;
                LOB = LOB + lLoc_OB;
                LTDOB = LTDOB + lLoc_TDOB;
                LTDCB = LTDCB + lLoc_TDCB;
                //if on the otherhand it is a details or summarized account node
            }else{
                System.Data.DataRow TempData = null;
                if(LoadDetailTable)
                {
                    System.Data.DataTable TempTable = Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(1280324) + lLoc_Spl_Code.Replace("'", "''") + StringTable.StringTable.GetString2(1378) + BuildSelectedCodeClause + StringTable.StringTable.GetString2(1275628) + lLoc_Spl_Code.Replace("'", "''") + StringTable.StringTable.GetString2(1378) + BuildSelectedCodeClause + StringTable.StringTable.GetString2(8254), DataAccessingType.Select);
                    if(TempTable.Rows.Count > 0)
                    {
                        TempData = TempTable.Rows[0];
                    }
                }
                //set up the view.
                RootView.RowFilter = StringTable.StringTable.GetString2(779550) + lLoc_Spl_Code + StringTable.StringTable.GetString2(1378);
                if(IsHierarchical)
                {
                    bool lLocShowTotal = ShowZeroBalances;
                    //iterate thru all rows.
                    foreach(System.Data.DataRow Row in RootView.ToTable().Rows)
                    {
                        lLocShowTotal = false;
                        lLoc_CB = Convert.ToDouble(Row[StringTable.StringTable.GetString2(12492)]);
                        lLoc_OB = Convert.ToDouble(Row[StringTable.StringTable.GetString2(12530)]);
                        lLoc_TDCB = Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]);
                        lLoc_TDOB = Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]);
                        if(ShowZeroBalances || (lLoc_CB - lLoc_OB) != 0)
                        {
                            //add element.
                            AddElement(lLoc_Spl_Code, Node, lLoc_OB, lLoc_CB, Convert.ToString(Row[StringTable.StringTable.GetString2(11784)]), Indent, -1, TempData, lLoc_TDOB, lLoc_TDCB);
                            if(Convert.ToString(Row[StringTable.StringTable.GetString2(11784)]) == DefaultLabel)
                            {
                                LCB = LCB + lLoc_CB;
                                LOB = LOB + lLoc_OB;
                            }else{
                                LCB = LCB + Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]) / ExchangeRate;
                                LOB = LOB + Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]) / ExchangeRate;
                            }
                            LTDOB = LTDOB + lLoc_TDOB;
                            LTDCB = LTDCB + lLoc_TDCB;
                        }
                    }
                    if(lLocShowTotal)
                    {
                        AddElement(lLoc_Spl_Code, Node, lLoc_OB, lLoc_CB, DefaultLabel, Indent, -1, TempData, lLoc_TDOB, lLoc_TDCB);
                    }
                }else{
                    string lLocLabel = DefaultLabel;
                    if(UseDescriptionText && !Dalratra.Classes.Functions.NoText(Node[StringTable.StringTable.GetString2(24432)]))
                    {
                        lLocLabel = Convert.ToString(Node[StringTable.StringTable.GetString2(24432)]);
                    }
                    //iterate thru all rows.
                    foreach(System.Data.DataRow Row in RootView.ToTable().Rows)
                    {
                        lLoc_TDCB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]);
                        lLoc_TDOB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]);
                        if(lLocLabel == Convert.ToString(Row[StringTable.StringTable.GetString2(11784)]))
                        {
                            lLoc_CB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12492)]);
                            lLoc_OB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12530)]);
                        }else{
                            lLoc_CB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]) / ExchangeRate;
                            lLoc_OB += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]) / ExchangeRate;
                        }
                    }
                    //if to print zeroes or not is cheked,
                    if(ShowZeroBalances || (lLoc_CB - lLoc_OB) != 0)
                    {
                        //add element.
                        AddElement(lLoc_Spl_Code, Node, lLoc_OB, lLoc_CB, lLocLabel, Indent, -1, TempData, lLoc_TDOB, lLoc_TDCB);
                        LCB = LCB + lLoc_CB;
                        LOB = LOB + lLoc_OB;
                        LTDOB = LTDOB + lLoc_TDOB;
                        LTDCB = LTDCB + lLoc_TDCB;
                    }
                }
            }
        }

        #endregion
    }
}
