// Stands in for the Unity engine: platform services (Debug, Application, SystemInfo, Screen, Input, Cursor, GUI, PlayerPrefs, Resources, JsonUtility).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object consoleLock = new object();

        public static void Log(object message)
        {
            // An exception is logged on one line, without its stack trace.
            Exception e = message as Exception;
            string text = message == null ? "Null" : e != null ? e.GetType().Name + ": " + e.Message.Split('\n')[0] : message.ToString();
            lock (consoleLock) Console.WriteLine(text);
        }
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish,
        French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian,
        Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian,
        Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, LinuxPlayer = 13 }

    public enum ThreadPriority { BelowNormal = 1 }

    public enum ApplicationInstallMode { Unknown }

    public enum ApplicationSandboxType { NotSandboxed = 1 }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

    public enum BatteryStatus { Unknown }

    public enum DeviceType { Desktop = 3 }

    public enum OperatingSystemFamily { Other, MacOSX, Windows, Linux }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("STANDIN_DATA");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), productName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string temporaryCachePath { get { return Path.Combine(Path.GetTempPath(), productName); } }
        public static string absoluteURL { get { return ""; } }
        public static string buildGUID { get { return ""; } }
        public static string cloudProjectId { get { return ""; } }
        /// <summary>
        /// These are fixed values here. Unity reads the company name, product name and identifier
        /// from the project's player settings.
        /// </summary>
        public static string companyName { get { return "Jalvevan"; } }
        public static string productName { get { return "Jalvevan"; } }
        public static string identifier { get { return "com.Jalvevan.Jalvevan"; } }
        public static string installerName { get { return ""; } }
        public static string unityVersion { get { return "2019.4.0f1"; } }
        public static string version { get { return "1.0.0"; } }
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return false; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isEditor { get { return false; } }
        public static bool isFocused { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool runInBackground { get { return true; } }
        public static int streamedBytes { get { return 0; } }
        public static int targetFrameRate { get { return -1; } }
        public static ThreadPriority backgroundLoadingPriority { get { return ThreadPriority.BelowNormal; } }
        public static ApplicationInstallMode installMode { get { return ApplicationInstallMode.Unknown; } }
        public static ApplicationSandboxType sandboxType { get { return ApplicationSandboxType.NotSandboxed; } }

        public static RuntimePlatform platform
        {
            get
            {
                return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
                    : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        // The language of the user's interface culture; the invariant culture counts as English.
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (culture.Equals(CultureInfo.InvariantCulture)) return SystemLanguage.English;
                if (culture.TwoLetterISOLanguageName == "zh")
                {
                    string n = culture.Name;
                    return n.Contains("Hant") || n.EndsWith("TW") || n.EndsWith("HK") || n.EndsWith("MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                }
                if (culture.TwoLetterISOLanguageName == "nb" || culture.TwoLetterISOLanguageName == "nn") return SystemLanguage.Norwegian;
                CultureInfo neutral = culture.IsNeutralCulture ? culture : culture.Parent;
                return Enum.TryParse(neutral.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// Only logs the address here. Unity opens it in the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class SystemInfo
    {
        static string Read(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        static string CpuInfo(string key)
        {
            string info = Read("/proc/cpuinfo");
            if (info == null) return null;
            foreach (string line in info.Split('\n'))
                if (line.StartsWith(key)) return line.Substring(line.IndexOf(':') + 1).Trim();
            return null;
        }

        public static string deviceModel { get { return Read("/sys/devices/virtual/dmi/id/product_name") ?? "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }

        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = Read("/etc/machine-id") ?? Environment.MachineName;
                return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
            }
        }

        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription + (Environment.Is64BitOperatingSystem ? " 64bit" : ""); } }

        public static OperatingSystemFamily operatingSystemFamily
        {
            get
            {
                return OperatingSystem.IsWindows() ? OperatingSystemFamily.Windows : OperatingSystem.IsMacOS() ? OperatingSystemFamily.MacOSX
                    : OperatingSystem.IsLinux() ? OperatingSystemFamily.Linux : OperatingSystemFamily.Other;
            }
        }

        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return CpuInfo("model name") ?? RuntimeInformation.ProcessArchitecture.ToString(); } }

        public static int processorFrequency
        {
            get { return double.TryParse(CpuInfo("cpu MHz"), NumberStyles.Float, CultureInfo.InvariantCulture, out double mhz) ? (int)mhz : 0; }
        }

        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static float batteryLevel { get { return -1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }

        // No graphics device: the values of the engine's null device.
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return ""; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static bool graphicsUVStartsAtTop { get { return false; } }
        public static int maxCubemapSize { get { return 0; } }
        public static int maxTextureSize { get { return 0; } }
        public static int supportedRenderTargetCount { get { return 0; } }
        public static bool supports2DArrayTextures { get { return false; } }
        public static bool supports3DRenderTextures { get { return false; } }
        public static bool supports3DTextures { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsAudio { get { return false; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsCubemapArrayTextures { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsMotionVectors { get { return false; } }
        public static bool supportsRawShadowDepthSampling { get { return false; } }
        public static bool supportsRenderToCubemap { get { return false; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsSparseTextures { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static bool usesReversedZBuffer { get { return false; } }
    }

    public static class Screen
    {
        static int screenWidth = 1280, screenHeight = 720;

        /// <summary>
        /// Fixed here. Unity reports the display's actual resolution.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080 }; } }
        public static int width { get { return screenWidth; } }
        public static int height { get { return screenHeight; } }
        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Width and height change at once here. Unity applies a resolution change only when
            // the current frame ends.
            screenWidth = width;
            screenHeight = height;
            fullScreen = fullscreen;
        }
    }

    public static class Input
    {
        // Pixels from the bottom-left corner. The Player's clicks carry their own positions, so the pointer stays at the origin.
        public static Vector3 mousePosition { get; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class GUI
    {
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the texture when this is called during OnGUI.
        /// </summary>
        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Kept in memory only. Unity reads and writes the system clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    // Kept as JSON in PlayerPrefs.json in persistentDataPath; read at first use, written on every change.
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, string> values;
        static string file;

        static Dictionary<string, string> Values()
        {
            if (values != null) return values;
            file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
            try
            {
                values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : null;
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            values ??= new Dictionary<string, string>();
            return values;
        }

        static void Write() { File.WriteAllText(file, JsonSerializer.Serialize(values)); }

        internal static void Forget() { lock (gate) values = null; }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            lock (gate) return Values().TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            lock (gate)
            {
                if (value == null) Values().Remove(key);
                else Values()[key] = value;
                // Written to disk at once here. Unity keeps changes in memory until Save is called
                // or the application quits.
                Write();
            }
        }

        public static void Save() { lock (gate) { Values(); Write(); } }

        public static void DeleteAll() { lock (gate) { Values().Clear(); Write(); } }
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset(string text) { content = text; }

        public string text { get { return content; } }
        public override string ToString() { return content; }
    }

    public static class Resources
    {
        internal static string Normalize(string path) { return path.Replace('\\', '/').Trim('/'); }

        // A registered prefab, else the text file of that path under Resources/ beside the program, else null.
        public static Object Load(string path)
        {
            path = Normalize(path);
            GameObject prefab = Engine.FindPrefab(path);
            if (prefab != null) return prefab;
            // The path is used as given, so a text file is found only when its extension is
            // included, and the asset's name keeps that extension. Unity's Resources paths leave
            // the extension out.
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            return File.Exists(full) ? new TextAsset(File.ReadAllText(full)) { name = Path.GetFileName(full) } : null;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    // Public fields only, as the engine serializes them.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                Modifiers =
                {
                    info =>
                    {
                        if (info.Kind != JsonTypeInfoKind.Object) return;
                        for (int i = info.Properties.Count - 1; i >= 0; i--)
                            if (!(info.Properties[i].AttributeProvider is FieldInfo)) info.Properties.RemoveAt(i);
                    }
                }
            }
        };

        public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }
}
