// Stand-in for the maker's library IXVEVO.CommonTools.CSI: only the members this project calls.
namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// The host's UI, resolved and started by AppStartup.
    /// </summary>
    public interface IUserInterface
    {
        void Start();
    }
}
