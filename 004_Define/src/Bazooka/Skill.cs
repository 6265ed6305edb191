/*
 * Declares an empty Skill class in the Bazooka namespace, with no members.
 */
using Logic;

namespace Bazooka
{
    public class Skill
    {
    }
}
