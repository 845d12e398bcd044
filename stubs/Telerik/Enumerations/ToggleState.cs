// Stand-in for Telerik UI for WinForms: the enumerations the console uses.
namespace Telerik.WinControls.Enumerations
{
    /// <summary>
    /// The state of a check box, radio button or checkable menu item.
    /// </summary>
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }

    /// <summary>
    /// How a form's icon is scaled.
    /// </summary>
    public enum ImageScaling
    {
        None
    }
}
