/*
 * Declares an empty Skill class in the Firemagic namespace, with no members.
 */
using Logic;

namespace Firemagic
{
    public class Skill
    {
    }
}
