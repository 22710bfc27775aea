using System.Net;
using System.Net.Sockets;
using GameServer;
using LuaInterface;
using UnityEngine;
using Xunit;
using Zenlarel;

public class NetworkTests
{
    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
