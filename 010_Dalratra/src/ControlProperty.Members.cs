// ControlProperty members that CustomizeTools.ControlProperteis reads a control's settings with (`Cr.GetProperty(ControlProperty.Name)`):
// each selector names the control property it reads, and GetProperty reads it by that name.
using System.Windows.Forms;

public partial struct ControlProperty
{
    public static readonly ControlProperty Name = new ControlProperty(OptionType.Text, "", "Name", null);
    public static readonly ControlProperty RibbonText = new ControlProperty(OptionType.Text, "", "Text", null);
    public static readonly ControlProperty Checked = new ControlProperty(OptionType.Boolean, "", "Checked", null);
    public static readonly ControlProperty Loc = new ControlProperty(OptionType.Point, "", "Location", null);
    public static readonly ControlProperty Size = new ControlProperty(OptionType.Point, "", "Size", null);
    public static readonly ControlProperty UploadPath = new ControlProperty(OptionType.Number, "", "UploadPath", null);
    public static readonly ControlProperty FieldName = new ControlProperty(OptionType.Text, "", "SaveInField", null);
}

/// <summary>Control and card helpers of CustomizeTools.PropertiesAndSave.cs (the properties card of the form designer).</summary>
public static class ControlPropertyExtensions
{
    /// <summary>The value of the control's property that the selector names; null when the control has no such property.</summary>
    public static object GetProperty(this Control Cr, ControlProperty Selector)
    {
        System.Reflection.PropertyInfo p = Cr.GetType().GetProperty(Selector.PropertyName);
        return p == null ? null : p.GetValue(Cr, null);
    }

    /// <summary>The control's kind as GetCrType tells them apart: its class name in lower case.</summary>
    public static string InternalSubType(this Control Cr)
    {
        return Cr.GetType().Name.ToLowerInvariant();
    }

    /// <summary>A card type's order number as QuickSave stores it: the number itself (nothing shows another reading).</summary>
    public static int GetProperty(this int CardType, DesignMainValueProperty Selector)
    {
        return CardType;
    }
}

/// <summary>What QuickSave reads of a design's card type (CustomizeTools.PropertiesAndSave.cs).</summary>
public enum DesignMainValueProperty
{
    OrderID,
}
