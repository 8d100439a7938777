/// <summary>
/// Int-backed file kinds where None is -1, so default zero means CardDesign.
/// </summary>
public enum XMLFileType : int
{
    None = -1,
    CardDesign = 0,
}
