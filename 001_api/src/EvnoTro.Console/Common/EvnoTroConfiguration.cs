using AlneVik;
using EvnoTro.Console.Model;
using ServiceStack;
using System.Collections.Generic;
using System.IO;

namespace EvnoTro.Console.Common
{
    // The settings of one company: the file <company>.json in the current directory.
    public class EvnoTroConfiguration
    {
        private string path;

        // The Evviren session the settings hand to the evviren job; the program disposes it when done.
        public EvvirenSession EvvirenSession { get; } = new EvvirenSession();

        public void SetKeyPath(string keyPath)
        {
            path = keyPath + ".json";
        }

        public EvnoTroConfig GetEvnoTroConfig()
        {
            var config = File.ReadAllText(path).FromJson<EvnoTroConfig>();
            config.EvvirenSession = EvvirenSession;
            return config;
        }

        public void Set(string key, string value)
        {
            var settings = File.ReadAllText(path).FromJson<Dictionary<string, string>>();
            settings[key] = value;
            File.WriteAllText(path, settings.ToJson());
        }
    }
}
