/*
 * Holds the app-wide Autofac container, which Init builds from CommonModule and then the given
 * module; Container stays null until Init runs.
 */
using Autofac;
using Autofac.Core;

namespace JalvoFen.IOC
{
    public static class IOCManager
    {
        public static IContainer Container { get; set; }

        public static void Init(Autofac.Core.IModule externalModule)
        {
            var builder = new ContainerBuilder();

            builder.RegisterModule<CommonModule>();
            builder.RegisterModule(externalModule);
            Container = builder.Build();
        }
    }
}
