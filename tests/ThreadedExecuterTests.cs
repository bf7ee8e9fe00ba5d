/*
 * Tests ThreadedExecuter<int> through a view that logs each callback it receives, in order, so the
 * sequence of wait toggles, results and errors can be compared. Run chains Process, WhenFinished
 * and Finally before Run, then blocks until Finally signals, for up to ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Lanvitec.Core.Threading;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class ThreadedExecuterTests
    {
        private sealed class RecordingView : IThreadedExecuterView
        {
            public readonly List<string> Calls = new List<string>();
            public readonly ManualResetEvent Handled = new ManualResetEvent(false);

            /// <summary>
            /// Adds under a lock so that records made from the executer's callbacks and the test's
            /// reads of the list do not interleave.
            /// </summary>
            public void Record(string call) { lock (Calls) Calls.Add(call); }
            public void SetWait(bool isEnabled) { Record("wait " + isEnabled); }
            public void HandleException(Exception ex) { Record("error " + ex.Message); Handled.Set(); }
        }

        private static RecordingView Run(ThreadedExecuterHandler<int> work)
        {
            var view = new RecordingView();
            using (var finished = new ManualResetEvent(false))
            using (var executer = new ThreadedExecuter<int>(view))
            {
                executer.Process(work)
                    .WhenFinished(result => view.Record("result " + result))
                    .Finally(() => finished.Set())
                    .Run();
                Assert.True(finished.WaitOne(10000));
            }
            return view;
        }

        [Fact]
        public void ViewWaitsWhileTheWorkRunsAndGetsTheResult()
        {
            var view = Run(() => 6 * 7);

            Assert.Equal(new[] { "wait True", "result 42", "wait False" }, view.Calls);
        }

        [Fact]
        public void ExceptionFromTheWorkGoesToTheViewAndTheEndStillComes()
        {
            var view = Run(() => throw new InvalidOperationException("boom"));

            // After a failure the view gets the error first, then WhenFinished still runs with
            // default(int), which is 0, and the wait is cleared last.
            Assert.Equal(new[] { "wait True", "error boom", "result 0", "wait False" }, view.Calls);
        }

        [Fact]
        public void ExceptionFromFinallyGoesToTheView()
        {
            var view = new RecordingView();
            using (var executer = new ThreadedExecuter<int>(view))
            {
                executer.Process(() => 1)
                    .WhenFinished(result => { })
                    .Finally(() => throw new InvalidOperationException("cleanup"))
                    .Run();
                // Finally itself throws here, so the test waits on the view's error signal
                // instead; that error is recorded after the wait is switched off.
                Assert.True(view.Handled.WaitOne(10000));
            }

            Assert.Equal(new[] { "wait True", "wait False", "error cleanup" }, view.Calls);
        }
    }
}
