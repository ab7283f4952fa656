namespace IXVEVO.App.SWChooser.Startup
{
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;
    using Unity;

    /// <summary>
    /// The default container provider: a new Unity container for each call.
    /// </summary>
    public class DIContainerProvider : IDIContainerProvider
    {
        public IDIContainer GetContainer(ILogger logger, CmdLineArgs args)
        {
            return new UnityDIContainer(new UnityContainer());
        }
    }
}
