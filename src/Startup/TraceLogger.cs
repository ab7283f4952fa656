namespace IXVEVO.App.SWChooser.Startup
{
    using System.Diagnostics;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// Writes each message through System.Diagnostics.Trace.
    /// </summary>
    public class TraceLogger : ILogger
    {
        public void LogInfo(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
