/*
 * Lists hit triggers, with After at 1024, above hit values 1 to 4.
 */
namespace Logic
{
    public enum BDTriggle
    {
        On = 0,
        After = 1024,
        Hit = 1,
        HitBody = 2,
        HitHead = 3,
        SkillHit = 4,
    }
}
