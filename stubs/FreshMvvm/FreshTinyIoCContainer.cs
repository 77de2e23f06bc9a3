// Stand-in for FreshMvvm's FreshTinyIoCContainer: a small working container (register, resolve, constructor injection).
using System;
using System.Collections.Generic;
using System.Linq;

namespace FreshTinyIoC
{
    public sealed class FreshTinyIoCContainer
    {
        public static FreshTinyIoCContainer Current { get; } = new FreshTinyIoCContainer();

        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        public RegisterOptions Register<RegisterType>(RegisterType instance) where RegisterType : class
        {
            return Add(typeof(RegisterType), new Registration { Instance = instance });
        }

        /// <summary>Registers an implementation built on first resolve and kept.</summary>
        public RegisterOptions Register<RegisterType, RegisterImplementation>() where RegisterType : class where RegisterImplementation : class, RegisterType
        {
            return Add(typeof(RegisterType), new Registration { Implementation = typeof(RegisterImplementation) });
        }

        public ResolveType Resolve<ResolveType>() where ResolveType : class
        {
            return (ResolveType)Resolve(typeof(ResolveType));
        }

        public object Resolve(Type type)
        {
            Registration registration;
            lock (_registrations) _registrations.TryGetValue(type, out registration);
            if (registration == null)
            {
                if (type.IsInterface || type.IsAbstract)
                    throw new InvalidOperationException($"Unable to resolve type: {type.FullName}");
                return Construct(type);
            }

            lock (registration)
            {
                if (registration.Instance != null)
                    return registration.Instance;
                return registration.Instance = Construct(registration.Implementation);
            }
        }

        private RegisterOptions Add(Type type, Registration registration)
        {
            lock (_registrations) _registrations[type] = registration;
            return new RegisterOptions();
        }

        // The greediest public constructor whose parameters can all be resolved.
        private object Construct(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                if (!parameters.All(p => CanResolve(p.ParameterType)))
                    continue;
                return ctor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
            }
            throw new InvalidOperationException($"Unable to resolve type: {type.FullName}");
        }

        private bool CanResolve(Type type)
        {
            lock (_registrations)
                if (_registrations.ContainsKey(type))
                    return true;
            return !type.IsInterface && !type.IsAbstract && !type.IsValueType && type != typeof(string);
        }

        internal sealed class Registration
        {
            public object Instance;
            public Type Implementation;
        }

        /// <summary>What Register answers (the callers set no options on it).</summary>
        public sealed class RegisterOptions
        {
        }
    }
}
