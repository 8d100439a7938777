/*
 * Turns a data-entry form's input controls into a "#"-delimited save script, stores it with the
 * record's identifiers, and guards deletion behind access checks and confirmation. BuildSaveText
 * walks the control tree recursively. Each recognized input type yields one fragment, and
 * unrecognized containers recurse into their children, with fragments joined by commas.
 * TrySaveRecord runs the whole form through BuildSaveText and inserts the result. It then calls
 * ExcuteThis with CurrentGuide, sends each linked EnterRelatedForm through ProcessRelatedForm, and
 * raises currencyChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
	public partial class FormDataEntry : Dalratra.Controls.Forms.ObdavoRibbonForm
	{
		/// <summary>
		/// Dispatches on the exact runtime type name, so a subclass with another name falls to the
		/// default branch and only its children are visited. Controls without a SaveInField, or
		/// with an empty one, return "". The payments, rent and grid cases save at once and add
		/// nothing to the script. Recursion passes CurrentGuide, and e is read only by the grid
		/// case.
		/// </summary>
		private string BuildSaveText(Control c, string e)
		{
			string f = "";

			string text = c.GetType().Name;

			if (text != null)
			{
				switch (text)
				{
					case "EnterTextData":
						if (((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField.Length > 0)
						{
							// The "equal" form ends with "#", but "valuefolow" forms do not; field
							// X holding "abc" gives "save#X#equal#abc#".
							f = "save#" + ((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField + "#equal#" + ((Dalratra.Controls.EnterData.EnterTextData)c).Value + "#";
						}

						break;
					case "EnterCheckButton":
						// Convert.ToByte turns Checked into 1 or 0, for example
						// "save#X#valuefolow#1".
						f = "save#" + ((Dalratra.Controls.EnterData.EnterCheckButton)c).SaveInField + "#valuefolow#" +
						    Convert.ToByte(((Dalratra.Controls.EnterData.EnterCheckButton)c).Checked).ToString();

						break;
					case "ObdavoEditPayments":
						((Dalratra.Controls.EnterData.ObdavoEditPayments)c).SaveData(CurrentGuide);
						break;
					case "ObdavoEditRent":
						((Dalratra.Controls.EnterData.ObdavoEditRent)c).SaveData(CurrentGuide);
						break;
					case "EnterBySearch":
						if (((Dalratra.Controls.EnterData.EnterBySearch)c).AutoSave)
						{
							if (((Dalratra.Controls.EnterData.EnterBySearch)c).SaveInField.Length > 0)
							{
								if (((Dalratra.Controls.EnterData.EnterBySearch)c).Value.Length > 0)
								{
									f = "save#" + ((Dalratra.Controls.EnterData.EnterBySearch)c).SaveInField + "#equal#" + ((Dalratra.Controls.EnterData.EnterBySearch)c).Value + "#";
								}
								else
								{
									// An empty search value writes the valuenull marker instead of
									// an empty string.
									f = "save#" + ((Dalratra.Controls.EnterData.EnterBySearch)c).SaveInField + "#valuenull#";
								}
							}
						}

						break;
					case "ObdavoCheckboxesTabControls":
						f = f + ((Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls)c).UpdateString();
						break;
					case "PassButton":
						f = f + "cuser#newp1#equal#" + ((Dalratra.Controls.EnterData.PassButton)c).Value + "#";
						break;
					case "EnterNumberData":
						if (((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField.Length > 0)
						{
							f = "save#" + ((Dalratra.Controls.EnterData.EnterTextData)c).SaveInField + "#valuefolow#" +
							    ((Dalratra.Controls.EnterData.EnterNumberData)c).Number.ToString();
						}

						break;
					case "EnterComboData":
						if (((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField.Length > 0)
						{
							switch (((Dalratra.Controls.EnterData.EnterComboData)c).ValueType)
							{
								case Dalratra.Controls.EnterData.ComboValueType.ValueMember:
									if (Dalratra.Classes.Functions.NoText(((Dalratra.Controls.EnterData.EnterComboData)c).ValueText))
									{
										f = "save#" + ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField + "#valuenull#";
									}
									else
									{
										f = "save#" + ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField + "#equal#" + ((Dalratra.Controls.EnterData.EnterComboData)c).ValueText + "#";
									}

									break;
								case Dalratra.Controls.EnterData.ComboValueType.Text:
									f = "save#" + ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField + "#equal#" + ((Dalratra.Controls.EnterData.EnterComboData)c).Text + "#";
									break;
								case Dalratra.Controls.EnterData.ComboValueType.AccessLevel:
									// The stored level is one-based: SelectedIndex 0 is saved as
									// "1", the same offset Record_Delete uses when comparing
									// MySec.
									f = "save#" + ((Dalratra.Controls.EnterData.EnterComboData)c).SaveInField + "#equal#" + (((Dalratra.Controls.EnterData.EnterComboData)c).SelectedIndex + 1).ToString() + "#";
									break;
							}
						}

						break;
					case "ObdavoRadioButton":
						if (((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).SaveInField.Length > 0)
						{
							// Only a checked radio button writes, so within a group only the
							// selected button's CheckedValue reaches the field.
							if (((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).Checked)
							{
								f = "save#" + ((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).SaveInField + "#valuefolow#" +
								    ((Dalratra.Controls.Ribbon.ObdavoRadioButton)c).CheckedValue.ToString();
							}
						}

						break;
					case "EnterDataGrid":
						if (((Dalratra.Controls.EnterData.EnterDataGrid)c).AutoSaveWithForm)
						{
							((Dalratra.Controls.EnterData.EnterDataGrid)c).SaveData(e);
						}

						break;
					case "EnterDateData":
						// Read-only date controls are skipped entirely.
						if (!((Dalratra.Controls.EnterData.EnterDateData)c).ReadOnly)
						{
							if (((Dalratra.Controls.EnterData.EnterDateData)c).SaveInField.Length > 0)
							{
								// A DateValue of zero or below counts as no date and is saved as
								// valuenull.
								if (((Dalratra.Controls.EnterData.EnterDateData)c).DateValue > 0.0)
								{
									f = "save#" + ((Dalratra.Controls.EnterData.EnterDateData)c).SaveInField + "#valuefolow#" + ((Dalratra.Controls.EnterData.EnterDateData)c).DateValue;
								}
								else
								{
									f = "save#" + ((Dalratra.Controls.EnterData.EnterDateData)c).SaveInField + "#valuenull#";
								}
							}
						}

						break;
					case "EnterCheckBoxData":
						if (((Dalratra.Controls.EnterData.EnterCheckBoxData)c).SaveInField.Length > 0)
						{
							f = "save#" + ((Dalratra.Controls.EnterData.EnterCheckBoxData)c).SaveInField + "#valuefolow#" + Convert.ToByte(((Dalratra.Controls.EnterData.EnterCheckBoxData)c).Checked);
						}

						break;
					case "ObdavoUpDownCheckboxes":
						if (((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).SaveInField.Length > 0)
						{
							f = "save#" + ((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).SaveInField + "#equal#" + Dalratra.Classes.Functions.CString(((Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes)c).Value) + "#";
						}

						break;
					case "ObdavoSearchComboBox":
						f = ((ExpandoLayout.ExpandoPanel)c).GetItemsText();
						break;
					// Ends this branch, so none of this control's children are visited.
					case "SkipSaveControl":
						break;
					default:
						IEnumerator enumerator = c.Controls.GetEnumerator();

						try
						{
							while (enumerator.MoveNext())
							{
								Control control = (Control)enumerator.Current;
								// A comma is added only after non-empty text. Children returning
								// "a", "" and "b" build "a," then stay "a," then become "a,b".
								if (f.Length > 0)
								{
									if (!f.EndsWith(","))
									{
										f += ",";
									}
								}

								f += BuildSaveText(control, CurrentGuide);
							}
						}
						finally
						{
							(enumerator as IDisposable)?.Dispose();
						}

						break;
				}
			}

			// Removes a single trailing comma, which remains when the last child contributed
			// nothing.
			if (f.EndsWith(","))
			{
				f = f.Substring(0, f.Length - 1);
			}

			return f;
		}

		/// <summary>
		/// Builds the related form's children the same way as the default branch. It inserts the
		/// script with the related form's CardGuide and CurrentGuide into its SaveInTable, then
		/// calls its SaveData. It does nothing when there are no fragments, and any exception is
		/// swallowed.
		/// </summary>
		private void SaveRelatedForm(Dalratra.Controls.EnterData.EnterRelatedForm c)
		{
			try
			{
				string text = "";
				IEnumerator enumerator = c.Controls.GetEnumerator();

				try
				{
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (text.Length > 0)
						{
							if (!text.EndsWith(","))
							{
								text += ",";
							}
						}

						text += BuildSaveText(control, CurrentGuide);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					disposable?.Dispose();
				}

				if (text.Length > 0)
				{
					if (text.EndsWith(","))
					{
						text = text.Substring(0, text.Length - 1);
					}

					// The values appear in the same order as the column list script, gcode,
					// pguide.
					Dalratra.Classes.Functions.ExcuteThis("insert into " + c.SaveInTable + "(script,[gcode],[pguide]) values(" + text + "," + c.CardGuide + "," + c.CurrentGuide + ")");

					c.SaveData();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true even when no fragment was produced and nothing was inserted. Any exception
		/// returns false and skips every later step.
		/// </summary>
		private bool TrySaveRecord()
		{
			try
			{
				string text = BuildSaveText(this, CurrentGuide);
				if (text.Length > 0)
				{
					Dalratra.Classes.Functions.ExcuteThis("insert into " + TableName + "(script,[gcode],[pguide]) values(" + text + "," + GuideField + "," + CurrentGuide + ")");

					// Runs only after the main insert has succeeded.
					ExcuteThis(CurrentGuide);
					for (int i = 0; i < linkedControls.Count; i++)
					{
						// The types are compared for exact equality, so subclasses of
						// EnterRelatedForm are not processed here.
						if (linkedControls[i].GetType() == typeof(Dalratra.Controls.EnterData.EnterRelatedForm))
						{
							ProcessRelatedForm((Dalratra.Controls.EnterData.EnterRelatedForm)linkedControls[i], CurrentGuide);
						}
					}

					currencyChanged(this, new EventArgs());
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void ProcessRelatedForm(Dalratra.Controls.EnterData.EnterRelatedForm c, string e)
		{
			// A related form with its own CurrentGuide uses that guide. Otherwise the overload
			// taking e, the parent's guide, is used.
			if (c.CurrentGuide.Length > 0)
			{
				SaveRelatedForm(c);
			}
			else
			{
				SaveRelatedForm(c, e);
			}
		}

		public void Record_Delete()
		{
			// Only Entry, Bill and Bond cards are access-checked; other security types go straight
			// to confirmation.
			switch (CardSecurity)
			{
				case CardSecurityType.Entry:
				case CardSecurityType.Bill:
				case CardSecurityType.Bond:
					if (IsSecuredCard)
					{
						// Secured cards compare against Deleting, unsecured ones against
						// DeletingUnPosted. SelectedIndex 2 is level 3, so a Deleting of 2 denies
						// the delete.
						if (MySec.SelectedIndex + 1 > accessLevel.Deleting)
						{
							Dalratra.Classes.Functions.MsgBox("عدم دسترسی");
							return;
						}
					}
					else if (MySec.SelectedIndex + 1 > accessLevel.DeletingUnPosted)
					{
						Dalratra.Classes.Functions.MsgBox("عدم دسترسی");
						return;
					}

					break;
			}

			if (Dalratra.Classes.Functions.BooleanMessege("آیا می خواهید حذف کنید؟"))
			{
				// Any dataWillBeDeleted handler can set Cancel to stop RunDatabaseCommand after
				// the user has already confirmed.
				CancelEventArgs cancelEventArgs = new CancelEventArgs();
				dataWillBeDeleted(this, cancelEventArgs);
				if (!cancelEventArgs.Cancel)
				{
					RunDatabaseCommand();
				}
			}
		}

		public event EventHandler DataDeleted
		{
			// Synchronized locks the instance during add and remove, so concurrent subscribers
			// cannot lose each other's Combine or Remove results.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dataDeletedHandler = (EventHandler)Delegate.Combine(dataDeletedHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dataDeletedHandler = (EventHandler)Delegate.Remove(dataDeletedHandler, value);
			}
		}
	}
}
