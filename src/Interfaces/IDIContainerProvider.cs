/*
 * Builds the DI container from the parsed arguments; the logger may be null.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using IXVEVO.CommonTools.CSI;

    public interface IDIContainerProvider
    {
        IDIContainer GetContainer(ILogger logger, CmdLineArgs args);
    }
}
