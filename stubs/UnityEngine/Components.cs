// Stand-in for the Unity engine (UnityEngine): the built-in components that the scripts use
// (Transform, AudioSource, AudioClip, Animation, Renderer, Material, Collider, Camera). Nothing is
// drawn or heard: each keeps the state that the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Position and rotation in world space. A child is kept with its parent: it is active only
    /// while the parent is, is destroyed and kept across loads with it, and moves with it.
    /// </summary>
    public class Transform : Component
    {
        Vector3 positionValue;
        Transform parentValue;
        readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => positionValue;
            set
            {
                Vector3 moved = value - positionValue;
                positionValue = value;
                foreach (Transform child in children) child.position += moved;
            }
        }

        public Quaternion localRotation { get => rotation; set => rotation = value; }

        public Transform parent
        {
            get => parentValue;
            set
            {
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
            }
        }

        internal IEnumerable<Transform> Children => children.ToList();

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        /// <summary>Turns about an axis given in local space by an angle in radians.</summary>
        public void RotateAroundLocal(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis);
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    /// <summary>Plays while its clip's length has not passed on the audio clock, or for ever when it loops.
    /// With playOnAwake it starts as its object becomes active in the running game.</summary>
    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        public AudioClip clip;
        public bool playOnAwake = true;
        public float volume = 1;
        public bool loop;

        public bool isPlaying => playing && clip != null && (loop || Host.audioTime - startedAt < clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Host.audioTime;
        }

        public void Stop() => playing = false;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    /// <summary>While paused, the audio clock stands still.</summary>
    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public string clipName { get; private set; }

        public bool Play() => Play("default");

        public bool Play(string animation)
        {
            isPlaying = true;
            clipName = animation;
            return true;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;

        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out Vector2 o) ? o : new Vector2(0, 0);
    }

    public class Renderer : Component
    {
        Material materialValue;

        public bool enabled = true;

        public Material material => materialValue ??= new Material { name = name };
    }

    /// <summary>A sphere of this radius around the object's position, for rays.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => (Camera)Host.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>The cursor is locked at the centre of the screen, so the ray goes straight ahead.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }
}
