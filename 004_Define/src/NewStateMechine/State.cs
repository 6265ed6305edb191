/*
 * An empty state type with only a parameterless constructor.
 */
namespace NewStateMechine
{
    public class State
    {
        public State() { }
    }
}
