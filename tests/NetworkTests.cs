/*
 * Checks NetworkManager's requests against a local ApiServer and the events they raise to Lua.
 * BootWithListeners points the API and version settings at the server, then registers Lua
 * listeners that store each event's argument object in got under the event name. Arrived runs the
 * engine until got holds a given number of keys. The tests read method, path, form and query back
 * out of each event's data or response body to see what the server received.
 */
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
        // Binding to port 0 lets the system choose a free port; the listener is stopped at once so
        // that ApiServer can bind it.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Boots the game with its API settings pointing at the server, and a Lua state whose listeners keep each event's arguments in got[key].
    static LuaState BootWithListeners(ApiServer server, params string[] keys)
    {
        TestHost.Boot();
        // Both API URL settings point at the server, so requests reach it whichever one they read.
        foreach (string key in new[] { "apiUrl", "i_apiUrl" }) SettingManager.Instance.SetValue(key, server.Url);
        SettingManager.Instance.SetValue("versionUrl", server.Url + "/version");
        var L = new LuaState();
        LuaBinder.Bind(L);
        L.DoString("got = {} nm = NetworkManager.Instance");
        // Each listener overwrites got[key] with the latest args, so a key counts once however
        // many times its event fires.
        foreach (string key in keys) L.DoString("nm:AddListener('" + key + "', function(self, args) got['" + key + "'] = args end, {})");
        return L;
    }

    /// <summary>
    /// Counts keys, not events, because got is keyed by event name.
    /// </summary>
    static bool Arrived(LuaState L, int n) { return Engine.RunUntil(() => L.GetTable("got").ToDictTable().Count == n, 5); }

    [Fact]
    public void AccountAndSyncRequestsPostToTheServerAndNotifyLua()
    {
        using (var server = new ApiServer(FreePort()).Start())
        using (var L = BootWithListeners(server, "On_Send_Sms", "On_Validate_Code", "On_Submit_User_Info", "OnSync", "OnSync_"))
        {
            L.DoString(@"
                nm:SendSms('13800000000')
                nm:ValidateCode('13800000000', '1234')
                local info = DynamicDictionary.New()
                info:set('nickname', 'Tom')
                nm:SubmitUserInfo(info)
                nm:Sync_v1(7, 'progress', 3)
                nm:Sync(7, 'Users', 100, 'rows')");
            // Five requests with five distinct event names, so five keys.
            Assert.True(Arrived(L, 5));
            L.DoString(@"
                states, bodies = {}, {}
                for key, args in pairs(got) do states[#states + 1] = args:get('state') bodies[key] = args:get('data') end
                requestId, tableName = got.OnSync:get('requestId'), got.OnSync_:get('table_name')");
            // Every stored state must be 0.
            Assert.All(L.GetTable("states").ToDictTable(), e => Assert.Equal(0.0, e.Value));
            Assert.Contains("\"path\":\"/sms\",\"form\":{\"mobile\":\"13800000000\"}", (string)L["bodies.On_Send_Sms"]);
            Assert.Contains("\"code\":\"1234\"", (string)L["bodies.On_Validate_Code"]);
            Assert.Contains("\"nickname\":\"Tom\"", (string)L["bodies.On_Submit_User_Info"]);
            Assert.Contains("\"path\":\"/api/v1/update/7\",\"form\":{\"data\":\"progress\"}", (string)L["bodies.OnSync"]);
            // The table name Users appears lowercased in the path, and the numeric arguments
            // arrive as strings in the form.
            Assert.Contains("\"path\":\"/sync/users\",\"form\":{\"account_id\":\"7\",\"last_updated_at\":\"100\",\"data\":\"rows\"}", (string)L["bodies.OnSync_"]);
            // requestId comes back as the number 3, the last argument to Sync_v1, while table_name
            // keeps the case given to Sync.
            Assert.Equal(new object[] { 3.0, "Users" }, new[] { L["requestId"], L["tableName"] });
        }
    }

    [Fact]
    public void ARefusedRequestAndAnUnreachableNetworkNotifyTheirErrors()
    {
        using (var server = new ApiServer(FreePort()).Start())
        using (var L = BootWithListeners(server, "On_Send_Sms", "On_Validate_Code"))
        {
            // Pointing apiUrl at a path the server does not have makes it answer 404, reported as
            // ERROR_HTTP_STATUS with that code in the error text.
            SettingManager.Instance.SetValue("apiUrl", server.Url + "/no-such-api");
            L.DoString("nm:SendSms('13800000000')");
            Assert.True(Arrived(L, 1));
            // No wait follows ValidateCode, so the test expects the unreachable error to be raised
            // during the call itself.
            Application.internetReachability = NetworkReachability.NotReachable;
            L.DoString("nm:ValidateCode('13800000000', '1234')");
            L.DoString("refused, error, unreachable = got.On_Send_Sms:get('state'), got.On_Send_Sms:get('error'), got.On_Validate_Code:get('state')");
            Assert.Equal((double)NetworkManager.ERROR_HTTP_STATUS, L["refused"]);
            Assert.Equal("invalid response code 404", L["error"]);
            Assert.Equal((double)NetworkManager.ERROR_NETWORK_UNREACHABLE, L["unreachable"]);
        }
    }

    [Fact]
    public void GetAndPostNotifyRequestCompleted()
    {
        using (var server = new ApiServer(FreePort()).Start())
        using (var L = BootWithListeners(server))
        {
            // Get and Post take ids from NewRequestId and report through ON_REQUEST_COMPLETED;
            // done maps each id to its error, response code and body.
            L.DoString(@"
                done = {}
                nm:AddListener(NetworkManager.ON_REQUEST_COMPLETED, function(self, args)
                    done[args:get('requestId')] = { args:get('error'), args:get('responseCode'), args:get('responseBody') }
                end, {})
                getId, postId = nm:NewRequestId(), nm:NewRequestId()
                nm:Get('/courses?page=2', getId)
                nm:Post('/weChat', { openid = 'o1' }, { ['X-Token'] = 't' }, postId)");
            Assert.True(Engine.RunUntil(() => L.GetTable("done").ToDictTable().Count == 2, 5));
            L.DoString("get, post = done[getId], done[postId]");
            LuaTable get = L.GetTable("get"), post = L.GetTable("post");
            // Both calls must succeed with code 200 and no error; the GET's query string is
            // expected to be split out of path into query.
            Assert.Equal(new object[] { null, 200.0, null, 200.0 }, new[] { get[1], get[2], post[1], post[2] });
            Assert.Contains("\"method\":\"GET\",\"path\":\"/courses\",\"form\":{},\"query\":{\"page\":\"2\"}", (string)get[3]);
            Assert.Contains("\"method\":\"POST\",\"path\":\"/weChat\",\"form\":{\"openid\":\"o1\"}", (string)post[3]);
        }
    }

    [Fact]
    public void CheckVersionReadsTheVersionUrl()
    {
        using (var server = new ApiServer(FreePort()).Start())
        using (var L = BootWithListeners(server, "On_Check_Version"))
        {
            // CheckVersion requests the versionUrl setting, here the server URL plus /version.
            L.DoString("nm:CheckVersion()");
            Assert.True(Arrived(L, 1));
            L.DoString("state, data = got.On_Check_Version:get('state'), got.On_Check_Version:get('data')");
            Assert.Equal(0.0, L["state"]);
            Assert.Contains("\"path\":\"/version\"", (string)L["data"]);
        }
    }

    [Fact]
    public void TestConnectionPingsTheHostFromTheSettings()
    {
        using (var server = new ApiServer(FreePort()).Start())
        using (var L = BootWithListeners(server))
        {
            L.DoString("nm:TestConnection()");
            // Waits while the state is PingIng; the check below expects it to have become PingOk.
            Engine.RunUntil(() => NetworkManager.Instance.PingState != PingState.PingIng, 5);
            L.DoString("after = tostring(nm.PingState)");
            Assert.Equal("PingOk", L["after"]);
        }
    }
}
