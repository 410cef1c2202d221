// The UnityEngine stand-in's own part, not a Unity class: Unity is not on these machines, so this
// runs the frames in game time, in Unity's order where the scripts rely on it. player/ and the
// tests register the level builders and load levels, run frames, press, move and release the mouse
// and hold keys through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        /// <summary>The builder of each level, which makes its objects.</summary>
        public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> Doomed = new List<Object>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static long frame;
        internal static int? nextLevel;
        internal static bool mousePressed;
        static bool mouseReleased;
        static GameObject held;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal long due;
        }

        /// <summary>Every object, inactive ones too, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static long Frames(float seconds) => Math.Max(1, (long)Math.Ceiling(seconds * 60.0 - 0.001));

        /// <summary>Removes every object not kept by DontDestroyOnLoad, then builds the level.</summary>
        public static void Load(int index)
        {
            foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Kill(root);
            Console.WriteLine("level " + index);
            Levels[index]();
        }

        /// <summary>Empties the world, kept objects and coroutines included.</summary>
        public static void Reset()
        {
            objects.Clear();
            Doomed.Clear();
            routines.Clear();
            keys.Clear();
            nextLevel = null;
            held = null;
            mousePressed = mouseReleased = false;
        }

        public static void Run(float seconds)
        {
            for (long i = Frames(seconds); i > 0; i--) RunFrame();
        }

        /// <summary>One frame: mouse messages, Start, Update, due coroutines, then the destroys and
        /// the level load asked for during the frame.</summary>
        public static void RunFrame()
        {
            frame++;
            if (held != null)
            {
                string message = mousePressed ? "OnMouseDown" : mouseReleased ? "OnMouseUp" : "OnMouseDrag";
                foreach (MonoBehaviour behaviour in held.GetComponents<MonoBehaviour>())
                {
                    if (!behaviour.destroyed) Send(behaviour, message);
                }
            }
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.started && Runs(behaviour)) Send(behaviour, "Update");
            }
            foreach (Routine routine in routines.Where(r => r.due <= frame).ToList()) Resume(routine);
            foreach (Object doomed in Doomed.ToList()) Kill(doomed);
            Doomed.Clear();
            keys.Clear();
            mousePressed = false;
            if (mouseReleased) held = null;
            mouseReleased = false;
            if (nextLevel is int level)
            {
                nextLevel = null;
                Load(level);
            }
        }

        static bool Runs(MonoBehaviour behaviour) => behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;

        /// <summary>Presses the mouse on the object, if it is active and inside the view with an
        /// enabled, not zero-sized collider.</summary>
        public static bool Press(GameObject target)
        {
            if (target == null || Collider(target) == null || !InView(target.transform.position)) return false;
            MoveMouse(target.transform.position);
            held = target;
            mousePressed = true;
            return true;
        }

        /// <summary>Presses the mouse at a world point, on the object whose collider is there, if any.</summary>
        public static void PressAt(Vector2 point)
        {
            MoveMouse(point);
            held = HitAt(point);
            mousePressed = true;
        }

        public static void MoveMouse(Vector3 point) => Input.mousePosition = Camera.main.WorldToScreenPoint(point);
        public static void Release() => mouseReleased = true;
        public static void HoldKey(KeyCode key) => keys.Add(key);

        internal static GameObject HitAt(Vector3 point) => !InView(point) ? null : objects
            .Where(o => Collider(o) is BoxCollider box && Math.Abs(point.x - o.transform.position.x) * 2 <= Math.Abs(box.size.x * o.transform.lossyScale.x)
                && Math.Abs(point.y - o.transform.position.y) * 2 <= Math.Abs(box.size.y * o.transform.lossyScale.y))
            .OrderBy(o => o.transform.position.z).FirstOrDefault();

        static BoxCollider Collider(GameObject target)
        {
            BoxCollider box = target.activeInHierarchy ? target.GetComponent<BoxCollider>() : null;
            Vector3 scale = target.transform.lossyScale;
            return box != null && box.enabled && box.size.x * scale.x != 0 && box.size.y * scale.y != 0 ? box : null;
        }

        static bool InView(Vector3 point) => Math.Abs(point.x) <= Camera.Width && Math.Abs(point.y) <= Camera.Height;

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.owner.destroyed) return;
            try
            {
                if (!routine.steps.MoveNext()) return;
            }
            catch (Exception e)
            {
                Report(e);
                return;
            }
            routine.due = frame + (routine.steps.Current is WaitForSeconds wait ? Frames(wait.seconds) : 1);
            routines.Add(routine);
        }

        /// <summary>Each behaviour that goes gets OnDestroy, as in Unity.</summary>
        static void Kill(Object target)
        {
            if (target.destroyed) return;
            target.destroyed = true;
            if (target is MonoBehaviour behaviour) Send(behaviour, "OnDestroy");
            if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            var gone = (GameObject)target;
            while (gone.transform.childCount > 0) Kill(gone.transform.GetChild(0).gameObject);
            gone.transform.parent = null;
            objects.Remove(gone);
            foreach (Component part in gone.components)
            {
                part.destroyed = true;
                if (part is MonoBehaviour doomed) Send(doomed, "OnDestroy");
            }
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return method;
        }

        internal static void Send(MonoBehaviour behaviour, string name)
        {
            MethodInfo method = Method(behaviour.GetType(), name);
            if (method != null) Call(behaviour, method, null);
        }

        /// <summary>An exception from a script is printed, as in Unity's console, and play goes on.</summary>
        internal static object Call(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        static void Report(Exception e) => Console.WriteLine("error " + e.GetType().Name + ": " + e.Message);
    }
}
