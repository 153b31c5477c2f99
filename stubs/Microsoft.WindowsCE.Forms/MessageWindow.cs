// Stand-in for the .NET Compact Framework's Microsoft.WindowsCE.Forms.MessageWindow and Message,
// which .NET on Linux does not have: only the members NSysSvcApi calls, plus the static
// SendMessage, through which a message reaches the window whose Hwnd it names, as the OS
// delivers it on the terminal.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsCE.Forms
{
    /// <summary>
    /// A window message: the window it is for, its code and its two parameters.
    /// </summary>
    public struct Message
    {
        public IntPtr HWnd { get; set; }
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
    }

    /// <summary>
    /// A hidden window that receives the messages sent to its handle.
    /// </summary>
    public class MessageWindow
    {
        private static readonly Dictionary<IntPtr, MessageWindow> m_Windows = new Dictionary<IntPtr, MessageWindow>();
        private static int m_nLastHwnd;

        /// <summary>
        /// Creates the window with a handle of its own.
        /// </summary>
        public MessageWindow()
        {
            lock (m_Windows)
            {
                Hwnd = new IntPtr(++m_nLastHwnd);
                m_Windows.Add(Hwnd, this);
            }
        }

        /// <summary>
        /// The window's handle, unique to each window.
        /// </summary>
        public IntPtr Hwnd { get; }

        /// <summary>
        /// Receives each message sent to this window; the base does nothing with it.
        /// </summary>
        protected virtual void WndProc(ref Message m)
        {
        }

        /// <summary>
        /// Destroys the window: no message reaches it afterwards.
        /// </summary>
        public void Dispose()
        {
            lock (m_Windows)
            {
                m_Windows.Remove(Hwnd);
            }
        }

        /// <summary>
        /// Delivers the message to the window whose Hwnd is m.HWnd; does nothing when there is none.
        /// </summary>
        public static void SendMessage(ref Message m)
        {
            MessageWindow Window;
            lock (m_Windows)
            {
                m_Windows.TryGetValue(m.HWnd, out Window);
            }
            if (Window != null)
                Window.WndProc(ref m);
        }
    }
}
