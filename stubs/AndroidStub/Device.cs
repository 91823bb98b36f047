// Stand-in for the device itself: what a user would see or hear besides the screen (toasts, started intents,
// sounds, errors), recorded for the host to print.
using System.Collections.Generic;

namespace AndroidStub
{
    internal static class Device
    {
        static readonly List<string> events = new List<string>();

        internal static void Record(string line)
        {
            lock (events)
                events.Add(line);
        }

        internal static List<string> TakeEvents()
        {
            lock (events)
            {
                var taken = new List<string>(events);
                events.Clear();
                return taken;
            }
        }
    }
}
