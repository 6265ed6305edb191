/*
 * Declares an empty Skill class in the Clown namespace, with no members.
 */
using Logic;

namespace Clown
{
    public class Skill
    {
    }
}
