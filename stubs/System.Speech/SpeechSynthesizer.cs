// Stand-in for the Windows System.Speech library, speaking through espeak-ng.
// Only the members that Grattacieli.Form1 calls are here.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis {
    public class SpeechSynthesizer {
        private readonly Queue<string> queue = new Queue<string>();
        private Process speaking = null;
        private bool running = false;
        private string voice = null;

        /// <summary>
        /// The voices that espeak-ng --voices lists; a failed start of espeak-ng is thrown.
        /// </summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            Process p = Start("--voices");
            p.StandardOutput.ReadLine();
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null) {
                // Pty Language Age/Gender VoiceName File [Other Languages]
                string[] col = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (col.Length >= 5) {
                    CultureInfo culture;
                    try {
                        culture = CultureInfo.CreateSpecificCulture(col[1]);
                    } catch {
                        culture = CultureInfo.InvariantCulture;
                    }
                    voices.Add(new InstalledVoice(new VoiceInfo(col[3], culture, col[1])));
                }
            }
            p.WaitForExit();
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name) {
            // Names are matched against the voices espeak-ng lists, not Windows voices, and
            // espeak-ng is started again on every call.
            foreach (InstalledVoice v in GetInstalledVoices()) {
                if (v.VoiceInfo.Name == name) {
                    voice = v.VoiceInfo.language;
                    return;
                }
            }
            throw new ArgumentException("Voce non installata: " + name, "name");
        }

        // espeak-ng always plays on the default device.
        public void SetOutputToDefaultAudioDevice() { }

        public void SpeakAsync(string textToSpeak) {
            // A null text throws NullReferenceException here, unlike System.Speech, which throws
            // ArgumentNullException.
            if (textToSpeak.Length == 0) { return; }
            lock (queue) {
                queue.Enqueue(textToSpeak);
                if (!running) {
                    running = true;
                    new Thread(SpeakQueue) { IsBackground = true }.Start();
                }
            }
        }

        /// <summary>
        /// Returns once everything queued before it and its own text have been spoken.
        /// </summary>
        public void Speak(string textToSpeak) {
            SpeakAsync(textToSpeak);
            lock (queue) {
                while (running) { Monitor.Wait(queue); }
            }
        }

        public void SpeakAsyncCancelAll() {
            lock (queue) {
                queue.Clear();
                if (speaking != null) {
                    try {
                        speaking.Kill();
                    } catch { }
                }
            }
        }

        private void SpeakQueue() {
            while (true) {
                string text;
                Process p;
                lock (queue) {
                    if (queue.Count == 0) {
                        running = false;
                        Monitor.PulseAll(queue);
                        return;
                    }
                    text = queue.Dequeue();
                    p = speaking = Start(voice == null ? "--stdin" : "-v " + voice + " --stdin");
                }
                // Written as UTF-8 bytes, so apostrophes and accented letters reach espeak-ng intact.
                byte[] bytes = new UTF8Encoding(false).GetBytes(text);
                try {
                    p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    p.StandardInput.Close();
                } catch (IO.IOException) { }
                p.WaitForExit();
                lock (queue) { speaking = null; }
            }
        }

        private static Process Start(string arguments) {
            ProcessStartInfo info = new ProcessStartInfo("espeak-ng", arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            return Process.Start(info);
        }
    }

    public class InstalledVoice {
        internal InstalledVoice(VoiceInfo voiceInfo) { VoiceInfo = voiceInfo; }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class VoiceInfo {
        internal readonly string language;

        internal VoiceInfo(string name, CultureInfo culture, string language) {
            Name = name;
            Culture = culture;
            this.language = language;
        }

        public string Name { get; private set; }

        public CultureInfo Culture { get; private set; }
    }
}
