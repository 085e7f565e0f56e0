// Stand-in for System.Speech.Recognition (System.Speech.dll, not in Mono): a recognizer without a microphone.
// Its default audio device is the text file named by the environment variable SPEECH_INPUT_FILE: each
// RecognizeAsync takes (and removes) the first line of that file as what was heard, matches it, ignoring case
// and extra whitespace, against the phrases of the loaded grammars, and raises SpeechRecognized (Text as the
// grammar spells it, words joined by single spaces; Confidence 1) or SpeechRecognitionRejected (no match, no
// line), then RecognizeCompleted — posted to the SynchronizationContext of the thread that called RecognizeAsync.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.Speech.Recognition
{
    public enum RecognizeMode { Single }

    public class Choices
    {
        internal readonly List<string> Alternatives = new List<string>();
        public Choices() { }
        public Choices(params string[] phrases) { Add(phrases); }
        public void Add(params string[] phrases) { Alternatives.AddRange(phrases); }
    }

    public class GrammarBuilder
    {
        // Each part is a word sequence (string[]), a Choices or a GrammarBuilder, matched in order.
        internal readonly List<object> Parts = new List<object>();
        public GrammarBuilder() { }
        public GrammarBuilder(string phrase) { Append(phrase); }
        public void Append(string phrase) { Parts.Add(Words(phrase)); }
        public void Append(Choices alternateChoices) { Parts.Add(alternateChoices); }
        public void Append(GrammarBuilder builder) { Parts.Add(builder); }

        internal static string[] Words(string s)
        {
            return (s ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        // Yields, for every way the parts from index i on can match heard[pos..], the end position and the words.
        internal IEnumerable<KeyValuePair<int, List<string>>> Match(string[] heard, int pos, int i = 0)
        {
            if (i == Parts.Count) { yield return new KeyValuePair<int, List<string>>(pos, new List<string>()); yield break; }
            foreach (var head in MatchPart(Parts[i], heard, pos))
                foreach (var tail in Match(heard, head.Key, i + 1))
                    yield return new KeyValuePair<int, List<string>>(tail.Key, head.Value.Concat(tail.Value).ToList());
        }

        static IEnumerable<KeyValuePair<int, List<string>>> MatchPart(object part, string[] heard, int pos)
        {
            var builder = part as GrammarBuilder;
            if (builder != null) return builder.Match(heard, pos);
            var choices = part as Choices;
            if (choices != null) return choices.Alternatives.SelectMany(a => MatchWords(Words(a), heard, pos));
            return MatchWords((string[])part, heard, pos);
        }

        static IEnumerable<KeyValuePair<int, List<string>>> MatchWords(string[] words, string[] heard, int pos)
        {
            if (pos + words.Length > heard.Length) yield break;
            for (int k = 0; k < words.Length; k++)
                if (!string.Equals(words[k], heard[pos + k], StringComparison.OrdinalIgnoreCase)) yield break;
            yield return new KeyValuePair<int, List<string>>(pos + words.Length, words.ToList());
        }
    }

    public class Grammar
    {
        internal readonly GrammarBuilder Builder;
        public Grammar(GrammarBuilder builder) { Builder = builder; }
        public string Name { get; set; }
    }

    public class RecognizedPhrase
    {
        public string Text { get; internal set; }
        public float Confidence { get; internal set; }
        public Grammar Grammar { get; internal set; }
    }

    public class RecognitionResult : RecognizedPhrase
    {
        public ReadOnlyCollection<RecognizedPhrase> Alternates { get; internal set; }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; internal set; }
    }

    public class SpeechRecognitionRejectedEventArgs : EventArgs { }
    public class RecognizeCompletedEventArgs : EventArgs { }

    public class SpeechRecognitionEngine
    {
        readonly List<Grammar> grammars = new List<Grammar>();
        int session;   // bumped by RecognizeAsyncStop: a recognition not yet delivered is dropped

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;
        public event EventHandler<RecognizeCompletedEventArgs> RecognizeCompleted;

        public TimeSpan InitialSilenceTimeout { get; set; }
        public TimeSpan BabbleTimeout { get; set; }

        public void SetInputToDefaultAudioDevice() { }
        public void RequestRecognizerUpdate() { }
        public void LoadGrammar(Grammar grammar) { grammars.Add(grammar); }
        public void UnloadAllGrammars() { grammars.Clear(); }
        public void RecognizeAsyncStop() { session++; }

        public void RecognizeAsync(RecognizeMode mode)
        {
            RecognitionResult result = Recognize(NextLine());
            int mySession = session;
            SendOrPostCallback deliver = _ =>
            {
                if (mySession != session) return;
                if (result != null) SpeechRecognized?.Invoke(this, new SpeechRecognizedEventArgs { Result = result });
                else SpeechRecognitionRejected?.Invoke(this, new SpeechRecognitionRejectedEventArgs());
                RecognizeCompleted?.Invoke(this, new RecognizeCompletedEventArgs());
            };
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null) context.Post(deliver, null);
            else ThreadPool.QueueUserWorkItem(_ => deliver(null));
        }

        // Takes the first line of SPEECH_INPUT_FILE and rewrites the file without it; null when there is none.
        static string NextLine()
        {
            string path = Environment.GetEnvironmentVariable("SPEECH_INPUT_FILE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            List<string> lines = File.ReadAllLines(path).ToList();
            if (lines.Count == 0) return null;
            File.WriteAllLines(path, lines.Skip(1));
            return lines[0];
        }

        RecognitionResult Recognize(string heard)
        {
            string[] words = GrammarBuilder.Words(heard);
            if (words.Length == 0) return null;
            foreach (Grammar g in grammars)
                foreach (var m in g.Builder.Match(words, 0))
                    if (m.Key == words.Length)
                    {
                        var phrase = new RecognizedPhrase { Text = string.Join(" ", m.Value), Confidence = 1f, Grammar = g };
                        return new RecognitionResult
                        {
                            Text = phrase.Text, Confidence = 1f, Grammar = g,
                            Alternates = new ReadOnlyCollection<RecognizedPhrase>(new List<RecognizedPhrase> { phrase })
                        };
                    }
            return null;
        }
    }
}
