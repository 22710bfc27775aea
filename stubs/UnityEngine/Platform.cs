// Stand-in for Unity's Ping: a real ICMP echo to the given address, sent in the background; isDone turns true when the
// answer arrives (an unanswered ping, as in Unity, never becomes done), time is the round trip in ms (-1 until then).
using System;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        volatile bool done;
        volatile int roundTrip = -1;

        public Ping(string address)
        {
            ip = address;
            Task.Run(() =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var reply = p.Send(address, 2000);
                        if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) { roundTrip = (int)reply.RoundtripTime; done = true; }
                    }
                }
                catch (Exception) { }
            });
        }

        public string ip { get; private set; }
        public bool isDone { get { return done; } }
        public int time { get { return roundTrip; } }
        public void DestroyPing() { }
    }
}
