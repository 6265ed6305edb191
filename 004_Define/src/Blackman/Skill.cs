/*
 * Declares an empty Skill class in the Blackman namespace, with no members.
 */
using Logic;

namespace Blackman
{
    public class Skill
    {
    }
}
