namespace IXVEVO.App.SWChooser.Services
{
    using System.Diagnostics;
    using System.IO;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Starts the bonus pack from the disc: BonusPackExeFileName in BonusPackRelativePath under
    /// CDRootPath.
    /// </summary>
    public class BonusPackLauncher : IBonusPackLauncher
    {
        private ISWChooserConfig m_config;

        public BonusPackLauncher(ISWChooserConfig config)
        {
            m_config = config;
        }

        private string ExePath
        {
            get { return Path.Combine(m_config.CDRootPath, m_config.BonusPackRelativePath, m_config.BonusPackExeFileName); }
        }

        public void Exec()
        {
            string exePath = ExePath;
            Process.Start(new ProcessStartInfo(exePath, m_config.BonusPackExeParams)
            {
                WorkingDirectory = Path.GetDirectoryName(exePath)
            });
        }

        public bool CanExec
        {
            get { return m_config.AppCanLaunchBonusPack && File.Exists(ExePath); }
        }

        /// <summary>
        /// The bonus pack is not there: the disc is not in.
        /// </summary>
        public bool RequiresCD
        {
            get { return !File.Exists(ExePath); }
        }
    }
}
