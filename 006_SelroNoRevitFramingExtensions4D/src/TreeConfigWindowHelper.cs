/*
 * Loads XAML resource dictionaries from this add-in's assembly and merges them into a tree
 * configuration window, so its tabs and headers can find their templates. SetTemplateDictionaries
 * adds the combo box, header and feature tab dictionaries. SetTrussNumberingTemplateDictionaries
 * adds only the truss member mark tab templates, so a window that needs both sets needs both
 * calls. Each call builds new dictionaries and appends them, so calling a method twice on one
 * window merges duplicates.
 */
using SelroNo.CommonControls.UI.TreeConfiguration;
using System;
using System.Windows;

#nullable enable

namespace SelroNo.Revit.FramingExtensions4D
{
    public static class TreeConfigWindowHelper
    {
        public static void SetTemplateDictionaries(TreeConfigMainWindow window)
        {
            // WPF loads a resource dictionary when its Source is set, so a XAML file that has been
            // renamed or moved makes this line throw, instead of failing later at binding. The
            // pack path names the assembly the file is read from.
            ResourceDictionary dictionaryTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary menuheaderTemplates = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };

            ResourceDictionary SmartAssemblyTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary SmartAssemblyConfigTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary PartDimensioningConfigTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary CustomFramingJoinTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary HipValleyConfigCustomJoinTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary JoinWireframeTemplates = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary MarkingConfigTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary NumberingConfigTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary TrussMemberMarkTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };


            //Add Templates
            window.Resources.MergedDictionaries.Add(dictionaryTemplate);
            window.Resources.MergedDictionaries.Add(menuheaderTemplates);

            // The feature tab dictionaries are added after the combo box and header files, so any
            // key they share with those files resolves to the feature version.
            window.Resources.MergedDictionaries.Add(SmartAssemblyTemplate);
            window.Resources.MergedDictionaries.Add(SmartAssemblyConfigTemplate);
            window.Resources.MergedDictionaries.Add(PartDimensioningConfigTemplate);
            window.Resources.MergedDictionaries.Add(CustomFramingJoinTemplate);
            window.Resources.MergedDictionaries.Add(HipValleyConfigCustomJoinTemplate);
            window.Resources.MergedDictionaries.Add(JoinWireframeTemplates);
            window.Resources.MergedDictionaries.Add(MarkingConfigTemplate);
            window.Resources.MergedDictionaries.Add(NumberingConfigTemplate);
        }

        public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
        {
            // Adds the truss member mark tab templates on their own, without the combo box or
            // header dictionaries that SetTemplateDictionaries merges. Keys defined only in those
            // files are therefore not found through this call.
            ResourceDictionary TrussMemberMarkTemplate = new ResourceDictionary()
            { Source = new Uri("pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };

            //Add Templates
            window.Resources.MergedDictionaries.Add(TrussMemberMarkTemplate);
        }
    }
}
