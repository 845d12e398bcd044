/*
 * Hides a page's tab buttons in a strip-style RadPageView by finding the tab item that belongs to
 * the page and collapsing its buttons panel.
 */
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    static public class RadPageViewExt
    {
        static public void HideCloseButton(this RadPageView pageView, RadPageViewPage page)
        {
            // Requires the view's content area to be owned by a strip element; pages without a
            // matching item are ignored.
            RadPageViewItem pageViewItem = (((RadPageViewContentAreaElement)pageView.ViewElement.ContentArea).Owner as RadPageViewStripElement).Items.FirstOrDefault(item => item.Page == page);

            if (pageViewItem != null)
            {
                pageViewItem.ButtonsPanel.SetValue(RadElement.VisibilityProperty, ElementVisibility.Collapsed);
                // Overriding the default value as well keeps the panel collapsed even when its
                // local value is cleared.
                pageViewItem.ButtonsPanel.SetDefaultValueOverride(RadElement.VisibilityProperty, ElementVisibility.Collapsed);
            }
        }
    }
}
