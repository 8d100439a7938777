/*
 * Adds extra entries to the designer's toolbox list depending on the card type, and while a drag
 * is active turns the selected toolbox entry into a new design control dropped onto the control
 * that raised the mouse event. The entry's position in the list decides the kind of control. A
 * per-kind helper configures it, and PlaceControl names it, mirrors its position for right-to-left
 * containers and registers it with a designer. Image and attach-file boxes also get a companion
 * button placed under them. Grid boxes take their filter and main-field settings from their table
 * name, looked up in a static dictionary that is built on first use and maps each known name to a
 * case number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Customize;

namespace Dalratra.Forms.DataEntry.Custumize 
{
    public partial class FormDesigner : XtrForm 
	{
        /// <summary>
        /// Built on the first ConfigureGridBox call and reused after that. Being static, it is
        /// shared by every FormDesigner instance. It maps a table name with its quotes removed to a
        /// case number from 0 to 9 in ConfigureGridBox's inner switch.
        /// </summary>
        private static Dictionary<string, int> SwitchDirectory;

        /// <summary>
        /// Appends blue entries to the toolbox list for the current card type. Each Add passes a
        /// key, a translated caption and an image index, which is 8 except for the last AgentsCards
        /// entry, which uses 10. Card types whose case is empty, or that have no case, add nothing.
        /// </summary>
        private void OnReportMenuClick(object c, EventArgs e)
        {
            switch (cardType)
            {
                case ICardType.CostCenters:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(4340846), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.Branches:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(88606), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.Projects:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(88606), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.MainAccounts:
                    break;
                case ICardType.AgentsGroups:
                    break;
                case ICardType.ItemsGroups:
                    break;
                case ICardType.Stores:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(88606), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.NormalAccounts:
                    break;
                case ICardType.Items:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(230848), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.AgentsCards:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(152356), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(145828), ProgramLanguage.Term(StringTable.StringTable.GetString2(4340814)), 8).ForeColor = Color.Blue;
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(920210), ProgramLanguage.Term(StringTable.StringTable.GetString2(916404)), 10).ForeColor = Color.Blue;
                    break;
                case ICardType.ArchiveCards:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(88606), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.Category:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(2157796), ProgramLanguage.Term(StringTable.StringTable.GetString2(43930)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.Users:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(4340798), ProgramLanguage.Term(StringTable.StringTable.GetString2(1156058)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.EntryBonds:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(253812), ProgramLanguage.Term(StringTable.StringTable.GetString2(43930)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.EntryBills:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(30734), ProgramLanguage.Term(StringTable.StringTable.GetString2(43930)), 8).ForeColor = Color.Blue;
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(163422), ProgramLanguage.Term(StringTable.StringTable.GetString2(68612)), 8).ForeColor = Color.Blue;
                    break;
                case ICardType.StockTransfer:
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(30734), ProgramLanguage.Term(StringTable.StringTable.GetString2(43930)), 8).ForeColor = Color.Blue;
                    tableLoader.Tv.Items.Add(StringTable.StringTable.GetString2(163422), ProgramLanguage.Term(StringTable.StringTable.GetString2(68612)), 8).ForeColor = Color.Blue;
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless IsDragging is set. It needs at least one selected toolbox entry,
        /// because SelectedItems[0] throws ArgumentOutOfRangeException on an empty selection. The
        /// sender is cast to Control and used as the container for the new control.
        /// </summary>
        private void OnToolboxMouseDown(object c, MouseEventArgs e)
        {
            if (IsDragging)
                {
                    // The entry's Index picks the control kind. Indexes 4, 6, 9 and anything above
                    // 11 match no case, so q stays null.
                    Control q = null;
                    ListViewItem i = tableLoader.Tv.SelectedItems[0];
                    switch (i.Index)
                    {
                        case 0:
                            q = new DesignImageBox();

                            // CreateDesignButton adds the companion button to the container at
                            // once. The image box itself is placed by the PlaceControl call below.
                            CreateDesignButton((Control)c, (DesignImageBox)q, i, e.Location);
                            break;
                        case 1:
                        // Indexes 1 to 3 share the same text box path.
                        case 2:
                        case 3:
                            q = new DesignTextBox();
                            ConfigureTextBoxItem((DesignTextBox)q, i);
                            break;
                        case 5:
                            q = new DesignCheckBox();
                            ConfigureCheckBoxItem((DesignCheckBox)q, i);
                            break;
                        case 7:
                            q = new DesignFindBox();
                            ConfigureTextBoxItem((DesignFindBox)q, i);
                            break;
                        case 8:
                            q = new DesignGridBox();
                            ConfigureGridBox((DesignGridBox)q, i);
                            break;
                        case 10:
                            // ApplyDynamicToolItem runs before MyType is set to FingerScan, so
                            // FingerScan is the type the tool ends up with whatever the helper
                            // assigned.
                            q = new SpDinamicTool();
                            ApplyDynamicToolItem((SpDinamicTool)q, i);
                            ((SpDinamicTool)q).MyType = SpToolType.FingerScan;
                            break;
                        case 11:
                            // The attach-file box goes through the same CreateDesignButton path as
                            // the image box. The cast compiles only because DesignAttachFile
                            // converts to DesignImageBox.
                            q = new DesignAttachFile();
                            CreateDesignButton((Control)c, (DesignAttachFile)q, i, e.Location);
                            break;
                    }
                    // Naming the control from the entry key plus a fixed suffix before
                    // PlaceControl means PlaceControl's numbered fallback name is not used for
                    // created controls.
                    if (q != null) q.Name = i.Name + StringTable.StringTable.GetString2(549516);
                    PlaceControl((Control)c, q, e.Location);

                    // Runs after placement whether or not a control was created.
                    CanEdit(false);
                }
		}
        /// <summary>
        /// c is the container, e the new control and f the drop point in the container's
        /// coordinates. The work only happens when Functions.NoText(e) is false.
        /// </summary>
        private void PlaceControl(Control c,Control e,Point f)
        {
            if (!Functions.NoText(e))
            {
                // The fallback name is built from the container's current child count.
                if (Functions.NoText(e.Name)) e.Name = string.Format(StringTable.StringTable.GetString2(195136), c.Controls.Count);
                // RightToLeft is copied from the container before the check below, so the
                // mirroring follows the container's setting.
                e.RightToLeft = c.RightToLeft;
                e.Location = f;
                // Mirrors X so the drop point marks the control's right edge. For example,
                // container width 500, X 50 and control width 100 give a new X of 500 − (50 + 100)
                // = 350.
                if (e.RightToLeft == RightToLeft.Yes) e.Location = new Point(c.Width - (e.Location.X + e.Width), e.Location.Y);
                // Inside a DsnObdavoGroupBox the control goes to that group box's own designer
                // (Dsnr). Anywhere else it goes to DesignTools.
                if (c is DsnObdavoGroupBox) ((DsnObdavoGroupBox)c).Dsnr.AddControl(e);
                else DesignTools.AddControl(e);
                RefreshPropertiesForm();
            }
        }
        /// <summary>
        /// Creates a 150×22 button whose caption is translated. EnCap keeps the untranslated text
        /// of the same key. The button is linked to the box e through the box's AttPic.
        /// </summary>
        private void CreateDesignButton(Control c, DesignImageBox e, ListViewItem f, Point g)
        {
            DesignButton dbC = new DesignButton();
            dbC.Name = string.Format(StringTable.StringTable.GetString2(195136), c.Controls.Count);
            dbC.RightToLeft = c.RightToLeft;
            // The offset of 154 puts the button just below the 150-pixel-tall box set at the end,
            // with a 4-pixel gap.
            dbC.Location = new Point(g.X, g.Y+154);
            // This test reads the form's RightToLeft, not the container's. Width is read before
            // Size is set to 150×22, so the mirrored X uses the button's initial width plus 150.
            if (RightToLeft == RightToLeft.Yes) dbC.Location = new Point(c.Width - (dbC.Location.X + dbC.Width+150), dbC.Location.Y);
            dbC.Size = new Size(150, 22);
            dbC.Text = dbC.Cap = Translator.Term(StringTable.StringTable.GetString2(47488));
            dbC.EnCap = StringTable.StringTable.GetString2(47488);
            // The button is registered with DesignTools and also added straight to the container's
            // Controls.
            DesignTools.AddControl(dbC);
            c.Controls.Add(dbC);

            // AttPic holds the button's name and SaveInField holds the toolbox entry's key, which
            // ties the box, its button and the entry together.
            e.AttPic = dbC.Name;
            e.SaveInField = f.Name;
            e.Size = new Size(150, 150);
        }

        /// <summary>
        /// TempTable is true only for the DialogWindow card type. SetTable receives the entry key,
        /// and SaveInTable is read only after that call.
        /// </summary>
        private void ConfigureGridBox(DesignGridBox c, ListViewItem e)
        {
            c.TempTable = cardType == ICardType.DialogWindow;
            c.SetTable(e.Name);
            // Single quotes are stripped so the name can match the dictionary keys.
            string n = c.SaveInTable.Replace("\'", "");
            if (n != null)
            {
                // Filled once, with a capacity of 10 matching its ten entries.
                if (SwitchDirectory == null)
                {
                    var switchCache = new Dictionary<string, int>(10);
                    switchCache.Add(StringTable.StringTable.GetString2(4340862), 0);
                    switchCache.Add(StringTable.StringTable.GetString2(4340878), 1);
                    switchCache.Add(StringTable.StringTable.GetString2(4340894), 2);
                    switchCache.Add(StringTable.StringTable.GetString2(261120), 3);
                    switchCache.Add(StringTable.StringTable.GetString2(926530), 4);
                    switchCache.Add(StringTable.StringTable.GetString2(4340910), 5);
                    switchCache.Add(StringTable.StringTable.GetString2(1127798), 6);
                    switchCache.Add(StringTable.StringTable.GetString2(1127814), 7);
                    switchCache.Add(StringTable.StringTable.GetString2(4340926), 8);
                    switchCache.Add(StringTable.StringTable.GetString2(4340942), 9);
                    SwitchDirectory = switchCache;
                }

                int resultIndex;
                // A name that is not in the dictionary leaves the grid with whatever SetTable
                // configured, apart from the size set at the end.
                if (SwitchDirectory.TryGetValue(n, out resultIndex))
                {
                    switch (resultIndex)
                    {
                        // Cases 0, 5, 8 and 9 apply the same three settings: FilterType 2, the
                        // same FilterField and the same MainField.
                        case 0:
                            c.FilterType = 2;
                            c.MainField = StringTable.StringTable.GetString2(13880);
                            c.FilterField = StringTable.StringTable.GetString2(84016);
                            break;
                        // Filter settings are fixed here, but MainField depends on the card type.
                        // Card types that fall to default keep the MainField they already had.
                        case 1:
                            c.FilterType = 2;
                            c.FilterField = StringTable.StringTable.GetString2(84016);
                            switch (cardType)
                            {
                                case ICardType.Users:
                                case ICardType.ArchiveCards:
                                    c.MainField = StringTable.StringTable.GetString2(13880);
                                    break;
                                case ICardType.CostCenters:
                                    c.MainField = StringTable.StringTable.GetString2(87674);
                                    break;
                                case ICardType.Projects:
                                    c.MainField = StringTable.StringTable.GetString2(85824);
                                    break;
                                case ICardType.Branches:
                                    c.MainField = StringTable.StringTable.GetString2(85722);
                                    break;
                                case ICardType.Items:
                                    c.MainField = StringTable.StringTable.GetString2(230320);
                                    break;
                                case ICardType.Stores:
                                    c.MainField = StringTable.StringTable.GetString2(31776);
                                    break;
                                case ICardType.MainAccounts:
                                case ICardType.AgentsGroups:
                                case ICardType.ItemsGroups:
                                case ICardType.NormalAccounts:
                                default:
                                    break;
                            }
                            break;
                        // MainField changes only for AgentsCards. Other card types get just the
                        // filter settings.
                        case 2:
                            c.FilterType = 2;
                            c.FilterField = StringTable.StringTable.GetString2(84016);
                            switch (cardType)
                            {
                                case ICardType.AgentsCards:
                                    c.MainField = StringTable.StringTable.GetString2(29764);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Acts only for AgentsCards, which gets a main field, one key to save with
                        // the number 6, and read-only mode. Other card types, and FilterType, are
                        // left as they were.
                        case 3:
                            switch (cardType)
                            {
                                case ICardType.AgentsCards:
                                    c.MainField = StringTable.StringTable.GetString2(4340958);
                                    c.KeysToSave.Add(new TowStringsAndInt(StringTable.StringTable.GetString2(145844), "", 6));
                                    c.IsReadOnly = true;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Applies for every card type: it sets a main field and adds a key to save
                        // with the number 33, and no filter is set.
                        case 4:
                            c.MainField = StringTable.StringTable.GetString2(30210);
                            c.KeysToSave.Add(new TowStringsAndInt(StringTable.StringTable.GetString2(279382), "", 33));
                            break;
                        case 5:
                            c.FilterType = 2;
                            c.FilterField = StringTable.StringTable.GetString2(84016);
                            c.MainField = StringTable.StringTable.GetString2(13880);
                            break;
                        // Cases 6 and 7 set only MainField and no filter.
                        case 6:
                        case 7:
                            c.MainField = StringTable.StringTable.GetString2(13880);
                            break;
                        case 8:
                        case 9:
                            c.FilterType = 2;
                            c.FilterField = StringTable.StringTable.GetString2(84016);
                            c.MainField = StringTable.StringTable.GetString2(13880);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Applied whether or not the name matched any case.
            c.Size = new Size(100, 100);
        }

	}
}
