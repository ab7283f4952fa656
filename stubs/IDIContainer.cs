// Stand-in for the maker's library IXVEVO.CommonTools.CSI: only the members this project calls.
namespace IXVEVO.CommonTools.CSI
{
    using System;

    /// <summary>
    /// A dependency injection container, kept apart from any one container library.
    /// </summary>
    public interface IDIContainer
    {
        void RegisterInstance(Type type, object instance);

        void RegisterType(Type from, Type to);

        T Resolve<T>();
    }
}
