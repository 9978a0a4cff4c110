// Stand-in for Prism 4, which no registry here serves: the start-up sequence on a Unity container.
using System;
using System.Reflection;
using System.Windows;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    /// <summary>
    /// Starts an application: catalog, container, region manager, shell, then the modules.
    /// </summary>
    public abstract class UnityBootstrapper
    {
        /// <summary>
        /// Gets/sets the container in use
        /// </summary>
        protected IUnityContainer Container { get; set; }

        /// <summary>
        /// Runs the start-up sequence.
        /// </summary>
        public void Run()
        {
            var catalog = CreateModuleCatalog();
            Container = CreateContainer();
            Container.RegisterInstance<IRegionManager>(new RegionManager());
            CreateShell();

            foreach (var module in catalog.Modules)
            {
                var type = Type.GetType(module.ModuleType, name => Assembly.LoadFrom(new Uri(module.Ref).LocalPath), null, true);
                ((IModule)Container.Resolve(type)).Initialize();
            }
        }

        /// <summary>
        /// Creates the shell
        /// </summary>
        /// <returns>The shell, or null</returns>
        protected abstract DependencyObject CreateShell();

        /// <summary>
        /// Creates the container
        /// </summary>
        /// <returns>A new unity container</returns>
        protected virtual IUnityContainer CreateContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// Creates the module catalog
        /// </summary>
        /// <returns>An empty catalog</returns>
        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }
    }
}
