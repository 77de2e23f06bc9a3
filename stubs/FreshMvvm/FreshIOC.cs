// Stand-in for FreshMvvm's FreshIOC: the static entry point over the one FreshTinyIoCContainer.
using System;
using FreshTinyIoC;

namespace FreshMvvm
{
    public interface IFreshIOC
    {
        FreshTinyIoCContainer.RegisterOptions Register<RegisterType>(RegisterType instance) where RegisterType : class;
        FreshTinyIoCContainer.RegisterOptions Register<RegisterType, RegisterImplementation>() where RegisterType : class where RegisterImplementation : class, RegisterType;
        ResolveType Resolve<ResolveType>() where ResolveType : class;
    }

    public static class FreshIOC
    {
        public static IFreshIOC Container { get; } = new BuiltIn();

        private sealed class BuiltIn : IFreshIOC
        {
            public FreshTinyIoCContainer.RegisterOptions Register<RegisterType>(RegisterType instance) where RegisterType : class
                => FreshTinyIoCContainer.Current.Register(instance);

            public FreshTinyIoCContainer.RegisterOptions Register<RegisterType, RegisterImplementation>() where RegisterType : class where RegisterImplementation : class, RegisterType
                => FreshTinyIoCContainer.Current.Register<RegisterType, RegisterImplementation>();

            public ResolveType Resolve<ResolveType>() where ResolveType : class
                => FreshTinyIoCContainer.Current.Resolve<ResolveType>();
        }
    }
}
