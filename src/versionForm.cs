using System;
using System.Reflection;
using System.Windows.Forms;

namespace Grattacieli {
    /// <summary>
    /// Nome, autori e versione del programma.
    /// </summary>
    public partial class versionForm : Form {
        public versionForm() {
            InitializeComponent();
            Version v = Assembly.GetEntryAssembly().GetName().Version;
            versionLabel.Text = "Versione " + v.Major.ToString() + "." + v.Minor.ToString();
        }
    }
}
