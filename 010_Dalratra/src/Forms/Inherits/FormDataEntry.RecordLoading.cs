/*
 * Clears and refills the form's data-entry controls from one database row. LoadRecord reads the
 * row whose IdField equals CurrentID and captures its guide and security columns. It then passes
 * the row to FillControls, which walks the control tree recursively, choosing behavior by each
 * control's runtime type name and reading the column named by the control's SaveInField.
 * ResetControls walks the same tree to blank values or restore defaults. SetCurrentRecord chains
 * the steps: it resolves an id from a guide, resets, then loads, and LoadRelatedForm fills nested
 * related-form controls from their own table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
namespace Dalratra.Forms.Inherits
{
public partial class FormDataEntry : ObdavoRibbonForm
{
	/// <summary>
	/// Dispatch compares the exact runtime type name, so a subclass with another name skips the
	/// type-specific reset, though its children are still visited. An exception in that reset is
	/// swallowed, and recursion into the children continues regardless.
	/// </summary>
	private void ResetControls(Control c)
		{
            string s1 = null;
            Control c1 = null;
			string sF = "";
			DateTime d = DateTime.Now;
			try
			{
				sF = (c.GetType()).Name;
				if (sF != null)
					if (sF == "EnterTextData")
					{
						((EnterTextData)c).Value = "";
					}
					else if (sF == "EnterImageData")
					{
						((EnterImageData)c).PreImage = null;
					}
					else if (sF == "EnterNumberData")
					{
						if (((EnterNumberData)c).ClearOnNew)  
							((EnterNumberData)c).Number = 0;   						
                        
                        // An AutoNumber field gets a value computed from the current maximum of
                        // its own column, so a new record is numbered from what is already stored.
                        if (((EnterNumberData)c).AutoNumber)
						{
                            s1 = "";
                            // When SearchCriteria is non-empty, it limits which rows the maximum
                            // is taken over.
                            if (SearchCriteria.Length > 0)
								s1 = "] Where [" + SearchCriteria;
							((EnterNumberData)c).Number = Functions.GetNumber("Select Max([" + ((EnterNumberData)c).SaveInField + "])+1 From [" + TableName + s1, DataAccessingType.ReadOnly) + 1;
						}
					}
					else if (sF == "ObdavoEditRent")
					{
						((ObdavoEditRent)c).NewLoad();
					}
					else if (sF == "ObdavoEditPayments")
					{
						((ObdavoEditPayments)c).NewLoad();
					}
					else if (sF == "EnterCheckButton")
					{
						((EnterCheckButton)c).Checked =((EnterCheckButton)c).DefaultValue;
					}
					else if (sF == "PassButton")
					{
						((PassButton)c).MyCoding = "";
						((PassButton)c).Value = "";
					}
					else if (sF == "EnterBySearch")
					{
						((EnterBySearch)c).SetNew();
					}
					else if (sF == "EnterMonthlyDate" | sF == "EnterDateData")
					{
						// UseDefaultDate makes DefaultDate win. Otherwise, Long and Short formats
						// get the current date and time, and every other format gets today's date
						// at midnight.
						if (((EnterDateData)c).UseDefaultDate)
							((EnterDateData)c).Value = ((EnterDateData)c).DefaultDate;
						else if (((ObdavoDateTimePicker)c).Format == Elegant.Ui.DateTimePickerFormat.Long | ((ObdavoDateTimePicker)c).Format == Elegant.Ui.DateTimePickerFormat.Short)
							((ObdavoDateTimePicker)c).Value = DateTime.Now;
						else
						{
							ObdavoDateTimePicker p = (ObdavoDateTimePicker)c;
							d = DateTime.Now;
							p.Value = d.Date;
						}
					}
					else if (sF == "EnterDataGrid")
					{
						((EnterDataGrid)c).Clear();
					}
					else if (sF == "NumberView")
					{
						((NumberView)c).Number = 0;
					}
					else if (sF == "EnterCheckBoxData")
					{
						((EnterCheckBoxData)c).Checked =((EnterCheckBoxData)c).DefaultValue;
					}
					else if (sF == "EnterRelatedForm")
					{
						((EnterRelatedForm)c).LoadNew();
					}
			}
			catch
			{
			}
            // Children are reset after their parent, depth first, and the enumerator is disposed
            // when it implements IDisposable.
            IEnumerator enumerator = null;
			try
			{
				enumerator = c.Controls.GetEnumerator();
				while (enumerator.MoveNext())
				{
					c1 = (Control)enumerator.Current;
					ResetControls(c1);
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

	/// <summary>
	/// If no row matches CurrentID, the controls keep their present values, but button states are
	/// still updated and RecordLoaded is still raised. IsChanging is cleared last, so a freshly
	/// loaded record starts unchanged.
	/// </summary>
	internal void LoadRecord()
	{
		InShowRecord = true;
		TBReader r = Functions.GetTBReader("Select * From [" + TableName + "] Where [" + IdField + "]=" + CurrentID, DataAccessingType.ReadOnly);
		if (r.Read())
		{
			// CurrentGuide must be set before FillControls, because the grid, rent, payment, pass
			// and related-form controls load by it. RecordLoading is raised only when GuideField
			// is set.
			if (GuideField.Length > 0)
			{
				CurrentGuide = r[GuideField].ToString();
				RecordLoading.Invoke(this, null);
			}
			// The None and ByAllow modes read no security columns. Every other mode reads
			// AccessLevel into UserLevel, and the Bill, Bond and ExternalSource cards also read
			// SecurityAllow. FillControls later compares UserLevel against
			// EnterNumberData.MaxLevel.
			switch (SecurityMode)
			{
				case SecurityType.None:
				case SecurityType.ByAllow:
					break;
				default:
					switch (CardSecurity)
					{
						case CardSecurityType.Bill:
						case CardSecurityType.Bond:
						case CardSecurityType.ExternalSource:
							IsSecuredCard = Functions.CBoolean(r["SecurityAllow"]);
							break;
					}
					UserLevel = Convert.ToByte(Functions.CNumber(r["AccessLevel"]));
					break;
			}
			FillControls(this, r);
		}
		UpdateButtonStates();
		RecordLoaded.Invoke(this, new EventArgs());
		InShowRecord = false;
		IsChanging = false;
	}

	private void FillControls(Control c, TBReader r)
		{
            byte[] bImage = null;
			MemoryStream mStream = null;
			string s = "";
			object o = null;
			Control c1 = null;
			string sF = c.GetType().Name;
			DateTime dt = DateTime.Now;
			double x = 0;
			if (sF != null)
				if (sF == "EnterTextData")
				{
					((EnterTextData)c).Value = r[((EnterTextData)c).SaveInField].ToString();
				}
				else if (sF == "EnterBySearch")
				{
					// Only search controls marked AutoSave take a value from the row.
					if (((EnterBySearch)c).AutoSave)
						((EnterBySearch)c).Value = r[((EnterBySearch)c).SaveInField].ToString();
				}
				else if (sF == "ObdavoEditPayments")
				{
					((ObdavoEditPayments)c).LoadData(CurrentGuide);
				}
				else if (sF == "ObdavoEditRent")
				{
					((ObdavoEditRent)c).LoadData(CurrentGuide);
				}
				else if (sF == "ObdavoUploadFiles")
				{
					((ExpandoLayout.ExpandoPanel)c).ApplyItemColors(r);
				}
				else if (sF == "EnterImageData")
				{
					// A failed read or decode lands in the catch block, which shows a message box
					// only if its own query call also throws.
					try
					{
						if (!Functions.NoText(r[((EnterImageData)c).SaveInField]))
						{
							bImage = (byte[])r[((EnterImageData)c).SaveInField];
							mStream = new MemoryStream(bImage);
							((EnterImageData)c).PreImage = Image.FromStream(mStream);
						}
						else
							((EnterImageData)c).PreImage = null;
					}
					catch
					{
						try
						{
							Functions.ExcuteThis("Select " + TableName + "." + ((EnterImageData)c).SaveInField + " From ");
						}
						catch
						{
							Functions.MsgBox("حجم قطعه بیشتر از حد مجاز رکورد فعلی قادر به نمایش بازگشت اطلاعات نمی باشد");
						}
					}
				}
				else if (sF == "EnterNumberData")
				{
					if (((EnterNumberData)c).SaveInField.Length > 0)
					{
						// Example: UserLevel 3 with MaxLevel 2 and AllowAnyLevel false hides the
						// number. The control's text becomes a translated notice, and LockButton
						// is unchecked.
						if (AllowAnyLevel || UserLevel <= ((EnterNumberData)c).MaxLevel)
							((EnterNumberData)c).Number = Functions.CNumber(r[((EnterNumberData)c).SaveInField]);
						else
						{
							c.Text = Translator.Term("ICAN'T SHOW NUMBER BECAUSE YOU HAVE NO ACCESS TO THIS OPTION");
							LockButton.Checked = false;
						}
					}
				}
				else if (sF == "PassButton")
				{
					// MyCoding is the OLE Automation date value of Pdate, as text, followed
					// directly by CurrentGuide.
					PassButton pb = (PassButton)c;
					dt = Convert.ToDateTime(r["Pdate"]);
					x = dt.ToOADate();
					pb.MyCoding = x.ToString() + CurrentGuide;
					((PassButton)c).Value = r["TotalPass"].ToString();
				}
				else if (sF == "EnterCheckButton")
				{
					((EnterCheckButton)c).Checked = Convert.ToBoolean(r[((EnterCheckButton)c).SaveInField]);
				}
				else if (sF == "EnterComboData")
				{
					if (((EnterComboData)c).SaveInField.Length > 0)
					{
						// ValueMember combos select by stored value, and an empty value selects
						// the first item. AccessLevel is stored one-based, so a stored 1 selects
						// index 0.
						switch (((EnterComboData)c).ValueType)
						{
							case ComboValueType.Text:
								((EnterComboData)c).Text = r[((EnterComboData)c).SaveInField].ToString();
								break;
							case ComboValueType.ValueMember:
								s = Functions.CString(r[((EnterComboData)c).SaveInField]);
								if (s.Length > 0)
									((EnterComboData)c).SelectedValue = s;
								else
									((EnterComboData)c).SelectedIndex =0;
								break;
							case ComboValueType.AccessLevel:
								((EnterComboData)c).SelectedIndex = Convert.ToInt32(r[((EnterComboData)c).SaveInField])-1;
								break;
						}
					}
				}
				else if (sF == "ObdavoRadioButton")
				{
					// A radio button is only ever checked here, never unchecked, when its column
					// equals CheckedValue.
					if (Convert.ToInt32(r[((ObdavoRadioButton)c).SaveInField])==((ObdavoRadioButton)c).CheckedValue)
						((ObdavoRadioButton)c).Checked = true;
				}
				else if (sF == "EnterDataGrid")
				{
					if (((EnterDataGrid)c).AutoLoadFormData)
						((EnterDataGrid)c).Load(CurrentGuide);
				}
				else if (sF == "EnterDateData")
				{
					// An empty date column sets DateValue to 0 instead of converting the value.
					o = r[((EnterDateData)c).SaveInField];
					if (!Functions.NoText(o))
						((EnterDateData)c).Value = Convert.ToDateTime(o);
					else
						((EnterDateData)c).DateValue = 0;
				}
				else if (sF == "EnterCheckBoxData")
				{
					((EnterCheckBoxData)c).Checked = Convert.ToBoolean(r[((EnterCheckBoxData)c).SaveInField]);
				}
				else if (sF == "ObdavoCheckboxesTabControls")
				{
					((ObdavoCheckboxesTabControls)c).LoadData(r);
				}
				else if (sF == "ObdavoUpDownCheckboxes")
				{
					((ObdavoUpDownCheckboxes)c).Value = Functions.CString(r[((ObdavoUpDownCheckboxes)c).SaveInField]);
				}
				else if (sF == "EnterRelatedForm")
				{
					// در این بخش از مسیر اصلی منحرف میشود
					LoadRelatedForm((EnterRelatedForm)c);
					// Returning skips the child loop, because LoadRelatedForm fills the related
					// form's children from its own row rather than this one.
					return;
				}
		    // Children are filled depth first from the same row.
		    IEnumerator enumerator = null;
			try
			{
				enumerator = c.Controls.GetEnumerator();
				while (enumerator.MoveNext())
				{
					c1 = (Control)enumerator.Current;
					FillControls(c1, r);
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

	/// <summary>
	/// Reads the row in SaveInTable whose MainField equals the parent's CurrentGuide, and takes the
	/// related form's own guide from its CardGuide column. Direct children whose type is exactly
	/// EnterDataGrid load by that guide, and the rest go through FillControls with the related row.
	/// If no row is found, nothing is changed.
	/// </summary>
	private void LoadRelatedForm(EnterRelatedForm c)
	{
		TBReader r = Functions.GetTBReader("Select * From [" + c.SaveInTable + "] Where [" + c.MainField + "]=" + CurrentGuide, DataAccessingType.ReadOnly);
		if (r.Read())
		{
			c.CurrentGuide = Functions.CString(r[c.CardGuide]);
			for (int i = 0; i < c.Controls.Count; i++)
			{
				if (c.Controls[i].GetType() == typeof(EnterDataGrid))
					((EnterDataGrid)c.Controls[i]).Load(c.CurrentGuide);
				else
					FillControls(c.Controls[i], r);
			}
		}
	}

	/// <summary>
	/// The parameter is a guide value. All controls are reset before loading, so any control the
	/// row does not fill is left showing its reset value.
	/// </summary>
	private void SetCurrentRecord(string c)
	{
		 CurrentID = (int)Functions.GetNumber( "Select " + IdField + " From [" + TableName + "] Where [" + GuideField + "]=" + c, DataAccessingType.ReadOnly);
		 ResetControls(this);
		 LoadRecord();
	}
}
}
