// Stand-in for the Unity engine (not Unity's code): built-in components and assets as plain
// records. Nothing is rendered, simulated or played; the state the scripts set is kept for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object { }
    public class Font : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class Renderer : Behaviour
    {
        public Material material;

        /// <summary>No camera culls here: an enabled renderer on an active object counts as seen.</summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
    }

    public class Collider : Behaviour { }

    /// <summary>What the host hands to OnCollisionEnter: the other object.</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1;

        /// <summary>Each impulse adds impulse / mass here; nothing moves the body.</summary>
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force * (1 / mass);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetBool(string name, bool value) => bools[name] = value;

        /// <summary>No clip runs; the host sends a clip's events itself.</summary>
        public void Play(string stateName) { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        /// <summary>Play and PlayDelayed calls so far.</summary>
        public int plays;

        public void Play() => plays++;
        public void PlayDelayed(float delay) => plays++;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>A plain perspective projection: pixels from the bottom left, z the depth.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float scale = Screen.height / 2f / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
            return new Vector3(Screen.width / 2f + p.x / p.z * scale, Screen.height / 2f + p.y / p.z * scale, p.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class ScrollRect : Behaviour { }
}
