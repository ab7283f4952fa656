namespace IXVEVO.App.SWChooser.Startup
{
    using System;
    using System.Collections.Generic;
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// Composition root. The constructor sets defaults, and any of them can be replaced through the
    /// public setters before Main runs. Main then builds everything in a fixed order.
    /// </summary>
    public class AppStartup : IAppStartup
    {
        public event EventHandler UICreated;

        public AppStartup()
        {
            ContainerProvider = new DIContainerProvider();
            ContainerInitializers = new List<IDIContainerInitializer>();
            ContainerInitializers.Add(new DIContainerInitializer());
            LoggerProvider = new LoggerProvider();
            AppMutex = new Services.ApplicationMutex();
            // This default lets Main(args) alone still resolve a UI.
            UIType = typeof(Services.EmptyUI);
        }

        /// <summary>
        /// Startup SWChooser. Create all objects and start the UI. 
        /// This is an application-level "main()".
        /// </summary>
        /// <param name="args"></param>
        public void Main<TUI>(string[] args)
            where TUI:IUserInterface
        {
            // This overwrites any UIType set earlier, then runs the same startup as Main(args).
            UIType = typeof(TUI);
            Main(args);
        }

        /// <summary>
        /// Startup SWChooser. Create all objects and start the UI. 
        /// This is an application-level "main()".
        /// </summary>
        /// <param name="args"></param>
        public void Main(string[] args)
        { 
            // Args are parsed first because both the logger provider and the container provider
            // take them.
            Args = new CmdLineArgs(args);                   // Parse & store cmd line params separately from the UI...

            Logger = this.LoggerProvider.GetLogger(Args);   // This creates the internal logger (if any)... we save so we can register it later 

            // This runs after the logger exists, so it can log, and before any container or UI is
            // built.
            AppMutex.TestAndExit(Logger);   // Check once and only once when starting up the app...
            
            // Create default DI container (using Unity by default)...
            Container = ContainerProvider.GetContainer(Logger, Args);

            // Register the internal logger (if any)...
            if (Logger != null) Container.RegisterInstance(typeof(ILogger), Logger);

            // Now initialize the DI container w/ types (logging, services, etc)...
            ContainerInitializers.ForEach(init => init.Initialize(this.Container));

            // Mark the UI type, instantiate the UI & start... -------------------------
            Container.RegisterType(typeof(IUserInterface), UIType);
            // The UI mapping is registered after every initializer has run, so the UIType chosen
            // here is the last mapping added. Resolving it lets the UI constructor receive the
            // registered services.
            UI = Container.Resolve<IUserInterface>();

            // Handlers run synchronously, after the UI exists and before Start. They can reach it
            // through the UI property.
            if (UICreated != null) UICreated(this, EventArgs.Empty);

            // Start is the final step. Main returns only when Start returns.
            UI.Start();
        }

        /// <summary>
        /// Logger Provider
        /// We have the ability for this object to construct the internal logging provider. Default logging is to none.
        /// Hosting app can change logging provider and control logging these internal components. In addition, the
        /// app itself can obtain the logger created by this object, through our own ILogger property.
        /// </summary>
        public ILoggerProvider LoggerProvider { get; set; }

        /// <summary>
        /// Container Provider
        /// </summary>
        public IDIContainerProvider ContainerProvider { get; set; }

        /// <summary>
        /// DI Container 
        /// </summary>
        public List<IDIContainerInitializer> ContainerInitializers { get; set; }

        /// <summary>
        /// App Mutex - to make sure there is only one app running, optional
        /// </summary>
        public IApplicationMutex AppMutex { get; set; }

        /// <summary>
        /// The type of IUserInterface to instantiate. Must be set before calling Main().
        /// </summary>
        public Type UIType { get; set; }

        /// <summary>
        /// Dependency Injection Container
        /// </summary>
        public IDIContainer Container { get; private set; }

        /// <summary>
        /// App Logger
        /// </summary>
        public ILogger Logger { get; private set; }

        /// <summary>
        /// App UI
        /// </summary>
        public IUserInterface UI { get; private set; }

        /// <summary>
        /// Processed Command Line Arguments
        /// </summary>
        public CmdLineArgs Args { get; private set; }
    }
}
