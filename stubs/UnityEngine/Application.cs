// Stand-in for Unity's Application, Debug, PlayerPrefs, Resources, Screen, Input, Cursor, GUIUtility, SystemInfo,
// QualitySettings and WWW: paths in the folder the player program gives, prefs in a file there, text assets read from
// the resources folder (blank placeholders for art), keys fed by the player program, web requests over HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// The running program: its folders, language, log, scene loading and quitting.
    /// </summary>
    public static class Application
    {
        private static string folder = Path.Combine(Path.GetTempPath(), "unity-player");

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>Called by LoadLevelAdditiveAsync with the scene index; set by the player program.</summary>
        public static Action<int> LoadLevelHook { get; set; }

        /// <summary>Set by Quit; the player program ends when it is set.</summary>
        public static bool quitRequested { get; private set; }

        public static string persistentDataPath
        {
            get { return folder; }
        }

        public static string temporaryCachePath
        {
            get { return Path.Combine(folder, "Cache"); }
        }

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        /// <summary>Points the data folders (persistentDataPath, temporaryCachePath) at a folder.</summary>
        public static void SetDataFolder(string path)
        {
            folder = path;
            Directory.CreateDirectory(path);
        }

        public static AsyncOperation LoadLevelAdditiveAsync(int index)
        {
            if (LoadLevelHook == null)
            {
                Debug.LogError("Scene " + index + " couldn't be loaded: no scene loader is set.");
            }
            else
            {
                LoadLevelHook(index);
            }

            // The operation is already done when returned, after the hook has run, unlike Unity,
            // which finishes the load over later frames.
            return new AsyncOperation { isDone = true };
        }

        public static void OpenURL(string url)
        {
            // This only logs the address, unlike Unity, which opens it.
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            // This only sets the flag, unlike Unity, which closes the player itself.
            quitRequested = true;
        }

        internal static void Report(string message, string stackTrace, LogType type)
        {
            Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
            var handler = logMessageReceived;
            if (handler != null)
            {
                handler(message, stackTrace, type);
            }
        }
    }

    /// <summary>
    /// Kinds of log message.
    /// </summary>
    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    /// <summary>
    /// Writes log messages to standard output and to Application.logMessageReceived.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            // Listeners always get an empty stack trace here, unlike Unity, which passes one.
            Application.Report(Convert.ToString(message), string.Empty, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Application.Report(Convert.ToString(message), string.Empty, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Application.Report(Convert.ToString(message), string.Empty, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
        }
    }

    /// <summary>
    /// Settings kept between runs, in a file in Application.persistentDataPath.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
                        {
                            values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? (object)pair.Value.GetInt32() : pair.Value.GetString();
                        }
                    }
                }

                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            if (values != null)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }
    }

    /// <summary>
    /// Assets by path: text assets from files in RootFolder (file name = path + any extension) and a blank
    /// placeholder for art (sprites, textures, sounds, materials, fonts).
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The resources folder; set by the player program.</summary>
        public static string RootFolder { get; set; }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Find(path, typeof(T));
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return new ResourceRequest { asset = Find(path, typeof(Object)), isDone = true };
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return new ResourceRequest { asset = Find(path, typeof(T)), isDone = true };
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var key in loaded.Where(pair => ReferenceEquals(pair.Value, assetToUnload)).Select(pair => pair.Key).ToList())
            {
                loaded.Remove(key);
            }
        }

        private static Object Find(string path, Type type)
        {
            Object asset;
            var key = type.FullName + ":" + path;
            if (loaded.TryGetValue(key, out asset))
            {
                return asset;
            }

            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                var file = FindFile(path);
                asset = file == null ? null : new TextAsset(File.ReadAllBytes(file));
            }
            else if (!typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                asset = (Object)Activator.CreateInstance(type, true);
            }

            if ((object)asset != null)
            {
                asset.name = Path.GetFileName(path);
                loaded[key] = asset;
            }

            return asset;
        }

        private static string FindFile(string path)
        {
            if (RootFolder == null)
            {
                return null;
            }

            var full = Path.Combine(RootFolder, path);
            var directory = Path.GetDirectoryName(full);
            var name = Path.GetFileName(full);
            return Directory.Exists(directory)
                ? Directory.GetFiles(directory).OrderBy(f => f).FirstOrDefault(f => Path.GetFileName(f) == name || Path.GetFileNameWithoutExtension(f) == name)
                : null;
        }
    }

    /// <summary>
    /// The display: its size and whether it is full screen; set by SetResolution.
    /// </summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1920;

        public static int height { get; private set; } = 1080;

        public static bool fullScreen { get; set; }

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height }; }
        }

        public static Resolution[] resolutions
        {
            // Only the current size is listed, unlike Unity, which lists every size the display
            // supports.
            get { return new[] { currentResolution }; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // The new size takes effect at once, unlike Unity, which applies the switch when the
            // current frame ends.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>
    /// A display size.
    /// </summary>
    public struct Resolution
    {
        public int width { get; set; }

        public int height { get; set; }
    }

    /// <summary>
    /// Keys as the player program feeds them (PressKey, ReleaseKey); no joystick, so no named button or axis is
    /// ever held. A key pressed is "down" for the frame that follows, and "up" after its release.
    /// </summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool anyKeyDown
        {
            get { return down.Count > 0; }
        }

        public static bool mousePresent
        {
            get { return false; }
        }

        public static bool simulateMouseWithTouches { get; set; }

        public static Vector3 mousePosition { get; set; }

        public static void PressKey(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void ReleaseKey(KeyCode key)
        {
            held.Remove(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return held.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetButton(string buttonName)
        {
            return false;
        }

        public static float GetAxisRaw(string axisName)
        {
            return 0f;
        }

        internal static void EndFrame()
        {
            down.Clear();
        }
    }

    /// <summary>
    /// Keyboard keys and mouse buttons (Unity's numbers).
    /// </summary>
    public enum KeyCode
    {
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha1 = 49,
        Alpha2 = 50,
        A = 97,
        C = 99,
        D = 100,
        I = 105,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        W = 119,
        Y = 121,
        Delete = 127,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        RightControl = 305,
        LeftControl = 306,
        LeftCommand = 310,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325,
    }

    /// <summary>
    /// The languages Application.systemLanguage can name.
    /// </summary>
    public enum SystemLanguage
    {
        Arabic,
        Chinese,
        Czech,
        Danish,
        Dutch,
        English,
        Finnish,
        French,
        German,
        Hungarian,
        Italian,
        Japanese,
        Korean,
        Norwegian,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        Spanish,
        Swedish,
        Thai,
        Turkish,
        Ukrainian,
        ChineseSimplified,
        ChineseTraditional,
    }

    /// <summary>
    /// Whether the mouse pointer shows.
    /// </summary>
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    /// <summary>
    /// The clipboard.
    /// </summary>
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; }
    }

    /// <summary>
    /// Facts about this machine.
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>A stable id of this machine and user.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                using (var sha = SHA1.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    return string.Concat(hash.Select(b => b.ToString("x2")));
                }
            }
        }
    }

    /// <summary>
    /// Rendering quality settings.
    /// </summary>
    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    /// <summary>
    /// A web request: GET, or POST when a body is given; a coroutine can yield it until it is done.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly CancellationTokenSource cancel = new CancellationTokenSource();
        private readonly Task fetch;
        private byte[] body;
        private string failure;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.fetch = this.Fetch(url, postData, headers);
        }

        public bool isDone
        {
            get { return this.fetch.IsCompleted; }
        }

        public string error
        {
            get { return this.isDone ? this.failure : null; }
        }

        public string text
        {
            get { return this.isDone && this.body != null ? Encoding.UTF8.GetString(this.body) : string.Empty; }
        }

        public override bool keepWaiting
        {
            get { return !this.isDone; }
        }

        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (this.isDone && this.body != null)
            {
                // The bytes go in as raw texture data without decoding, unlike Unity, which
                // decodes PNG or JPG data here.
                texture.LoadRawTextureData(this.body);
            }
        }

        public void Dispose()
        {
            this.cancel.Cancel();
        }

        private async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                }

                foreach (var header in headers ?? new Dictionary<string, string>())
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
                    {
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                var response = await Client.SendAsync(request, this.cancel.Token).ConfigureAwait(false);
                this.body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    this.failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                this.failure = e.Message;
            }
        }
    }
}
