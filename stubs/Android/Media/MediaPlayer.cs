// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using Android.Content;
using Android.Content.Res;
using Android.Host;

namespace Android.Media
{
    /// <summary>Plays a raw resource: the sound is recorded by name, nothing plays.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        private readonly string name;
        private bool released;

        private MediaPlayer(string name)
        {
            this.name = name;
            PlaybackParams = new PlaybackParams();
        }

        /// <summary>Reads the raw resource; a missing one throws Resources.NotFoundException.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            using (context.Resources.OpenRawResource(resid))
            {
            }
            return new MediaPlayer(Resources.NameOf(resid));
        }

        public PlaybackParams PlaybackParams { get; set; }

        public void Start()
        {
            if (released)
                throw new Java.Lang.IllegalStateException();
            Screen.Record("sound " + name);
        }

        public void Release()
        {
            released = true;
        }
    }

    public class PlaybackParams : Java.Lang.Object
    {
        public PlaybackParams SetPitch(float pitch)
        {
            if (pitch < 0)
                throw new Java.Lang.IllegalArgumentException("pitch must not be negative");
            return this;
        }
    }
}
