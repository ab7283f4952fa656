/*
 * Ends the process with exit code 0; ApplicationMutex calls it when another instance already holds
 * the mutex.
 */
namespace IXVEVO.App.SWChooser.Services
{
    using System;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Ends the process.
    /// </summary>
    public class ApplicationMutexExitBehavior : IApplicationMutexExitBehavior
    {
        public void Exit()
        {
            Environment.Exit(0);
        }
    }
}
