// Stand-in for Telerik UI for WinForms: the span styles (StyleDefinition, StylePropertyDefinition) the console uses.
using System.Collections.Generic;

namespace Telerik.WinControls.RichTextBox.Model.Styles
{
    /// <summary>
    /// Identifies a style value.
    /// </summary>
    public class StylePropertyDefinition
    {
    }

    /// <summary>
    /// A set of style values.
    /// </summary>
    public class StyleDefinition
    {
        private readonly Dictionary<StylePropertyDefinition, object> values = new Dictionary<StylePropertyDefinition, object>();

        /// <summary>
        /// Sets a value.
        /// </summary>
        public void SetPropertyValue(StylePropertyDefinition property, object value)
        {
            this.values[property] = value;
        }

        /// <summary>
        /// Reads a value, or null when none is set.
        /// </summary>
        internal object GetPropertyValue(StylePropertyDefinition property)
        {
            object value;
            return this.values.TryGetValue(property, out value) ? value : null;
        }
    }
}
