/*
 * Builds one resource dictionary from three XAML dictionaries in the ForegoundIssueTest.Skins
 * assembly and installs it as the application's only merged dictionary.
 * LoadSkinFromConfigurationData builds that dictionary and hands it to LoadSkin; every call reads
 * Application.Current, so it must run after the WPF application object exists.
 */
using System;
using System.Windows;

namespace ForegoundIssueTest.Common.Shared
{
    // the skin manager is used to manage the skin at runtime.
    // all the skin resource dictionaries could be loaded at startup and dynamically replaced by each other.
    public class SkinManager
    {
        public void LoadSkinFromConfigurationData()
        {
            // build the default skin
            var skin = GetMergedResourceDictionary();

            LoadSkin(skin);
        }

        public void LoadSkin(ResourceDictionary skin)
        {
            if (skin != null)
            {
                // Clearing first replaces any earlier skin instead of stacking it; a null skin
                // leaves current resources untouched.
                Application.Current.Resources.MergedDictionaries.Clear();
                Application.Current.Resources.MergedDictionaries.Add(skin);
            }
        }
        public ResourceDictionary GetMergedResourceDictionary()
        {
            var skin = new ResourceDictionary();

            var rdControl = new Uri("/ForegoundIssueTest.Skins;component/Default/ItemsControls.xaml",
                UriKind.RelativeOrAbsolute);
            var rdShell = new Uri("/ForegoundIssueTest.Skins;component/Default/ShellStyles.xaml",
                UriKind.RelativeOrAbsolute);
            var rdStatusBar = new Uri("/ForegoundIssueTest.Skins;component/Default/StatusBarStyles.xaml",
                UriKind.RelativeOrAbsolute);

            // A root that is not a ResourceDictionary becomes null and is skipped below.
            var rd1 = Application.LoadComponent(rdControl) as ResourceDictionary;
            var rd2 = Application.LoadComponent(rdShell) as ResourceDictionary;
            var rd3 = Application.LoadComponent(rdStatusBar) as ResourceDictionary;

            // Order matters: for duplicate keys, later merged dictionaries win, so status bar
            // styles override shell styles, which override controls.
            if (rd1 != null)
            {
                skin.MergedDictionaries.Add(rd1);
            }
            if (rd2 != null)
            {
                skin.MergedDictionaries.Add(rd2);
            }
            if (rd3 != null)
            {
                skin.MergedDictionaries.Add(rd3);
            }
            return skin;
        }
        
    }
}
