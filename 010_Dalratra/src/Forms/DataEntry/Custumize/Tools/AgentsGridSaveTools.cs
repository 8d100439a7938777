/*
 * Saves the rows of an agents grid once the owning form reports a successful insert or update. The
 * constructor sets the grid's guide field and row-save flag and loads the access level for the
 * grid card. It then subscribes OnDataSaved to both success events. OnDataSaved reads the tren_id
 * value from the grid's KeysToSave and walks the rows. Rows without a key become new agent
 * accounts when inserting is allowed, and keyed rows go to XtrGridTools.SaveGridRow when updating
 * is allowed.
 */
using System;
using System.Collections.Generic;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class AgentsGridSaveTools
    {
        private FormDataEntryDalratra FormR;
        private XtrEnterDataGrid GridMain;
        private AccessLevel MyLevel;

        public AgentsGridSaveTools(XtrEnterDataGrid Grd, FormDataEntryDalratra ForFrm)
        {
            this.GridMain = Grd;
            this.GridMain.RecordGuideField = "Guide";
            this.GridMain.AfectRowSaveEvent = true;
            this.FormR = ForFrm;
            this.MyLevel = DatabaseValues.CardAccessLevel("Statements-GridAgents");
            this.FormR.DataInsertedSuccessfully += new EventHandler(OnDataSaved);
            this.FormR.DataUpdateSuccessfully += new EventHandler(OnDataSaved);
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any embedded quote, so O'Neil becomes
        /// 'O''Neil'; concatenating with the empty string first makes a null value behave like an
        /// empty one.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return "'" + ("" + value).Replace("'", "''") + "'";
        }

        private void OnDataSaved(object c, EventArgs e)
        {
            string GuideField = "";
            string aff_number = "";
            string theRes = "";
            int rock = 0;

            // The name comparison ignores case, and if several keys are named tren_id the last one
            // wins; with no match GuideField stays empty and no row is inserted.
            foreach (TowStringsValue t in GridMain.KeysToSave)
            {
                if (t.Value1.ToLower() == "tren_id") GuideField = t.Value2;
            }
            for (int i = 0; i < GridMain.Rows.Count; i++)
            {
                // A row without a key has not been stored yet and is handled as an insert; keyed
                // rows fall to the update branch below.
                if (Functions.NoText(GridMain.Rows[i].Key))
                {
                    if ("" + GuideField != "")
                    {
                        if (MyLevel.Inserting > 0)
                        {
                            // If reading the affiliation column throws, the whole loop stops, so
                            // no later row is inserted or updated in this pass either.
                            try
                            {
                                aff_number = GridMain.GetString(i, "tacc_affiliation");
                            }
                            catch
                            {
                                break;
                            }
                            if ("" + aff_number != "")
                            {
                                theRes = DatabaseValues.AddAgentAccount(aff_number, "", GuideField);
                                // The new row id is the highest rcom_row_id for this agent account
                                // plus one; with stored ids 1, 2 and 3 the new row gets 4.
                                rock = (int)Functions.GetNumber("SELECT MAX(rcom_row_id) FROM comm_role WHERE rcom_agent_account = '" + GuideField.Replace("'", "''") + "'", DataAccessingType.TakeFromSelect) + 1;
                                List<TowStringsValue> theV = new List<TowStringsValue>();
                                theV.Add(new TowStringsValue("rcom_row_id", "" + rock));
                                theV.Add(new TowStringsValue("rcom_for_room", SqlLiteral(theRes)));
                                theV.Add(new TowStringsValue("rcom_agent_account", SqlLiteral(GuideField)));
                                // Only the first comma-separated name in MainField is used, and it
                                // receives the form's current guide so the saved row points to the
                                // parent record.
                                string GetColumnA = GridMain.MainField.Split(new char[]{','})[0];
                                if (!Functions.NoText(GetColumnA))
                                    theV.Add(new TowStringsValue(GetColumnA, SqlLiteral(FormR.CurrentGuide)));
                                XtrGridTools.SaveGridRow(this.GridMain, i, theV);
                            }
                        }
                    }
                }
                else
                {
                    // Existing rows are saved without extra column values, and only when the
                    // access level allows updating.
                    if (MyLevel.Updating > 0)
                        XtrGridTools.SaveGridRow(this.GridMain, i);
                }
            }
        }
    }
}
