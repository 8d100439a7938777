/*
 * Keeps a result text box filled with the non-empty texts of three boxes, joined by " and ". It is
 * rebuilt whenever any of the three changes, but not while the parent form is showing data or
 * setting up a new record.
 */
using System;
using Elegant.Ui;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses;

public class ThreeTextLocker
{
	private TextBox t1;

	private TextBox t2;

	private TextBox t3;

	private DataForm ParentForm;

	private TextBox txt4;

	public ThreeTextLocker(DataForm ForForm, TextBox Tx1, TextBox Tx2, TextBox Tx3, TextBox TxRes)
	{
		ParentForm = ForForm;
		t1 = Tx1;
		t2 = Tx2;
		t3 = Tx3;
		txt4 = TxRes;
		t1.TextChanged += t1_TextChanged;
		t2.TextChanged += t1_TextChanged;
		t3.TextChanged += t1_TextChanged;
	}

	private void t1_TextChanged(object sender, EventArgs e)
	{
		if (ParentForm.InShowData || ParentForm.InSetNewRecord)
		{
			return;
		}
		// For example, "A", "" and "C" give "A and C"; if all three are empty, the result is an
		// empty string.
		string text = t1.Text;
		if (t2.Text.Length > 0)
		{
			if (text.Length > 0)
			{
				text += " and ";
			}
			text += t2.Text;
		}
		if (t3.Text.Length > 0)
		{
			if (text.Length > 0)
			{
				text += " and ";
			}
			text += t3.Text;
		}
		txt4.Text = text;
	}
}
