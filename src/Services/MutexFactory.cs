/*
 * Creates named mutexes and passes each one, together with its createdNew flag, to a callback
 * instead of returning it.
 */
namespace IXVEVO.App.SWChooser.Services
{
    using System.Threading;
    using IXVEVO.App.SWChooser.Interfaces;

    /// <summary>
    /// Creates named mutexes and closes them.
    /// </summary>
    public class MutexFactory : IMutexFactory
    {
        public void CreateMutex(
            bool initiallyOwned,
            string name,
            ApplicationMutex.CreatedMutex callback)
        {
            bool createdNew;
            // If the name already exists, createdNew is false and initiallyOwned gives no
            // ownership.
            Mutex created = new Mutex(initiallyOwned, name, out createdNew);
            callback(created, createdNew);
        }

        public void ReleaseMutex(
            Mutex mutex)
        {
            // Close only disposes this handle; the named mutex lasts while other handles hold it.
            mutex.Close();
        }
    }
}
