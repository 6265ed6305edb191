/// <summary>
/// Server list button kinds for normal, recommended and used servers.
/// </summary>
public enum ServerListBtnType
{
    NormalServer,
    RecommendServer,
    UsedServer
}
