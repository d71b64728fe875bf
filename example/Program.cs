/*
 * Wires one HeartbeatGenerator to a TestCoroutineManager with itself as listener, then plays three
 * phases: fifteen simulated minutes of beats, a Pause and Start that the generator tests expect to
 * restart the delay schedule, and a Stop followed by five minutes in which no beat is expected.
 */
using System;
using UnityEngine.Cloud.Analytics;

namespace Example
{
    /// <summary>
    /// Runs a heartbeat generator on the fake clock, a minute at a time, and prints each beat.
    /// </summary>
    public class Program : IHeartbeatListener
    {
        public void OnHeartBeat(int seconds)
        {
            // Reads EpochTime, so the printed time is the simulated one, not the machine's.
            Console.WriteLine(EpochTime.UtcNow.ToString("HH:mm:ss") + " heartbeat after " + seconds + " s");
        }

        public static void Main()
        {
            TestCoroutineManager manager = new TestCoroutineManager();
            HeartbeatGenerator generator = new HeartbeatGenerator(manager, new Program(), new long[] {1, 5});

            generator.Start();
            manager.MoveNext();
            for (int minute = 0; minute < 15; minute++)
            {
                manager.AddMinutesAndMoveNext(1);
            }

            Console.WriteLine("Pause, then Start again");
            generator.Pause();
            generator.Start();
            manager.MoveNext();
            manager.AddMinutesAndMoveNext(1);

            Console.WriteLine("Stop");
            generator.Stop();
            manager.AddMinutesAndMoveNext(5);
        }
    }
}
