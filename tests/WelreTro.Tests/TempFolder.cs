using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

// Every test points the static ConfigSetting.ConstObject.strApplicationStartPath at its own folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreTro.Tests
{
    /// <summary>
    /// A fresh temporary folder holding a copy of the program's shipped Config folder, set as the
    /// application start path.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "welretro-" + Guid.NewGuid().ToString("N"));

        protected TempFolder()
        {
            Directory.CreateDirectory(Path.Combine(Root, "Config"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShippedConfig")))
            {
                File.Copy(file, ConfigFile(Path.GetFileName(file)));
            }
            ConfigSetting.ConstObject.strApplicationStartPath = Root;
        }

        protected string ConfigFile(string name)
        {
            return Path.Combine(Root, "Config", name);
        }

        protected void Write(string name, string xml)
        {
            File.WriteAllText(ConfigFile(name), xml);
        }

        protected XElement Read(string name)
        {
            return XElement.Load(ConfigFile(name));
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
