using System;
using System.Windows.Forms;

namespace CyraTo
{
    /// <summary>
    /// Raises KeyDown for key presses anywhere in the application, before the focused control
    /// sees them. A handler that sets SuppressKeyPress (or Handled) keeps the key from the control.
    /// </summary>
    public static class KeyHookManager
    {
        private static KeyEventHandler m_KeyDown;
        private static KeyFilter m_Filter;

        public static event KeyEventHandler KeyDown
        {
            add
            {
                // The filter joins the message loop with the first subscriber.
                if (m_Filter == null)
                {
                    m_Filter = new KeyFilter();
                    Application.AddMessageFilter(m_Filter);
                }
                m_KeyDown += value;
            }
            remove
            {
                m_KeyDown -= value;
            }
        }

        private class KeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x0100;
            private const int WM_SYSKEYDOWN = 0x0104;

            public bool PreFilterMessage(ref Message m)
            {
                if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || m_KeyDown == null)
                {
                    return false;
                }
                KeyEventArgs e = new KeyEventArgs((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys);
                m_KeyDown(null, e);
                return e.SuppressKeyPress || e.Handled;
            }
        }
    }
}
