using System.Diagnostics;
using System.Net.Sockets;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Newtonsoft.Json.Linq;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests;

// Starts the server stand-in once for all tests, and boots the game the example's way.
public sealed class GameFixture : IDisposable
{
    public static readonly string Url;
    static readonly Process server;
    static readonly List<object> events = new();

    static GameFixture()
    {
        int port = freePort();
        Url = "http://127.0.0.1:" + port + "/";
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Url);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "cardgame-tests-" + Environment.ProcessId));
        server = startServer(port);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => server.Kill();
        GameScene.log = false;
    }

    public void Dispose() { }

    // A fresh game: no save unless kept, booted, started and logged in.
    public static PlayerService boot(bool keepSave = false, string deeplink = null)
    {
        if (!keepSave) Directory.Delete(Application.persistentDataPath, true);
        events.Clear();
        OnlineService.isLogin = OnlineService.isMaintenance = false; // statics start false in a new process
        GameScene.boot(deeplink, events.Add);
        var player = GameScene.service<PlayerService>();
        GameScene.until(() => events.Any(e => e.GetType().Name == "StartUpReady"));
        GameScene.run(0.1f);
        return player;
    }

    // A fresh game signed in as a user the server has not seen yet.
    public static PlayerService bootNewUser(string deeplink = null)
    {
        Environment.SetEnvironmentVariable("GAME_SOCIAL_USER", "P" + Guid.NewGuid().ToString("N")[..8]);
        try { return boot(deeplink: deeplink); }
        finally { Environment.SetEnvironmentVariable("GAME_SOCIAL_USER", null); }
    }

    static readonly HttpClient http = new();

    // A call to the server stand-in from elsewhere (another player's device): the answer's Entity.
    public static JToken call(string path, object entity = null)
    {
        var answer = entity == null ? http.GetStringAsync(Url + path).Result
            : http.PostAsync(Url + path, new StringContent(JObject.FromObject(new { Entity = entity }).ToString())).Result.Content.ReadAsStringAsync().Result;
        return JObject.Parse(answer)["Entity"];
    }

    // The player owns the card with the amount and level.
    public static PlayCard own(int id, int amount, int level)
    {
        GameScene.service<PlayerService>().Player.Cards[id] = new PlayerCard(id, amount, level);
        GameScene.service<CardService>().rematchCardsFomPlayer();
        return GameScene.service<CardService>().getCardByID(id);
    }

    public static List<string> sounds() => GameScene.service<SoundService>().GetComponent<AudioSource>().played;

    // The server stand-in as a process of its own (e.g. a second one with --maintenance).
    public static Process startServer(int port, string options = "")
    {
        var p = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + " " + port + " " + options) { RedirectStandardOutput = true });
        p.StandardOutput.ReadLine();
        _ = p.StandardOutput.ReadToEndAsync(); // drained, or the server blocks once its output pipe is full
        return p;
    }

    public static int freePort()
    {
        var free = new TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    public static bool published<T>() => events.OfType<T>().Any();
    public static T last<T>() => events.OfType<T>().LastOrDefault();
    public static IEnumerable<T> all<T>() => events.OfType<T>();
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture> { }
