/*
 * Declares an empty Skill class in the Police namespace, with no members.
 */
using Logic;

namespace Police
{
    public class Skill
    {
    }
}
