// Stand-in for the SFB file browser plug-in: the save dialog answers a path without asking.
using System;
using System.IO;

namespace SFB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;

        public ExtensionFilter(string name, params string[] extensions)
        {
            Name = name;
            Extensions = extensions;
        }
    }

    public static class StandaloneFileBrowser
    {
        /// <summary>
        /// Returns defaultName plus the first filter's extension, in the folder STANDIN_SAVE_DIR
        /// names, else in Application.persistentDataPath.
        /// </summary>
        public static string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
        {
            string folder = Environment.GetEnvironmentVariable("STANDIN_SAVE_DIR");
            return Path.Combine(string.IsNullOrEmpty(folder) ? UnityEngine.Application.persistentDataPath : folder,
                defaultName + "." + extensions[0].Extensions[0]);
        }
    }
}
