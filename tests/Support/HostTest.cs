using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using ClientHost;
using UnityEngine;
using Xunit;

namespace Tests.Support
{
    /// <summary>
    /// The program's start on the host's frame loop, against the GameServer stand-in (in this process, on a
    /// free port): a copy of data/ whose config points at it, the module read as module.assetbundle.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        /// <summary>
        /// Scene paths that Host.Find and the click and type commands take.
        /// </summary>
        protected const string Enter = "UI Root/LoginRoot/mEnter/Button";
        protected const string Account = "UI Root/LoginContainer(Clone)/Account";
        protected const string AccountList = "UI Root/LoginContainer(Clone)/AccountList";
        protected const string Login = "UI Root/LoginContainer(Clone)/Login";

        static int s_port;
        /// <summary>
        /// A new folder per test instance, so no two tests share a data copy.
        /// </summary>
        protected readonly string mDir = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"));
        protected readonly StringWriter mOutput = new StringWriter();

        protected HostTest()
        {
            string data = Path.Combine(mDir, "data");
            CopyDir(FindRepoData(), data);
            string package = Path.Combine(data, "assets/AssetBundles/android");
            // Overwrites whatever bundle the data copy brought, so the program loads this build's
            // module.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "module.dll"), Path.Combine(package, "module.assetbundle"), true);
            string config = Path.Combine(package, "config.txt");
            File.WriteAllLines(config, File.ReadAllLines(config).Select(l => l.StartsWith("port=") ? "port=" + ServerPort() : l));
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(mDir, "persistent"));
        }

        static int ServerPort()
        {
            if (s_port == 0)
            {
                string state = Path.Combine(Path.GetTempPath(), "host-tests-server-" + Guid.NewGuid().ToString("N") + ".txt");
                new Thread(() => GameServerStub.Program.Main(new[] { "0", "--state", state, "--no-tutorial" })) { IsBackground = true }.Start();
                for (int i = 0; i < 500 && GameServerStub.Program.Port == 0; i++)
                    Thread.Sleep(10);
                s_port = GameServerStub.Program.Port;
            }
            return s_port;
        }

        // The repository's data/, next to this file's folder.
        static string FindRepoData([CallerFilePath] string thisFile = "")
        {
            // Three GetDirectoryName calls climb from the file to tests/Support, then to tests,
            // then to the repository root; for example, repo/tests/Support/HostTest.cs gives
            // repo/data.
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(thisFile))), "data");
        }

        static void CopyDir(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the source folder, and creates its folder
                // first because File.Copy does not create folders.
                string target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        /// <summary>The program up to its enter panel.</summary>
        protected Host Run()
        {
            var host = new Host(mOutput, false);
            host.Start();
            // Allows up to 45 seconds. On failure the message holds the program's output so far
            // and a dump of the screen.
            Assert.True(host.WaitFor(() => Host.Find(Enter) != null, 45), mOutput + host.Screen());
            host.Wait(0.5f); // the enter panel fades in
            return host;
        }

        /// <summary>The program up to the main scene, logged in with this account on the default server.</summary>
        protected Host LogIn(string account)
        {
            Host host = Run();
            // Opens the login form, types the account into its field and submits it, with one
            // frame after each step.
            Do(host, "click " + Enter, "type " + Account + " " + account, "click " + Login);
            Assert.True(host.WaitFor(() => Application.loadedLevelName == GameUtil.SCENE_MAIN && GameObject.Find("Main") != null, 10), mOutput + host.Screen());
            host.Frame();
            return host;
        }

        protected static void Do(Host host, params string[] commands)
        {
            foreach (string command in commands)
            {
                // A command that Execute rejects fails the test at once. The frame after each
                // command lets its effect run before the next one.
                Assert.True(host.Execute(command));
                host.Frame();
            }
        }

        public virtual void Dispose()
        {
            EngineLoop.Reset();
            // Turns console logging back on for whatever test runs next.
            EngineLoop.LogToConsole = true;
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", null);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            // An IOException, for example from a file still held open, leaves the folder in temp
            // instead of failing the test.
            try { Directory.Delete(mDir, true); } catch (IOException) { }
        }
    }
}
