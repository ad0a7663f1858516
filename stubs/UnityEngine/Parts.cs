// Stand-in for the Unity engine: audio, animator, bodies, sphere colliders, the nav agent and assets, as plain holders.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool mute, loop, isPlaying;
        public float time;
        public void Play() { isPlaying = true; time = 0; }
        public void Stop() { isPlaying = false; time = 0; }
        private void Update() { if (isPlaying) time += Time.deltaTime; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class Rigidbody : Component
    {
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A sphere about its object's position.</summary>
    public class Collider : Component
    {
        /// <summary>
        /// Every collider here is a sphere with a radius, while in Unity only SphereCollider has
        /// one.
        /// </summary>
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        internal Collision(GameObject other) { gameObject = other; }
    }

    /// <summary>Moves straight toward its destination while enabled; disabling it drops the destination.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        private Vector3? destination;

        /// <summary>
        /// Always returns true, where Unity returns false when no path can be found.
        /// </summary>
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal override void EnabledChanged() { if (!enabled) destination = null; }

        private void Update()
        {
            if (destination == null) return;
            Vector3 way = destination.Value - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination.Value : transform.position + way * (step / way.magnitude);
        }
    }

    public class AsyncOperation
    {
        internal string scene;
        /// <summary>
        /// Fixed at 0.9, while Unity's progress climbs from 0 and reaches 1 once the load is done.
        /// </summary>
        public float progress { get { return 0.9f; } }
        public bool allowSceneActivation { get; set; } = true;
    }
}
