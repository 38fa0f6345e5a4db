/*
 * Registers types with a Unity container using ContainerControlledLifetimeManager, so each
 * container resolves one shared instance per registration.
 */
using Unity;
using Unity.Lifetime;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UnityContainerExtensions
    {
        public static void RegisterSingletonType<TFrom, TTo>(this UnityContainer container) where TTo : TFrom
        {
            container.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
        }

        public static void RegisterSingletonType<T>(this UnityContainer container)
        {
            // Registers the concrete type itself.
            container.RegisterType<T>(new ContainerControlledLifetimeManager());
        }
    }
}
