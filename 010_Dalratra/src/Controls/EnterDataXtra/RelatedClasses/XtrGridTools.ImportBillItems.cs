/*
 * Lets the user pick a tab-separated text file and loads its stock records into the given grid.
 * The first character of each line selects the record kind. Kind 1 maps a source item code to a
 * card code, and kind 2 maps a source price-row code to a local code. Kind 3 builds a grid row
 * whose card_code comes from the kind 2 map. Both maps fill in file order, so later lines resolve
 * codes through entries added by earlier ones. Unmatched codes can, after confirmation, be queued
 * in a DataSet that is inserted into the database before the grid is filled.
 */
using System;
using System.Text;
using Dalratra.Classes;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        ///استوک‌های استان را از یک فایل متنی آماده خواهد کرد و در گرید می‌ریزد
        /// </summary>
        public static void ImportBillItems(XtrEnterDataGrid EGDetails, string Crr, double Rate)
        {
            // An empty currency falls back to the database default with a rate of 1.
            if (Functions.StrComp(Crr, "") == 0) { Crr = DatabaseProperties.DefaultCurrency; Rate = 1; }
            OpenFileDialog OFDlg = new OpenFileDialog();
            Dalratra.Classes.Voids.PrepareFileDialog(OFDlg, "", "");
            // If the dialog is cancelled, the method does nothing.
            if (OFDlg.ShowDialog() == DialogResult.OK)
            {
                // TSVC holds the kind 1 item-code mapping and TSVC2 the kind 2 price-row mapping;
                // each is filled as lines are read.
                TowStringsValueCollection TSVC = new TowStringsValueCollection();
                TowStringsValueCollection TSVC2 = new TowStringsValueCollection();
                // dt receives the kind 3 rows and then feeds the grid; it is not added to DS, so
                // its rows are not inserted into the database here.
                DataTable dt = Functions.GetTable("st_105_2", DataAccessingType.SqlQuery);
                // DS collects the tables of new rows to insert; each table is added on first need.
                DataSet DS = new DataSet();
                DataView DV1 = new DataView(Functions.GetTable("view_discipline", DataAccessingType.SqlQuery));
                DataView CardV = new DataView(Functions.GetTable("view_card_code", DataAccessingType.SqlQuery));
                DataView SysIsV = new DataView(Functions.GetTable("view_p_system_import", DataAccessingType.SqlQuery));
                // The whole file is read at once with the system default encoding.
                string RD = new StreamReader(OFDlg.FileName, Encoding.Default).ReadToEnd();
                RD = RD.Replace("\u0000", "");
                RD = RD.Replace(Convert.ToChar(6), Convert.ToChar(0));
                RD = RD.Replace(@"\rtfes360", "");
                string SD = RD;
                // Lines are split on '\n' only, so any '\r' stays at the end of the last field of
                // each line.
                string[] strarray = SD.Split('\n');
                // The trimmed, upper-cased first line must equal the fixed header marker,
                // otherwise the import stops silently before anything is read or written.
                if (strarray[0].Trim().ToUpper() != @"\'3") return;
                foreach (string Q in strarray)
                {
                    if (!Dalratra.Classes.Functions.NoText(Q))
                    {
                        // Character 0 is the record kind and character 1 is skipped; the rest
                        // splits on tabs, so "1\tA\tB" gives kind "1" and fields ["A", "B"].
                        string[] RO_Rec = Q.Substring(2).Split('\t');
                        string Checker = Q[0] + "";
                        switch (Checker)
                        {
                            case "1": //آیتم
                                // The lookup runs only when IndexOfValue2 finds no entry for this
                                // code in TSVC.
                                if (TSVC.IndexOfValue2(RO_Rec[0]) < 0)
                                {
                                    // First tries to match the source code directly as a
                                    // discipline_code.
                                    CardV.RowFilter = "discipline_code = " + RO_Rec[0] + "\u0000";
                                    if (CardV.Count > 0) TSVC[RO_Rec[0]] = Dalratra.Classes.Functions.CString(CardV[0]["discipline_code"]);
                                    else
                                    {
                                        // Falls back to matching the object code and cost code
                                        // fields from the line.
                                        CardV.RowFilter = "discipline_code = " + RO_Rec[1] + " and cost_code = " + RO_Rec[2] + "\u0000";
                                        if (CardV.Count > 0) TSVC[RO_Rec[0]] = Dalratra.Classes.Functions.CString(CardV[0]["discipline_code"]);
                                        else
                                        {
                                            // Declining returns from the whole method at once, so
                                            // nothing queued in DS is inserted and the grid is
                                            // left unchanged.
                                            if (Dalratra.Classes.Functions.MsgBox(Translator.Term("ایتم‌هایی با مشخصات زیر یافت نشدند. در صورت مشاهده‌ی این پیغام از آیتم فوق در این اِستوک صرف‌نظر می‌شود") + Environment.NewLine + RO_Rec[1] + Environment.NewLine + "عدد صنعت: " + RO_Rec[2] + Environment.NewLine + Translator.Term("آیا می‌خواهید کد آیتم را با مشخصات آیتم مبدا ذخیره کنید"), Dalratra.Classes.MyMessageBoxStyle.OKCancel) != Dalratra.Classes.MyMessageBoxResult.OK) return;
                                            // The code maps to itself because the queued card row
                                            // is inserted with this same discipline_code.
                                            TSVC[RO_Rec[0]] = RO_Rec[0];
                                            // The insert table is fetched on the first unmatched
                                            // item only and renamed so later lines can find it in
                                            // DS by name.
                                            if (DS.Tables.IndexOf("insert_card") < 0)
                                            {
                                                DataTable DT = Dalratra.Classes.Functions.GetTable("views.p_card_insert_for_bid", DataAccessingType.FunctionName);
                                                DT.TableName = "insert_card";
                                                DS.Tables.Add(DT);
                                            }
                                            DataRow DR = DS.Tables["insert_card"].NewRow();
                                            DR["discipline_code"] = RO_Rec[0];
                                            DR["obj_code"] = RO_Rec[1];
                                            DR["cost_code"] = RO_Rec[2];
                                            // A non-empty parent code is resolved through TSVC, so
                                            // its kind 1 line must come earlier; an empty field
                                            // stores DBNull.
                                            if (!Functions.NoText(RO_Rec[3])) DR["cost_code_old"] = TSVC[RO_Rec[3]]; else DR["cost_code_old"] = DBNull.Value;
                                            DS.Tables["insert_card"].Rows.Add(DR);
                                        }
                                    }
                                }
                                break;
                            case "2": //ردیف قیمت
                                // Price rows follow the same two-step lookup, against
                                // view_p_system_import and TSVC2.
                                if (TSVC2.IndexOfValue2(RO_Rec[0]) < 0)
                                {
                                    SysIsV.RowFilter = "discipline_code = " + RO_Rec[0] + "\u0000";
                                    if (SysIsV.Count > 0) TSVC2[RO_Rec[0]] = Dalratra.Classes.Functions.CString(SysIsV[0]["discipline_code"]);
                                    else
                                    {
                                        SysIsV.RowFilter = "discipline_code = " + RO_Rec[1] + " and sys_is_code = " + RO_Rec[2] + "\u0000";
                                        if (SysIsV.Count > 0) TSVC2[RO_Rec[0]] = Dalratra.Classes.Functions.CString(SysIsV[0]["discipline_code"]);
                                        else
                                        {
                                            if (Dalratra.Classes.Functions.MsgBox(Translator.Term("ردیف‌قیمت‌هایی با مشخصات زیر یافت نشدند. در صورت مشاهده‌ی این پیغام از ردیف‌قیمت فوق در این استوک صرف‌نظر می‌شود") + Environment.NewLine + RO_Rec[1] + Environment.NewLine + "عدد صنعت: " + RO_Rec[2] + Environment.NewLine + Translator.Term("آیا می‌خواهید کد آیتم را با مشخصات آیتم مبدا ذخیره کنید"), Dalratra.Classes.MyMessageBoxStyle.OKCancel) != Dalratra.Classes.MyMessageBoxResult.OK) return;
                                            // As with items, the code maps to itself because the
                                            // queued row keeps this discipline_code.
                                            TSVC2[RO_Rec[0]] = RO_Rec[0];
                                            if (DS.Tables.IndexOf("insert_sys_is") < 0)
                                            {
                                                DataTable DT = Dalratra.Classes.Functions.GetTable("views.p_sys_is_insert_for_bid", DataAccessingType.FunctionName);
                                                DT.TableName = "insert_sys_is";
                                                DS.Tables.Add(DT);
                                            }
                                            DataRow DR = DS.Tables["insert_sys_is"].NewRow();
                                            DR["discipline_code"] = RO_Rec[0];
                                            DR["obj_code"] = RO_Rec[1];
                                            DR["sys_is_code"] = RO_Rec[2];
                                            // Resolved through the kind 1 map TSVC, not TSVC2, so
                                            // the referenced item line must appear earlier in the
                                            // file.
                                            DR["cost_code_old"] = TSVC[RO_Rec[3]];
                                            DR["short_sys_is"] = TSVC[RO_Rec[3]];
                                            DR["name_sys_is"] = RO_Rec[4];
                                            DR["short_sys_is"] = RO_Rec[5];
                                            // Field positions are fixed; a kind 2 line that needs
                                            // inserting and has fewer than 32 fields throws
                                            // IndexOutOfRangeException.
                                            DR["price"] = RO_Rec[7];
                                            DR["section_code"] = RO_Rec[8];
                                            // Numeric fields pass through EnCoding.Val before
                                            // storage.
                                            DR["tp_sys_is_code"] = Dalratra.Classes.EnCoding.Val(RO_Rec[9]);
                                            DR["section_code"] = RO_Rec[10];
                                            DR["tp_sys_is_code"] = Dalratra.Classes.EnCoding.Val(RO_Rec[11]);
                                            DR["volume_unit_name"] = RO_Rec[15];
                                            DR["p_date"] = Dalratra.Classes.EnCoding.Val(RO_Rec[16]);
                                            DR["p_user_code"] = Dalratra.Classes.EnCoding.Val(RO_Rec[17]);
                                            DR["e_date"] = Dalratra.Classes.EnCoding.Val(RO_Rec[18]);
                                            DR["e_user_code"] = Dalratra.Classes.EnCoding.Val(RO_Rec[19]);
                                            DR["new_long_name"] = RO_Rec[21];
                                            DR["new_short_name"] = RO_Rec[22];
                                            DR["tp_item_code"] = Dalratra.Classes.EnCoding.Val(RO_Rec[23]);
                                            DR["sys_is_name"] = RO_Rec[24];
                                            DR["weight"] = Dalratra.Classes.EnCoding.Val(RO_Rec[25]);
                                            DR["weight_unit_name"] = RO_Rec[27];
                                            DR["volume"] = Dalratra.Classes.EnCoding.Val(RO_Rec[28]);
                                            DR["spec"] = RO_Rec[29];
                                            DR["short_spec"] = RO_Rec[30];
                                            DR["unit_name"] = RO_Rec[31];
                                            DS.Tables["insert_sys_is"].Rows.Add(DR);
                                        }
                                    }
                                }
                                break;
                            case "3": //استوک
                                // Each kind 3 line appends one row, with no check for repeats.
                                DataRow NewR = dt.NewRow();
                                // The price-row code from the file becomes a card code through the
                                // kind 2 map.
                                NewR["card_code"] = TSVC2[RO_Rec[0]];
                                NewR["o_discipline"] = Dalratra.Classes.EnCoding.Val(RO_Rec[1]);
                                NewR["price"] = Dalratra.Classes.EnCoding.Val(RO_Rec[2]);
                                NewR["max_quantity"] = Dalratra.Classes.EnCoding.Val(RO_Rec[3]);
                                // Both quantities scale field 3; with fields 3=10, 5=0.5 and
                                // 6=1.2, quantity is 5 and original_quantity is 12.
                                NewR["quantity"] = Dalratra.Classes.EnCoding.Val(RO_Rec[3]) * Dalratra.Classes.EnCoding.Val(RO_Rec[5]);
                                NewR["original_quantity"] = Dalratra.Classes.EnCoding.Val(RO_Rec[3]) * Dalratra.Classes.EnCoding.Val(RO_Rec[6]);
                                dt.Rows.Add(NewR);
                                break;
                        }
                    }
                }
                // Queued inserts run once, after the whole file is parsed and before the grid is
                // filled.
                Dalratra.Classes.DatabaseVoids.InsertIntoDataBase(DS);
                // Row i of dt goes to grid row i, overwriting rows the grid already has.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A grid row is added only when i runs past the grid's last row.
                    if (i > EGDetails.Rows.Count - 1) EGDetails.Rows.Add();
                    EGDetails["card_code", i] = dt.Rows[i]["card_code"];
                    EGDetails["o_discipline", i] = dt.Rows[i]["o_discipline"];
                    EGDetails["price", i] = dt.Rows[i]["price"];
                    // The grid's max_quantity is the file maximum times o_discipline, so 10 × 3
                    // gives 30, while quantity_ro keeps the unscaled 10.
                    EGDetails["max_quantity", i] = Dalratra.Classes.Functions.CNumber(dt.Rows[i]["max_quantity"]) * Dalratra.Classes.Functions.CNumber(dt.Rows[i]["o_discipline"]);
                    EGDetails["quantity_ro", i] = dt.Rows[i]["max_quantity"];
                    EGDetails["quantity", i] = dt.Rows[i]["quantity"];
                    EGDetails["original_quantity", i] = dt.Rows[i]["original_quantity"];
                    // Both percents use the scaled max_quantity read back from the grid, so this
                    // must follow the max_quantity assignment.
                    EGDetails["discipline_min_percent", i] = Dalratra.Classes.Functions.Ratio(dt.Rows[i]["quantity"], EGDetails["max_quantity", i]);
                    EGDetails["discipline_max_percent", i] = Dalratra.Classes.Functions.Ratio(dt.Rows[i]["original_quantity"], EGDetails["max_quantity", i]);
                }
            }
        }
    }
}
