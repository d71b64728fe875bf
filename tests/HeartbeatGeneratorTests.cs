/*
 * Records each beat's seconds through this class's own listener method and checks the beats a
 * HeartbeatGenerator with delays {1, 5} gives as the fake clock moves in seconds, across Start,
 * Pause and Stop.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Cloud.Analytics;
using Xunit;

namespace Analytics.Tests
{
    public class HeartbeatGeneratorTests : IHeartbeatListener
    {
        private List<int> m_Beats = new List<int>();
        private TestCoroutineManager m_Manager = new TestCoroutineManager();
        private HeartbeatGenerator m_Generator;

        public HeartbeatGeneratorTests()
        {
            m_Generator = new HeartbeatGenerator(m_Manager, this, new long[] {1, 5});
        }

        void IHeartbeatListener.OnHeartBeat(int seconds)
        {
            m_Beats.Add(seconds);
        }

        [Fact]
        public void BeatsFollowTheDelaysAndRepeatTheLast()
        {
            m_Generator.Start();
            // A second Start is expected to add no extra beats: the assertions below see one beat
            // per interval.
            m_Generator.Start();
            m_Manager.MoveNext();

            m_Manager.AddSecondsAndMoveNext(59);
            Assert.Empty(m_Beats);
            m_Manager.AddSecondsAndMoveNext(1);
            Assert.Equal(new[] {60}, m_Beats);
            m_Manager.AddSecondsAndMoveNext(299);
            Assert.Equal(new[] {60}, m_Beats);
            m_Manager.AddSecondsAndMoveNext(1);
            m_Manager.AddSecondsAndMoveNext(300);
            // Trace: 59 s gives nothing, one more makes 60 for the first delay; 299 more gives
            // nothing, one more makes 300; another 300 repeats the last delay.
            Assert.Equal(new[] {60, 300, 300}, m_Beats);
        }

        [Fact]
        public void PauseStopsBeatsStartRestartsScheduleStopEndsIt()
        {
            m_Generator.Start();
            m_Manager.MoveNext();
            m_Manager.AddSecondsAndMoveNext(60);

            m_Generator.Pause();
            m_Manager.AddSecondsAndMoveNext(300);
            Assert.Equal(new[] {60}, m_Beats);

            m_Generator.Start();
            m_Manager.MoveNext();
            // After Pause, Start begins the schedule again at its first delay, so the next beat
            // comes after 60 s, not 300.
            m_Manager.AddSecondsAndMoveNext(60);
            Assert.Equal(new[] {60, 60}, m_Beats);

            m_Generator.Stop();
            m_Manager.AddSecondsAndMoveNext(300);
            m_Manager.AddSecondsAndMoveNext(300);
            Assert.Equal(new[] {60, 60}, m_Beats);
        }
    }
}
