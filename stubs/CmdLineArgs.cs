// Stand-in for the maker's library IXVEVO.CommonTools.CSI: only the members this project calls.
namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// The command line arguments, kept as given.
    /// </summary>
    public class CmdLineArgs
    {
        private string[] m_args;

        public CmdLineArgs(string[] args)
        {
            m_args = args;
        }
    }
}
