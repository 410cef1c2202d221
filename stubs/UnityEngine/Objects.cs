// Stand-in for UnityEngine's objects, components, behaviours and transforms, not Unity's own code:
// Unity is not on these machines. Only the members that src/, stubs/ and player/ call. Engine.cs
// runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Takes effect at the end of the frame; Destroy(null) does nothing.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.Doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy(null, original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        /// <summary>Finds an active object by name, children included.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds what the type's [RequireComponent] names and the object lacks, then the
        /// component itself, whose Awake runs at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(need.type) == null) AddComponent(need.type);
            }
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.Send(behaviour, "Awake");
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the named method, private or not, on every behaviour of the object, with
        /// value when the method takes an argument; a method that returns IEnumerator is started as a
        /// coroutine.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            {
                var method = Engine.Method(behaviour.GetType(), methodName);
                if (method == null) continue;
                object result = Engine.Call(behaviour, method, method.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
        }

        internal GameObject Copy(Transform parent, string copyName)
        {
            var copy = new GameObject(copyName) { tag = tag, active = active };
            copy.transform.parent = parent;
            copy.transform.CopyLocal(transform);
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                copy.Attach(component.Clone());
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Copy(copy.transform, transform.GetChild(i).name);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the named method, private too, up to its first yield.</summary>
        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.Call(this, Engine.Method(GetType(), methodName), null));

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine != null) Engine.Resume(new Engine.Routine { owner = this, steps = routine });
        }

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.started = false;
            return copy;
        }
    }

    /// <summary>Position, z rotation and scale, local to the parent; a child's world position
    /// follows its parent's position, scale and z rotation. Every write sets hasChanged.</summary>
    public class Transform : Component
    {
        Vector3 local;
        Vector3 scale = new Vector3(1, 1, 1);
        float angle;
        Transform up;
        readonly List<Transform> children = new List<Transform>();

        public bool hasChanged;

        public Vector3 localPosition { get => local; set { local = value; hasChanged = true; } }
        public Vector3 localScale { get => scale; set { scale = value; hasChanged = true; } }

        float worldAngle => angle + (up == null ? 0 : up.worldAngle);
        public Vector3 lossyScale => up == null ? scale : new Vector3(up.lossyScale.x * scale.x, up.lossyScale.y * scale.y, scale.z);

        public Vector3 position
        {
            get
            {
                if (up == null) return local;
                Vector3 s = up.lossyScale, at = up.position;
                Vector2 turned = Turn(local.x * s.x, local.y * s.y, up.worldAngle);
                return new Vector3(at.x + turned.x, at.y + turned.y, at.z + local.z);
            }
            set
            {
                if (up == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 s = up.lossyScale, at = up.position;
                Vector2 turned = Turn(value.x - at.x, value.y - at.y, -up.worldAngle);
                localPosition = new Vector3(Divide(turned.x, s.x), Divide(turned.y, s.y), value.z - at.z);
            }
        }

        public Quaternion rotation
        {
            get => Quaternion.Euler(0, 0, worldAngle);
            set { angle = value.eulerAngles.z - (up == null ? 0 : up.worldAngle); hasChanged = true; }
        }

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => up;
            set
            {
                Vector3 at = position;
                float turn = worldAngle;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = at;
                rotation = Quaternion.Euler(0, 0, turn);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        internal void CopyLocal(Transform from)
        {
            local = from.local;
            scale = from.scale;
            angle = from.angle;
        }

        static Vector2 Turn(float x, float y, float degrees)
        {
            double r = degrees * Math.PI / 180;
            return new Vector2((float)(x * Math.Cos(r) - y * Math.Sin(r)), (float)(x * Math.Sin(r) + y * Math.Cos(r)));
        }

        // A parent scaled to zero on an axis squeezes its children onto its position there.
        static float Divide(float a, float b) => b == 0 ? 0 : a / b;
    }
}
