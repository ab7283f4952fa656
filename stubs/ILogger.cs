// Stand-in for the maker's library IXVEVO.CommonTools.CSI: only the members this project calls.
namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Writes the app's log messages.
    /// </summary>
    public interface ILogger
    {
        void LogInfo(string message);
    }
}
