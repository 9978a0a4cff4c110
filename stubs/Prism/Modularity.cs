// Stand-in for Prism 4, which no registry here serves: modules and the catalog that lists them.
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A module that the bootstrapper initializes.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Initializes the module.
        /// </summary>
        void Initialize();
    }

    /// <summary>
    /// When a module is initialized.
    /// </summary>
    public enum InitializationMode
    {
        /// <summary>At startup.</summary>
        WhenAvailable
    }

    /// <summary>
    /// Describes a module: its type, where its assembly lies and when it is initialized.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The module's name; nothing here reads it</param>
        /// <param name="type">The module's assembly-qualified type name</param>
        public ModuleInfo(string name, string type)
        {
            ModuleType = type;
        }

        /// <summary>
        /// Gets the module's assembly-qualified type name
        /// </summary>
        public string ModuleType { get; private set; }

        /// <summary>
        /// Gets/sets the file URI of the module's assembly
        /// </summary>
        public string Ref { get; set; }

        /// <summary>
        /// Gets/sets when the module is initialized
        /// </summary>
        public InitializationMode InitializationMode { get; set; }
    }

    /// <summary>
    /// The modules of the application.
    /// </summary>
    public interface IModuleCatalog
    {
        /// <summary>
        /// Gets the modules in the catalog
        /// </summary>
        IEnumerable<ModuleInfo> Modules { get; }
    }

    /// <summary>
    /// A catalog that holds the modules added to it.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        /// <summary>
        /// Gets the modules in the catalog
        /// </summary>
        public IEnumerable<ModuleInfo> Modules
        {
            get { return modules; }
        }

        /// <summary>
        /// Adds a module to the catalog
        /// </summary>
        /// <param name="moduleInfo">The module to add</param>
        public void AddModule(ModuleInfo moduleInfo)
        {
            modules.Add(moduleInfo);
        }
    }
}
