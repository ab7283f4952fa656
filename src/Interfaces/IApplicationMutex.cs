/*
 * Single-instance check that startup runs once, before building the container.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using IXVEVO.CommonTools.CSI;

    public interface IApplicationMutex
    {
        void TestAndExit(ILogger logger);
    }
}
