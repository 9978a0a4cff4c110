/*
 * Resolves modules from a Unity container set up like the bootstrapper's. It checks three things:
 * that Initialize registers a module under its type name before OnInitialize runs, that Dispose
 * calls OnDispose once, and that Resolve falls back to the default registration for a null or
 * empty key.
 */
using System;
using ForegoundIssueTest.Common.Shared;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Xunit;

namespace ForegoundIssueTest.Tests
{
    public class ModuleTests
    {
        /// <summary>
        /// Exposes ModuleBase's hooks and its protected Resolve to the tests.
        /// </summary>
        private class ProbeModule : ModuleBase
        {
            public ModuleBase ResolvedInOnInitialize;
            public int Disposals;

            protected override void OnInitialize()
            {
                ResolvedInOnInitialize = Resolve<ModuleBase>(GetType().Name);
            }

            protected override void OnDispose()
            {
                Disposals++;
            }

            public string ResolveString(string key)
            {
                return Resolve<string>(key);
            }
        }

        /// <summary>
        /// Registers a RegionManager, as the bootstrapper does before it resolves any module.
        /// </summary>
        private static IUnityContainer CreateContainer()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IRegionManager>(new RegionManager());
            return container;
        }

        [Fact]
        public void CatalogModuleInitializesAndRegistersUnderItsName()
        {
            var container = CreateContainer();
            // throwOnError makes a missing module assembly fail here instead of returning null.
            var type = Type.GetType("ForegoundIssueTest.TactileControl.TactileControlModule, ForegoundIssueTest.TactileControl, Version=1.0.0.0", true);

            var module = (IModule)container.Resolve(type);
            module.Initialize();

            Assert.Same(module, container.Resolve<ModuleBase>("TactileControlModule"));
        }

        [Fact]
        public void OnInitializeRunsAfterRegistrationAndDisposeRunsOnDispose()
        {
            var module = CreateContainer().Resolve<ProbeModule>();

            module.Initialize();
            module.Dispose();

            // OnInitialize sets this by resolving the module's own type name, so it matches only
            // if registration came first.
            Assert.Same(module, module.ResolvedInOnInitialize);
            Assert.Equal(1, module.Disposals);
        }

        [Fact]
        public void ResolveTakesTheNamedRegistrationOrTheDefaultOne()
        {
            var container = CreateContainer();
            container.RegisterInstance("default");
            container.RegisterInstance("key", "named");
            var module = container.Resolve<ProbeModule>();

            Assert.Equal("named", module.ResolveString("key"));
            // Null and empty keys are both expected to reach the unnamed registration.
            Assert.Equal("default", module.ResolveString(null));
            Assert.Equal("default", module.ResolveString(""));
        }
    }
}
