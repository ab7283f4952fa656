/*
 * Creates the startup logger from parsed arguments; startup tolerates a null result.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using IXVEVO.CommonTools.CSI;

    public interface ILoggerProvider
    {
        ILogger GetLogger(CmdLineArgs cmdLineArgs);
    }
}
