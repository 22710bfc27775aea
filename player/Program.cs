// The host's part that Unity plays: lays out the scene objects Unity would load (GameMain, AssetUpdateAsynManage),
// runs the frame loop, and stops on Application.Quit() or after the frame/second limit given on the command line.
//   dotnet run --project player -- [--data DIR] [--persistent DIR] [--frames N] [--seconds S] [--platform NAME]
//   dotnet run --project player -- --api-server PORT   (runs only the stand-in of the game's API server, until killed)
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        string data = null, persistent = Path.Combine(Path.GetTempPath(), "game-player");
        int frames = int.MaxValue;
        double seconds = 10;
        string platform = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--data": data = args[i + 1]; break;
                case "--persistent": persistent = args[i + 1]; break;
                case "--frames": frames = int.Parse(args[i + 1]); seconds = double.MaxValue; break;
                case "--seconds": seconds = double.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture); break;
                case "--platform": platform = args[i + 1]; break;
                case "--api-server": return RunApiServer(int.Parse(args[i + 1]));
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        data = Path.GetFullPath(data ?? FindAssets());
        try
        {
            Engine.Reset(data, Path.GetFullPath(persistent));
            if (platform != null) Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), platform);
            new GameObject("GameMain").AddComponent<GameMain>();
            new GameObject("AssetUpdateAsynManage").AddComponent<AssetUpdateAsynManage>();
            Stopwatch clock = Stopwatch.StartNew();
            for (int frame = 0; frame < frames && clock.Elapsed.TotalSeconds < seconds && !Engine.QuitRequested; frame++)
            {
                Engine.Frame();
                Thread.Sleep(16);
            }
            Console.WriteLine(Engine.QuitRequested ? "[Player] quit requested, stopping" : "[Player] limit reached, stopping");
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("[Player] " + e);
            return 1;
        }
    }

    // The stand-in of the game's API server alone, on 127.0.0.1:port, until the process is killed.
    static int RunApiServer(int port)
    {
        using (GameServer.ApiServer server = new GameServer.ApiServer(port).Start())
        {
            Console.WriteLine("[Player] API server stand-in on " + server.Url + " (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }
        return 0;
    }

    // src/Assets of this checkout, found from the working folder or the program's own folder.
    static string FindAssets()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "src", "Assets"))) return Path.Combine(d.FullName, "src", "Assets");
        return "Assets";
    }
}
