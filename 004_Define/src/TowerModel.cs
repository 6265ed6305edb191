/// <summary>
/// Plain data holding a tower's name and description text.
/// </summary>
public class TowerModel
{
    public string name;
    public string describe;
}
