namespace IXVEVO.App.SWChooser.Services
{
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// The default UI type: Start does nothing, so Main(args) alone runs through.
    /// </summary>
    public class EmptyUI : IUserInterface
    {
        public void Start()
        {
        }
    }
}
