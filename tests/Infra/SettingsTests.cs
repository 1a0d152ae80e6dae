namespace Welratra.Tests.Infra
{
    using System;
    using System.IO;
    using System.Linq;

    using Welratra.Controller.Desktop;
    using Welratra.Controller.Desktop.Properties;

    using Xunit;

    public class SettingsTests
    {
        /// <summary>
        /// The user.config the settings were just saved to: found by the marker value written in it.
        /// </summary>
        static string FindUserConfig(string marker)
        {
            var roots = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            };
            return roots.Where(Directory.Exists)
                        .SelectMany(root => Directory.EnumerateFiles(root, "user.config", SearchOption.AllDirectories))
                        .First(file => File.ReadAllText(file).Contains(marker));
        }

        [Fact]
        public void ACorruptUserConfigIsRemovedAndTheSettingsWorkAgain()
        {
            string marker = "placement-" + Guid.NewGuid().ToString("N");
            SafeWelratraSettings.MainWindowPlacement = marker;
            SafeWelratraSettings.Save();
            string userConfig = FindUserConfig(marker);

            File.WriteAllText(userConfig, "<configuration><userSettings><broken");
            Settings.Default.Reload();

            // The bad read is recovered from: the corrupt file is gone and the default comes back.
            Assert.Equal("", SafeWelratraSettings.MainWindowPlacement);
            Assert.False(File.Exists(userConfig) && File.ReadAllText(userConfig).Contains("<broken"));
            Assert.False(SafeWelratraSettings.ConfigurationIsCorrupt);

            // A value set afterwards is kept, and read back from the file once more.
            SafeWelratraSettings.MiniWindowPlacement = "10,20,300,400";
            SafeWelratraSettings.Save();
            Settings.Default.Reload();
            Assert.Equal("10,20,300,400", SafeWelratraSettings.MiniWindowPlacement);
        }

        [Fact]
        public void TheProgramsConfigFileIsReadByPath()
        {
            // Config reads the file beside the program's assembly (its App.config): the debug
            // console and the truncation detector are off unless it has their elements.
            var runtime = Config.SelectOne("configuration/startup/supportedRuntime");
            Assert.Equal("v4.0", runtime["version"]);
            Assert.Empty(Config.SelectOne("configuration/debugConsole"));
            Assert.Single(Config.SelectAll("configuration/configSections/sectionGroup/section"));
        }
    }
}
