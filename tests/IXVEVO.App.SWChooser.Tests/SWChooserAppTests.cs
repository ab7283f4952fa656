/*
 * Runs the chooser app through the full AppStartup path and checks its launch, shutdown and
 * settings behavior against the test host's appSettings. It uses a UI that only captures the
 * resolved ISWChooserApp, and a counting mutex, so no second-instance check can end the process.
 * The bonus pack tests make a new temporary disc folder and point CDRootPath at it. One of them
 * writes a shell script as the executable, so it needs a Unix shell and chmod. The launch tests
 * wait on events with a ten-second limit.
 */
namespace IXVEVO.App.SWChooser.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.App.SWChooser.Startup;
    using IXVEVO.CommonTools.CSI;
    using Xunit;

    public class SWChooserAppTests
    {
        /// <summary>
        /// The container builds this with the resolved app injected into its constructor. Start
        /// does nothing, so the test keeps the app in App to drive it directly.
        /// </summary>
        public class AppUI : IUserInterface
        {
            public ISWChooserApp App;

            public AppUI(ISWChooserApp app)
            {
                App = app;
            }

            public void Start()
            {
            }
        }

        /// <summary>
        /// Registers itself in place of the browser and records what it is asked to open.
        /// </summary>
        public class RecordingWebLink : IWebLinkLauncher, IDIContainerInitializer
        {
            /// <summary>
            /// Holds the opened addresses and, through the test's own handlers, event names, giving
            /// one ordered record.
            /// </summary>
            public List<string> Steps = new List<string>();

            public void Initialize(IDIContainer container)
            {
                // Unity keeps the last registration for a type. This replaces WebLinkLauncher as
                // long as it runs after the default registrations.
                container.RegisterInstance(typeof(IWebLinkLauncher), this);
            }

            public void Launch(string uri)
            {
                Steps.Add(uri);
            }
        }

        /// <summary>
        /// Each call builds a new AppStartup and container, so tests share no app or config
        /// instance. Extra initializers are added to ContainerInitializers before Main runs.
        /// </summary>
        private static ISWChooserApp StartApp(params IDIContainerInitializer[] initializers)
        {
            // CountingMutex means no named mutex is created, so repeated StartApp calls in one run
            // never reach the exit path.
            AppStartup startup = new AppStartup { AppMutex = new StartupTests.CountingMutex() };
            startup.ContainerInitializers.AddRange(initializers);
            startup.Main<AppUI>(new string[0]);
            // The cast holds because Main<AppUI> makes startup.UI an AppUI.
            return ((AppUI)startup.UI).App;
        }

        private static string NewDisc()
        {
            string disc = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The BonusPack folder matches the BonusPackRelativePath setting, so the launcher's
            // path resolves inside this disc.
            Directory.CreateDirectory(Path.Combine(disc, "BonusPack"));
            return disc;
        }

        [Fact]
        public void LaunchBonusPackStartsItWithItsParametersThenRaisesBonusPackLaunched()
        {
            ISWChooserApp app = StartApp();
            app.SWChooserConfig.CDRootPath = NewDisc();
            string exe = Path.Combine(app.SWChooserConfig.CDRootPath, "BonusPack", "setup.sh");
            // The script writes its arguments to args.tmp and then renames it, so args.txt appears
            // only once it is complete. The file lands in the BonusPack folder because the
            // launcher uses that folder as the working directory.
            File.WriteAllText(exe, "#!/bin/sh\necho \"$@\" > args.tmp && mv args.tmp args.txt\n");
            // Marks the script executable so that Process.Start can run it directly.
            Process.Start("chmod", "+x " + exe).WaitForExit();
            ManualResetEvent launched = new ManualResetEvent(false);
            app.BonusPackLaunched += (s, e) => launched.Set();

            app.LaunchBonusPack();

            Assert.True(launched.WaitOne(10000));
            string args = Path.Combine(Path.GetDirectoryName(exe), "args.txt");
            // Polls up to 100 times at 100 ms each, about ten seconds, because the script may
            // still be running after BonusPackLaunched.
            for (int i = 0; i < 100 && !File.Exists(args); i++) Thread.Sleep(100);
            // echo joins the two BonusPackExeParams words with a space and adds a newline.
            Assert.Equal("/quiet /lang=en\n", File.ReadAllText(args));
        }

        [Fact]
        public void LaunchBonusPackWithoutTheDiscNotifiesEveryWaitHandlerAndStartsNothing()
        {
            ISWChooserApp app = StartApp();
            // The disc has the BonusPack folder but no setup.sh, so the executable is not found.
            app.SWChooserConfig.CDRootPath = NewDisc();
            // A count of 2 with two handlers checks that every subscriber is called, not only the
            // first.
            CountdownEvent waiting = new CountdownEvent(2);
            bool launched = false;
            app.BonusPackWaitForCDInsert += (s, e) => waiting.Signal();
            app.BonusPackWaitForCDInsert += (s, e) => waiting.Signal();
            app.BonusPackLaunched += (s, e) => launched = true;

            app.LaunchBonusPack();

            Assert.True(waiting.Wait(10000));
            Assert.False(launched);
        }

        [Fact]
        public void LaunchWebPackOpensWebPackUrlThenRaisesWebPackLaunchedThenRequestShutdown()
        {
            RecordingWebLink browser = new RecordingWebLink();
            ISWChooserApp app = StartApp(browser);
            app.WebPackLaunched += (s, e) => browser.Steps.Add("WebPackLaunched");
            app.RequestShutdown += (s, e) => browser.Steps.Add("RequestShutdown");

            app.LaunchWebPack();

            // Expected order: the URL is opened, then WebPackLaunched is raised, then
            // RequestShutdown.
            Assert.Equal(new[] { "http://localhost/webpack", "WebPackLaunched", "RequestShutdown" }, browser.Steps);
        }

        [Fact]
        public void TitleIsProductTitleAndShutdownRaisesRequestShutdown()
        {
            ISWChooserApp app = StartApp();
            bool shutdown = false;
            app.RequestShutdown += (s, e) => shutdown = true;

            app.Shutdown();

            // "Test Disc" is the ProductTitle setting in the test host's appSettings.
            Assert.Equal("Test Disc", app.ApplicationTitle);
            Assert.True(shutdown);
        }

        [Fact]
        public void SettingsComeFromAppSettingsAndCDRootPathCanBeSet()
        {
            ISWChooserConfig config = StartApp().SWChooserConfig;

            Assert.Equal("setup.sh", config.BonusPackExeFileName);
            Assert.Equal("/quiet /lang=en", config.BonusPackExeParams);
            Assert.Equal("BonusPack", config.BonusPackRelativePath);
            Assert.True(config.AppCanLaunchBonusPack);
            Assert.Equal("http://localhost/webpack", config.WebPackUrl);
            Assert.Equal("additional.config", config.AdditionalSWConfigFileName);
            Assert.Equal(Environment.CurrentDirectory, config.CurrentDirectory);
            // This value comes from a CDRootPath setting, so the constructor's drive fallback is
            // not used.
            Assert.Equal("/media/cdrom", config.CDRootPath);
            config.CDRootPath = "/mnt/disc";
            Assert.Equal("/mnt/disc", config.CDRootPath);
        }
    }
}
