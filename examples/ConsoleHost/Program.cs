namespace IXVEVO.App.SWChooser.ConsoleHost
{
    using IXVEVO.App.SWChooser.Startup;

    /// <summary>
    /// An example host: starts the menu with a console UI.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            new AppStartup().Main<ConsoleUI>(args);
        }
    }
}
