/*
 * Sets up a data-entry grid over the sections_guide table, keyed by group_code. Every saved row
 * also gets guide_level 1. The constructor only subscribes to FormWillBeLoad, and the columns and
 * grid event handlers are set up only when that event fires. Before a row is saved, the code makes
 * sure its v_ri column holds a financial account. If v_ri is empty, it creates an account from the
 * row's name, number and group code. If v_ri is filled, it compares the stored account with the
 * row and, once the user agrees, may update normal_accounts. Both grid handlers share the
 * mWillInsertAgentAccountWordOrder field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR
{
    public class HRSectionsGuide : XtrDataTreeView
    {
        /// <summary>
        /// Holds an (agent_name_ar, check_2) pair, and null means no pair is held.
        /// BeforeCellValueChange fills it from the grid row, RowReadyToSave replaces it with the
        /// stored account's values, and it is reset to null after a mismatch has been handled.
        /// </summary>
        private TowStringsValue? mWillInsertAgentAccountWordOrder;

        /// <summary>
        /// Disposed in Dispose only when it is non-null; InitializeComponent never assigns it, so
        /// it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public HRSectionsGuide()
        {
            mWillInsertAgentAccountWordOrder = null;
            components = null;
            InitializeComponent();
            // The grid is configured in this handler rather than in the constructor, so nothing on
            // the grid exists until FormWillBeLoad fires.
            FormWillBeLoad += DataEntry_FormWillBeLoad;
            addMenuTermKey = "تاسيس الدائرة/فرع";
        }

        private void DataEntry_FormWillBeLoad(object sender, EventArgs e)
        {
            var Grouping = HRStaticsTools.EmployeesGroupGuide;
            // When the Length of HRStaticsTools.EmployeesGroupGuide is below 10, the whole setup
            // is skipped. The grid then has no table, no columns and no save handlers.
            if (Grouping.Length < 10) return;

            mainGrid.SaveinTable = "sections_guide";
            mainGrid.MainField = "group_code";
            CardType = ICardType.HRSectionsGuide;
            // Adds guide_level = 1 to the values saved with each row, so every record written
            // through this form is at level 1.
            mainGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "guide_level", 1));
            securityFilter = "sections_guide_list";


            mainGrid.AddNumber("m_index", Translator.Term("م"), false, "", "", "0").GetYesNo(true);
            mainGrid.AddTextColumn("agent_name_ar", "اسم الدائرة/فرع", 150, true, false);
            mainGrid.AddTextColumn("check_2", "رقم الحساب", 150, false);

            mainGrid.AddNumber("day_count", "الامد", false, "", "", DatabaseProperties.ValuesFormat);
            mainGrid.AddNumber("agents_i1", "العدد الابتداي علاوة", false, "", "", DatabaseProperties.ValuesFormat);
            mainGrid.AddNumber("agents_i", "العدد الابتداي عمل اضافي", false, "", "", DatabaseProperties.ValuesFormat);
            mainGrid.AddNumber("agents_i2", "العدد الابتدائي للتكليف ", false, "", "", DatabaseProperties.ValuesFormat);
            mainGrid.AddNumber("agents_c", "العدد الابتداي", false, "", "", DatabaseProperties.ValuesFormat);
            
            mainGrid.AddTextColumn("agent_name_en", "agent_name_en", 150, false);
            mainGrid.AddTextColumn("notes", "notes", 150, false);
            mainGrid.AddTextColumn("group_name", "اسم المجموعة", 150, false);
            mainGrid.AddTextColumn("lang_code", "lang_code", 150, false);
            mainGrid.AddTextColumn("number_details", "تفصيل رقم", 150, false);
            mainGrid.AddTextColumn("number_notes", "ملاحظات الرقم", 150, false);
            mainGrid.AddTextColumn("remarks", "remarks", 150, false);
          
            mainGrid.AddDateColumn("start_register", "تأسيس الوظيفة", 100, false, DatabaseProperties.ShortDateFormat);
            mainGrid.AddDateColumn("agents_date", "ت الوضع", 100, false, DatabaseProperties.ShortDateFormat);
            mainGrid.AddDateColumn("puck_date", "ت التثبيت", 100, false, DatabaseProperties.ShortDateFormat);

            mainGrid.AddTextColumn("sh_by", "sh_by", 150, false);
            mainGrid.AddSearchColumn("agent_table_pass", "الاصدار الوظائف الدائمية", false, ICardType.HRPermanenceCards);
            mainGrid.AddSearchColumn("vac_id", "اجازة اولية   ", false, ICardType.HRVacation_Types);
            mainGrid.AddBoolean("is_2009", "أحدث شركات").GetYesNo(false);
            mainGrid.AddBoolean("privte", "منطقة برج منْوع").GetYesNo(false);
            mainGrid.AddBoolean("writing", "نموذج 16").GetYesNo(false);
            mainGrid.AddBoolean("is_remove", "اجازة تشغيل").GetYesNo(false);
            mainGrid.AddBoolean("overtime", "حسابات إضافية بطري اساسي").GetYesNo(false);
            mainGrid.AddBoolean("work_ded", "خصم يوم عطلة اسبوعية عند غياب عمل").GetYesNo(false);
            mainGrid.AddBoolean("ext3", "22يوم البونج").GetYesNo(false);
                       
            mainGrid.AddSearchColumn("cost_code", "المحاسبة", false, ICardType.CostCenters);
            mainGrid.AddSearchColumn("cost_code_c", "محاسبة تكليف", false, ICardType.CostCenters);
            // group_code is also the MainField set above. The save handler passes it to
            // DatabaseValues.AddAgentAccount when it creates a new account.
            mainGrid.AddSearchColumn("group_code", "مجموعة", true, ICardType.AgentsGroups);
            // v_ri holds the account code that RowReadyToSave checks. Leaving it empty makes the
            // save create an account and write the new code back into this cell.
            mainGrid.AddSearchColumn("v_ri", "حسابات مالية پ آجرت", false, ICardType.NormalAccounts);

            mainGrid.AddTextColumn("ext55").GetYesNo(false);
            mainGrid.AddTextColumn("ext5").GetYesNo(false);
            mainGrid.AddTextColumn("ext10", "Risk (10%)", 125, false).GetYesNo(false);
            mainGrid.AddTextColumn("ext2").GetYesNo(false);
            mainGrid.AddTextColumn("ext20", "Service (20%)", 125, false).GetYesNo(false);
            mainGrid.AddTextColumn("ext60").GetYesNo(false);
            mainGrid.AddTextColumn("ext103").GetYesNo(false);
            mainGrid.AddTextColumn("ext_national_sal", "Bank account number", 125, false).GetYesNo(false);
            mainGrid.AddTextColumn("ext_social_sal").GetYesNo(false);
            mainGrid.AddTextColumn("ext_s").GetYesNo(false);
            mainGrid.AddTextColumn("ext4").GetYesNo(false);
            mainGrid.AddTextColumn("pnum", "Pac", 125, false).GetYesNo(false);
            mainGrid.AddTextColumn("ext11", "Extra 11", 125, false).GetYesNo(false);
            mainGrid.AddTextColumn("ext12", "Extra 12", 125, false).GetYesNo(false);

            mainGrid.AddBoolean("pestid", Translator.Term("أحد مقدمي الخدمة")).GetYesNo(false);
            mainGrid.AddDateColumn("v_ba", Translator.Term("Amount selected"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddTextColumn("ext_m").GetYesNo(false);
            mainGrid.AddTextColumn("pno").GetYesNo(false);
            mainGrid.AddDateColumn("second_app_customs", Translator.Term("Start Date"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("first_app_date", Translator.Term("Working Date"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("first_add_app_date", Translator.Term("Finished Work Date"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("second_app_date", Translator.Term("Change Completion"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("second_add_app_date", Translator.Term("Active Version"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("second_app_finance", Translator.Term("Create Final Version"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddDateColumn("third_app_date", Translator.Term("Final Approval Date"), 100, false, DatabaseProperties.ShortDateFormat).GetYesNo(false);
            mainGrid.AddBoolean("expired", Translator.Term("To complete the project")).GetYesNo(false);
            mainGrid.AddBoolean("banned", Translator.Term("Global Project")).GetYesNo(false);
            mainGrid.AddNumber("nat1", Translator.Term("Public Goods"), false, "", "", DatabaseProperties.ValuesFormat).GetYesNo(false);
            mainGrid.AddNumber("nat2", Translator.Term("Local Products"), false, "", "", DatabaseProperties.ValuesFormat).GetYesNo(false);
            mainGrid.AddNumber("internal_custom_value", Translator.Term("Internal Product"), false, "", "", DatabaseProperties.ValuesFormat).GetYesNo(false);
            mainGrid.AddTextColumn("agreement_num", Translator.Term("ID 01"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("insurance_author_mobile", Translator.Term("ID 02"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("payment_code", Translator.Term("ID 03"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("insurance_cost", Translator.Term("ID 04"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_05", Translator.Term("ID 05"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_06", Translator.Term("ID 06"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_07", Translator.Term("ID 07"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_08", Translator.Term("ID 08"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_09", Translator.Term("ID 09"), 100, false).GetYesNo(false);
            mainGrid.AddTextColumn("id_10", Translator.Term("ID 10"), 100, false).GetYesNo(false);
            mainGrid.AddSearchColumn("fin_agent_account", Translator.Term("Primary Source"), false, ICardType.AgentsCards).GetYesNo(false);
            mainGrid.AddSearchColumn("fin1_agent_account", Translator.Term("Secondary Source"), false, ICardType.AgentsCards).GetYesNo(false);
            mainGrid.AddSearchColumn("custom_income_acc", Translator.Term("Subledger 01"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("custom_sales_acc", Translator.Term("Subledger 02"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("custom_manuf_acc", Translator.Term("Subledger 03"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("custom_invest_acc", Translator.Term("Subledger 04"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("qa_pest_fee", Translator.Term("Subledger 05"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("qa_pcntrl_fee", Translator.Term("Subledger 06"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("discount_item", Translator.Term("Subledger 07"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("mn_back_to", Translator.Term("Subledger 08"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("in_paper_item", Translator.Term("Subledger 09"), false, ICardType.Category).GetYesNo(false);
            mainGrid.AddSearchColumn("custom_tax", Translator.Term("Subledger 10"), false, ICardType.Category).GetYesNo(false);
            // The handlers are attached only after all columns exist, because they read cells by
            // the keys v_ri, agent_name_ar, check_2 and group_code.
            mainGrid.RowReadyToSave += MainGrid_RowReadyToSave;
            mainGrid.AddShowCardMenu = false;
            mainGrid.BeforeCellValueChange += MainGrid_BeforeCellValueChange;
        }

        /// <summary>
        /// Reacts only to edits in the agent_name_ar or check_2 columns. It records both values of
        /// that row as they stand when the event fires; edits to any other column leave the field
        /// unchanged.
        /// </summary>
        private void MainGrid_BeforeCellValueChange(XtrEnterDataGrid sender, CellEventArgs e)
        {
            string cName = mainGrid.Cols[e.ColIndex].Key;
            // A column without a key yields null here, and the handler skips it before the key
            // comparisons.
            if (cName is null) return;
            if (cName != "agent_name_ar" && cName != "check_2") return;

            mWillInsertAgentAccountWordOrder = new TowStringsValue(Functions.CString(mainGrid["agent_name_ar", e.RowIndex]), Functions.CString(mainGrid["check_2", e.RowIndex]));
        }

        /// <summary>
        /// Links each row to a financial account before it is saved. An empty v_ri leads to account
        /// creation followed by a second save pass. A filled v_ri leads to a check of the stored
        /// name and number against the row.
        /// </summary>
        private void MainGrid_RowReadyToSave(object sender, CancelRowEventArgs e)
        {
            string newAccountNum;
            var AgentAccount = Functions.CString(mainGrid["v_ri", e.RowIndex]);
            if (Functions.NoText(AgentAccount))
            {
                // AddAgentAccount gets the row's name, account number and group code. An empty
                // result means no account was created.
                AgentAccount = DatabaseValues.AddAgentAccount(Functions.CString(mainGrid["agent_name_ar", e.RowIndex]), Functions.CString(mainGrid["check_2", e.RowIndex]), Functions.CString(mainGrid["group_code", e.RowIndex]));
                if (Functions.NoText(AgentAccount))
                {
                    // Setting CancelMessage and returning leaves v_ri empty, so the next save
                    // attempt runs the creation again.
                    e.CancelMessage = Translator.Term("يتعذر إدخال الحساب المالي للسجل تلقائيا !!!!!");
                    return;
                }
                else
                {
                    mainGrid["v_ri", e.RowIndex] = AgentAccount;
                    // ResetSave makes the save run again with v_ri now filled. On that pass the
                    // else branch compares the new account's stored values with the row.
                    e.ResetSave = true;
                    return;
                }
            }
            else
            {
                // Looks up the account's current name and number in ofis by agent_code. If no
                // record is found, nothing changes and the save continues.
                TBReader AccountReader = Functions.GetTBReader($"SELECT agent_name_ar,check_2 FROM ofis WHERE agent_code = '{QuoteSql(AgentAccount)}'");
                if (AccountReader.Read())
                {
                    mWillInsertAgentAccountWordOrder = new TowStringsValue(AccountReader.GetString("agent_name_ar"), AccountReader.GetString("check_2"));
                    // The pair matches only when both strings are exactly equal. For example, a
                    // stored "Finance"/"100" against a row holding "Finance"/"101" counts as a
                    // mismatch and leads to the prompt.
                    if ((!(mWillInsertAgentAccountWordOrder.Value.Value1 == Functions.CString(mainGrid["agent_name_ar", e.RowIndex]) && mWillInsertAgentAccountWordOrder.Value.Value2 == Functions.CString(mainGrid["check_2", e.RowIndex]))))
                    {
                        // If the user answers no, no update is made, but the field is still
                        // cleared and the handler returns.
                        if (Functions.BooleanMessege("رقم الحساب تم ادخاله مسبقا للسجل كما هو معروض في السطر  !!! هل تريد ادخال رقم الحساب للسجل الاخير ؟"))
                        {
                            // The stored avals_str is read as a number and cast to int. The update
                            // below runs only when that value is 1.
                            var NewAccountWorder = (int)Functions.GetNumber($"SELECT avals_str FROM normal_accounts WHERE agent_code = '{QuoteSql(AgentAccount)}'");
                            if (NewAccountWorder == 1)
                            {
                                // names_str is always replaced with the row's name. avals_str is
                                // added to the update only when the row's check_2 is non-empty, so
                                // a blank number never overwrites the stored one.
                                newAccountNum = $"UPDATE normal_accounts SET names_str = '{QuoteSql(Functions.CString(mainGrid["agent_name_ar", e.RowIndex]))}'";
                                if (!Functions.NoText(Functions.CString(mainGrid["check_2", e.RowIndex])))
                                    newAccountNum += $", avals_str = '{QuoteSql(Functions.CString(mainGrid["check_2", e.RowIndex]))}'";
                                newAccountNum += $" WHERE agent_code = '{QuoteSql(AgentAccount)}'";
                                Functions.ExcuteThis(newAccountNum);
                            }
                        }
                        // Cleared only after a mismatch has been handled. When the values match,
                        // the field keeps the pair read from ofis.
                        mWillInsertAgentAccountWordOrder = null;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, "a'b" becomes "a''b". A null value is returned as null.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called with disposing true.
            // The base class then handles its own cleanup in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the fixed layout: a 672×469 client area, a 600×450 minimum size, Tahoma 8.5 and
        /// font-based scaling. Text and Word both get the same title, and the Errp control's
        /// BeginInit/EndInit bracket these settings.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(672, 469);
            Font = new Font("Tahoma", 8.5F);
            MinimumSize = new Size(600, 450);
            Name = "HRSectionsGuide";
            Text = "دليل الدوائر";
            Word = "دليل الدوائر";
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            ResumeLayout(false);
        }
    }
}
