/*
 * Builds option rows, through CreateRow, CreateRowCore and CreateRowWithList, for a ribbon button,
 * a design text box or a design check box, picking the set of rows by a card tag string. A
 * button's settings are kept as a list of value and slot-number pairs in its Tag property.
 * StoreIndexedValue inserts, replaces or removes an entry by slot, and GetIndexedValue reads one
 * back or returns null. ConfigureButtonOptions reads those slots and uses a fallback when a slot
 * is empty. The text box and check box writers read properties directly from the control, and may
 * first assign a name built from the current time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;




using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
  public partial class PropertiesGridControler : MultiChoicesPrepare
  {
    /// <summary>
    /// Reads button settings from Tag slots 0 to 3. The final argument of each CreateRowCore call
    /// matches the slot its value came from: 0, 3, 2 and 1.
    /// </summary>
    private void ConfigureButtonOptions(Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton button, string CardTag)
    {
      // CardTag is upper-cased before this comparison, so the tag's case does not matter.
      if (CardTag.ToUpper() == "_1WCXZJgQmy9trqgr3r")
      {
        object Key = GetIndexedValue(button, 0);
        // An empty slot 0 falls back to the button's visible text, so the row always has a value.
        if (Functions.NoText(Key)) Key = button.Text;
        CreateRow(0, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
          OptionType.Text, Key.ToString());

        CreateRowCore(1, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
            OptionType.Text, Key.ToString(), ICardType.None, null, "", 0);

        Key = GetIndexedValue(button, 3);
        // When slot 3 is empty, the default is true, which Functions.CBoolean then converts for
        // the list row.
        if (Functions.NoText(Key)) Key = true;

        // These choice values are 1 and 0, each paired with a translated label.
        List<IntAndString> wOList = new List<IntAndString>();
        wOList.Add(new IntAndString(1, Translator.Term("_z3Wd5OzIBlJ7O2EuUf")));
        wOList.Add(new IntAndString(0, Translator.Term("_VDSuAi8xMETCi7bgog")));

        CreateRowCore(1, "_UGzDTdOvXo1OSU4Gm4", "_UGzDTdOvXo1OSU4Gm4",
            OptionType.ListIntAndString, Functions.CBoolean(Key), ICardType.None, wOList, "", 3);
      }
      else if (CardTag.ToUpper() == "_xZhDW0OlAYszm2AoR9")
      {
        // Each choice pairs a command number with a label. The compound labels join several
        // translated terms with the same literal separator.
        List<IntAndString> Buttons = new List<IntAndString>();
        Buttons.Add(new IntAndString(-1, ProgramLanguage.Term(
          "_q1WF3H4MIFUa5zkTDg")));
        Buttons.Add(new IntAndString(0, ProgramLanguage.Term(
          "_rsWKXQvwBbBdiHcN9Z")));
        Buttons.Add(new IntAndString(1, ProgramLanguage.Term(
          "_lw8yVnlIREvHXiK5SW")));
        Buttons.Add(new IntAndString(2, ProgramLanguage.Term(
          "_O0289MYzp8DOXdaTiV")));
        Buttons.Add(new IntAndString(3, ProgramLanguage.Term(
          "_8MMrE9EmMsO80pLmgP")));
        Buttons.Add(new IntAndString(4, ProgramLanguage.Term(
          "_3hU7fveRxLB686nrgl")));
        Buttons.Add(new IntAndString(9, ProgramLanguage.Term(
          "_N5j2NZz0X91BvkSAuB")));
        Buttons.Add(new IntAndString(11, ProgramLanguage.Term("_lw8yVnlIREvHXiK5SW") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_3hU7fveRxLB686nrgl")));
        Buttons.Add(new IntAndString(13, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR")));
        Buttons.Add(new IntAndString(12, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_3hU7fveRxLB686nrgl")));
        Buttons.Add(new IntAndString(14, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_rsWKXQvwBbBdiHcN9Z")));
        Buttons.Add(new IntAndString(16, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_N5j2NZz0X91BvkSAuB")));
        Buttons.Add(new IntAndString(17, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_N5j2NZz0X91BvkSAuB") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_3hU7fveRxLB686nrgl")));
        Buttons.Add(new IntAndString(18, ProgramLanguage.Term("_lw8yVnlIREvHXiK5SW") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_N5j2NZz0X91BvkSAuB") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_3hU7fveRxLB686nrgl")));
        Buttons.Add(new IntAndString(19, ProgramLanguage.Term("_nm4G1Q7RfpvSyGbeFR") +
          "_q34MXNw60uleSqEwlK" + ProgramLanguage.Term("_KfzxBPlr7ddLW9U2OF")));

        // Derives a default command from the button name, compared in upper case. For example, a
        // button named "SaveRecord" becomes "SAVERECORD" and gives FormCommand.RecordUpdate. A
        // name that matches none of these keeps FormCommand.None.
        FormCommand fm = FormCommand.None;
        if (button.Name.ToUpper() == "NEWRECORDSAVERECORDANDNEW")
          fm = FormCommand.RecordInsertAndNew;
        else if (button.Name.ToUpper() == "SAVERECORD")
          fm = FormCommand.RecordUpdate;
        else if (button.Name.ToUpper() == "DELETERECORD")
          fm = FormCommand.RecordDelete;
        else if (button.Name.ToUpper() == "CLOSEFORM")
          fm = FormCommand.CloseForm;
        else if (button.Name.ToUpper() == "NEWRECORD")
          fm = FormCommand.RecordNew;
        else if (button.Name.ToUpper() == "PRINTRECORD")
          fm = FormCommand.RecordPrint;

        object Key = GetIndexedValue(button, 1);
        // The name-based default is used only when slot 1 holds nothing. A stored value, even an
        // empty one, is kept and must unbox to int in the casts below.
        if (Key == null) Key = (int)fm;

        CreateRowWithList(0, "_e2DAgk4s5kODe3tRea", "_e2DAgk4s5kODe3tRea",
          OptionType.ListIntAndString, (int)Key, ICardType.None, Buttons);

        CreateRowCore(1, "_UvzkpH3SG9cSR6uUj9", "_UvzkpH3SG9cSR6uUj9",
          OptionType.Equation, GetIndexedValue(button, 2), ICardType.None, null, "", 2);

        // The same command value and choice list appear again in a level 1 row under a different
        // first key, tied to slot 1.
        CreateRowCore(1, "_D4UoJlaIz1Dz39K3ac", "_e2DAgk4s5kODe3tRea",
          OptionType.ListIntAndString, (int)Key, ICardType.None, Buttons, "", 1);
      }
    }

    /// <summary>
    /// Stores a value under a slot number in the control's Tag, updating the entry for that slot if
    /// it exists.
    /// </summary>
    private void StoreIndexedValue(System.Windows.Forms.Control c, int Tag, object Value)
    {
      // Any Tag that is not already this list type is replaced, so whatever object it held is
      // lost.
      if (!(c.Tag is List<ObjectAndInt>))
      {
        c.Tag = new List<ObjectAndInt>();
      }

      List<ObjectAndInt> l2 = (List<ObjectAndInt>)c.Tag;
      bool found = false;
      for (int i = 0; i < l2.Count; i++)
      {
        if (l2[i].Int == Tag)
        {
          // An empty value deletes the slot's entry rather than storing the empty value.
          if (Functions.NoText(Value)) { l2.RemoveAt(i); }
          else { l2[i] = new ObjectAndInt(Value, Tag); }
          found = true;
          // The loop stops at the first entry for the slot, so only that entry is changed.
          break;
        }
      }

      if (!found) l2.Add(new ObjectAndInt(Value, Tag));
      c.Tag = l2;
    }

    /// <summary>
    /// Returns the object of the first entry whose slot number equals Tag. It returns null when
    /// there is no match or when the control's Tag is not a list.
    /// </summary>
    private object GetIndexedValue(System.Windows.Forms.Control c, int Tag)
    {
      object tx = null;
      if (c.Tag is List<ObjectAndInt>)
      {
        foreach (ObjectAndInt o in (List<ObjectAndInt>)c.Tag)
        {
          if (o.Int == Tag) return o.Object;
        }
      }

      return tx;
    }

    private void WriteTextBoxSettings(DesignTextBox dtb, string CardTag)
    {
      if (CardTag == "_oOPnLf84JEYdKc7vPD")
      {
        // An unnamed text box gets a name from DateTime.Now.ToFileTimeUtc(), the count of
        // 100-nanosecond intervals since 1601 UTC, written as decimal digits. This changes the
        // control itself before the row is written.
        if (Functions.NoText(dtb.Name))
          dtb.Name = "" + DateTime.Now.ToFileTimeUtc();

        CreateRow(0, "_oOPnLf84JEYdKc7vPD", "_oOPnLf84JEYdKc7vPD",
          OptionType.Text, dtb.Name);
      }
      else if (CardTag == "_QEYGSFqd0xokmRLSN0")
      {
        // Unlike the button method, these tags are compared with exact case. The text appears in
        // two rows, at level 0 and at level 1.
        CreateRow(0, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
          OptionType.Text, dtb.Text);
        CreateRow(1, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
          OptionType.Text, dtb.Text);

        CreateRow(1, "_lBIFhJVENrh5L2bjvo", "_Pq7RzW3nVkB5yXe2Lt",
          OptionType.Text, dtb.EnCaption);

        CreateRow(1, "_B9XG59BgcZEdNMb9Jz", "_MFbv9GwgHGZhZB1EC2",
          OptionType.Number, dtb.LabelWidth);
      }
    }

    private void WriteCheckBoxSettings(DesignCheckBox dtb, string CardTag)
    {
      if (CardTag == "_oOPnLf84JEYdKc7vPD")
      {
        // Same naming fallback as for text boxes: the time-based name is assigned to the control
        // before it is shown.
        if (Functions.NoText(dtb.Name))
          dtb.Name = "" + DateTime.Now.ToFileTimeUtc();

        CreateRow(0, "_oOPnLf84JEYdKc7vPD", "_oOPnLf84JEYdKc7vPD",
          OptionType.Text, dtb.Name);
      }
      else if (CardTag == "_QEYGSFqd0xokmRLSN0")
      {
        CreateRow(0, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
          OptionType.Text, dtb.Text);
        CreateRow(1, "_QEYGSFqd0xokmRLSN0", "_QEYGSFqd0xokmRLSN0",
          OptionType.Text, dtb.Text);

        CreateRow(1, "_lBIFhJVENrh5L2bjvo", "_Pq7RzW3nVkB5yXe2Lt",
          OptionType.Text, dtb.LatinCaption);
      }
      else if (CardTag == "_e2DAgk4s5kODe3tRea")
      {
        // This branch opens with a level 0 row that has an empty value, followed by level 1 rows
        // holding the check box's bindings and behaviour.
        CreateRow(0, "_e2DAgk4s5kODe3tRea", "_e2DAgk4s5kODe3tRea",
          OptionType.Text, "");
        CreateRow(1, "_MNBTLpYRMqMuMFvcDZ", "_z2ttxjPFu1LqMNbiM2",
          OptionType.Text, dtb.SaveInField);
        CreateRow(1, "_7cQAxM4nF2BgpYhuYN", "_b6ihIvvCxwjgj3FH1Z",
          OptionType.Boolean, dtb.DefValue);
        CreateRow(1, "_z37k9hSl1pVqOt5pJi", "_a8wRJEJyulL5nanhjm",
          OptionType.Text, dtb.ShowControlOnCheck);
        CreateRow(1, "_nNhKQ28L9LsVqH9wyN", "_跋芅帹࿀萀",
          OptionType.Text, dtb.HideControlOnCheck);
        // The row shows the inverse of IsHide, so a visible check box appears as true.
        CreateRow(1, "_A7cgs3aJwIEvnV98M7", "_zz8miyIbhUXkGrJQTy",
          OptionType.Boolean, !dtb.IsHide);
        CreateRow(1, "_UvzkpH3SG9cSR6uUj9", "_UvzkpH3SG9cSR6uUj9",
          OptionType.Equation, dtb.ValueEquation);
      }
    }


  }
}
