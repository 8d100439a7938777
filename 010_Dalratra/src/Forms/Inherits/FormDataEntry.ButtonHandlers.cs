/*
 * Builds the insert field and value lists from a form's data-entry controls, and handles the
 * toolbar buttons, showing and closing the form, printing and permission checks.
 * CollectControlParameters walks the control tree and appends each bound control's target field
 * name and its value to two parallel strings passed by ref, with a string-table separator between
 * entries. FormDataEntry_Shown chooses between loading a record by guide, starting a new record or
 * selecting the current one. It then marks the grids loaded, turns on grid editing and raises
 * FormReadyAfterNew. CanInsert and CanUpdate compare a 1-based level taken from
 * MySec.SelectedIndex + 1 against thresholds in accessLevel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;


namespace Dalratra.Forms.Inherits
{
	public partial class FormDataEntry : Dalratra.Controls.Forms.ObdavoRibbonForm
	{
        /// <summary>
        /// Subscribers are stored in formReadyAfterNewHandler, which FormDataEntry_Shown invokes
        /// after the initial load or new-record setup has finished.
        /// </summary>
        public event EventHandler FormReadyAfterNew
        {
            add { formReadyAfterNewHandler += value; }
            remove { formReadyAfterNewHandler -= value; }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted literal, e.g. it's
        /// becomes it''s; null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Controls are matched by their exact runtime type name, so a subclass of a listed type
        /// takes the final else branch and is only scanned for children. Each matched control
        /// appends to fields and values together, which keeps the two lists aligned entry for
        /// entry.
        /// </summary>
        private void CollectControlParameters(Control c, ref string fields, ref string values, bool Recursive)
        {
            // A separator is added only when the string is non-empty and does not already end with
            // one. The first entry therefore gets none, and a control that appends nothing does
            // not cause a doubled separator on the next call.
            if (fields.Length > 0) if (!fields.EndsWith(StringTable.StringTable.GetString2(5004))) fields += StringTable.StringTable.GetString2(5004);

            if (values.Length > 0) if (!values.EndsWith(StringTable.StringTable.GetString2(5004))) values += StringTable.StringTable.GetString2(5004);

			// Type.ToString returns the namespace-qualified name, which is compared exactly
			// against the string-table entries below.
			string ctyp = c.GetType().ToString();

			if (ctyp == StringTable.StringTable.GetString2(2254))
			{
                // A control with an empty SaveInField contributes nothing, here and in the
                // branches below.
                if (((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField.Length > 0)
                {
                    fields += ((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField;
					values += StringTable.StringTable.GetString2(4964) + EscapeQuotes(((Dalratra.Controls.EnterData.EnterTextData)c).Value) + StringTable.StringTable.GetString2(1378);
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(2348))
			{
                // A search control is written only when AutoSave is on, a field is set and the
                // value is non-empty, so an empty search leaves its column out of the insert.
                if ( ((Dalratra.Controls.EnterData.EnterBySearch) c).AutoSave )
                {
                    if (((Dalratra.Controls.EnterData.EnterBySearch)c).SaveInField.Length > 0)
                    {
                        if (((Dalratra.Controls.EnterData.EnterBySearch)c).Value.Length > 0)
                        {
                            fields += ((Dalratra.Controls.EnterData.EnterBySearch)c).SaveInField;
                            values += StringTable.StringTable.GetString2(1378) + EscapeQuotes(((Dalratra.Controls.EnterData.EnterBySearch)c).Value) + StringTable.StringTable.GetString2(1378);
                        }
                    }
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(212622))
			{
                if (((Dalratra.Controls.EnterData.EnterCheckButton)c).SaveInField.Length > 0)
                {
                    fields += ((Dalratra.Controls.EnterData.EnterCheckButton)c).SaveInField;
					// Convert.ToByte on a bool yields 1 for checked and 0 for unchecked.
					values += Convert.ToByte(((Dalratra.Controls.EnterData.EnterCheckButton)c).Checked).ToString();
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(2284))
			{
                if (((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField.Length > 0)
                {
                    fields += ((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField;
					values += ((Dalratra.Controls.EnterData.EnterNumberData)c).Number.ToString();
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(206130))
			{
                if (((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField.Length > 0)
                {
					// The value source depends on ValueType. ValueMember writes the quoted
					// SelectedValue, but only when NoText does not reject it. Text always writes
					// the quoted display text. AccessLevel writes an unquoted 1-based index.
					switch ( ((Dalratra.Controls.EnterData.EnterComboData) c).ValueType )
					{
						case Dalratra.Controls.EnterData.ComboValueType.ValueMember :
							if (!Dalratra.Classes.Functions.NoText(((Dalratra.Controls.EnterData.EnterComboData)c).SelectedValue))
							{
								fields += ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField;
								values += StringTable.StringTable.GetString2(1378) + EscapeQuotes(((Dalratra.Controls.EnterData.EnterComboData)c).SelectedValue.ToString()) + StringTable.StringTable.GetString2(1378);
							}
							break;
						case Dalratra.Controls.EnterData.ComboValueType.Text :
							fields += ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField;
                            values += StringTable.StringTable.GetString2(1378) + EscapeQuotes(((Dalratra.Controls.EnterData.EnterComboData)c).Text) + StringTable.StringTable.GetString2(1378);
							break;
						case Dalratra.Controls.EnterData.ComboValueType.AccessLevel :
							fields += ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField;
							// SelectedIndex 0 becomes 1, the same 1-based convention that
							// CanInsert and CanUpdate apply to MySec; no selection (-1) writes 0.
							values += (((Dalratra.Controls.EnterData.EnterComboData)c).SelectedIndex + 1).ToString();
							break;
					}

                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(212808))
			{
                // Among radio buttons that share a SaveInField, only the checked ones write their
                // CheckedValue.
                if (((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).SaveInField.Length > 0 && ((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).Checked)
                {
                    fields += ((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).SaveInField;
					values += ((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).CheckedValue.ToString();
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(212682))
			{
				// Read-only date controls are left out of the insert even when they have a
				// SaveInField.
				if (!((Dalratra.Controls.EnterData.EnterDateData)c).ReadOnly)
				{
                    if (((Dalratra.Controls.EnterData.EnterDateData)c).SaveInField.Length > 0)
                    {
						fields += ((Dalratra.Controls.EnterData.EnterDateData)c).SaveInField;
						values += ((Dalratra.Controls.EnterData.EnterDateData)c).DateValue.ToString();
                    }
				}
			}
			else if (ctyp == StringTable.StringTable.GetString2(159218))
			{
                if (((Dalratra.Controls.EnterData.EnterCheckBoxData)c).SaveInField.Length > 0)
                {
                    fields += ((Dalratra.Controls.EnterData.EnterCheckBoxData)c).SaveInField;
                    values += Convert.ToByte(((Dalratra.Controls.EnterData.EnterCheckBoxData)c).Checked).ToString();
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(208812))
			{
                ((Controls.Explorer.ObdavoCheckboxesTabControls)c).SetInsertParameters(ref fields, ref values);
			}
			else if (ctyp == StringTable.StringTable.GetString2(212840))
			{
                if (((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).SaveInField.Length > 0)
                {
                    fields += ((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).SaveInField;
                    values += StringTable.StringTable.GetString2(1378) + Dalratra.Classes.Functions.CString(((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).Value) + StringTable.StringTable.GetString2(1378);
                }
			}
			else if (ctyp == StringTable.StringTable.GetString2(212774))
			{
                ((ExpandoLayout.ExpandoPanel)c).AppendItemTexts(ref fields, ref values);
			}
			else if (ctyp == StringTable.StringTable.GetString2(212270))
			{
				// This container type is descended into only when Recursive is true; otherwise its
				// children are skipped.
				if ( Recursive )
				{
					foreach( Control lc in c.Controls )
					{
						CollectControlParameters(lc, ref fields, ref values, Recursive);
					}
				}
			}
			else
			{
				// Any other control is treated as a possible container, and its children are
				// scanned whatever the value of Recursive.
				foreach( Control lc in c.Controls )
				{
					CollectControlParameters(lc, ref fields, ref values, Recursive);
				}
			}
        }
 
        private void OnInsertClicked(object sender, System.EventArgs e)
        {
            InsertRecord(true);
        }

        private void OnUpdateClicked(object sender, System.EventArgs e)
        {
            // The update runs only while LockButton is enabled, so the toolbar state gates the
            // action.
            if (LockButton.Enabled) UpdateRecord(true);
        }

        private void MyDeleteButton_Click(object sender, System.EventArgs e)
        {
            // Deletion is likewise gated by the enabled state of BtDelete.
            if (BtDelete.Enabled) DeleteRecord();
        }

        public void FormDataEntry_Shown(object sender, System.EventArgs e)
        {
            // Until the program has finished loading nothing happens here, including the
            // FormReadyAfterNew notification.
            if (!Dalratra.Classes.ProgramProperties.ProgramLoaded) return;
            // A non-empty LoadCurrentGuide is turned into a numeric id by a query built from
            // TableName and the guide, with quotes doubled. Otherwise a null CurrentGuide, or an
            // empty one with CurrentID 0, starts a new record, and a non-empty CurrentGuide
            // selects that record.
            if ( LoadCurrentGuide.Length > 0 ) 
				LoadCurrenId =(int) Dalratra.Classes.Functions.GetNumber(StringTable.StringTable.GetString2(213224) + TableName + StringTable.StringTable.GetString2(150032) + LoadCurrentGuide.Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.NoneLog) ; 
			else 
				if ( (((CurrentGuide == "") || CurrentGuide == null) && (CurrentID == 0)) || CurrentGuide == null )
					BeginNewRecord();
			else 
				if (CurrentGuide.Length > 0)  
					SetCurrentRecord(CurrentGuide);

            // A positive looked-up id becomes CurrentID, and the toolbar is refreshed before the
            // record loads.
            if (LoadCurrenId > 0)
            {
                CurrentID = LoadCurrenId;
                UpdateToolbarState();
                LoadRecord();
            }
            // ConfirmClose prompts only when gridEditEnabled is true, so closing never asks about
            // changes until this setup is complete.
            for (int i = 0; i < GridsToSave.Count; i++) GridsToSave[i].Loaded = true;
            gridEditEnabled = true;
            formReadyAfterNewHandler(this, e);       
        }

        public void PrintThis()
        {
            // The report key is MyType, falling back to the form's Name when MyType is empty.
            string lrp = MyType;
            if (lrp.Length == 0) lrp = this.Name;
            
            Dalratra.Forms.Reports.FrmPrintCard PrintCardForm = new Dalratra.Forms.Reports.FrmPrintCard();
            try
            {
                // If the first attempt throws, a message is shown and ShowMe is tried once more;
                // an exception from the second attempt propagates.
                PrintCardForm.ShowMe(this, lrp);
            }
            catch (Exception)
            {
                Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(213258));
                PrintCardForm.ShowMe(this, lrp);
            }
        }

        public bool QuickPrint(string TpGuide)
        {
            // An empty guide returns false without creating the print form.
            if (TpGuide.Length == 0) return false;
            else
            {
                string lrp = MyType;
                if (lrp.Length == 0) lrp = this.Name;
                // The print form is created and prepared only on the first call, then reused by
                // later quick prints.
                if (cardPrintForm == null)
                {
                    cardPrintForm = new Dalratra.Forms.Reports.FrmPrintCard();
                    cardPrintForm.LocalPrepare(this, lrp);
                }

                return cardPrintForm.QueckPrint(TpGuide);
            }
        }

        private void OnPrintClicked(object sender, System.EventArgs e)
        {
            PrintThis();
        }


        private void OnPlaceholderEvent(object sender, System.EventArgs e)
        {
        }

        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // ConfirmClose returns true when the close should be cancelled.
            e.Cancel = ConfirmClose();
        }
        private bool ConfirmClose()
        {
            // The prompt appears only when there are unsaved changes and grid editing is on. A
            // Cancel result keeps the form open; any other answer clears IsChanging and lets it
            // close.
            if (IsChanging && gridEditEnabled)
            {
                if (Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(19774), Dalratra.Classes.MyMessageBoxStyle.YesNo) == Dalratra.Classes.MyMessageBoxResult.Cancel)
                {
                    return true;
                }
            }
            IsChanging = false;
            return false;
        }

        private void OnMinimizeClicked(object sender, System.EventArgs e)
        {
            Dalratra.Classes.DatabaseOperations.MinimizeOpendForms();
        }
        /// <summary>
        /// For Entry, Bill and Bond cards, the threshold is Inserting when IsSecuredCard is true,
        /// otherwise InsertingUnPosted, and a refusal shows a message. For example, SelectedIndex 2
        /// gives level 3, which passes only if the threshold is at least 3. Other card types are
        /// checked without a message: in ByLevel mode by the same comparison, in other modes by
        /// Inserting being above 0.
        /// </summary>
        private bool CanInsert()
        {
            switch (CardSecurity)
            {
                case CardSecurityType.Entry:
                case CardSecurityType.Bill:
                case CardSecurityType.Bond:
                    if (IsSecuredCard)
                    {
                        if (MySec.SelectedIndex + 1 > accessLevel.Inserting)
                        {
                            Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(208642));
                            return false;
                        }
                    }
                    else
                    {
                        if (MySec.SelectedIndex + 1 > accessLevel.InsertingUnPosted)
                        {
                            Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(208642));
                            return false;
                        }
                    }
                    return true;
                default:
                    if (SecurityMode == SecurityType.ByLevel)
                    {
                        return MySec.SelectedIndex + 1 <= accessLevel.Inserting;
                    }
                    else return (accessLevel.Inserting > 0);

            }
        }
        /// <summary>
        /// Only ByLevel mode restricts updates; every other mode returns true. When activeCheckBox
        /// exists it decides alone, using Updating if checked and UpdatingUnPosted if not.
        /// Otherwise the card type and IsSecuredCard pick the threshold, and ExternalSource joins
        /// the card types here although CanInsert does not list it.
        /// </summary>
        private bool CanUpdate()
        {
            if (SecurityMode == SecurityType.ByLevel)
            {
                if (activeCheckBox != null)
                {
                    if (activeCheckBox.Checked)
                    {
                        return MySec.SelectedIndex + 1 <= accessLevel.Updating;
                    }
                    return MySec.SelectedIndex + 1 <= accessLevel.UpdatingUnPosted;

                }
                else
                {
                    switch (CardSecurity)
                    {
                        case CardSecurityType.Entry:
                        case CardSecurityType.Bill:
                        case CardSecurityType.Bond:
                        case CardSecurityType.ExternalSource:
                            if (IsSecuredCard)
                            {
                                return MySec.SelectedIndex + 1 <= accessLevel.Updating;
                            }
                            return MySec.SelectedIndex + 1 <= accessLevel.UpdatingUnPosted;
                        default:
                            return MySec.SelectedIndex + 1 <= accessLevel.Updating;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// The TableName parameter, not the form's member of the same name, is passed to
        /// IsBrowsingAllowed, and a refusal shows a message before returning false.
        /// </summary>
        private bool ValidateGuide(string TableName)
        {
            if (IsBrowsingAllowed(TableName))
            {
                return true;
            }
            else
            {
                Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(208642));
                return false;
            }
        }
	}
}
