// Stand-in for the outside WPF behaviours library (not served by NuGet here): the one type the
// program creates, so that creating it loads this assembly as the real one would be loaded.
using System.Windows;

namespace Microsoft.Xaml.Behaviors.Media
{
    /// <summary>An action that plays a sound; the program only creates one.</summary>
    public class PlaySoundAction : DependencyObject
    {
    }
}
