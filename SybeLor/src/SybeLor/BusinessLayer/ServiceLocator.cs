/*
 * Keeps one process-wide registry that maps contract types to service instances created on first
 * use. Add registers an implementation type, which is built on the first Resolve for its contract
 * and reused after that. Resolving an unregistered contract throws.
 */
using System;
using System.Collections.Generic;

namespace SybeLor.BusinessLayer
{
    public sealed class ServiceLocator
    {
        private static readonly Lazy<ServiceLocator> instance = new Lazy<ServiceLocator>(() => new ServiceLocator());
        private readonly Dictionary<Type, Lazy<object>> registeredServices = new Dictionary<Type, Lazy<object>>();

        public ServiceLocator()
        {
        }

        public static ServiceLocator Instance
        {
            get { return instance.Value; }
        }

        public void Add<TContract, TService>() where TService : new()
        {
            // Registering the same contract again replaces its entry, so the next Resolve builds a
            // new instance.
            this.registeredServices[typeof(TContract)] = new Lazy<object>(() => System.Activator.CreateInstance(typeof(TService)));
        }

        public T Resolve<T>()
        {
            Lazy<object> service;

            if (this.registeredServices.TryGetValue(typeof(T), out service))
            {
                return (T)service.Value;
            }

            throw new Exception("No service found for " + typeof(T).Name);
        }
    }
}
