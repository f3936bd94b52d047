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

        public static void Save()
        {
            File.WriteAllText(FilePath, Data.ToString());
        }
    }
}
