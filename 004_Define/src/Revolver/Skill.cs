/*
 * Declares an empty Skill class in the Revolver namespace, with no members.
 */
using Logic;

namespace Revolver
{
    public class Skill
    {
    }
}
