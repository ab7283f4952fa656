namespace IXVEVO.App.SWChooser.Startup
{
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// The default logger provider: logs through System.Diagnostics.Trace, which shows nothing
    /// until the host's .config adds a trace listener.
    /// </summary>
    public class LoggerProvider : ILoggerProvider
    {
        public ILogger GetLogger(CmdLineArgs cmdLineArgs)
        {
            return new TraceLogger();
        }
    }
}
