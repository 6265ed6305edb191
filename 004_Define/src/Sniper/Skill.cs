/*
 * Declares an empty Skill class in the Sniper namespace, with no members.
 */
using Logic;

namespace Sniper
{
    public class Skill
    {
    }
}
