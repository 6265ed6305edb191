
/// <summary>
/// Plain data record; fields are left unchecked here, so any limit rules must be enforced by its
/// users.
/// </summary>
public class Good
{
    //商品ID
    public int ID;

    //商品名称
    public string Name;

    //客单价是否限制 0不限制 1限制
    public int IsLimit;

    //上限次数 -1无限
    public int LimitNum;

    //客单价
    public int Value;
}
