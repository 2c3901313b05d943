/*
 * Builds one instance of each listed type and makes one TelemetryEvent.Create call, discarding
 * every result, so the only effects are loading those types and running their constructors and
 * static initializers.
 */
using EltaVio.Wpf.Extensions;
using EltaVio.Wpf.Styles;
using EltaVio.Wpf.Controls;
using EltaVio.Wpf.Common;
using Ac.WpfControls;
using EltaVio.TreeListViewControl.TreeListViewCustom;
using EltaVio.HelpWindow.ToolTipModlessWindow;
using EltaVio.Microsoft.Xaml.Behaviors.Media;
using EltaVio.DataAnalytics;

namespace EltaVio.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // The namespace prefixes keep the two WpfStylesPreload types from the imported
            // namespaces apart.
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new IntegerUpDown();
            new TextChangedBehavior();
            new HelpItem();
            new PlaySoundAction();
            TelemetryEvent.Create("dummy","dummy",1);
        }
    }
}
