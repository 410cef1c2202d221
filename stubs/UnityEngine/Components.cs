// Stand-in for the UnityEngine components and services that the scripts call, not Unity's own
// code: Unity is not on these machines. Nothing is drawn or heard; sounds, loads and links are
// printed as lines.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class ParticleSystemRenderer : Renderer
    {
        public Material material;
    }

    [RequireComponent(typeof(ParticleSystemRenderer))]
    public class ParticleSystem : Component
    {
        public Color startColor;

        public void Play() { }
        public void Stop() { }
    }

    /// <summary>Plays for its clip's length, which the level gives it, or until stopped when it
    /// loops.</summary>
    public class AudioSource : Behaviour
    {
        public bool loop;
        public float length = 1;
        long endFrame = -1;

        public bool isPlaying => endFrame >= 0 && (loop || Engine.frame < endFrame);

        public void Play()
        {
            Console.WriteLine("sound " + name);
            endFrame = Engine.frame + Engine.Frames(length);
        }

        public void Stop() => endFrame = -1;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>The main camera: orthographic, centred on (0, 0), 3.2 world units above and below
    /// the centre, on a 1280 by 720 screen.</summary>
    public class Camera
    {
        public const float Height = 3.2f, Width = Height * 16 / 9;
        const float Pixels = 720 / (2 * Height), Depth = -10;

        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(p.x / Pixels - Width, p.y / Pixels - Height, Depth + p.z);
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x + Width) * Pixels, (p.y + Height) * Pixels, p.z - Depth);
        public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0)) };
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { transform = Engine.HitAt(ray.origin)?.transform };
            return hit.transform != null;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mousePressed;
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.nextLevel = index;

        public static void OpenURL(string url) => Console.WriteLine("url " + url);
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();

        public static int Range(int min, int max) => numbers.Next(min, max);
        public static float Range(float min, float max) => min + (float)numbers.NextDouble() * (max - min);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) => this.type = type;
    }
}
