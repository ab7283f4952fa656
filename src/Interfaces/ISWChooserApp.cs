/*
 * Contract between the chooser logic and its UI. The UI calls the launch and shutdown methods, and
 * reacts through the four events, for example by closing itself on RequestShutdown.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using System;
    using IXVEVO.CommonTools.CSI;

    public interface ISWChooserApp
    {
        String ApplicationTitle { get; }
        void LaunchBonusPack();
        void LaunchWebPack();
        void Shutdown();

        ISWChooserConfig SWChooserConfig { get; }

        event EventHandler BonusPackWaitForCDInsert;
        event EventHandler BonusPackLaunched;
        event EventHandler WebPackLaunched;
        event EventHandler RequestShutdown;
    }
}
