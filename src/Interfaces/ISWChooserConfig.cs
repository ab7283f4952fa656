/*
 * Read-only chooser settings: product title, bonus-pack executable, parameters and path, the
 * web-pack URL and the CD location; only CDRootPath is writable.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using System;
    using System.IO;

    public interface ISWChooserConfig
    {
        String BonusPackExeFileName { get; }
        String BonusPackExeParams { get; }
        String BonusPackRelativePath { get; }
        Boolean AppCanLaunchBonusPack { get; }
        String CurrentDirectory { get; }
        String WebPackUrl { get; }
        String CDRootPath { get; set; }
        /// <summary>
        /// Typed as System.IO.DriveType, so it compares directly with DriveInfo.DriveType.
        /// </summary>
        DriveType CDDriveType { get; }
        string ProductTitle { get; }
        string AdditionalSWConfigFileName { get; }
    }
}
