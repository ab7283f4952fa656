namespace IXVEVO.App.SWChooser.Startup
{
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.App.SWChooser.Services;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// Registers the project's services.
    /// </summary>
    public class DIContainerInitializer : IDIContainerInitializer
    {
        public void Initialize(IDIContainer container)
        {
            // One shared config, so the launchers see a CDRootPath that is set on it.
            container.RegisterInstance(typeof(ISWChooserConfig), new SWChooserConfig());
            container.RegisterType(typeof(IBonusPackLauncher), typeof(BonusPackLauncher));
            container.RegisterType(typeof(IWebLinkLauncher), typeof(WebLinkLauncher));
            container.RegisterType(typeof(IBonusPackWebLauncher), typeof(BonusPackWebLauncher));
            container.RegisterType(typeof(ISWChooserApp), typeof(SWChooserApp));
        }
    }
}
