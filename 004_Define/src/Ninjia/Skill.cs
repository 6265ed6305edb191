/*
 * Declares an empty Skill class in the Ninjia namespace, with no members.
 */
using Logic;

namespace Ninjia
{
    public class Skill
    {
    }
}
