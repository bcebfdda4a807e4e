/*
 * Tests version config tables, CSV tables, random names, word filters, server list settings,
 * resumable downloads and file helpers, on the shipped data folder or on files each test writes.
 * The constructor points the data path at the repository's data and the persistent path at a temp
 * folder for each test. Dispose restores both variables, resets the engine, then deletes that
 * folder. Two local helpers take the place of network pieces: StaticServer serves files over plain
 * HTTP and records each request line and Range header, and TestProxy, installed when the test
 * assembly loads, lets a test route HttpClient traffic to such a server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Tests.Support;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Tables, text data and utilities (J6, J13), on the files shipped under data/ or made for the test.
/// </summary>
public class TableTests : EngineTest
{
    /// <summary>
    /// One level up from this file's folder: repo/tests/TableTests.cs gives repo/data.
    /// </summary>
    static string RepoData([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "data"));

    /// <summary>
    /// A new folder under the system temp path, with a name that starts with "tables-".
    /// </summary>
    readonly string mTemp = Directory.CreateTempSubdirectory("tables-").FullName;
    /// <summary>
    /// Saved so Dispose can put back what was set before this test.
    /// </summary>
    readonly string mOldData = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
    readonly string mOldPersistent = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");

    public TableTests()
    {
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", RepoData());
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(mTemp, "persistent"));
    }

    public override void Dispose()
    {
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", mOldData);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldPersistent);
        // The variables are restored before the engine reset, and the temp folder is deleted last,
        // once nothing from the test should still be using it.
        base.Dispose();
        Directory.Delete(mTemp, true);
    }

    /// <summary>
    /// A cached version table as key=value lines; the patch test swaps its 9100 for a port with
    /// nothing listening.
    /// </summary>
    const string Cached = "v=1\nip=127.0.0.1\nport=9100\nmodule=1\ncommonconfig=1\npush=1\n";

    [Fact]
    public void VersionTablesListUpdatesAndDeletesAndSaveWritesTheRemoteTable()
    {
        GameConfig.InitCachedConfig(Cached);
        // The three tables differ only in commonconfig: 1 in the cache, 2 locally and 3 remotely.
        // Lines without "=" in the local and remote tables are passed over, while the cached table
        // rejects them (see the last test).
        File.WriteAllText(GameConfig.LOCAL_CFG_PATH, "module=1\ncommonconfig=2\npush=1\nno equals sign\n");
        GameConfig.InitLocalConfig();
        GameConfig.InitRemoteConfig(Encoding.UTF8.GetBytes("v=2\nip=10.0.0.1\nport=1\nmodule=1\ncommonconfig=3\npush=1\nno equals sign\n"));

        // The remote value that differs from the local one is listed for update, the local value
        // it replaces for deletion; module and push match and appear in neither list.
        Assert.Equal(new[] { "commonconfig=3" }, GameConfig.GetNeedUpdateRes().Select(p => p.Key + "=" + p.Value));
        Assert.Equal(new[] { "commonconfig=2" }, GameConfig.GetNeedDeleteRes().Select(p => p.Key + "=" + p.Value));
        Assert.False(GameConfig.NeedUpdateProgram);

        // Saving writes the remote table as the local file, so after a reload nothing is left to
        // update or delete. Subset allows the file to hold more lines.
        GameConfig.SaveConfig();
        Assert.Subset(new HashSet<string>(File.ReadAllLines(GameConfig.LOCAL_CFG_PATH)), new HashSet<string> { "v=2", "commonconfig=3", "push=1" });
        GameConfig.InitLocalConfig();
        Assert.Empty(GameConfig.GetNeedUpdateRes());
        Assert.Empty(GameConfig.GetNeedDeleteRes());
    }

    [Fact]
    public void VersionTablesWithoutALocalFileOrARemoteTable()
    {
        GameConfig.InitCachedConfig(Cached);
        // With no local file, push=2 is the one entry that differs from the cached push=1, and it
        // is the only one listed for update.
        GameConfig.InitRemoteConfig(Encoding.UTF8.GetBytes("module=1\ncommonconfig=1\npush=2\n"));
        GameConfig.InitRemoteConfig((byte[])null); // a failed download keeps the table
        // Loading a remote table does not create the local file.
        Assert.False(File.Exists(GameConfig.LOCAL_CFG_PATH));
        GameConfig.InitLocalConfig();

        Assert.Null(GameConfig.GetLocalConfig("push"));
        Assert.Equal(new[] { "push=2" }, GameConfig.GetNeedUpdateRes().Select(p => p.Key + "=" + p.Value));
        Assert.Empty(GameConfig.GetNeedDeleteRes());
        // The cached table, unlike the other two, throws on a line that has no "=".
        Assert.Throws<IndexOutOfRangeException>(() => GameConfig.InitCachedConfig("no equals sign"));
    }

    /// <summary>
    /// The start's patch step: the remote config names a newer bundle, which comes from the asset host
    /// through the proxy (a plain static file server here) into persistentDataPath; the old one goes.
    /// </summary>
    [Fact]
    public void PatchStepDownloadsTheNewerBundleAndDeletesTheOldOne()
    {
        string data = Path.Combine(mTemp, "data"), persistent = Path.Combine(mTemp, "persistent"), www = Path.Combine(mTemp, "www");
        CopyDirectory(RepoData(), data);
        // Takes a free port and closes it again, so the game server address in the config has
        // nothing listening on it.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int noServer = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        File.WriteAllText(Path.Combine(data, "assets/AssetBundles/android/config.txt"), Cached.Replace("9100", noServer.ToString()));
        Directory.CreateDirectory(persistent);
        // The persisted state has commonconfig version 2 and its bundle, and the file server
        // offers version 3 with its bundle, so the patch step should swap them.
        File.WriteAllText(Path.Combine(persistent, "config.txt"), "v=1\nmodule=1\ncommonconfig=2\npush=1\n");
        File.WriteAllText(Path.Combine(persistent, "commonconfig_2.assetbundle"), "old");
        Directory.CreateDirectory(Path.Combine(www, "android1"));
        File.WriteAllText(Path.Combine(www, "android1/config.txt"), "v=1\nmodule=1\ncommonconfig=3\npush=1\n");
        File.WriteAllText(Path.Combine(www, "android1/commonconfig_3.assetbundle"), "new");
        // Only the data path is switched to the copy; Dispose restores it.
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);

        using var server = new StaticServer(www);
        // While Target is set, HttpClient sends every request through the static server as its
        // proxy.
        TestProxy.Target = new Uri("http://127.0.0.1:" + server.Port);
        try
        {
            var scene = Object.Instantiate(Resources.Load<GameObject>("Scenes/Login"));
            UILabel step = scene.transform.Find("LoginRoot/mLoinStep").GetComponent<UILabel>();
            // Pumps frames for up to 15 seconds until the login step label reads "StartLogin",
            // which comes after the patch step.
            Assert.True(Pump(() => step.text == "StartLogin", ms: 15000));
        }
        finally { TestProxy.Target = null; }

        // The new bundle has been written, the old one removed, and the persisted config now names
        // version 3.
        Assert.Equal("new", File.ReadAllText(Path.Combine(persistent, "commonconfig_3.assetbundle")));
        Assert.False(File.Exists(Path.Combine(persistent, "commonconfig_2.assetbundle")));
        Assert.Contains("commonconfig=3", File.ReadAllLines(Path.Combine(persistent, "config.txt")));
        // proxied requests: the request line carries the asset host's absolute URL
        Assert.Equal(new[] { "http://res-cdn.example/android1/config.txt", "http://res-cdn.example/android1/commonconfig_3.assetbundle" },
            server.Requests.Select(r => r.Split(' ', '?')[1]));
    }

    [Fact]
    public void CsvTablesSkipRowOneAndKeyRowsByColumnZero()
    {
        // The shipped table has three rows, and key 2 is among them.
        DataConfig.ReadConfig();
        Assert.Equal(3, DataConfig.Size);
        Assert.NotNull(DataConfig.ReadConfigItem(2));
        // Reading again adds to the table already loaded instead of replacing it, so the three
        // rows become four.
        DataConfig.ReadConfig(Encoding.UTF8.GetBytes("说明\nID\n2\n9\n")); // a repeated key is dropped
        Assert.Equal(4, DataConfig.Size);

        CrewExpPriceConfig.ReadConfig();
        // Row 3's fields come back as ID 3, gold 400, exp 260, and key 6 is not in the table.
        Assert.Equal(5, CrewExpPriceConfig.Size);
        CrewExpPriceConfig row = CrewExpPriceConfig.ReadConfigItem(3);
        Assert.Equal((3, 400, 260), (row.ID, row.gold, row.exp));
        Assert.Null(CrewExpPriceConfig.ReadConfigItem(6));
    }

    /// <summary>
    /// A random name as NameAndHeadUpdater.RandomName builds it (First + Middle + Middle), and the
    /// word filter where the guild notice and the name editor apply it to typed text.
    /// </summary>
    [Fact]
    public void RandomNameTakesOnePartPerColumnAndTheEditorsStarOutFilteredWords()
    {
        // Takes the file's second line, splits it on double quotes and keeps the odd-numbered
        // pieces, which are the quoted fields, then splits each on commas. For example,
        // "a,b","c,d" gives the pieces "", a,b , ",", c,d and "", and columns [a,b] and [c,d].
        var columns = File.ReadAllLines(Path.Combine(RepoData(), "Resources/TextAssets/Name/Name.csv"))[1]
            .Split('"').Where((s, i) => i % 2 == 1).Select(s => s.Split(',')).ToArray();
        // Each part is one character, so the name has length 3: the first character comes from
        // column 0 and the second from column 1.
        string name = NameSelector.instance.Get(NameSelector.FIRST) + NameSelector.instance.Get(NameSelector.MIDDLE) + NameSelector.instance.Get(NameSelector.MIDDLE);
        Assert.Equal(3, name.Length);
        Assert.Contains(name.Substring(0, 1), columns[0]);
        Assert.Contains(name.Substring(1, 1), columns[1]);
        Assert.Contains(NameSelector.instance.Get(NameSelector.LAST), columns[2]);
        // An unknown kind of part gives an empty string.
        Assert.Equal(string.Empty, NameSelector.instance.Get("Nickname"));

        var view = Object.Instantiate(ViewLoader.Load(EditorsView, "Editors"));
        // One frame lets the view's components start before their inputs are used.
        EngineLoop.RunFrame(0.02f);
        UIInput notice = view.transform.Find("Notice/Input").GetComponent<UIInput>();
        // Setting the value runs the filter, and each filtered word becomes a single "*".
        notice.value = "我们不是傻逼军团, fuck";
        Assert.Equal("我们不是*军团, *", notice.value);
        UIInput name2 = view.transform.Find("Name/Input").GetComponent<UIInput>();
        // The name editor applies the same filter to its input.
        name2.value = "管理员小明的坦克大队";
        Assert.Equal("*小明的坦克大队", name2.value);
    }

    const string EditorsView = @"{ ""name"": ""Editors"", ""children"": [
      { ""name"": ""Notice"", ""components"": [ { ""type"": ""LegionNotice"", ""fields"": { ""NoticeInput"": ""@Notice/Input"",
          ""NoticeContent"": ""@Notice/Content"", ""NoticeEditor"": ""@Notice/Editor"", ""Editable"": ""@Notice/Edit"", ""InputContent"": ""@Notice/Input"" } } ],
        ""children"": [
          { ""name"": ""Input"", ""components"": [ { ""type"": ""UILabel"" }, { ""type"": ""UIInput"" } ] },
          { ""name"": ""Content"", ""components"": [ { ""type"": ""UILabel"", ""fields"": { ""width"": 4000 } } ] },
          { ""name"": ""Editor"", ""components"": [ { ""type"": ""UIToggle"" } ] },
          { ""name"": ""Edit"", ""components"": [ { ""type"": ""UIButton"" } ] } ] },
      { ""name"": ""Name"", ""components"": [ { ""type"": ""UICommonEditor"", ""fields"": { ""ContentInput"": ""@Name/Input"",
          ""ContentLabel"": ""@Name/Input"", ""ToggleEditor"": ""@Name/Editor"", ""ButtonEditor"": ""@Name/Edit"" } } ],
        ""children"": [
          { ""name"": ""Input"", ""components"": [ { ""type"": ""UILabel"" }, { ""type"": ""UIInput"" } ] },
          { ""name"": ""Editor"", ""components"": [ { ""type"": ""UIToggle"" } ] },
          { ""name"": ""Edit"", ""components"": [ { ""type"": ""UIButton"" } ] } ] } ] }";

    [Fact]
    public void ServerListTextGivesTheChosenServersSettingsWithMobileKeysWinning()
    {
        string data = Path.Combine(mTemp, "data");
        CopyDirectory(Path.Combine(RepoData(), "Resources/TextAssets/Login"), Path.Combine(data, "Resources/TextAssets/Login"));
        // The test server file gives both an IP and an IP Mobile entry, so the test can show which
        // one wins.
        File.WriteAllText(Path.Combine(data, "Resources/TextAssets/Login/neiwang.txt"), "IP = 10.0.0.5\nIP Mobile = 127.0.0.1\nPort = 9200\n");
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);

        var controllerObject = new GameObject("_ServerListController");
        // The object stays inactive while serverList is set, so its start-up logic sees the list
        // when it is activated.
        controllerObject.SetActive(false);
        controllerObject.AddComponent<ServerListController>().serverList = new[] { "ceshifu", "neiwang" };
        controllerObject.SetActive(true);
        var popup = new GameObject("ServerList", typeof(UIPopupList), typeof(ServerListSelection));
        EngineLoop.RunFrame(0.02f);
        ServerListController servers = ServerListController.instance;
        // With no saved choice, the first entry in serverList is selected.
        Assert.Equal("ceshifu", servers.currentServer);
        Assert.Equal(("127.0.0.1", "9100"), (servers.Get("IP"), servers.Get("Port")));

        // Typing a server name into the popup selects it. Its IP then comes from the IP Mobile
        // entry rather than IP, and the choice is saved under the PlayerPrefs key "Server".
        Assert.True(UICamera.SimulateType(popup, "neiwang"));
        Assert.Equal(("127.0.0.1", "9200"), (servers.Get("IP"), servers.Get("Port")));
        Assert.Equal("neiwang", PlayerPrefs.GetString("Server"));
        // A key that is not in the file comes back unchanged.
        Assert.Equal("Region", servers.Get("Region"));
    }

    [Fact]
    public void DownloadResumesAPartialFileFromItsLength()
    {
        // 5000 bytes in a repeating pattern, since i * 31 wraps when cast to byte.
        byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i * 31)).ToArray();
        string www = Path.Combine(mTemp, "www"), target = Path.Combine(mTemp, "down");
        Directory.CreateDirectory(www);
        File.WriteAllBytes(Path.Combine(www, "pack.bin"), content);
        using var server = new StaticServer(www);
        string url = "http://127.0.0.1:" + server.Port + "/pack.bin";

        int done = 0;
        string fresh = target + "/a/b/pack.bin";
        // The folders a/b do not exist yet, and the download creates them; the callback fires
        // once.
        new DownLoadThread(fresh, url, () => done++, target).Down();
        Assert.Equal(content, File.ReadAllBytes(fresh));

        string partial = target + "/part.bin";
        // A 1234-byte partial file makes the download ask for "bytes=1234-", and the server
        // answers 206 with the remaining 3766 bytes.
        File.WriteAllBytes(partial, content.Take(1234).ToArray());
        new DownLoadThread(partial, url, () => done++, target).Down();
        Assert.Equal(content, File.ReadAllBytes(partial));
        Assert.Equal("bytes=1234-", server.Ranges.Last());

        // The server answers 404 for a missing file, and the callback does not run, so the count
        // stays at 2.
        new DownLoadThread(target + "/missing.bin", url.Replace("pack", "missing"), () => done++, target).Down();
        Assert.Equal(2, done);
    }

    [Fact]
    public void FileToolsWriteReadCopyCountAndDelete()
    {
        string dir = Path.Combine(mTemp, "files"), copy = Path.Combine(mTemp, "copy");
        FileTools.CreateDirectory(dir + "/sub");
        FileTools.CreateFile(dir + "/sub/a.bin", new byte[] { 1, 2, 3 });
        FileTools.CreateFile(dir + "/sub/a.bin", new byte[] { 9 }); // an existing file is kept
        Assert.Equal(new byte[] { 1, 2, 3 }, FileTools.FileToBytes(dir + "/sub/a.bin"));
        FileTools.WriteText(dir + "/t.txt", "ab");
        FileTools.AppendText(dir + "/t.txt", "c");
        Assert.Equal("abc", FileTools.FileToString(dir + "/t.txt"));

        FileTools.CopyDirectory(dir, copy);
        // Two files were copied: sub/a.bin and t.txt.
        Assert.Equal(2, FileTools.GetFilesCount(new DirectoryInfo(copy)));
        // With true, subfolders are searched too. Without it, only the top level is checked, where
        // there is just t.txt.
        Assert.True(FileTools.Contains(copy, "*.bin", true));
        Assert.False(FileTools.Contains(copy, "*.bin"));
        int deleted = 0;
        // The callback runs once for each deleted file.
        FileTools.DeleteDirectory(copy, () => deleted++);
        Assert.Equal(2, deleted);
        Assert.False(Directory.Exists(copy));
        // A folder that does not exist counts as empty.
        Assert.True(FileTools.IsEmptyDirectory(copy));
    }

    [Fact]
    public void DirectoryUtilCreatesTheFoldersOfAPathAndDeletesOnlyTheOneNamed()
    {
        string root = Path.Combine(mTemp, "dirs");
        Directory.CreateDirectory(root);
        File.WriteAllText(root + "/keep.txt", "k");
        // The last segment is taken as a file name, so only a/b is created under root.
        Assert.True(DirectoryUtil.CreateDirectory("a/b/file.txt", root));
        Assert.True(Directory.Exists(root + "/a/b"));
        Assert.False(Directory.Exists(root + "/a/b/file.txt"));
        File.WriteAllText(root + "/a/b/file.txt", "x");

        // Removes a and everything in it; a path that does not exist returns false, and sibling
        // files stay.
        Assert.True(DirectoryUtil.DeleteDirectory(root + "/a"));
        Assert.False(Directory.Exists(root + "/a"));
        Assert.False(DirectoryUtil.DeleteDirectory(root + "/missing"));
        Assert.True(File.Exists(root + "/keep.txt"));
    }

    /// <summary>
    /// Recursive copy. File.Copy is called without overwrite, so the target must not already hold
    /// the same files.
    /// </summary>
    static void CopyDirectory(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from)) CopyDirectory(d, Path.Combine(to, Path.GetFileName(d)));
    }

    /// <summary>
    /// A plain static file server on 127.0.0.1: GET gives the file at the request's path under root
    /// (a proxied request's absolute URL by its path), from the offset of "Range: bytes=N-".
    /// </summary>
    sealed class StaticServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a port; Port reads it back.
        /// </summary>
        readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
        readonly string mRoot;
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> Ranges = new ConcurrentQueue<string>();
        public int Port => ((IPEndPoint)mListener.LocalEndpoint).Port;

        public StaticServer(string root)
        {
            mRoot = root;
            mListener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// Handles one connection at a time, and closes each one after its response, which the
        /// Connection: close header tells the client.
        /// </summary>
        async Task Serve()
        {
            while (true)
            {
                TcpClient client;
                // After Dispose stops the listener, the pending accept throws and the loop ends.
                try { client = await mListener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    // The request line comes first, then headers up to the first blank line.
                    string line = reader.ReadLine(), header;
                    Requests.Enqueue(line);
                    long from = 0;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                        if (header.StartsWith("Range: bytes=", StringComparison.OrdinalIgnoreCase))
                        {
                            // For "Range: bytes=1234-", Substring(7) records "bytes=1234-", and
                            // Substring(13) gives "1234-", which is trimmed to 1234.
                            Ranges.Enqueue(header.Substring(7));
                            from = long.Parse(header.Substring(13).TrimEnd('-'));
                        }
                    // A relative path is resolved against a placeholder base. A proxied request's
                    // absolute URL keeps its own host, and AbsolutePath takes just its path, e.g.
                    // "/android1/config.txt".
                    string path = new Uri(new Uri("http://localhost"), line.Split(' ')[1]).AbsolutePath;
                    // The leading slash is stripped so that Path.Combine puts the file under mRoot
                    // instead of the drive root.
                    string file = Path.Combine(mRoot, Uri.UnescapeDataString(path).TrimStart('/'));
                    // Sends the file from the requested offset on; a missing file gets an empty
                    // body.
                    byte[] body = File.Exists(file) ? File.ReadAllBytes(file).Skip((int)from).ToArray() : new byte[0];
                    string status = !File.Exists(file) ? "404 Not Found" : from > 0 ? "206 Partial Content" : "200 OK";
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        public void Dispose() => mListener.Stop();
    }
}

/// <summary>
/// The test process's HTTP proxy: the machine's own (http_proxy and the like), unless a test points it
/// at a local server as http_proxy=http://127.0.0.1:PORT would. HttpClient takes the proxy once, at its
/// first request, so the switch is put in place before any test runs.
/// </summary>
sealed class TestProxy : IWebProxy
{
    /// <summary>
    /// While this is null, requests go through the machine's own proxy settings.
    /// </summary>
    public static Uri Target;
    static IWebProxy Machine;

    /// <summary>
    /// Runs when the test assembly loads, before any test. The check keeps it from wrapping itself
    /// if it runs a second time.
    /// </summary>
    [ModuleInitializer]
    internal static void Install()
    {
        if (HttpClient.DefaultProxy is TestProxy) return;
        Machine = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new TestProxy();
    }

    public ICredentials Credentials { get; set; }
    public Uri GetProxy(Uri destination) => Target ?? Machine.GetProxy(destination);
    /// <summary>
    /// While a Target is set, only loopback hosts skip it, so requests straight to a local server
    /// are not proxied.
    /// </summary>
    public bool IsBypassed(Uri host) => Target == null ? Machine.IsBypassed(host) : host.IsLoopback;
}
