using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.UnityExtensions;
using Unity;

namespace ForegoundIssueTest.Common.Shared
{
    /// <summary>
    /// We need to derive a customized Bootstrapper class from the Prism's 
    /// <see cref="UnityBootstrapper"/> for the extra two tasks:
    /// 1) Provide the Shell UI through a function delegate passed in the constructor
    /// 2) Use the container passed in the constructor as the IoC container
    /// </summary>
    public class Bootstrapper : UnityBootstrapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">An unity container as the IoC container for this Prism 
        /// Bootstrap core framework</param>
        /// <param name="getShellViewFunc">A function delegate to get the instance of the Shell</param>
        public Bootstrapper(IUnityContainer container, Func<FrameworkElement> getShellViewFunc)
        {
            IoCContainer = container;
            GetShellViewFunc = getShellViewFunc;
        }

        #region Properties 

        /// <summary>
        /// Gets the Shell view
        /// </summary>
        public FrameworkElement ShellView { get; private set; }

        private IUnityContainer IoCContainer { get; set; }

        private Func<FrameworkElement> GetShellViewFunc { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Virtualized method of <see cref="Bootstrapper"/>.
        /// </summary>
        /// <returns>
        /// An shell object
        /// </returns>
        protected override DependencyObject CreateShell()
        {
            // A missing delegate yields no shell, and a non-window element is kept in ShellView
            // but not returned to Prism.
            ShellView = GetShellViewFunc == null ? null : GetShellViewFunc();

            var window = ShellView as Window;
            if (window != null)
            {
                // The window is kept hidden here so the caller decides when to show it, after
                // modules have loaded.
                window.Hide();
            }
            return window;
        }

        /// <summary>
        /// Overrided parent's method to wire it to container that passed in the bootstrapper constructor
        /// </summary>
        /// <returns>An unity container</returns>
        protected override IUnityContainer CreateContainer()
        {
            // Prism's base class reads the Container property, so it must point at the supplied
            // container as well as being returned.
            Container = IoCContainer;

            return IoCContainer;
        }

        /// <summary>
        /// Creates the <see cref="IModuleCatalog"/> used by Prism Application
        /// </summary>
        /// <returns>An instance of ModuleCatalog</returns>
        [SuppressMessage("ReSharper", "ExceptionNotDocumented"), SuppressMessage("ReSharper", "ExceptionNotDocumentedOptional")]
        protected override IModuleCatalog CreateModuleCatalog()
        {
            var modCatalog = new ModuleCatalog();

            // The type string must match the module class, assembly name and version exactly, or
            // loading fails at startup.
            var modInfo = new ModuleInfo("TactileControlModule",
                        "ForegoundIssueTest.TactileControl.TactileControlModule, ForegoundIssueTest.TactileControl, Version=1.0.0.0");
            // The module is located by an absolute file URI in the application's base directory,
            // so the assembly must be deployed beside the executable.
            modInfo.Ref = new Uri(AppDomain.CurrentDomain.BaseDirectory + "ForegoundIssueTest.TactileControl.dll").AbsoluteUri;
            // WhenAvailable makes Prism load and initialize the module during startup instead of
            // waiting for an explicit request.
            modInfo.InitializationMode = InitializationMode.WhenAvailable;
            modCatalog.AddModule(modInfo);


            return modCatalog;
        }
        #endregion
    }
}
