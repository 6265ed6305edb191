/// <summary>
/// PropType item kinds, HERO 0 through PORTRAIT 9.
/// </summary>
public enum PropType
{
  HERO,
  SKIN,
  WEAPON,
  TOWER,
  TITLE,
  GOLDCOIN,
  PROP,
  ENERGY,
  BOX,
  PORTRAIT
}
