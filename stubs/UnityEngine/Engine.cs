// Stand-in for the Unity engine: time, input, camera, sound, renderers and 2D contacts. Nothing is
// drawn or heard, and no physics solver runs: the host says which objects touch.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        /// <summary>
        /// Time.time rounded down to the 0.02 second physics step.
        /// </summary>
        public static float fixedTime => MathF.Floor(time / 0.02f) * 0.02f;
    }

    public static class Input
    {
        /// <summary>
        /// Screen pixels; set by the host.
        /// </summary>
        public static Vector3 mousePosition { get; set; }
    }

    /// <summary>
    /// Orthographic, 10 world units tall on an 800 x 600 pixel screen, centred on its object.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main => Host.live.Where(go => go.CompareTag("MainCamera")).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x * 60f + 400f, offset.y * 60f + 300f, offset.z);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// Makes no sound; a source that plays on awake starts on its object's first frame.
    /// </summary>
    public class AudioSource : Component
    {
        public bool loop;
        public bool playOnAwake = true;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        internal override void Send(string message, params object[] args)
        {
            if (message == "Start" && playOnAwake)
            {
                Play();
            }
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Rigidbody2D : Component
    {
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject other) => gameObject = other;
    }
}
