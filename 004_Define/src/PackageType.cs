/// <summary>
/// 资源包的种类和包名，用 ToString() 作为AssetBundleManager的参数
/// </summary>
public enum PackageType
{
    UI,
    Hero,
    BattleGround,
    Common,
    Novice
}
