/*
 * Checks AppStartup's wiring and the single-instance check. The startup test uses a UI whose
 * constructor takes an ILogger, so the container must inject the startup logger, and the UI
 * records the order of UICreated and Start. The mutex test creates two ApplicationMutex objects on
 * one name in one process, each with a recording exit behavior. That detects the second instance
 * without ending the test run.
 */
namespace IXVEVO.App.SWChooser.Tests
{
    using System.Collections.Generic;
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.App.SWChooser.Services;
    using IXVEVO.App.SWChooser.Startup;
    using IXVEVO.CommonTools.CSI;
    using Xunit;

    public class StartupTests
    {
        /// <summary>
        /// Stands in for the real mutex check, which would end the test run on a second instance.
        /// </summary>
        public class CountingMutex : IApplicationMutex
        {
            public int Calls;

            public void TestAndExit(ILogger logger)
            {
                Calls++;
            }
        }

        public class RecordingExit : IApplicationMutexExitBehavior
        {
            public bool Exited;

            public void Exit()
            {
                Exited = true;
            }
        }

        public class LoggerUI : IUserInterface
        {
            public ILogger Logger;
            public List<string> Steps = new List<string>();

            public LoggerUI(ILogger logger)
            {
                Logger = logger;
            }

            public void Start()
            {
                Steps.Add("Start");
            }
        }

        [Fact]
        public void MainResolvesTheUIWithTheRegisteredLoggerAndStartsItAfterUICreated()
        {
            CountingMutex mutex = new CountingMutex();
            AppStartup startup = new AppStartup { AppMutex = mutex };
            // The handler casts startup.UI, so UI must already be set when UICreated is raised.
            startup.UICreated += (s, e) => ((LoggerUI)startup.UI).Steps.Add("UICreated");

            startup.Main<LoggerUI>(new[] { "/arg" });

            LoggerUI ui = Assert.IsType<LoggerUI>(startup.UI);
            Assert.IsType<TraceLogger>(ui.Logger);
            // Checking for the same object, not only the same type, shows that the injected logger
            // is the one AppStartup exposes.
            Assert.Same(startup.Logger, ui.Logger);
            Assert.Equal(new[] { "UICreated", "Start" }, ui.Steps);
            // Exactly one call shows that Main runs the instance check once.
            Assert.Equal(1, mutex.Calls);
        }

        [Fact]
        public void OnlyTheSecondApplicationMutexOfTheSameNameExits()
        {
            RecordingExit firstExit = new RecordingExit();
            RecordingExit secondExit = new RecordingExit();

            // The first mutex is kept in the static m_ownedMutex, so the name is still held when
            // the second object is created.
            new ApplicationMutex(new MutexFactory(), firstExit).TestAndExit(null);
            // The second object sees createdNew as false, logs, closes its handle and calls Exit,
            // which here only sets a flag.
            new ApplicationMutex(new MutexFactory(), secondExit).TestAndExit(new TraceLogger());

            Assert.False(firstExit.Exited);
            Assert.True(secondExit.Exited);
        }
    }
}
