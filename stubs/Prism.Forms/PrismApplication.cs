// Stand-in for Prism's PrismApplication: builds the container, lets the platform and the app register types, then runs OnInitialized.
using System;
using System.Collections.Generic;
using Prism.Ioc;
using Xamarin.Forms;

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    public abstract class PrismApplication : Application
    {
        protected PrismApplication(IPlatformInitializer platformInitializer = null)
        {
            var container = new ContainerRegistry();
            platformInitializer?.RegisterTypes(container);
            RegisterTypes(container);
            OnInitialized();
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}

namespace Prism.Ioc
{
    /// <summary>What the platform and the app register before the first page.</summary>
    public interface IContainerRegistry
    {
    }

    sealed class ContainerRegistry : IContainerRegistry
    {
    }
}
