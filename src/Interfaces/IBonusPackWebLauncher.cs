namespace IXVEVO.App.SWChooser.Interfaces
{
    /// <summary>
    /// In environments where the host app can only launch a website...
    /// i.e. web page instead of a local install application.
    /// </summary>
    public interface IBonusPackWebLauncher
    {
        /// <summary>
        /// Called by LaunchWebPack, which afterwards requests shutdown.
        /// </summary>
        void Launch();
    }
}
