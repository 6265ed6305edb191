/// <summary>
/// Shop kinds Normal, ShopBox, ShopCoin and Special, valued 0 to 3.
/// </summary>
public enum Shoptype
{
    Normal,
    ShopBox,
    ShopCoin,
    Special
}
