// Stand-in for the Unity engine: the built-in components, holding state only (no rendering, sound or physics).
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1;

        /// <summary>
        /// Rebind does nothing here, while Unity's rebuilds the animator's bindings and resets its
        /// state.
        /// </summary>
        public void Rebind()
        {
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float startedAt = float.NegativeInfinity;

        public bool isPlaying
        {
            // Here isPlaying only times clip.length since the last Play, in unscaled time, with no
            // real playback behind it.
            get { return clip != null && Time.unscaledTime - startedAt < clip.length; }
        }

        public void Play()
        {
            startedAt = Time.unscaledTime;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;

        /// <summary>
        /// Forces only add up here; Unity's physics moves the body by them.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            this.force += force;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class AreaEffector2D : Behaviour
    {
        public float forceAngle;
    }

    public class Canvas : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return GameObject.scene.Where(go => go.tag == "MainCamera" && go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(); }
        }

        float PixelsPerUnit
        {
            get { return Screen.height / (2 * orthographicSize); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x * PixelsPerUnit + Screen.width / 2f, offset.y * PixelsPerUnit + Screen.height / 2f, offset.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z);
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static void SetTouches(params Touch[] fingers)
        {
            touches = fingers;
        }
    }
}
