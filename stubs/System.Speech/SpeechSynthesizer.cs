// Stand-in for System.Speech.Synthesis (SpeechSynthesizer and its event args): speech comes from espeak-ng.
// There is no sound card, so audible output is simulated by waiting as long as the audio lasts.
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace System.Speech.Synthesis
{
    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(Exception error, bool cancelled) : base(error, cancelled, null) { }
    }

    public class SpeakProgressEventArgs : EventArgs { }

    public sealed class SpeechSynthesizer : IDisposable
    {
        const int Hz = 22050; // espeak-ng's default voice: 22050 Hz, mono, 16-bit
        readonly object gate = new object();
        volatile int generation; // bumped by SpeakAsyncCancelAll; a speech started earlier then stops
        volatile bool paused;
        Stream wave;
        long start, dataBytes;

        public int Rate { get; set; }
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;
        public event EventHandler<SpeakProgressEventArgs> SpeakProgress { add { } remove { } } // never raised

        public void SelectVoice(string name) { } // any name: espeak-ng's default voice is used

        public void SetOutputToWaveStream(Stream stream)
        {
            wave = stream;
            start = stream.Position;
            dataBytes = 0;
            WriteHeader();
        }

        public void SetOutputToNull() => wave = null; // the header is already up to date after each Speak
        public void SetOutputToDefaultAudioDevice() => wave = null;

        public void Speak(string text) => Run(text, generation);

        public void SpeakAsync(string text)
        {
            int g = generation;
            Task.Run(() =>
            {
                Exception error = null;
                bool cancelled = false;
                try { cancelled = Run(text, g); } catch (Exception e) { error = e; }
                SpeakCompleted?.Invoke(this, new SpeakCompletedEventArgs(error, cancelled));
            });
        }

        public void SpeakAsyncCancelAll() => generation++;
        public void Pause() => paused = true;
        public void Resume() => paused = false;
        public void Dispose() => SpeakAsyncCancelAll();

        // Renders the text; appends it to the wave stream, or "plays" it. Returns true if cancelled.
        bool Run(string text, int g)
        {
            lock (gate)
            {
                if (g != generation) return true;
                byte[] pcm = Render(text);
                if (wave != null)
                {
                    wave.Position = start + 44 + dataBytes;
                    wave.Write(pcm, 0, pcm.Length);
                    dataBytes += pcm.Length;
                    WriteHeader();
                    return false;
                }
                for (double ms = pcm.Length * 1000.0 / (Hz * 2); ms > 0; )
                {
                    if (g != generation) return true;
                    Thread.Sleep(20);
                    if (!paused) ms -= 20;
                }
                return g != generation;
            }
        }

        // Runs espeak-ng with the text on stdin and returns the PCM samples of the WAV it prints.
        byte[] Render(string text)
        {
            int wpm = (int)(175 * Math.Pow(3, Rate / 10.0)); // Rate -10..10 -> a third to three times normal speed
            var psi = new ProcessStartInfo("espeak-ng", "--stdout -s " + wpm)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                var writing = Task.Run(() =>
                {
                    p.StandardInput.BaseStream.Write(input, 0, input.Length);
                    p.StandardInput.BaseStream.Close();
                });
                var output = new MemoryStream();
                p.StandardOutput.BaseStream.CopyTo(output);
                p.WaitForExit();
                writing.Wait();
                if (p.ExitCode != 0) throw new InvalidOperationException("espeak-ng failed with exit code " + p.ExitCode);
                byte[] wav = output.ToArray();
                byte[] pcm = new byte[Math.Max(0, wav.Length - 44)]; // espeak-ng writes a plain 44-byte header
                Array.Copy(wav, wav.Length - pcm.Length, pcm, 0, pcm.Length);
                return pcm;
            }
        }

        // Writes the RIFF header at the start of the output with the current sizes, leaving the position at the end.
        void WriteHeader()
        {
            var w = new BinaryWriter(wave);
            wave.Position = start;
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write((int)(36 + dataBytes));
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1); // PCM
            w.Write((short)1); // mono
            w.Write(Hz);
            w.Write(Hz * 2);
            w.Write((short)2);
            w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write((int)dataBytes);
            w.Flush();
            wave.Position = start + 44 + dataBytes;
        }
    }
}
