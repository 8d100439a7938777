/*
 * Records the design settings of a check box, label or text box by calling Functions.InsertValues
 * once per setting, always with 35, the "Ext_DesignControls" name and true. Each entry is one
 * string: the owner prefix, a dot, a setting key and the value, usually followed by "Save". For
 * example, owner "Frm.Chk" and Name "Paid" give "Frm.Chk.NamePaidSave". Booleans are turned into 0
 * or 1 with CInt, and free-text values go through H2Q before they are joined in. Many settings are
 * written only when they differ from a default, so a missing entry stands for that default.
 */
using ComponentFactory.Krypton.Toolkit;
using Elegant.Ui;
using FastColoredTextBoxNS;
using Dalratra.Classes;
using Microsoft.Office.Interop.Word;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Always writes Name, LatinCaption, SaveInField and DefValue, and adds the optional
        /// settings only when their checks pass. DefValue is converted with CInt and has no "Save"
        /// suffix.
        /// </summary>
        static private void AddCheckBoxSettings(string cOwner, DesignCheckBox oCheckBox)
        {
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".Name" + oCheckBox.Name + "Save",true);
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".LatinText" + oCheckBox.LatinCaption + "Save",true);
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".SaveInField" + oCheckBox.SaveInField + "Save",true);
            Classes.Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".DefValue" + Functions.CInt(oCheckBox.DefValue), true);
            // The show and hide targets are compared through CInt, so a target that converts to 0
            // or less is not stored.
            if (Functions.CInt(oCheckBox.ShowControlOnCheck) > 0) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".ShowControlOnCheck" + oCheckBox.ShowControlOnCheck + "Save", true);
            if (Functions.CInt(oCheckBox.HideControlOnCheck) > 0) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".HideControlOnCheck" + oCheckBox.HideControlOnCheck + "Save", true);
            // ValueEquation is written only when NoText() returns false, and it goes through H2Q
            // first.
            if (!oCheckBox.ValueEquation.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".ValueEquation" + oCheckBox.ValueEquation.H2Q() + "Save", true);
            if (!oCheckBox.IsVisible) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".IsVisible", true);
        }

        /// <summary>
        /// Name is always written. LatinText is added only when NoText() returns false, and it is
        /// joined in as is, without H2Q.
        /// </summary>
        static private void AddLabelSettings(string cOwner, DesignLabel oLabel)
        {
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".Name" + oLabel.Name + "Save",true);
            if (!oLabel.LatinText.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".LatinText" + oLabel.LatinText + "Save", true);
        }

        /// <summary>
        /// Writes a fixed set of settings on every call and a larger set of conditional ones.
        /// Boolean values appear as 0 or 1 through CInt.
        /// </summary>
        static private void AddTextBoxSettings(string cOwner, DesignTextBox oTextBox)
        {
            if (oTextBox.AutoFind) Functions.InsertValues(35,"Ext_DesignControls" ,cOwner + ".AutoFind" + Functions.CInt(oTextBox.AutoFind),true);
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".Name" + oTextBox.Name + "Save",true);
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".EnCaption" + oTextBox.EnCaption + "Save",true);
            Classes.Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".SaveInField" + oTextBox.SaveInField + "Save",true);
            if (!oTextBox.ValueEquation.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".ValueEquation" + oTextBox.ValueEquation.H2Q() + "Save",true);
            Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".AutoValue" + oTextBox.AutoValue + "Save",true);
            if (!oTextBox.DefaultValue.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".DefValue" + oTextBox.DefaultValue.H2Q() + "Save",true);
            // TextLength is stored only when it is positive, so a length of 0 leaves no entry.
            if (oTextBox.TextLength > 0) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".TextLength" + Functions.CInt(oTextBox.TextLength),true);
            if (oTextBox.Needed) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".Needed" + Functions.CInt(oTextBox.Needed),true);
            // DuplicateAllowed, NotEditable, IsVisible, LabelWidth and AllowMinus are written on
            // every call, whatever their values.
            Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".DuplicateAllowed" + Functions.CInt(oTextBox.DuplicateAllowed),true);
            Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".NotEditable" + Functions.CInt(oTextBox.NotEditable),true);
            Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".IsVisible" + Functions.CInt(oTextBox.IsVisible),true);
            Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".LabelWidth" + oTextBox.LabelWidth,true);
            Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".AllowMinus" + Functions.CInt(oTextBox.AllowMinus) + "Save",true);
            // Format is stored only when CInt() of it is above 0.
            if (oTextBox.Format.CInt() > 0) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".Format" + oTextBox.Format + "Save",true);
            if (oTextBox.MultiLine) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".MultiLine" + Functions.CInt(oTextBox.MultiLine),true);
            // The key is inverted here: AllowUpdateData false is stored as NotUpdateField with
            // CInt(true), so the value is always 1.
            if (!oTextBox.AllowUpdateData) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".NotUpdateField" + Functions.CInt(!oTextBox.AllowUpdateData),true);
            if (!oTextBox.AutoComplateStatement.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".AutoComplateStatement" + oTextBox.AutoComplateStatement.H2Q() + "Save",true);
            if (!oTextBox.DialogScript.NoText()) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".DialogScript" + oTextBox.DialogScript.H2Q() + "Save",true);
            if (oTextBox.LanguageExceptions) Functions.InsertValues(35,"Ext_DesignControls", cOwner + ".LanguageExceptions" + Functions.CInt(oTextBox.LanguageExceptions),true);
            // This entry is written only when ClearOnNew is false, so its stored value is always
            // 0.
            if (!oTextBox.ClearOnNew) Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".ClearOnNew" + Functions.CInt(oTextBox.ClearOnNew), true);
            if (!oTextBox.KeyValue01.NoText()) Functions.InsertValues(35, "Ext_DesignControls", cOwner + ".KeyValue01" + oTextBox.KeyValue01.H2Q() + "Save", true);
        }
    }
}
