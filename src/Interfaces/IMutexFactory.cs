/*
 * Creates a named mutex and hands it back through a callback instead of a return value;
 * ReleaseMutex takes that mutex back.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using System.Threading;
    using IXVEVO.App.SWChooser.Services;

    public interface IMutexFactory
    {
        void CreateMutex(
            bool initiallyOwned,
            string name,
            ApplicationMutex.CreatedMutex callback);

        void ReleaseMutex(
            Mutex mutex);
    }
}
