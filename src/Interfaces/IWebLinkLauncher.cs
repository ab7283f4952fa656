namespace IXVEVO.App.SWChooser.Interfaces
{
    /// <summary>
    /// In environments where the host app can only launch a website...
    /// i.e. web page instead of a local install application.
    /// </summary>
    public interface IWebLinkLauncher
    {
        /// <summary>
        /// Unlike IBonusPackWebLauncher, the caller supplies the address to open.
        /// </summary>
        void Launch(string uri);
    }
}
