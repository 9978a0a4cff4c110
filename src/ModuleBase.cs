using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;

namespace ForegoundIssueTest.Common.Shared
{
    /// <summary>
    /// Module Base
    /// </summary>
    /// <remarks>
    /// Each class could provide specific implementation by overriding the related abstract method.
    /// </remarks>
    public abstract class ModuleBase : IModule,  IDisposable
    {  
        #region Properties
        /// <summary>
        /// Gets/sets unity container for the module
        /// </summary>
        /// <value>
        /// The Unity IoC container.
        /// </value>
        [Dependency, SuppressMessage("ReSharper", "UnusedMember.Local"), SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
        public IUnityContainer Container { private get; set; }
        
        /// <summary>
        /// The Prism region manager
        /// </summary>
        /// <value>
        /// The Prism region manager.
        /// </value>
        [Dependency, SuppressMessage("ReSharper", "UnusedMember.Local"), SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
        public IRegionManager RegionMgr { protected get; set; }
        #endregion


        #region Methods

        /// <summary>
        /// Initialize the control's states, service resources and initial UI layout
        /// </summary>
        public void Initialize()
        {
            //register this service in container for later on resolution
            Container.RegisterInstance(GetType().Name, this);

            // The instance is registered under the concrete type name before the derived setup
            // runs, so code in OnInitialize can already resolve this module by that name.
            // Container must have been injected first, or this call throws.
            OnInitialize();
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose always delegates to the derived class; nothing here tracks whether it
            // already ran, so a second call runs OnDispose again.
            OnDispose();
        }

        /// <summary>
        /// When implemented in derived class, the control should perform necessary actions to 
        /// initialize its state, service resources and initial UI layout
        /// </summary>
        protected abstract void OnInitialize();

        /// <summary>
        /// When implemented in derived class, the control should perform necessary actions to 
        /// pre-process before the instance is destroyed. e.g. free the memory, release or 
        /// reset unmanaged resources.
        /// </summary>
        protected abstract void OnDispose();

        /// <summary>
        /// Resolves an instance of the requested type with the given name.
        /// </summary>
        /// <typeparam name="T">The type which to resolve.</typeparam>
        /// <param name="key">The name the type was registered with; null or empty for the default registration.</param>
        /// <returns>The resolved instance of type <typeparamref name="T"/>.</returns>
        protected T Resolve<T>(string key = null)
        {
            // A null or empty key falls back to the default, unnamed registration; any other key
            // must match the name used when the type was registered.
            return !string.IsNullOrEmpty(key) ? (T)Container.Resolve(typeof(T), key) : (T)Container.Resolve(typeof(T));
        }
        #endregion
    }
}
