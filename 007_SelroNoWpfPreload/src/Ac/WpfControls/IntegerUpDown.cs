namespace Ac.WpfControls
{
    /// <summary>
    /// An integer input with up and down buttons; the preloader creates one to load its library.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
