/*
 * Reads the chooser's settings from the host's appSettings each time a property is read.
 * CDRootPath is the exception: it is fixed once in the constructor and can be overwritten through
 * its setter. A missing or empty CDRootPath setting falls back to the root of the drive that holds
 * the current directory. CDDriveType asks the system about whatever path CDRootPath holds at that
 * moment.
 */
namespace IXVEVO.App.SWChooser.Services
{
    using System;
    using System.Configuration;
    using System.IO;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// The settings, from the host's appSettings under the property names.
    /// </summary>
    public class SWChooserConfig : ISWChooserConfig
    {
        private string m_cdRootPath;

        public SWChooserConfig()
        {
            // Without a setting, the disc is the drive the app runs from.
            m_cdRootPath = Setting("CDRootPath");
            // For example, with no setting and a current directory of /home/user/app, CDRootPath
            // becomes "/".
            if (String.IsNullOrEmpty(m_cdRootPath))
                m_cdRootPath = new DriveInfo(CurrentDirectory).RootDirectory.FullName;
        }

        private static string Setting(string name)
        {
            // A key that is missing returns null, and the string properties pass that null on as
            // it is.
            return ConfigurationManager.AppSettings[name];
        }

        public String BonusPackExeFileName
        {
            get { return Setting("BonusPackExeFileName"); }
        }
        public String BonusPackExeParams
        {
            get { return Setting("BonusPackExeParams"); }
        }
        public String BonusPackRelativePath
        {
            get { return Setting("BonusPackRelativePath"); }
        }
        public Boolean AppCanLaunchBonusPack
        {
            // Convert.ToBoolean gives false for a missing key and accepts "true" or "false" in any
            // case. Any other text throws a FormatException.
            get { return Convert.ToBoolean(Setting("AppCanLaunchBonusPack")); }
        }
        public String CurrentDirectory
        {
            get { return Environment.CurrentDirectory; }
        }
        public String WebPackUrl
        {
            get { return Setting("WebPackUrl"); }
        }
        public String CDRootPath
        {
            get { return m_cdRootPath; }
            set { m_cdRootPath = value; }
        }
        public DriveType CDDriveType
        {
            // A new DriveInfo is built on each read, so it follows a CDRootPath set later.
            get { return new DriveInfo(CDRootPath).DriveType; }
        }
        public string ProductTitle
        {
            get { return Setting("ProductTitle"); }
        }
        public string AdditionalSWConfigFileName
        {
            get { return Setting("AdditionalSWConfigFileName"); }
        }
    }
}
