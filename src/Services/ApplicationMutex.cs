namespace IXVEVO.App.SWChooser.Services
{
    using System.Threading;
    using IXVEVO.App.SWChooser.Interfaces;
    using IXVEVO.CommonTools.CSI;

    /// <summary>
    /// Lets only one instance of the app run: a second one hands the mutex back and exits.
    /// </summary>
    public class ApplicationMutex : IApplicationMutex
    {
        public delegate void CreatedMutex(Mutex mutex, bool createdNew);

        private const string MutexName = "IXVEVO.App.SWChooser.ApplicationMutex";

        /// <summary>
        /// The mutex created new by the first instance, kept for the life of the process.
        /// </summary>
        private static Mutex m_ownedMutex;

        private IMutexFactory m_mutexFactory;
        private IApplicationMutexExitBehavior m_exitBehavior;

        public ApplicationMutex()
            : this(new MutexFactory(), new ApplicationMutexExitBehavior())
        {
        }

        public ApplicationMutex(IMutexFactory mutexFactory, IApplicationMutexExitBehavior exitBehavior)
        {
            m_mutexFactory = mutexFactory;
            m_exitBehavior = exitBehavior;
        }

        public void TestAndExit(ILogger logger)
        {
            m_mutexFactory.CreateMutex(true, MutexName, (mutex, createdNew) =>
            {
                if (createdNew)
                {
                    m_ownedMutex = mutex;
                    return;
                }

                if (logger != null) logger.LogInfo("ApplicationMutex - another instance is running, exiting");
                m_mutexFactory.ReleaseMutex(mutex);
                m_exitBehavior.Exit();
            });
        }
    }
}
