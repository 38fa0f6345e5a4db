/*
 * Unity helpers that register a type mapping or a concrete type with a container-controlled
 * lifetime, so each registration resolves to one shared instance.
 */
using Unity;
using Unity.Lifetime;

namespace LantaVo.Droid.Utils
{
    public static class UnityContainerExtensions
    {
        public static void RegisterSingletonType<TFrom, TTo>(this UnityContainer container) where TTo : TFrom
        {
            container.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
        }

        public static void RegisterSingletonType<T>(this UnityContainer container)
        {
            container.RegisterType<T>(new ContainerControlledLifetimeManager());
        }
    }
}
