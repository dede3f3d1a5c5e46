/*
 * Pulls several WPF control, style and behavior libraries into the process by constructing
 * throwaway instances of types they define; no instance is kept, so only the loading side effect
 * matters.
 */
using System.Windows.Resources;

namespace SelroNo.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // use the types somehow to ensure that the assemblies are loaded
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new HelpWindow.ToolTipModlessWindow.HelpItem();
            // Creating a PlaySoundAction loads the Microsoft.Xaml.Behaviors assembly.
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        }
    }
}
