/// <summary>
/// Plain data holding a skin's name and description text.
/// </summary>
public class SkinModel
{
    public string name;
    public string describe;
}
