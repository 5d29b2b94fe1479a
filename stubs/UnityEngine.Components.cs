// Stand-in for Unity 4's built-in components (UnityEngine): rigid bodies that move by their
// velocity over the terrain, colliders, renderers, cameras, sounds, particles, animation clips and
// the terrain's height. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;
        public float mass = 1f;
        public float drag = 0f;
        public float angularDrag = 0.05f;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity = velocity + force / mass * (mode == ForceMode.Impulse ? 1f : Time.deltaTime);
        }

        public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque / mass * Time.deltaTime; }

        /// <summary>Gravity, drag, the move by velocity, and the ground under the terrain's height.</summary>
        internal void Step(float dt)
        {
            if (dt <= 0) return;
            if (useGravity) velocity.y -= 9.81f * dt;
            velocity = velocity / (1f + drag * dt);
            angularVelocity = angularVelocity / (1f + angularDrag * dt);
            transform.position = transform.position + velocity * dt;
            Vector3 a = angularVelocity * (dt * 57.29578f);
            transform.rotation = Quaternion.Euler(a.x, a.y, a.z) * transform.rotation;

            Terrain t = Terrain.activeTerrain;
            if (t == null) return;
            Vector3 p = transform.position;
            float ground = t.SampleHeight(p) + t.transform.position.y;
            if (p.y < ground)
            {
                transform.position = new Vector3(p.x, ground, p.z);
                if (velocity.y < 0) velocity.y = 0;
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Collision
    {
        public Collider collider;
        public Collision(Collider collider) { this.collider = collider; }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public enum CameraClearFlags { Skybox, SolidColor, Depth, Nothing }

    public class Camera : Behaviour
    {
        public static Camera current;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
    }

    /// <summary>A sound plays until it is stopped or paused; a delayed play counts as playing.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void PlayDelayed(float delay) { Play(); }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Plays for duration seconds of game time after Play.</summary>
    public class ParticleSystem : Component
    {
        public float duration = 0.5f;
        float left;

        public bool isPlaying { get { return left > 0; } }
        public void Play() { left = duration; }
        internal void Step(float dt) { if (left > 0) left -= dt; }
    }

    public class AnimationState
    {
        public float length = 1f;
        public float speed = 1f;
        public float time;

        public float normalizedSpeed { get { return speed / length; } set { speed = value * length; } }
        public float normalizedTime { get { return time / length; } }
    }

    /// <summary>
    /// The clip last played or faded to plays once, as Unity's default wrap mode: its time runs on
    /// with its speed, and at its end nothing plays.
    /// </summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing;

        public AnimationState this[string clip]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(clip, out s)) states[clip] = s = new AnimationState();
                return s;
            }
        }

        public bool Play(string clip)
        {
            playing = clip;
            this[clip].time = 0;
            return true;
        }

        public void CrossFade(string clip, float fadeLength) { Play(clip); }

        public bool IsPlaying(string clip) { return playing == clip; }

        internal void Step(float dt)
        {
            if (playing == null) return;
            this[playing].time += dt * this[playing].speed;
            if (this[playing].normalizedTime >= 1f) playing = null;
        }
    }

    /// <summary>A height field: heights in 0..1 across size.x by size.z, scaled by size.y.</summary>
    public class Terrain : Component
    {
        public float[,] heights = new float[2, 2];
        public Vector3 size = new Vector3(200, 10, 200);

        public static Terrain activeTerrain
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                    if (go.activeInHierarchy && go.GetComponent<Terrain>() != null) return go.GetComponent<Terrain>();
                return null;
            }
        }

        /// <summary>The height, from the terrain's own y, under a world point, bilinear between samples.</summary>
        public float SampleHeight(Vector3 p)
        {
            int n = heights.GetLength(0) - 1, m = heights.GetLength(1) - 1;
            float u = Math.Max(0, Math.Min(1, (p.x - transform.position.x) / size.x)) * n;
            float v = Math.Max(0, Math.Min(1, (p.z - transform.position.z) / size.z)) * m;
            int i = Math.Min((int)u, n - 1), j = Math.Min((int)v, m - 1);
            float fu = u - i, fv = v - j;
            float h = heights[i, j] * (1 - fu) * (1 - fv) + heights[i + 1, j] * fu * (1 - fv)
                + heights[i, j + 1] * (1 - fu) * fv + heights[i + 1, j + 1] * fu * fv;
            return h * size.y;
        }
    }
}
