// Stand-in for UnityEngine.AudioSource, Animator (with AnimatorStateInfo, AnimatorClipInfo) and ParticleSystem: they keep their state and
// play nothing; an Animator given a controller runs its states, transitions and clip events with no pose.
using System;
using System.Collections.Immutable;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        /// <summary>True from Play until Stop.</summary>
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        /// <summary>True for the state's name or its "Base Layer." path.</summary>
        public bool IsName(string name) { return state != null && (name == state || name == "Base Layer." + state); }
    }

    public struct AnimatorClipInfo
    {
        readonly AnimationClip c;
        internal AnimatorClipInfo(AnimationClip clip) { c = clip; }
        public AnimationClip clip { get { return c; } }
    }

    /// <summary>
    /// Plays its controller with no pose: the current state's clip runs with the player loop's time, each of the clip's events
    /// calls its method on the object's behaviours, and transitions follow the parameters. Without a controller it only keeps them.
    /// </summary>
    public class Animator : Behaviour
    {
        [NonSerialized] ImmutableDictionary<string, float> floats = ImmutableDictionary<string, float>.Empty;
        [NonSerialized] ImmutableDictionary<string, bool> bools = ImmutableDictionary<string, bool>.Empty;
        [NonSerialized] ImmutableHashSet<string> triggers = ImmutableHashSet<string>.Empty;
        [NonSerialized] ImmutableDictionary<string, AnimationClip> clips = ImmutableDictionary<string, AnimationClip>.Empty;
        string state = "";
        float stateTime;
        int entered;

        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void SetFloat(string name, float value) { floats = floats.SetItem(name, value); }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetBool(string name, bool value) { bools = bools.SetItem(name, value); }
        /// <summary>A bool parameter, or whether a trigger is set.</summary>
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v || triggers.Contains(name); }
        public void SetTrigger(string name) { triggers = triggers.Add(name); }
        public void ResetTrigger(string name) { triggers = triggers.Remove(name); }

        /// <summary>Makes stateName the current state of the layer (there is one layer), from its clip's start.</summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Enter(stateName); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        /// <summary>The current state's clip; one named after the state where there is no controller.</summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimationClip c = runtimeAnimatorController?.Find(state)?.clip;
            if (c == null && !clips.TryGetValue(state, out c)) clips = clips.SetItem(state, c = new AnimationClip { name = state });
            return new[] { new AnimatorClipInfo(c) };
        }

        void Enter(string stateName) { state = stateName; stateTime = 0; entered++; }

        /// <summary>As Unity does when the animator or its object is disabled: the controller's default state, its parameters cleared.</summary>
        internal void Rewind()
        {
            if (runtimeAnimatorController == null || runtimeAnimatorController.states.Count == 0) return;
            floats = floats.Clear(); bools = bools.Clear(); triggers = triggers.Clear();
            Enter(runtimeAnimatorController.states[0].name);
        }

        /// <summary>One frame, once its object's behaviours have started: the first transition whose condition holds, then the clip's time and the events it passes.</summary>
        internal void Advance(float deltaTime)
        {
            RuntimeAnimatorController c = runtimeAnimatorController;
            if (c == null || c.states.Count == 0 || !isActiveAndEnabled) return;
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) if (b.enabled && !b.started) return;
            if (c.Find(state) == null) Enter(c.states[0].name);
            foreach (RuntimeAnimatorController.Transition t in c.transitions)
            {
                if (t.from != null && t.from != state) continue;
                bool negated = t.condition[0] == '!', value;
                string p = negated ? t.condition.Substring(1) : t.condition;
                bool trigger = triggers.Contains(p), set = bools.TryGetValue(p, out value) && value || trigger;
                if (negated == set || t.from == null && t.to == state && !trigger) continue;
                if (trigger && !negated) triggers = triggers.Remove(p);
                Enter(t.to);
                break;
            }
            RuntimeAnimatorController.State s = c.Find(state);
            float rate, length = s.clip.length, from = stateTime;
            if (s.speedParameter == null || !floats.TryGetValue(s.speedParameter, out rate)) rate = 1;
            float to = from + deltaTime * speed * rate;
            for (int now = entered; ;)
            {
                foreach (AnimationEvent e in s.clip.events)
                    if (e.time >= from && e.time < Math.Min(to, length))
                    {
                        object[] args = e.stringParameter == null ? new object[0] : new object[] { e.stringParameter };
                        foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Send(b, e.functionName, args);
                        if (entered != now || !isActiveAndEnabled) return;
                    }
                if (to < length) { stateTime = to; return; }
                if (s.next != null) { Enter(s.next); return; }
                if (length <= 0) return;
                from = 0; to -= length;
            }
        }
    }

    public class ParticleSystem : Component
    {
        float lifetime = 5f, size = 1f, sizeY = 1f, radius = 1f;
        bool looping = true;

        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }

        public MainModule main { get { return new MainModule(this); } }
        public ShapeModule shape { get { return new ShapeModule(this); } }

        /// <summary>A view on its system, as in Unity: setting a copy's property sets the system's value.</summary>
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float startLifetimeMultiplier { get { return ps.lifetime; } set { ps.lifetime = value; } }
            public float startSizeMultiplier { get { return ps.size; } set { ps.size = value; } }
            public float startSizeYMultiplier { get { return ps.sizeY; } set { ps.sizeY = value; } }
            public bool loop { get { return ps.looping; } set { ps.looping = value; } }
        }

        public struct ShapeModule
        {
            readonly ParticleSystem ps;
            internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
            public float radius { get { return ps.radius; } set { ps.radius = value; } }
        }
    }
}
