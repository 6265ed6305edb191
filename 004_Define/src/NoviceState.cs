/// <summary>
/// Novice states: Idle 0 through Die 6, then Skill 7 and None 8.
/// </summary>
public enum NoviceState
{
    Idle,
    Move,
    Aim, 
    Fire, 
    Reload, 
    Hit, 
    Die,
    Skill,
    None
}
