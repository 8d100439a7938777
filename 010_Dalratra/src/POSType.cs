/// <summary>
/// Point-of-sale modes numbered from 1, so zero matches no member.
/// </summary>
public enum POSType
{
    Normal = 1 ,
    Retaurant = 2 ,
}
