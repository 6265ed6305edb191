/*
 * A state machine type that holds only a Duration field.
 */
namespace NewStateMechine
{
    public class StateMechine
    {
        public float Duration;

        public StateMechine() { }
    }
}
