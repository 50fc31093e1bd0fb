// Stand-in for the Unity engine's player loop (not a Unity class): the scene, frames, coroutines,
// triggers and level loading that the game's scripts rely on, done plainly. The host example and
// the tests drive it: Register builds a level, Frame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroying = new HashSet<GameObject>();
        internal static string pendingLevel;
        internal static MonoBehaviour current;
        private static readonly List<Coroutine> routines = new List<Coroutine>();
        private static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The length of a frame in unscaled seconds.</summary>
        internal const float step = 1f / 30f;
        private static int frameCount;
        public static IReadOnlyList<GameObject> objects => scene;

        /// <summary>Registers the builder that makes a level's objects when it is loaded.</summary>
        public static void Register(string level, Action build) { levels[level] = build; }

        /// <summary>Empties the scene, the engine's records and PlayerPrefs; levels stay registered.</summary>
        public static void Reset()
        {
            foreach (GameObject go in scene) go.alive = false;
            scene.Clear();
            destroying.Clear();
            routines.Clear();
            touching.Clear();
            pendingLevel = null;
            frameCount = 0;
            Time.time = 0;
            Time.timeScale = 1;
            Input.Clear();
            Input.keys.Clear();
            Input.acceleration = new Vector3(0, 0, 0);
            GUI.drawn.Clear();
            GUI.pressed = null;
            Application.Clear();
            PlayerPrefs.Clear();
            AudioListener.volume = 1;
        }

        internal static void Add(GameObject go)
        {
            go.alive = true;
            scene.Add(go);
            foreach (Transform child in go.transform.children) Add(child.gameObject);
        }

        private static void Remove(GameObject go)
        {
            if (!go.alive) return;
            go.alive = false;
            scene.Remove(go);
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
        }

        /// <summary>Runs frames for that many seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame();
        }

        /// <summary>
        /// One frame: Start for new components, OnMouseDown on a press, Update, due coroutines,
        /// OnTriggerEnter, OnGUI, then the frame's destroys and a pending level load.
        /// </summary>
        public static void Frame()
        {
            frameCount++;
            Time.time += Time.deltaTime;
            for (bool startedAny = true; startedAny;)
            {
                startedAny = false;
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started && b.enabled).ToList())
                {
                    behaviour.started = startedAny = true;
                    Call(behaviour, "Start");
                }
            }
            // Unity also sends OnMouseDown to objects whose colliders are under the mouse; this
            // stub sends it only to objects with an enabled GUITexture that the mouse hits.
            if (Input.GetMouseButtonDown(0))
                foreach (GameObject go in scene.ToList())
                {
                    GUITexture texture = go.GetComponent<GUITexture>();
                    if (texture != null && texture.enabled && texture.HitTest(Input.mousePosition))
                        foreach (Component component in go.components.ToList()) Call(component, "OnMouseDown");
                }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && b.enabled).ToList())
                Call(behaviour, "Update");
            foreach (Coroutine routine in routines.ToList())
                if (routine.owner.gameObject.alive && frameCount >= routine.wakeFrame && Time.time + 1e-4 >= routine.wakeTime)
                    Advance(routine);
            routines.RemoveAll(r => r.stack.Count == 0 || !r.owner.gameObject.alive);
            // Unity runs trigger callbacks in its physics step, before Update; this stub runs them
            // after Update and the coroutines.
            Triggers();
            GUI.drawn.Clear();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && b.enabled).ToList())
                Call(behaviour, "OnGUI");
            foreach (GameObject go in destroying.ToList())
            {
                go.transform.parent?.children.Remove(go.transform);
                Remove(go);
            }
            destroying.Clear();
            if (pendingLevel != null) LoadPending();
            Input.Clear();
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return scene.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>());
        }

        private static void LoadPending()
        {
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in scene.ToList())
                if (go.transform.parent == null && !go.kept) Remove(go);
            if (!levels.TryGetValue(level, out Action build))
                throw new InvalidOperationException("Level '" + level + "' is not registered");
            Application.loadedLevelName = level;
            build();
        }

        /// <summary>Calls a parameterless method by name, a coroutine if it returns IEnumerator.</summary>
        internal static bool Call(Component component, string methodName, params object[] arguments)
        {
            (Type, string, int) key = (component.GetType(), methodName, arguments.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                Type[] types = arguments.Select(a => a.GetType()).ToArray();
                for (Type type = component.GetType(); method == null && type != null; type = type.BaseType)
                    method = type.GetMethod(methodName, AnyInstance | BindingFlags.DeclaredOnly, null, types, null);
                methods[key] = method;
            }
            if (method == null) return false;
            MonoBehaviour previous = current;
            current = component as MonoBehaviour;
            try
            {
                object result = method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                if (result is IEnumerator routine && component is MonoBehaviour owner) owner.StartCoroutine(routine);
            }
            finally { current = previous; }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner };
            coroutine.stack.Push(routine);
            routines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        /// <summary>Runs a coroutine to its next wait: a frame, WaitForSeconds of scaled time, or a nested IEnumerator.</summary>
        private static void Advance(Coroutine routine)
        {
            while (routine.stack.Count > 0)
            {
                IEnumerator top = routine.stack.Peek();
                if (!top.MoveNext())
                {
                    routine.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    routine.stack.Push(nested);
                    continue;
                }
                routine.wakeFrame = frameCount + 1;
                routine.wakeTime = top.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                return;
            }
        }

        /// <summary>OnTriggerEnter, both ways, for each pair of colliders whose boxes begin to overlap.</summary>
        private static void Triggers()
        {
            List<Collider> colliders = scene.ToList().SelectMany(go => go.components.OfType<Collider>()).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Unity calls OnTriggerEnter only when one of the colliders is a trigger and a
                    // Rigidbody is involved; this stub fires it, in both directions, for any two
                    // box colliders on different objects when they begin to overlap.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (Component component in a.gameObject.components.ToList()) Call(component, "OnTriggerEnter", b);
                    foreach (Component component in b.gameObject.components.ToList()) Call(component, "OnTriggerEnter", a);
                }
            touching = now;
        }

        /// <summary>
        /// Instantiate: clones the object and its children, copies the components' public fields
        /// (references to the original's own parts point at the clone's) and adds it to the scene.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(original, null, map);
            clone.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component source && !(source is Transform))
                    foreach (FieldInfo field in source.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    {
                        // Unity's Instantiate copies every serialized field, including private
                        // ones marked SerializeField; this stub copies only public fields that are
                        // not readonly.
                        if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute))) continue;
                        object value = field.GetValue(source);
                        if (value is Object reference && map.TryGetValue(reference, out Object mapped)) value = mapped;
                        field.SetValue(pair.Value, value);
                    }
            Add(clone);
            return clone;
        }

        private static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(original.name, false) { tag = original.tag };
            clone.transform.parent = parent;
            map[original] = clone;
            map[original.transform] = clone.transform;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localEulerAngles = original.transform.localEulerAngles;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
                if (!(component is Transform)) map[component] = clone.AddComponent(component.GetType());
            foreach (Transform child in original.transform.children)
                CloneTree(child.gameObject, clone.transform, map);
            return clone;
        }
    }
}
