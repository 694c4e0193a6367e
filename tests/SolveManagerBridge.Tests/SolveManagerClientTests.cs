using System;
using System.Threading;
using DatFileXMLLib;
using Lanbevel.XpSolveManager;
using Xunit;

namespace SolveManagerBridge.Tests
{
    // both tests host the stand-in Solve Manager on the client's fixed address, so they run one after the other
    public class SolveManagerClientTests
    {
        private class Handler : ISolveManagerStateHandler
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Inactive = new ManualResetEventSlim();

            public void OnSolveDone()
            {
                Done.Set();
            }

            public void OnSolveManagerInactive()
            {
                Inactive.Set();
            }
        }

        [Fact]
        public void AllSolvesDone_RaisesOnSolveDone()
        {
            using (var solveManager = new SolveManager())
            {
                var runs = new DatFileXmlList("runs.xml", "1");
                runs.Add("storm1.dat", "Base", "100yr", "engine.exe", "ENGINE_DP_64");
                solveManager.Solve(runs);
                var handler = new Handler();

                // The client is not stored; its results reach the test only through the handler.
                new SolveManagerClient(handler);

                Assert.True(handler.Done.Wait(TimeSpan.FromSeconds(20)));
                // A completed solve must not also report the manager as inactive.
                Assert.False(handler.Inactive.IsSet);
            }
        }

        [Fact]
        public void SolveManagerStops_RaisesOnSolveManagerInactive()
        {
            using (var solveManager = new SolveManager())
            {
                var handler = new Handler();
                new SolveManagerClient(handler);

                solveManager.Stop();

                Assert.True(handler.Inactive.Wait(TimeSpan.FromSeconds(20)));
                Assert.False(handler.Done.IsSet);
            }
        }

        [Fact]
        public void SolveManagerServiceCloses_RaisesOnSolveManagerInactive()
        {
            // Created outside the using block so the handler can still be checked after the
            // manager is disposed.
            var handler = new Handler();
            using (var solveManager = new SolveManager())
            {
                // An empty run list, yet OnSolveDone is still expected.
                solveManager.Solve(new DatFileXmlList("runs.xml", "1"));
                new SolveManagerClient(handler);
                Assert.True(handler.Done.Wait(TimeSpan.FromSeconds(20)));
            }

            // Leaving the using block disposes the manager, and the client must then report it as
            // inactive.
            Assert.True(handler.Inactive.Wait(TimeSpan.FromSeconds(20)));
        }
    }
}
