/// <summary>
/// Short hero codes in the same order and values as HeroType.
/// </summary>
public enum NickName
{
    Snp,
    Rvv,
    Bzk,
    Nja,
    Fmg,
    Bow,
    Plc,
    Blk,
    Cln,
    Qig
}
