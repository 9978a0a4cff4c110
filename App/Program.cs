using System;
using System.Windows;
using ForegoundIssueTest.Common.Shared;
using Unity;

namespace ForegoundIssueTest
{
    /// <summary>
    /// The program's start: the application, its skin, the container and the bootstrapper.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Loads the default skin, runs the bootstrapper, then shows its shell until the application exits.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            new SkinManager().LoadSkinFromConfigurationData();

            // Disposing the container when the application exits disposes the modules registered in it.
            using (var container = new UnityContainer())
            {
                var bootstrapper = new Bootstrapper(container, () => new Window { Title = "ForegoundIssueTest" });
                bootstrapper.Run();
                app.Run((Window)bootstrapper.ShellView);
            }
        }
    }
}
