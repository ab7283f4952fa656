// Stand-in for the maker's library IXVEVO.CommonTools.CSI: only the members this project calls.
namespace IXVEVO.CommonTools.CSI
{
    public interface ILogger
    {
        void LogInfo(string message);
    }
}
