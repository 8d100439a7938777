/// <summary>
/// Kinds of printable objects; None is the default value zero.
/// </summary>
public enum ObjectType
{
    None ,
    ConditionsForPrint ,
    // Kinds the card designer reads (FrmCardDesign.ApplyControlProperties); no file gives their values.
    Field, Field_Format, Field_OBJ, Image, Information, ListField, Memo, MemoBarcode, MemoField, Picture, SignImage,
}
