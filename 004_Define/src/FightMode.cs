public enum FightMode
{
     Challenge,
     Group,
     Pve
}
