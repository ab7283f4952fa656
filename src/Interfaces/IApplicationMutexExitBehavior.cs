/*
 * Wraps one exit action behind a parameterless Exit call.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    public interface IApplicationMutexExitBehavior
    {
        void Exit();
    }
}
