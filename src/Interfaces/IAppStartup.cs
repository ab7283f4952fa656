/*
 * Contract for the startup sequence. Main consumes the settable LoggerProvider, ContainerProvider,
 * ContainerInitializers, AppMutex and UIType, then fills the read-only Args, Logger, Container and
 * UI.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using System;
    using System.Collections.Generic;
    using IXVEVO.CommonTools.CSI;

    public interface IAppStartup
    {
        void Main(string[] cmdLineArgs);

        /// <summary>
        /// Sets UIType to TUI, then runs the same startup as Main.
        /// </summary>
        void Main<TUI>(string[] cmdLineArgs)
            where TUI : IUserInterface;

        ILoggerProvider LoggerProvider { get; set; }

        IDIContainerProvider ContainerProvider { get; set; }

        List<IDIContainerInitializer> ContainerInitializers { get; set; }

        IApplicationMutex AppMutex { get; set; }

        Type UIType { get; set; }

        IDIContainer Container { get; }

        ILogger Logger { get; }

        IUserInterface UI { get; }

        CmdLineArgs Args { get; }
    }
}
