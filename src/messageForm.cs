/*
 * Builds the silent-mode message dialog in one of two forms, chosen by the constructor argument:
 * the intro text with Yes and No buttons, or the key help with an OK button. The designer places
 * all three buttons and gives each a DialogResult, so clicking one closes the dialog, when it is
 * shown modally, with Yes, No or OK. The constructor only sets the title and label text and hides
 * the buttons that the chosen form does not use.
 */
using System;
using System.Windows.Forms;

namespace Grattacieli {
    /// <summary>
    /// Finestra dei messaggi in modalità silenziosa: 0 = intro, con la domanda Sì/No sull'intro
    /// al prossimo avvio; 1 = aiuto, con OK.
    /// </summary>
    public partial class messageForm : Form {
        public messageForm(int message) {
            InitializeComponent();
            // Only 0 selects the intro; any other value, not just 1, falls through to the help
            // text.
            if (message == 0) {
                this.Text = "Gioco dei grattacieli";
                messageLabel.Text = "Lo schema di gioco è composto da 5 righe e 5 colonne, ed è inizialmente vuoto.\r\n" +
                    "Un grattacielo più alto nasconde uno più basso.\r\n" +
                    "Nella riga superiore (nord), inferiore (sud), sinistra (ovest), e destra (est), nelle caselle marcate in giallo, è riportato il numero di grattacieli visibili da quel punto di vista.\r\n" +
                    "In ogni riga e ogni colonna va inserito un numero da 1 a 5, che corrisponde all'altezza di un grattacielo.\r\n" +
                    "Ogni riga o colonna può contenere un solo numero.\r\n" +
                    "Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata).\r\n\r\n" +
                    "Mostrare questa intro al prossimo avvio?";
                // The designer puts OK at the same position as No, so it must be hidden here or it
                // would cover the No button.
                okButton.Visible = false;
            }
            else {
                this.Text = "Aiuto";
                messageLabel.Text = "In modalità silenziosa si sceglie una casella con il mouse e la si riempie con i tasti da 1 a 5.\r\n" +
                    "Frecce: muoversi nello schema\r\n" +
                    "Tasti da 1 a 5: immettere valore\r\n" +
                    "Canc: cancellare valore\r\n" +
                    "Control R: leggere il valore più vicino al bordo da nord, sud, ovest, est per quella posizione\r\n" +
                    "Control P: leggere riga, colonna e valore\r\n" +
                    "Control: interrompere la lettura\r\n" +
                    "Control T: attivare o disattivare riscontro in tempo reale\r\n" +
                    "Control S: attivare o disattivare modalità silenziosa\r\n" +
                    "Control K: attivare o disattivare intro\r\n" +
                    "Control N: nuovo gioco\r\n" +
                    "Control Q: uscire\r\n" +
                    "Control V: versione";
                // With Yes and No hidden, OK, which sits where No would be, is the only button,
                // and the dialog can only close with OK or the title bar.
                yesButton.Visible = false;
                noButton.Visible = false;
            }
        }
    }
}
