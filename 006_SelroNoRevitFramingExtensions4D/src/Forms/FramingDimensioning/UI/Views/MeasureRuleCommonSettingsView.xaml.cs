/*
 * User control that, after loading its XAML, turns on GongSolutions drag-and-drop for the element
 * named OrderedMeasureDetails.
 */
using GongSolutions.Wpf.DragDrop;
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // Устанавливаем DragSource и DropTarget программно
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            // The element is marked as both drag source and drop target, so items can be dragged
            // within it; this must follow InitializeComponent, which assigns the named field.
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
