// Stand-in for NAudio.Lame (LameMP3FileWriter, LAMEPreset): collects the PCM written to it in a
// temporary WAV file and encodes that to MP3 with the lame command-line tool when disposed.
using System;
using System.Diagnostics;
using System.IO;
using NAudio.Wave;

namespace NAudio.Lame
{
    /// <summary>
    /// Unlike NAudio.Lame, which hands each Write to libmp3lame as it goes, this stub writes
    /// nothing to the output file until Dispose. If lame exits with a code other than zero, Dispose
    /// throws an IOException, after the temporary WAV has been deleted.
    /// </summary>
    public enum LAMEPreset { MEDIUM, STANDARD, EXTREME, INSANE } // lame's --preset names

    public class LameMP3FileWriter : Stream
    {
        readonly string outFileName, tempWav = Path.GetTempFileName();
        readonly LAMEPreset preset;
        WaveFileWriter wav;

        public LameMP3FileWriter(string outFileName, WaveFormat format, LAMEPreset preset)
        {
            // A Windows path (backslashes) names the same file here; lame, not Mono, opens it.
            this.outFileName = outFileName.Replace('\\', Path.DirectorySeparatorChar);
            this.preset = preset;
            wav = new WaveFileWriter(tempWav, format);
        }

        public override void Write(byte[] buffer, int offset, int count) => wav.Write(buffer, offset, count);
        public override void Flush() { }
        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing && wav != null)
            {
                wav.Dispose();
                wav = null;
                try
                {
                    var psi = new ProcessStartInfo("lame",
                        "--quiet --preset " + preset.ToString().ToLowerInvariant() + " \"" + tempWav + "\" \"" + outFileName + "\"")
                        { UseShellExecute = false, RedirectStandardError = true };
                    using (var p = Process.Start(psi))
                    {
                        string errors = p.StandardError.ReadToEnd();
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                            throw new IOException("lame could not encode " + outFileName + " (exit code " + p.ExitCode + "): " + errors.Trim());
                    }
                }
                finally { File.Delete(tempWav); }
            }
            base.Dispose(disposing);
        }
    }
}
