// Stand-in for Unity's Ping: a real ICMP echo to the given address on a task;
// as in Unity, isDone only once the host answered (a host that does not answer leaves it false); time is the round trip in ms.
using System;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        volatile bool done;
        int timeValue = -1;
        public bool isDone { get { return done; } }
        public int time { get { return done ? timeValue : -1; } }

        public Ping(string address)
        {
            Task.Run(() =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var reply = p.Send(address, 2000);
                        if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) { timeValue = (int)reply.RoundtripTime; done = true; }
                    }
                }
                catch (Exception) { }
            });
        }

        /// <summary>
        /// This does nothing here, so the echo task runs on. Unity's releases the ping.
        /// </summary>
        public void DestroyPing() { }
    }
}
