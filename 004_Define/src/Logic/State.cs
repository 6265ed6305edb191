/*
 * A hero's role state: the current RoleState, when it started, and an optional lifetime in seconds
 * after which IsTimeOut reports true, where a negative lifetime means no limit. Idle, Switch,
 * AfterShake and Dying move between states and restart the clock. Absorb and state convert to and
 * from Proto.State, sending StartTime as the bytes of DateTime.ToBinary.
 */
using System;
using Define;
using Newtonsoft.Json;

namespace Logic
{
    public class State
    {
        private RoleState current;
        public DateTime StartTime;
        [JsonIgnore]
        public float AimAngle;
        public int SkillLevel;
        public float StateLifeTime;
        [JsonIgnore]
        private Define.BattleInfo BI;
        /// <summary>
        /// Starts idle with no time limit.
        /// </summary>
        public State(DateTime start)
        {
            Current =RoleState.Idle;
            StartTime = start;
            StateLifeTime = -1;
        }

        public State() { }

        /// <summary>
        /// Switch and Dying need this BattleInfo, because they turn off its colliders.
        /// </summary>
        public State(Define.BattleInfo battle) {
            BI = battle;
        }

        public State(Proto.State s)
        {
            if (s != null)
            {
                Absorb(s);
            }
        }

        /// <summary>
        /// StartTime is DateTime.ToBinary in bytes, as Proto writes its times.
        /// </summary>
        public void Absorb(Proto.State s)
        {
            Current = (RoleState)s.Current;
            // A missing start time keeps the current StartTime.
            if (s.StartTime != null)
            {
                StartTime = DateTime.FromBinary(BitConverter.ToInt64(s.StartTime, 0));
            }
            SkillLevel = s.SkillLevel;
            StateLifeTime = s.StateLifeTime;
        }

        [JsonIgnore]
        public Proto.State state
        {
            get { return new Proto.State() { Current = (int)Current, StartTime = BitConverter.GetBytes(StartTime.ToBinary()), SkillLevel = SkillLevel, StateLifeTime = StateLifeTime }; }
        }

        public RoleState Current { get => current; set => current = value; }
        [JsonIgnore]
        public bool InSkill { get { return SkillLevel > 0; } }
        [JsonIgnore]
        public float Time {
            get {
                var d= (XTime.Now - StartTime).TotalMilliseconds ;
                return (float)(d/1000);
            }
        }
        /// <summary>
        /// E.g. a lifetime of 0.3 with 0.35 s elapsed gives 0.05 &gt;= 0, so the state has timed
        /// out.
        /// </summary>
        public bool IsTimeOut { get {
                if (StateLifeTime<0)
                {
                    return false;
                }
                var a = (XTime.Now - StartTime).TotalMilliseconds / 1000 - StateLifeTime;
                return a >= 0;
            } }
        /// <summary>
        /// Does nothing when already idle, so repeated calls keep the idle clock running.
        /// </summary>
        public void Idle() {
            if (Current!=RoleState.Idle)
            {
                Current = RoleState.Idle;
                StateLifeTime = -1;
                StartTime = XTime.Now;
            }
        }
        public void Switch() {
            // Switching lasts 0.3 s with the hero's colliders off.
            StateLifeTime = 0.3f;
            BI.Colliders.NoCollider = true;
            Current = RoleState.Switching;
            StartTime = XTime.Now;
        }
        public void AfterShake()
        {
            // AfterShake keeps whatever StateLifeTime was set before it.
            Current = RoleState.AfterShake;
            StartTime = XTime.Now;
        }
        public void Dying() {
            // Dying lasts 1.2 s with the hero's colliders off.
            StateLifeTime = 1.2f;
            BI.Colliders.NoCollider = true;
            Current = RoleState.Dying;
            StartTime = XTime.Now;
        }

        public override string ToString()
        {
            return $"State:{Current} {Time}/{StateLifeTime}";
        }
    }
}
