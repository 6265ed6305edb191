/*
 * Declares an empty Skill class in the SHero namespace, with no members.
 */
using Logic;

namespace SHero
{
    public class Skill
    {
    }
}
