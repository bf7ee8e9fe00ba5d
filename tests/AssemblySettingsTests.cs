/*
 * Tests reading per-assembly settings by compiling a small caller assembly into a temporary folder
 * and writing a .config file beside it. xUnit creates a new instance for each test, so each test
 * gets its own folder. The constructor creates that folder and Dispose deletes it with its
 * contents. The tests cover a caller reading its own keys, a missing or broken config, and Reload
 * picking up a changed file.
 */
using System;
using System.IO;
using System.Reflection;
using Lanvitec.Core.CodeDom;
using Lanvitec.Core.Configuration;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class AssemblySettingsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives each test its own folder and, through Output, its own
        /// assembly name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        // Each test's caller has a name of its own: the runtime hands back an assembly already
        // loaded under the same name, with that one's CodeBase.
        private string Output => Path.Combine(_folder, Path.GetFileName(_folder) + ".dll");

        public AssemblySettingsTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        // Compiles an assembly into the test's folder whose Read(key) reads its own settings, as
        // a caller of the library would, and writes configText beside it as its .config.
        private Assembly CallerWithConfig(string configText)
        {
            // OutputAssembly writes the caller to disk, so its .config can be placed beside it.
            var compiler = new QuickCompiler { OutputAssembly = Output };
            // The caller's source uses AssemblySettings, so it needs a reference to the library's
            // own assembly.
            compiler.ReferencedAssemblies.Add(typeof(AssemblySettings).Assembly.Location);
            var caller = compiler.Compile(
                "public static class Settings { public static string Read(string key) { return new Lanvitec.Core.Configuration.AssemblySettings()[key]; } }");
            // Passing null writes no config, which sets up the missing-config case.
            if (configText != null)
                File.WriteAllText(Output + ".config", configText);
            return caller;
        }

        private static string Read(Assembly caller, string key)
        {
            // The call goes through the compiled Settings.Read, so AssemblySettings is created
            // from inside the caller assembly.
            return (string)caller.GetType("Settings").GetMethod("Read").Invoke(null, new object[] { key });
        }

        [Fact]
        public void CallerReadsItsOwnSettingsAndAnUnknownKeyGivesEmpty()
        {
            var caller = CallerWithConfig(
                "<configuration><assemblySettings><add key=\"Greeting\" value=\"Hello\" /></assemblySettings></configuration>");

            Assert.Equal("Hello", Read(caller, "Greeting"));
            // An unknown key gives an empty string, not null or an exception.
            Assert.Equal("", Read(caller, "Unknown"));
            // Passing the assembly explicitly reads the same file as the no-argument form does
            // when called from inside it.
            Assert.Equal("Hello", new AssemblySettings(caller)["Greeting"]);
        }

        [Fact]
        public void MissingOrUnreadableConfigGivesEmptySettings()
        {
            var caller = CallerWithConfig(null);

            // With no config file, GetConfig returns null.
            Assert.Null(AssemblySettings.GetConfig(caller));
            Assert.Equal("", Read(caller, "Greeting"));

            // Truncated XML still gives an empty string when read, with no exception.
            File.WriteAllText(Output + ".config", "<configuration><assemblySettings>");
            Assert.Equal("", Read(caller, "Greeting"));
        }

        [Fact]
        public void ReloadReadsTheConfigAgain()
        {
            var caller = CallerWithConfig(
                "<configuration><assemblySettings><add key=\"Greeting\" value=\"Hello\" /></assemblySettings></configuration>");
            var settings = new AssemblySettings(caller);

            File.WriteAllText(Output + ".config",
                "<configuration><assemblySettings><add key=\"Greeting\" value=\"Changed\" /></assemblySettings></configuration>");
            // The settings object read Hello when it was built. It sees the new value only after
            // Reload.
            settings.Reload(caller);

            Assert.Equal("Changed", settings["Greeting"]);
        }
    }
}
