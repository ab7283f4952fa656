namespace IXVEVO.App.SWChooser.Startup
{
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// Registers the project's services.
    /// </summary>
    public class DIContainerInitializer : IDIContainerInitializer
    {
        public void Initialize(IDIContainer container)
        {
            container.RegisterType(typeof(ISWChooserApp), typeof(SWChooserApp));
        }
    }
}
