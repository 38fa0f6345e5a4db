using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace LantaVo.Droid.Init
{
    /// <summary>
    /// Lets ServiceLocator.Current resolve from the Unity container: a key selects a named
    /// registration, and GetAllInstances returns every named registration of the type.
    /// </summary>
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        readonly IUnityContainer _container;

        public UnityServiceLocator(IUnityContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.ResolveAll(serviceType);
        }
    }
}
