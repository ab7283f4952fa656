/*
 * Runs a text menu over an ISWChooserApp. The constructor subscribes to the app's events so that
 * each one prints a status line. Start prints the title and then turns each input line into an app
 * call. The loop ends when input runs out or when the RequestShutdown handler has set m_shutdown.
 */
namespace IXVEVO.App.SWChooser.ConsoleHost
{
    using System;
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// A console menu: reads commands from standard input until the app requests shutdown.
    /// </summary>
    public class ConsoleUI : IUserInterface
    {
        private ISWChooserApp m_app;
        /// <summary>
        /// Marked volatile so that a write from a handler raised on another thread is seen by the
        /// loop's next check.
        /// </summary>
        private volatile bool m_shutdown;

        public ConsoleUI(ISWChooserApp app)
        {
            m_app = app;
            m_app.BonusPackWaitForCDInsert += (s, e) => Console.WriteLine("Please insert the disc.");
            m_app.BonusPackLaunched += (s, e) => Console.WriteLine("The bonus pack is launched.");
            m_app.WebPackLaunched += (s, e) => Console.WriteLine("The web pack is launched.");
            m_app.RequestShutdown += (s, e) =>
            {
                Console.WriteLine("Shutting down.");
                m_shutdown = true;
            };
        }

        public void Start()
        {
            Console.WriteLine(m_app.ApplicationTitle);
            string line;
            // The flag is checked before ReadLine. A shutdown raised while the loop waits for
            // input therefore ends the loop only after the next line or end of input.
            while (!m_shutdown && (line = Console.ReadLine()) != null)
            {
                // Matching is exact and case-sensitive, so "Exit" or an empty line prints the
                // help.
                if (line == "bonus")
                    m_app.LaunchBonusPack();
                else if (line == "web")
                    m_app.LaunchWebPack();
                else if (line == "exit")
                    m_app.Shutdown();
                else
                    Console.WriteLine("Commands: bonus, web, exit");
            }
        }
    }
}
