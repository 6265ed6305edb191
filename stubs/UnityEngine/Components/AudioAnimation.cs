// Stand-in for UnityEngine.AudioSource, Animator (with AnimatorStateInfo, AnimatorClipInfo) and ParticleSystem: they keep their state and play nothing.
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

    public class Animator : Behaviour
    {
        [NonSerialized] ImmutableDictionary<string, float> floats = ImmutableDictionary<string, float>.Empty;
        [NonSerialized] ImmutableDictionary<string, bool> bools = ImmutableDictionary<string, bool>.Empty;
        [NonSerialized] ImmutableDictionary<string, AnimationClip> clips = ImmutableDictionary<string, AnimationClip>.Empty;
        string state = "";

        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void SetFloat(string name, float value) { floats = floats.SetItem(name, value); }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetBool(string name, bool value) { bools = bools.SetItem(name, value); }
        /// <summary>A bool parameter, or whether a trigger is set.</summary>
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetTrigger(string name) { bools = bools.SetItem(name, true); }
        public void ResetTrigger(string name) { bools = bools.SetItem(name, false); }

        /// <summary>Makes stateName the current state of the layer (there is one layer).</summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        /// <summary>One clip named after the current state.</summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimationClip c;
            if (!clips.TryGetValue(state, out c)) clips = clips.SetItem(state, c = new AnimationClip { name = state });
            return new[] { new AnimatorClipInfo(c) };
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
