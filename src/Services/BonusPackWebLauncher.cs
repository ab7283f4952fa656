/*
 * Opens the web pack by handing the configured WebPackUrl to the injected IWebLinkLauncher, which
 * can be replaced without touching this class.
 */
namespace IXVEVO.App.SWChooser.Services
{
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Opens the web pack's address, WebPackUrl.
    /// </summary>
    public class BonusPackWebLauncher : IBonusPackWebLauncher
    {
        private ISWChooserConfig m_config;
        private IWebLinkLauncher m_webLinkLauncher;

        public BonusPackWebLauncher(ISWChooserConfig config, IWebLinkLauncher webLinkLauncher)
        {
            m_config = config;
            m_webLinkLauncher = webLinkLauncher;
        }

        public void Launch()
        {
            // The address is read from the config on each call, not stored at construction.
            m_webLinkLauncher.Launch(m_config.WebPackUrl);
        }
    }
}
