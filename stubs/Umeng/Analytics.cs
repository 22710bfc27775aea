// Stand-in for the Umeng analytics SDK (Umeng.Analytics / Umeng.GA): every call is recorded, in order, in
// Analytics.Recorded where a test can read it (Method: "Event", "StartLevel" or "FinishLevel").
using System.Collections.Generic;

namespace Umeng
{
    public class Analytics
    {
        public class Record
        {
            public string Method;
            public string EventId;
            public string Label;
            public override string ToString() { return Method + ":" + EventId + (Label != null ? ":" + Label : ""); }
        }

        public static readonly List<Record> Recorded = new List<Record>();

        protected static void Add(Record r) { lock (Recorded) Recorded.Add(r); }

        public static void Event(string eventId) { Add(new Record { Method = "Event", EventId = eventId }); }
        public static void Event(string eventId, string label) { Add(new Record { Method = "Event", EventId = eventId, Label = label }); }
    }

    public class GA : Analytics
    {
        public static void StartLevel(string level) { Add(new Record { Method = "StartLevel", EventId = level }); }
        public static void FinishLevel(string level) { Add(new Record { Method = "FinishLevel", EventId = level }); }
    }
}
