/*
 * Passes registrations and resolutions straight to the wrapped Unity container, so the rest of the
 * app depends only on IDIContainer. RegisterInstance hands out the same object on every resolve.
 * RegisterType has Unity build a new instance of the mapped type each time.
 */
namespace IXVEVO.App.SWChooser.Startup
{
    using System;
    using IXVEVO.CommonTools.CSI;
    using Unity;

    /// <summary>
    /// Adapts a Unity container to IDIContainer.
    /// </summary>
    public class UnityDIContainer : IDIContainer
    {
        private IUnityContainer m_container;

        public UnityDIContainer(IUnityContainer container)
        {
            m_container = container;
        }

        public void RegisterInstance(Type type, object instance)
        {
            m_container.RegisterInstance(type, instance);
        }

        public void RegisterType(Type from, Type to)
        {
            m_container.RegisterType(from, to);
        }

        public T Resolve<T>()
        {
            return m_container.Resolve<T>();
        }
    }
}
