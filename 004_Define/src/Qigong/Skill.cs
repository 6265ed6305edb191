/*
 * Declares an empty Skill class in the Qigong namespace, with no members.
 */
using Logic;

namespace Qigong
{
    public class Skill
    {
    }
}
