/*
 * Registers types into a container; startup runs every initializer in list order.
 */
namespace IXVEVO.App.SWChooser.Interfaces
{
    using IXVEVO.CommonTools.CSI;

    public interface IDIContainerInitializer
    {
        void Initialize(IDIContainer container);
    }
}
