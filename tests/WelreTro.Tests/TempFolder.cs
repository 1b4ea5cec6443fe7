using System;
using System.IO;
using Xunit;

// Every test points the static ConfigSetting.ConstObject.strApplicationStartPath at its own folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreTro.Tests
{
    /// <summary>
    /// A fresh temporary folder with a Config sub-folder, set as the application start path.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "welretro-" + Guid.NewGuid().ToString("N"));

        protected TempFolder()
        {
            Directory.CreateDirectory(Path.Combine(Root, "Config"));
            ConfigSetting.ConstObject.strApplicationStartPath = Root;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
