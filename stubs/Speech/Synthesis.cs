// Stand-in for System.Speech.Synthesis (System.Speech.dll, not in Mono): SpeechSynthesizer hands on to espeak-ng.
// The installed voices are espeak-ng's (`espeak-ng --voices`, names with spaces for underscores, e.g.
// "English (America)"); SetOutputToWaveFile + Speak writes a real WAV of the text. This machine has no sound
// device, so speaking to the default audio device does nothing. PromptBuilder keeps only the text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Speech.AudioFormat
{
    // Placeholder: src/Jukebox.cs imports this namespace and uses nothing from it.
    internal static class AudioFormatPlaceholder { }
}

namespace System.Speech.Synthesis
{
    public enum PromptRate { NotSet, Medium }
    public enum PromptVolume { NotSet, ExtraLoud }
    public enum PromptEmphasis { NotSet, Strong }
    public enum SayAs { Text, Year }

    public class PromptStyle
    {
        public PromptRate Rate { get; set; }
        public PromptVolume Volume { get; set; }
        public PromptEmphasis Emphasis { get; set; }
    }

    public class PromptBuilder
    {
        internal readonly StringBuilder Text = new StringBuilder();
        public PromptBuilder() { }
        public PromptBuilder(CultureInfo culture) { }
        public void ClearContent() { Text.Clear(); }
        public void StartSentence() { }
        public void EndSentence() { Text.Append(". "); }
        public void StartStyle(PromptStyle style) { }
        public void EndStyle() { }
        public void AppendText(string text) { Text.Append(text).Append(' '); }
        public void AppendBreak() { Text.Append(", "); }
        public void AppendTextWithHint(string text, SayAs sayAs) { AppendText(text); }
    }

    public class VoiceInfo
    {
        public string Name { get; internal set; }
        internal string Language;
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        static List<InstalledVoice> voices;
        VoiceInfo voice;
        string waveFile;

        public int Volume { get; set; } = 100;
        public int Rate { get; set; }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            if (voices == null)
            {
                // Columns: Pty Language Age/Gender VoiceName File [Other Languages]
                var list = new List<InstalledVoice>();
                string[] lines = Run("--voices", null).Split('\n');
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] col = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (col.Length >= 4)
                        list.Add(new InstalledVoice { VoiceInfo = new VoiceInfo { Name = col[3].Replace('_', ' '), Language = col[1] } });
                }
                voices = list;
            }
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice iv in GetInstalledVoices())
                if (iv.VoiceInfo.Name == name) { voice = iv.VoiceInfo; return; }
            throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", "name");
        }

        public void Dispose() { }   // each espeak-ng run ends within its call: nothing is held

        public void SetOutputToWaveFile(string path) { waveFile = path; }
        public void SetOutputToDefaultAudioDevice() { waveFile = null; }

        public void Speak(string textToSpeak)
        {
            if (waveFile == null) return;   // no sound device here
            string tmp = Path.GetTempFileName();
            try
            {
                int speed = Math.Max(80, Math.Min(450, 175 + 15 * Rate));
                Run(string.Format("-v {0} -a {1} -s {2} -w \"{3}\" --stdin", voice != null ? voice.Language : "en", Math.Max(0, Math.Min(100, Volume)), speed, tmp), textToSpeak ?? "");
                File.Copy(tmp, waveFile, true);   // managed copy: honours MONO_IOMAP for backslashed paths
            }
            finally { File.Delete(tmp); }
        }

        public void Speak(PromptBuilder promptBuilder) { Speak(promptBuilder.Text.ToString()); }

        static string Run(string arguments, string input)
        {
            var psi = new ProcessStartInfo("espeak-ng", arguments)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, CreateNoWindow = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(input ?? "");
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("espeak-ng " + arguments + " failed (exit " + p.ExitCode + ")");
                return output;
            }
        }
    }
}
