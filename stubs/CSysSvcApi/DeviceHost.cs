// Host side of the CSysSvcApi stand-in, for the tests and the example: hands the device the
// function that delivers its window messages, as the OS does on the terminal, through
// MessageWindow.SendMessage, and presses keys on it.
using System;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;

namespace CSysSvcApiStandIn
{
    /// <summary>
    /// Connects the device stand-in to the message windows of this process.
    /// </summary>
    public static class DeviceHost
    {
        private delegate void SendMessageProc(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam);

        // Kept referenced for as long as the device may call it.
        private static readonly SendMessageProc m_SendMessage = SendMessage;

        [DllImport("CSysSvcApi.dll", EntryPoint = "DeviceSetMessageSender")]
        private static extern void _DeviceSetMessageSender(SendMessageProc pfnSendMessage);

        [DllImport("CSysSvcApi.dll", EntryPoint = "DevicePressKey")]
        private static extern void _DevicePressKey(int nKeyValue, int nKeyState);

        /// <summary>
        /// Hands the device the function through which its notices reach the windows.
        /// </summary>
        public static void Connect()
        {
            _DeviceSetMessageSender(m_SendMessage);
        }

        /// <summary>
        /// Presses a key on the device.
        /// </summary>
        public static void PressKey(int nKeyValue, int nKeyState)
        {
            _DevicePressKey(nKeyValue, nKeyState);
        }

        private static void SendMessage(IntPtr hWnd, int nMsg, IntPtr wParam, IntPtr lParam)
        {
            Message m = new Message { HWnd = hWnd, Msg = nMsg, WParam = wParam, LParam = lParam };
            MessageWindow.SendMessage(ref m);
        }
    }
}
