// Stand-in for the Windows keyboard-state call (user32's GetAsyncKeyState), which these machines
// lack: it reports only the keys pressed in the program's own windows, heard by an application
// message filter on key-down, not the keyboard's state.
using System.Collections.Generic;
using System.Windows.Forms;

namespace @void
{
    class KeySource : IMessageFilter
    {
        private static readonly KeySource source = new KeySource();
        private static readonly List<Keys> pressed = new List<Keys>();
        private static bool registered;

        /// <summary>
        /// The keys pressed since the last call, each once, in the order they were first pressed.
        /// The first call made once the main window has its handle registers the filter on that
        /// window's thread, whose message loop runs the filters.
        /// </summary>
        internal static Keys[] ReadKeys()
        {
            FacadeThread window = ClientCandidate.mainWindow;
            if (!registered && window != null && window.IsHandleCreated)
            {
                registered = true;
                window.BeginInvoke(new MethodInvoker(() => Application.AddMessageFilter(source)));
            }
            lock (pressed)
            {
                Keys[] keys = pressed.ToArray();
                pressed.Clear();
                return keys;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // WM_KEYDOWN and WM_SYSKEYDOWN; the message still goes on to its window.
            if (m.Msg == 0x100 || m.Msg == 0x104)
            {
                Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
                lock (pressed)
                {
                    if (!pressed.Contains(key))
                        pressed.Add(key);
                }
            }
            return false;
        }
    }
}
