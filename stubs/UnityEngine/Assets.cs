// Stand-in for the Unity engine: assets, Resources, PlayerPrefs, WWW, JsonUtility, scenes,
// the social platform, audio and the attributes the project puts on its fields.
// Text assets are read from the Resources folder copied beside the program; textures, clips,
// fonts and materials are blank placeholders; audio plays nothing; the local user is never signed in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] _bytes;
        public TextAsset(byte[] bytes) { _bytes = bytes; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(_bytes); } }
        public byte[] bytes { get { return _bytes; } }
    }

    public class Texture : Object
    {
        public int width { get; protected set; } = 1;
        public int height { get; protected set; } = 1;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D() : this(1, 1) { }
    }

    public class Material : Object { }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class Font : Object { }

    public class AudioClip : Object
    {
        /// <summary>
        /// Always zero here, where Unity gives the clip's length in seconds, so any wait timed by a
        /// clip's length ends at once.
        /// </summary>
        public float length { get { return 0f; } }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        // Nothing is heard: a clip is over as soon as it starts.
        public bool isPlaying { get { return false; } }
        public void Play() { }
        public void Stop() { }
        public void Pause() { }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public static class Resources
    {
        /// <summary>The folder Resources.Load reads; the copy of Mobile11x11/Resources beside the program.</summary>
        public static string Root { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject)) return Prefab(path);
            // Textures, clips, fonts and materials come back as new blank objects whether or not a
            // file exists at the path, unlike Unity, which returns null for a missing asset.
            if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D { name = Path.GetFileName(path) };
            if (type == typeof(AudioClip)) return new AudioClip { name = Path.GetFileName(path) };
            if (type == typeof(Font)) return new Font { name = Path.GetFileName(path) };
            if (type == typeof(Material)) return new Material { name = Path.GetFileName(path) };
            if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
            return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
        }

        /// <summary>
        /// Unloads nothing and is done at once, while Unity's call frees unreferenced assets over
        /// later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private static GameObject prefabHolder;

        // The prefab stand-in: a prefab named like a component type is an object carrying that
        // component (with the parts it refers to), and what the host registered for it, kept
        // under an inactive holder so that it never wakes; Instantiate makes live copies of it.
        private static GameObject Prefab(string path)
        {
            GameObject prefab;
            if (prefabs.TryGetValue(path, out prefab) && prefab != null) return prefab;
            string name = Path.GetFileName(path);
            Type component = AppDomain.CurrentDomain.GetAssemblies().SelectMany(TypesOf)
                .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
            if (component == null && !EngineHost.HasPrefab(name)) return null;
            if (prefabHolder == null)
            {
                prefabHolder = new GameObject("Prefabs");
                prefabHolder.SetActive(false);
                prefabHolder._keepOnLoad = true;
            }
            prefab = new GameObject(name);
            prefab.transform.SetParent(prefabHolder.transform, false);
            if (component != null) prefab.AddComponent(component);
            EngineHost.BuildPrefab(name, prefab);
            prefabs[path] = prefab;
            return prefab;
        }

        private static IEnumerable<Type> TypesOf(System.Reflection.Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    // Kept in a file under Application.persistentDataPath.
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) : new Dictionary<string, object>();
                return values;
            }
        }

        internal static void Forget() { values = null; }

        /// <summary>
        /// A value stored under another type is converted here, and a string that is not a number
        /// throws, unlike Unity, which returns the default when the key holds another type.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) ? Convert.ToInt32(v) : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { object v; return Values.TryGetValue(key, out v) ? Convert.ToSingle(v) : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return Values.TryGetValue(key, out v) ? Convert.ToString(v) : defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values));
        }
    }

    // A real HTTP GET (or a file read for file:// addresses), done when the answer is in.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task<byte[]> _task;

        public WWW(string url)
        {
            this.url = url;
            _task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : client.GetByteArrayAsync(url);
        }

        public string url { get; private set; }
        public bool isDone { get { return _task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Only 0 or 1, where Unity reports the download's progress in between.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return !isDone || !_task.IsFaulted ? null : _task.Exception.GetBaseException().Message; } }
        public byte[] bytes { get { return isDone && !_task.IsFaulted ? _task.Result : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        /// <summary>
        /// Always a new blank 1x1 texture, whatever was downloaded, where Unity decodes the
        /// received image.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(); } }
        /// <summary>
        /// Does nothing, so a pending request runs on, while Unity's Dispose aborts it.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// Unity's serializer: the public fields and the [SerializeField] private fields of a type,
    /// never its properties.
    /// </summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldResolver() };

        public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, settings); }
        public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, settings); }

        private class FieldResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type objectType)
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
                return objectType.GetFields(flags).Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField), false)).Cast<System.Reflection.MemberInfo>().ToList();
            }

            protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Readable = property.Writable = true;
                return property;
            }
        }
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
    /// <summary>
    /// These attributes drop their arguments, where Unity keeps them in fields such as header,
    /// tooltip, min and max.
    /// </summary>
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public static class Social
    {
        public static SocialPlatforms.ILocalUser localUser { get; } = new SocialPlatforms.LocalUser();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    // The sign-in service is never signed in.
    internal sealed class LocalUser : ILocalUser
    {
        public bool authenticated { get { return false; } }
        public string userName { get { return string.Empty; } }
        public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get { return EngineHost.SceneIndex(name); } }
    }

    public enum LoadSceneMode { Single, Additive }

    // LoadScene takes effect at the end of the frame, as in Unity.
    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = EngineHost.ActiveScene }; }
        public static void LoadScene(string sceneName) { EngineHost.RequestScene(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { EngineHost.RequestScene(EngineHost.SceneName(sceneBuildIndex)); }
    }
}
