// Stand-in for the Unity engine: the player loop that the host (stubs/Player, the tests) drives.
// It sends the engine's messages by reflection (private methods too), runs coroutines, destroys
// at the end of the frame, loads the scenes the host registers, and stands in for prefabs: a
// component added to an object gets a new child object for each still-null serialized reference.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FrameTime = 1f / 60f;

        private static readonly List<GameObject> gameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<string> sceneOrder = new List<string>();
        private static readonly Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        private static string pendingScene;

        /// <summary>Exceptions thrown by the project's code inside engine messages and coroutines: logged, as Unity does, and kept for the host.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static bool QuitRequested { get; internal set; }
        public static int FrameCount { get; private set; }
        public static float Time { get; private set; }
        internal static float LevelLoadTime;
        internal static string ActiveScene = string.Empty;

        internal static IEnumerable<GameObject> GameObjects { get { return gameObjects.Where(g => !g._destroyed).ToArray(); } }

        /// <summary>The roots a scene creates when it is loaded; its build index is its place in registration.</summary>
        public static void RegisterScene(string name, Action createRoots)
        {
            if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
            scenes[name] = createRoots;
        }

        /// <summary>What a prefab holds beyond the parts its component refers to, such as the clicks set on it in the editor.</summary>
        public static void RegisterPrefab(string name, Action<GameObject> build)
        {
            prefabs[name] = build;
        }

        internal static bool HasPrefab(string name) { return prefabs.ContainsKey(name); }

        internal static void BuildPrefab(string name, GameObject prefab)
        {
            Action<GameObject> build;
            if (prefabs.TryGetValue(name, out build)) build(prefab);
        }

        internal static int SceneIndex(string name) { return sceneOrder.IndexOf(name); }

        internal static string SceneName(int index) { return sceneOrder[index]; }

        internal static void RequestScene(string name)
        {
            if (!scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered"); return; }
            pendingScene = name;
        }

        /// <summary>Destroys every object and forgets the scenes, input and time: a fresh engine.</summary>
        public static void Reset()
        {
            // Objects made while others are destroyed (an OnDestroy reaching a singleton) go too.
            GameObject[] roots;
            while ((roots = gameObjects.Where(g => !g._destroyed && g.transform._parent == null).ToArray()).Length > 0)
                foreach (GameObject go in roots) DestroyNow(go);
            gameObjects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear();
            scenes.Clear(); sceneOrder.Clear(); prefabs.Clear(); Exceptions.Clear();
            pendingScene = null; ActiveScene = string.Empty;
            QuitRequested = false; FrameCount = 0; Time = 0; LevelLoadTime = 0;
            Input.EndFrame();
            PlayerPrefs.Forget();
        }

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, end of frame (coroutines, destroys, scene load).</summary>
        public static void Frame()
        {
            FrameCount++;
            Time += FrameTime;
            foreach (MonoBehaviour b in Live()) if (!b._started && Runs(b)) { b._started = true; Send(b, "Start", null); }
            foreach (MonoBehaviour b in Live()) if (Runs(b)) Send(b, "Update", null);
            ResumeCoroutines(false);
            foreach (MonoBehaviour b in Live()) if (Runs(b)) Send(b, "LateUpdate", null);
            ResumeCoroutines(true);
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
                if (d.Value <= Time) { destroyQueue.Remove(d); DestroyNow(d.Key); }
            if (pendingScene != null) LoadScene();
            Input.EndFrame();
        }

        public static void RunFrames(int count) { for (int i = 0; i < count && !QuitRequested; i++) Frame(); }

        public static void RunSeconds(float seconds) { RunFrames(Mathf.CeilToInt(seconds / FrameTime)); }

        /// <summary>OnApplicationPause(paused) to every active behaviour.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in Live()) if (b._gameObject.activeInHierarchy) Send(b, "OnApplicationPause", paused);
        }

        private static MonoBehaviour[] Live() { return behaviours.Where(b => !b._destroyed).ToArray(); }

        private static bool Runs(MonoBehaviour b) { return !b._destroyed && b._enabled && b._awoken && b._gameObject.activeInHierarchy; }

        private static void LoadScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in GameObjects.ToArray())
                if (go.transform._parent == null && !go._keepOnLoad) DestroyNow(go);
            ActiveScene = name;
            LevelLoadTime = Time;
            MonoBehaviour[] kept = Live();
            scenes[name]();
            foreach (MonoBehaviour b in kept) if (!b._destroyed && b._gameObject.activeInHierarchy) Send(b, "OnLevelWasLoaded", SceneIndex(name));
        }

        internal static void Register(GameObject go) { gameObjects.Add(go); }

        internal static Component AddComponent(GameObject go, Type type)
        {
            return AddComponent(go, type, new HashSet<Type>());
        }

        private static Component AddComponent(GameObject go, Type type, HashSet<Type> chain)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c._gameObject = go;
            go._components.Add(c);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(r.m_Type0) == null) AddComponent(go, r.m_Type0, chain);
            FillReferences(c, new HashSet<Type>(chain) { type });
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                behaviours.Add(b);
                if (go.activeInHierarchy) Wake(b);
            }
            return c;
        }

        // The prefab stand-in: each still-null [SerializeField] or public field holding a GameObject
        // or a component gets a child object named after the field (a new one unless the scene
        // made it), and one holding a
        // [Serializable] class a new instance whose own such fields are filled the same way
        // (types already being filled up the chain are left null, so that nothing recurses).
        private static void FillReferences(Component c, HashSet<Type> chain)
        {
            FillFields(c, c.transform, chain);
        }

        /// <summary>A new [Serializable] entry of a prefab's list, its parts made under parent as the prefab holds them.</summary>
        public static object NewEntry(Type type, Transform parent)
        {
            object entry = Activator.CreateInstance(type, true);
            FillFields(entry, parent, new HashSet<Type> { type });
            return entry;
        }

        private static void FillFields(object owner, Transform parent, HashSet<Type> chain)
        {
            foreach (FieldInfo f in SerializedFields(owner.GetType()))
            {
                // A field hidden from the inspector is set by code, never in a prefab.
                if (f.IsDefined(typeof(HideInInspector), true)) continue;
                Type t = f.FieldType;
                // As Unity's serializer leaves it, a list or an array is never null.
                if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    if (f.GetValue(owner) == null) f.SetValue(owner, t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t));
                    continue;
                }
                bool isObject = t == typeof(GameObject), isComponent = typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;
                bool isData = !isObject && !isComponent && t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null && !typeof(System.Collections.IEnumerable).IsAssignableFrom(t);
                if (!isObject && !isComponent && !isData || chain.Contains(t) || f.GetValue(owner) != null) continue;
                HashSet<Type> inner = new HashSet<Type>(chain) { t };
                if (isData)
                {
                    object data = Activator.CreateInstance(t);
                    FillFields(data, parent, inner);
                    f.SetValue(owner, data);
                    continue;
                }
                // A child already named after the field (one the scene made) is taken as it is.
                Transform made = parent._children.FirstOrDefault(x => x._gameObject._name == f.Name && !x._gameObject._destroyed);
                GameObject child = made != null ? made._gameObject : new GameObject(f.Name);
                child.transform.SetParent(parent, false);
                if (isObject) { f.SetValue(owner, child); continue; }
                if (t == typeof(Transform)) { f.SetValue(owner, child.transform); continue; }
                f.SetValue(owner, child.GetComponent(t) ?? AddComponent(child, t, chain));
            }
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            return AllFields(type).Where(f => !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)));
        }

        private static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        private static void Wake(MonoBehaviour b)
        {
            if (!b._awoken) { b._awoken = true; Send(b, "Awake", null); }
            if (b._enabled && !b._destroyed && b._gameObject.activeInHierarchy) Send(b, "OnEnable", null);
        }

        // Called when an object's activeInHierarchy flipped: its behaviours and those of the children
        // that follow it get Awake / OnEnable or OnDisable; coroutines stop on deactivation.
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go._destroyed || go.activeInHierarchy != nowActive) return;
            foreach (Component c in go._components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b._destroyed) continue;
                if (nowActive) Wake(b);
                else
                {
                    if (b._enabled && b._awoken) Send(b, "OnDisable", null);
                    StopCoroutines(b, null);
                }
            }
            foreach (Transform child in go.transform._children.ToArray())
                if (child._gameObject._activeSelf) ActiveChanged(child._gameObject, nowActive);
        }

        /// <summary>Calls a message method by name on a behaviour (any visibility, no or one argument); false when it has none.</summary>
        public static bool Send(MonoBehaviour target, string methodName, object value)
        {
            MethodInfo m = Method(target.GetType(), methodName);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
                IEnumerator routine = result as IEnumerator;
                if (routine != null && target._gameObject.activeInHierarchy) StartCoroutine(target, routine);
            }
            catch (TargetInvocationException e) { Fail(e.InnerException); }
            return true;
        }

        private static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethod);
            methods[key] = m;
            return m;
        }

        private static void Fail(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { Owner = owner, Routine = routine };
            c.Stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, object which)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.Owner == owner && (which == null || which == c || which == c.Routine)) { c.Done = true; coroutines.Remove(c); }
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                // What yielded during this frame's Update waits for the next frame, as in Unity.
                if (c.Done || !endOfFrame && c.YieldFrame == FrameCount) continue;
                bool ready = endOfFrame ? c.Waiting is WaitForEndOfFrame
                    : c.Waiting == null || (c.Waiting is WaitForSeconds && c.ResumeAt <= Time)
                      || (c.Waiting is Coroutine && ((Coroutine)c.Waiting).Done)
                      || (c.Waiting is AsyncOperation && ((AsyncOperation)c.Waiting).isDone);
                if (ready) Step(c);
            }
        }

        private static void Step(Coroutine c)
        {
            while (!c.Done)
            {
                IEnumerator top = c.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Fail(e); more = false; c.Stack.Clear(); }
                if (!more)
                {
                    if (c.Stack.Count > 0) c.Stack.Pop();
                    if (c.Stack.Count == 0) { c.Done = true; coroutines.Remove(c); }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator) { c.Stack.Push((IEnumerator)y); continue; }
                if (y is Coroutine && ((Coroutine)y).Done) continue;
                // Anything else yielded (a number, say) waits for the next frame, as in Unity.
                c.Waiting = y is YieldInstruction || y is Coroutine ? y : null;
                c.YieldFrame = FrameCount;
                if (y is WaitForSeconds) c.ResumeAt = Time + ((WaitForSeconds)y).Seconds - FrameTime / 2;
                return;
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj._destroyPending) return;
            obj._destroyPending = true;
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj._destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy) { go._activeSelf = false; ActiveChanged(go, false); go._activeSelf = true; }
                foreach (Transform child in go.transform._children.ToArray()) DestroyNow(child._gameObject);
                foreach (Component c in go._components.ToArray()) DestroyComponent(c, false);
                if (go.transform._parent != null) go.transform._parent._children.Remove(go.transform);
                go._destroyed = true;
                gameObjects.Remove(go);
                return;
            }
            Component comp = obj as Component;
            if (comp != null) DestroyComponent(comp, true);
            else obj._destroyed = true;
        }

        private static void DestroyComponent(Component c, bool alone)
        {
            if (c._destroyed) return;
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                if (alone && b._enabled && b._awoken && b._gameObject.activeInHierarchy) Send(b, "OnDisable", null);
                StopCoroutines(b, null);
                if (b._awoken) Send(b, "OnDestroy", null);
                behaviours.Remove(b);
            }
            if (alone) c._gameObject._components.Remove(c);
            c._destroyed = true;
        }

        // Instantiate: a deep copy of the object with its children and components; references
        // into the copied hierarchy point at the copies. Awake and OnEnable follow the copy.
        internal static Object Clone(Object original, Transform parent)
        {
            Component comp = original as Component;
            GameObject source = comp != null ? comp.gameObject : original as GameObject;
            if (source == null) return original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            copy._name = source._name + "(Clone)";
            copy._activeSelf = false;
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
            {
                Component from = pair.Key as Component;
                if (from == null || from is Transform) continue;
                Behaviour fromBehaviour = from as Behaviour;
                if (fromBehaviour != null) ((Behaviour)pair.Value)._enabled = fromBehaviour._enabled;
                foreach (FieldInfo f in SerializedFields(from.GetType()))
                    f.SetValue(pair.Value, CopyValue(f.GetValue(from), map));
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.SetActive(source._activeSelf);
            return map[original];
        }

        // As Unity's serializer copies a field: objects of the cloned tree become their copies,
        // arrays, lists and [Serializable] data are copied, anything else is shared.
        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out mapped) ? mapped : value;
            if (value == null || value is string || value.GetType().IsValueType) return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(value.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            System.Collections.IList list = value as System.Collections.IList;
            if (list != null)
            {
                System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (value.GetType().IsDefined(typeof(SerializableAttribute), false) && !value.GetType().IsArray
                && value.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object copy = Activator.CreateInstance(value.GetType(), true);
                foreach (FieldInfo f in SerializedFields(value.GetType())) f.SetValue(copy, CopyValue(f.GetValue(value), map));
                return copy;
            }
            return value;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source._name) { tag = source.tag, layer = source.layer };
            copy._activeSelf = source._activeSelf;
            map[source] = copy;
            Transform st = source.transform, ct = copy.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition; ct.localScale = st.localScale; ct.localEulerAngles = st.localEulerAngles;
            foreach (Component c in source._components)
            {
                if (c is Transform || c._destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n._gameObject = copy;
                copy._components.Add(n);
                if (n is MonoBehaviour) behaviours.Add((MonoBehaviour)n);
                map[c] = n;
            }
            foreach (Transform child in st._children.ToArray())
            {
                GameObject childCopy = CloneTree(child._gameObject, map);
                childCopy.transform._parent = ct;
                ct._children.Add(childCopy.transform);
            }
            return copy;
        }
    }
}
