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
        /// Mono's Application.DoEvents dispatches key presses without PreProcessMessage, so while
        /// Form1 speaks its ProcessCmdKey would not see Control (stop), Control N or Control Q. The
        /// filter hands Form1's key presses to PreProcessMessage, as the Windows message loop does.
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
