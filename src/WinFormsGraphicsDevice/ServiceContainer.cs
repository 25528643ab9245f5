/*
 * Keeps one service object per type, registered by generic type and looked up by Type, with null
 * returned for unregistered types.
 */
using System;
using System.Collections.Generic;

namespace WinFormsGraphicsDevice
{
    /// <summary>
    /// Helper class containing an indexed collection of services.
    /// </summary>
    public class ServiceContainer : IServiceProvider
    {
        public void AddService<T>(T service)
        {
            // The key is the compile-time T, not the object's runtime type, and registering the
            // same T twice throws.
            services.Add(typeof(T), service);
        }

        public object GetService(Type serviceType)
        {
            object service;

            // When the type is missing, service becomes null instead of throwing.
            services.TryGetValue(serviceType, out service);

            return service;
        }

        Dictionary<Type, object> services = new Dictionary<Type, object>();
    }
}
