/*
 * Opens the compiled WPF resources of the ForegoundIssueTest.Skins assembly and checks that the
 * default skin's three dictionaries are present as BAML entries.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace ForegoundIssueTest.Tests
{
    public class SkinTests
    {
        [Fact]
        public void SkinsAssemblyHoldsTheDictionariesThatSkinManagerLoads()
        {
            var assembly = Assembly.Load("ForegoundIssueTest.Skins");
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("ForegoundIssueTest.Skins.g.resources")))
            {
                // Entry keys are resource paths within the assembly, so a dropped XAML file fails
                // its Contains check below.
                var keys = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();

                Assert.Contains("default/itemscontrols.baml", keys);
                Assert.Contains("default/shellstyles.baml", keys);
                Assert.Contains("default/statusbarstyles.baml", keys);
            }
        }
    }
}
