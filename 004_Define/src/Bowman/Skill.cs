/*
 * Declares an empty Skill class in the Bowman namespace, with no members.
 */
using Logic;

namespace Bowman
{
    public class Skill
    {
    }
}
