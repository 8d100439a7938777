namespace Dalratra.Forms.Reports
{
    using System;
    using Dalratra.Classes;
    using System.Data;
    using Dalratra.Controls;
    using System.Text;
    using FastReport.Utils;
    using Dalratra.Forms.Inherits;
    using System.Windows.Forms;
    using FastReport.Preview;
    using System.ComponentModel;
    using Microsoft.VisualBasic;
    using TenTec.Windows.iGridLib;
    using System.ComponentModel.Design;
    using ComponentFactory.Krypton.Toolkit;

    public partial class AgentStatementXtra : FinalReport
    {

        private void FillRow(iGRow grr, TBReader dr1, double tmptot1)
        {

            if (UseRowIndex) FillRowFromDataRow(grr, dr1.CurrentRow);
            //Put user
            grr.Cells["usrfname"].Value = dr1["usrfname"];
            grr.Cells["agncode"].Value = dr1["agncode"];
            grr.Cells["INVTOTALWITHOUTLOCALTURN"].Value = dr1["INVTOTALWITHOUTLOCALTURN"];
            grr.Cells["TAXAMOUNT"].Value = dr1["TAXAMOUNT"];
            grr.Cells["Pr"].Value = dr1["SALER_AGENT_PRIC"];
            grr.Cells["Nrm"].Value = dr1["NRMSALERAGENTPRIC"];
            grr.Cells["Ship"].Value = dr1["TRANSPOTPRIC"];
            grr.Cells["invdate"].Value = Functions.CDate(dr1["invdate"]).ToShortDateString();
            if (UseAlternateLayout) grr.Cells["NoN"].Value = dr1["INVOICEBILLNO"]; else grr.Cells["NoN"].Value = dr1["INVOICENO"];
            grr.Cells["IsCust"].Value = dr1["CUSTID"];
            grr.Cells["INVOICEEXPIRECD"].Value = dr1["INVOICEEXPIRECD"];
            grr.Cells["PaymentTypes.PAYMENTTYPESALIAS"].Value = dr1["PaymentTypes.PAYMENTTYPESALIAS"];
            grr.Cells["INVOICECURRENCYCD"].Value = dr1["INVOICECURRENCYCD"];
            grr.Cells["Clr"].Value = dr1["CLRNCAGENTPRIC"];
            grr.Cells["NetA"].Value = tmptot1;
            grr.Cells["invoiceid"].Value = dr1["invoiceid"];

        }

        private void AddMovementRow(Dalratra.Classes.TBReader drs, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Rpt_Details, SourceType SrcTyp)
        {
            iGRow grr2 = Rpt_Details.Rows.Add();
            MvInfo spmc = new MvInfo(drs.GetString("invoicestorecd"), drs.GetString("proditem"), drs.GetString("invoicedetailsserial"), SrcTyp);
            grr2.Cells[0].Value = spmc;

            if (drs.GetDouble("StudyrCount") > 0) grr2.Cells["StudyrCount"].Value = drs.GetDouble("proprodrunit"); else grr2.Cells["IsRum"].Value = drs.GetDouble("prodreturunt");

            RunningDifference += drs.GetDouble("proprodrunit") - drs.GetDouble("prodreturunt");
            Totals[0] = Totals[0] + drs.GetDouble("proprodrunit");
            Totals[1] = Totals[1] + drs.GetDouble("prodreturunt");
            if (drs.GetInt(StringTable.StringTable.GetString2(299832)) == 3 && drs.GetInt(StringTable.StringTable.GetString2(254044)) == 0)
            {
                Totals[2] = Totals[2] + (drs.GetDouble("proprodrunit") - drs.GetDouble("prodreturunt"));
            }
            grr2.Cells[StringTable.StringTable.GetString2(29954)].Value = grr2.Cells["ProdCode"].Value = drs["proprodcode"];
            grr2.Cells["invdate"].Value = Functions.CDate(drs["invdate"]).ToShortDateString();
            grr2.Cells["NetA"].Value = RunningDifference;
            grr2.Cells["invoiceid"].Value = drs["invoiceid"];
            grr2.Cells["Pr"].Value = drs["SALER_AGENT_PRIC"];
            grr2.Cells["Ship"].Value = drs["TRANSPOTPRIC"];
            grr2.Cells["Nrm"].Value = drs["NRMSALERAGENTPRIC"];
            grr2.Cells["PaymentTypes.PAYMENTTYPESALIAS"].Value = drs["PaymentTypes.PAYMENTTYPESALIAS"];
            grr2.Cells["INVOICECURRENCYCD"].Value = drs["INVOICECURRENCYCD"];
            grr2.Cells["Clr"].Value = drs["CLRNCAGENTPRIC"];
            grr2.Cells["IsCust"].Value = drs["CUSTID"];
            grr2.Cells["INVOICEEXPIRECD"].Value = drs["INVOICEEXPIRECD"];
            if (UseRowIndex) FillRowFromDataRow(grr2, drs.CurrentRow);
            if (UseAlternateLayout) grr2.Cells["NoN"].Value = drs["INVOICEBILLNO"]; else grr2.Cells["NoN"].Value = drs["INVOICENO"];
        }

        private void HandleClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void OnReportLoad(object sender, EventArgs e)
        {
            RefreshReport();
        }
    }
}
