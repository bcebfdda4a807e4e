/*
 * Gives view tests a fresh engine with the data path pointed at the repository's data folder, and
 * restores the earlier value on Dispose. The helpers instantiate a view from ViewLoader's JSON,
 * advance time in 0.02 s frames, read a label's text, and simulate a click that fails the test if
 * it does not land.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ClientHost;
using UnityEngine;
using Xunit;

namespace Tests.Support
{
    /// <summary>A fresh engine on the repository's views; a view can also be given inline (ViewLoader's JSON).</summary>
    public abstract class ViewTest : EngineTest
    {
        readonly string mOldData = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");

        /// <summary>
        /// Resolved from this file's folder: tests/Support/../../data is the repository's data
        /// folder.
        /// </summary>
        static string DataDir([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../../data"));

        protected ViewTest() { Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataDir()); }

        public override void Dispose()
        {
            base.Dispose();
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", mOldData);
        }

        protected static GameObject Live(string json) => UnityEngine.Object.Instantiate(ViewLoader.Load(json, null));
        /// <summary>
        /// Seconds become a whole number of frames, e.g. 0.1 s gives 5 frames and 0.5 s gives 25.
        /// </summary>
        protected static void Frames(float seconds) => EngineLoop.RunFrames((int)Math.Round(seconds / 0.02f), 0.02f);
        protected static string Label(string path) => Host.Find(path).GetComponent<UILabel>().text;
        protected static void Click(string path) => Assert.True(UICamera.SimulateClick(Host.Find(path)), path);
    }
}
