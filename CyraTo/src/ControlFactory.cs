using System;
using System.Reflection;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// Copies of screen controls for the design mode's copy menu.
    /// </summary>
    public static class ControlFactory
    {
        /// <summary>
        /// The look a copy takes over from its source; a property the type lacks is skipped.
        /// </summary>
        private static readonly string[] _sLookProps =
        {
            "AutoSize", "Size", "BackColor", "ForeColor", "Font", "Text", "Image", "BackgroundImage", "BackgroundImageLayout",
            "BorderStyle", "TextAlign", "ImageAlign", "SizeMode", "FlatStyle", "_Title", "_Max", "_STRFORMAT", "_TEXT"
        };

        /// <summary>
        /// A new control of the source's type with its look; the caller sets name, place and tag.
        /// </summary>
        public static Control CopyControl(Control ctrlSource)
        {
            Control ctrl = (Control)Activator.CreateInstance(ctrlSource.GetType());
            foreach (string sProp in _sLookProps)
            {
                PropertyInfo pi = ctrlSource.GetType().GetProperty(sProp);
                if (pi != null && pi.CanRead && pi.CanWrite)
                {
                    pi.SetValue(ctrl, pi.GetValue(ctrlSource, null), null);
                }
            }
            return ctrl;
        }
    }
}
