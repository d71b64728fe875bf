/*
 * Runs small enumerators that count their steps in m_Steps, checking timed waits against the fake
 * clock, Stop, Run and the console message for a wait not yet due. xUnit builds a new instance per
 * test, so each test gets a fresh manager and a zero count, while EpochTime stays shared.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine.Cloud.Analytics;
using Xunit;

// EpochTime's clock and the console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Analytics.Tests
{
    public class CoroutineTests
    {
        private TestCoroutineManager m_Manager = new TestCoroutineManager();
        private int m_Steps;

        private IEnumerator WaitFiveSeconds()
        {
            m_Steps++;
            yield return m_Manager.newWaitForSeconds(5);
            m_Steps++;
        }

        private IEnumerator Steps(int count)
        {
            for (int i = 0; i < count; i++)
            {
                m_Steps++;
                yield return null;
            }
        }

        [Fact]
        public void WaitHoldsUntilTheFakeClockReachesTheDeadline()
        {
            m_Manager.StartCoroutine(WaitFiveSeconds());
            m_Manager.MoveNext();
            Assert.Equal(1, m_Steps);

            // 4999 ms is one short of the five-second deadline, so the second step must not run;
            // the next 1 ms reaches it exactly.
            m_Manager.AddMillisecondsAndMoveNext(4999);
            Assert.Equal(1, m_Steps);

            m_Manager.AddMillisecondsAndMoveNext(1);
            Assert.Equal(2, m_Steps);
        }

        [Fact]
        public void StoppedCoroutineNeverStepsAgain()
        {
            ICoroutine coroutine = m_Manager.StartCoroutine(Steps(10));
            m_Manager.MoveNext();
            coroutine.Stop();

            // Coroutine.MoveNext returns false once Stop clears its running flag, so later steps
            // report no progress and the count stays at the first step.
            Assert.False(m_Manager.MoveNext());
            Assert.False(m_Manager.MoveNext());
            Assert.Equal(1, m_Steps);
        }

        [Fact]
        public void RunStepsUntilNoCoroutineAdvances()
        {
            m_Manager.StartCoroutine(Steps(3));
            m_Manager.MoveNext();
            m_Manager.MoveNext();
            Assert.Equal(2, m_Steps);

            m_Manager.Run();

            Assert.Equal(3, m_Steps);
            // Steps(3) is exhausted after its third step, so a further step reports no progress.
            Assert.False(m_Manager.MoveNext());
        }

        [Fact]
        public void SkippedWaitIsLoggedToTheConsole()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                m_Manager.StartCoroutine(WaitFiveSeconds());
                m_Manager.MoveNext();
                m_Manager.MoveNext();
            }
            finally
            {
                // Restoring in finally keeps a failing run from leaving later output redirected.
                Console.SetOut(console);
            }

            Assert.Contains("Skipping not-yet-ready TestWaitForSeconds coroutine", output.ToString());
        }
    }
}
