namespace IXVEVO.App.SWChooser
{
    using System;
    using IXVEVO.CommonTools.CSI;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Menu logic kept apart from the UI. Each action raises an event that the UI shell handles.
    /// Handlers are stored in private delegate fields through explicit add and remove.
    /// </summary>
    public class SWChooserApp : ISWChooserApp
    {
        private ILogger m_logger;
        private ISWChooserConfig m_config;
        private IBonusPackLauncher m_bpLauncher;
        private IBonusPackWebLauncher m_bpWebLauncher;
        private EventHandler m_bpCDEvent;
        private EventHandler m_bpStartedEvent;
        private EventHandler m_shutdownEvent;
        private EventHandler m_webLaunchedEvent;

        public SWChooserApp(
            ILogger logger,
            ISWChooserConfig config,
            IBonusPackLauncher bpLauncher,
            IBonusPackWebLauncher bpWebLauncher)
        {
            // Logs through the parameter because m_logger is not assigned yet. Logger and config
            // must not be null, since both are dereferenced here.
            logger.LogInfo("SWChooserApp() ctor called");
            m_logger = logger;
            m_config = config;
            m_bpLauncher = bpLauncher;
            m_bpWebLauncher = bpWebLauncher;

            logger.LogInfo("SWChooserApp() ctor - found app title = '" + m_config.ProductTitle + "'");
        }

        /// <summary>
        /// The action runs on a thread-pool thread through delegate BeginInvoke. The caller does
        /// not wait for it; an exception it throws is logged when it ends.
        /// </summary>
        private void DoAsync(Action action)
        {
            action.BeginInvoke(result =>
            {
                try
                {
                    action.EndInvoke(result);
                }
                catch (Exception e)
                {
                    m_logger.LogInfo("SWChooserApp - async action failed: " + e.Message);
                }
            }, null);
        }

        /// <summary>
        /// Reached through DoAsync, so BonusPackLaunched handlers run off the caller's thread. The
        /// event is raised only after Exec returns.
        /// </summary>
        private void DoLaunchBonusPack()
        {
            m_bpLauncher.Exec();

            if (m_bpStartedEvent != null)
            {
                m_bpStartedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This launches nothing. It only notifies handlers asynchronously, and does nothing if
        /// none are subscribed.
        /// </summary>
        private void DoWaitForBonusPackCDInsert()
        {
            if (m_bpCDEvent != null)
            {
                foreach (EventHandler handler in m_bpCDEvent.GetInvocationList())
                {
                    handler.BeginInvoke(this, EventArgs.Empty, null, null);
                }
            }
        }

        //
        //  ISWChooserApp Implementation
        //
        public string ApplicationTitle
        {
            get { return m_config.ProductTitle; }
        }
        public void LaunchBonusPack()
        {
            // RequiresCD picks between the wait-for-disc notification and an immediate launch.
            // CanExec is not consulted here.
            if (m_bpLauncher.RequiresCD)
            {
                this.DoWaitForBonusPackCDInsert();
            }
            else
            {
                this.DoAsync(this.DoLaunchBonusPack);
            }
        }
        /// <summary>
        /// Order is Launch, then WebPackLaunched, then RequestShutdown, all on the caller's thread.
        /// </summary>
        public void LaunchWebPack()
        {
            m_bpWebLauncher.Launch();

            if (m_webLaunchedEvent != null)
                m_webLaunchedEvent(this, EventArgs.Empty);

            this.Shutdown();
        }
        /// <summary>
        /// Only raises the event. The UI performs the actual shutdown.
        /// </summary>
        public void Shutdown()
        {
            if (m_shutdownEvent != null)
                m_shutdownEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised from LaunchBonusPack(), in the event the app is waiting for CD for install...
        /// The app shell UI may respond by forcing the action to the forefront of the UI for
        /// the user to see, i.e. have the menu dismiss itself, emit a sound, flash the screen
        /// and caption, bring itself to the front modally, etc, or do nothing at all.
        /// 
        /// The handlers are invoked asynchronously via BeginInvoke().
        /// You may need to perform your event watcher-like activities with an invisible 
        /// process, then only do changes to an existing, visible app UI...
        /// </summary>
        public event EventHandler BonusPackWaitForCDInsert
        {
            add { m_bpCDEvent += value; }
            remove { m_bpCDEvent -= value; }
        }
        /// <summary>
        /// Raised from LaunchBonusPack() after the process has started. This is to allow for an
        /// app shell UI to shut itself gracefully... 
        /// </summary>
        public event EventHandler BonusPackLaunched
        {
            add { m_bpStartedEvent += value; }
            remove { m_bpStartedEvent -= value; }
        }

        /// <summary>
        /// Raised from Shutdown(). The app UI should shut itself down.
        /// </summary>
        public event EventHandler RequestShutdown
        {
            add { m_shutdownEvent += value; }
            remove { m_shutdownEvent -= value; }
        }

        /// <summary>
        /// Raised from LaunchWebPack() before calling Shutdown(). The 
        /// app UI should finish all tasks that rely on the IBonusPackLauncher
        /// instance this instance contains, indicating it shouldn't be used
        /// anymore.
        /// </summary>
        public event EventHandler WebPackLaunched
        {
            add { m_webLaunchedEvent += value; }
            remove { m_webLaunchedEvent -= value; }
        }
                
        /// <summary>
        /// Gets the configuration information
        /// </summary>
        public ISWChooserConfig SWChooserConfig
        {
            get { return m_config; }
        }        
    }
}
