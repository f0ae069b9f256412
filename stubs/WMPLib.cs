// Stand-in for the Windows Media Player object (WMPLib). It plays no sound: it raises
// PlayStateChange for play and stop, and a WAV track ends by itself once the length given in its
// header has passed, on the thread that started it.
using System;
using System.IO;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsStopped = 1,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    public delegate void PlayStateChangeHandler(int NewState);

    public class WindowsMediaPlayer
    {
        private readonly System.Windows.Forms.Timer endTimer = new System.Windows.Forms.Timer();

        public WindowsMediaPlayer()
        {
            settings = new PlayerSettings();
            controls = new PlayerControls(this);
            endTimer.Tick += delegate { SetState(WMPPlayState.wmppsMediaEnded); };
        }

        /// <summary>
        /// Setting URL here only stores the path, whereas the real player, with autoStart on by
        /// default, starts playing on assignment; this stub waits for controls.play.
        /// </summary>
        public string URL { get; set; }
        public PlayerSettings settings { get; private set; }
        public PlayerControls controls { get; private set; }

        public event PlayStateChangeHandler PlayStateChange;

        public void close()
        {
            endTimer.Dispose();
        }

        internal void SetState(WMPPlayState state)
        {
            endTimer.Stop();
            if (state == WMPPlayState.wmppsPlaying)
            {
                int length = WavLength(URL);
                if (length > 0)
                {
                    endTimer.Interval = length;
                    endTimer.Start();
                }
            }
            if (PlayStateChange != null)
                PlayStateChange((int)state);
        }

        /// <summary>
        /// The length in milliseconds from a WAV file's header, or 0 for any other file.
        /// </summary>
        private static int WavLength(string path)
        {
            if (!path.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
                return 0;
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                reader.ReadBytes(12);
                int byteRate = 0;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string id = new string(reader.ReadChars(4));
                    int size = reader.ReadInt32();
                    if (id == "data")
                        return byteRate > 0 ? Math.Max(1, (int)(size * 1000L / byteRate)) : 0;
                    byte[] chunk = reader.ReadBytes(size + (size & 1));
                    if (id == "fmt ")
                        byteRate = BitConverter.ToInt32(chunk, 8);
                }
                return 0;
            }
        }
    }

    public class PlayerSettings
    {
        /// <summary>
        /// Volume is only stored in this stub, unlike the real player, where it sets the output
        /// level from 0 to 100.
        /// </summary>
        public int volume { get; set; }
    }

    public class PlayerControls
    {
        private readonly WindowsMediaPlayer player;

        internal PlayerControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            player.SetState(WMPPlayState.wmppsPlaying);
        }

        public void stop()
        {
            player.SetState(WMPPlayState.wmppsStopped);
        }
    }
}
