namespace IXVEVO.App.SWChooser.Interfaces
{
    /// <summary>
    /// In environments where the host app cannot/does not need to
    /// run the bonuspack, this object can be replicated and exist without
    /// Exec() ever being successful.
    /// </summary>
    public interface IBonusPackLauncher
    {
        void Exec();
        bool CanExec { get; }
        /// <summary>
        /// When true, LaunchBonusPack only raises BonusPackWaitForCDInsert and never calls Exec.
        /// </summary>
        bool RequiresCD { get; }
    }
}
