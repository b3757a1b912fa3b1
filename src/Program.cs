using System;
using System.Windows.Forms;

namespace Grattacieli {
    static class Program {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.AddMessageFilter(new KeyFilter());
            Application.Run(new Form1());
        }

        /// <summary>
        /// Mono's DoEvents skips PreProcessMessage; the filter hands it Form1's key presses, as
        /// Windows does, so Control, Control N and Control Q work while Form1 speaks.
        /// </summary>
        class KeyFilter : IMessageFilter {
            public bool PreFilterMessage(ref Message m) {
                const int WM_KEYDOWN = 0x100;
                Control control = Control.FromHandle(m.HWnd);
                return m.Msg == WM_KEYDOWN && control != null && control.FindForm() is Form1 && control.PreProcessMessage(ref m);
            }
        }
    }
}
