using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace App
{
    /// <summary>
    /// The saved comment tasks, written as one JSON file beside the program.
    /// </summary>
    public static class ItemStore
    {
        public static JObject Data;

        public static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "items.json");

        /// <summary>
        /// The tasks saved earlier, or an empty store when there is no file yet.
        /// </summary>
        public static JObject Load()
        {
            return File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, Data.ToString());
        }
    }
}
