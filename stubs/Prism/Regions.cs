// Stand-in for Prism 4, which no registry here serves: the region manager that modules have injected.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Manages the regions of the shell.
    /// </summary>
    public interface IRegionManager
    {
    }

    /// <summary>
    /// The region manager that the bootstrapper registers.
    /// </summary>
    public class RegionManager : IRegionManager
    {
    }
}
