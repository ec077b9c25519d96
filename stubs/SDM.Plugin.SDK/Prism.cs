// Stand-in for Prism (Prism.Ioc, Prism.Modularity), which the package registry does not serve.
// Only the members that the plug-in and the example host call; the container hands the work on
// to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
    }

    public interface IContainerProvider
    {
        object Resolve(Type type);
    }

    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }

    public static class ContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));
    }

    /// <summary>
    /// Collects registrations in a ServiceCollection and builds its service provider on the first
    /// Resolve; register everything before resolving.
    /// </summary>
    public sealed class ServiceProviderContainerExtension : IContainerExtension
    {
        private IServiceProvider? _provider;

        public IServiceCollection Services { get; } = new ServiceCollection();

        public object Resolve(Type type) => (_provider ??= Services.BuildServiceProvider()).GetRequiredService(type);
    }
}

namespace Prism.Modularity
{
    using Prism.Ioc;

    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }
}
