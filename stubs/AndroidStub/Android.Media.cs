// Stand-in for Android's android.media MediaPlayer (Xamarin Android.Media), for running on net10.0:
// playing a raw resource is recorded as a sound the device played.
using Android.Content;
using AndroidStub;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string sound;

        MediaPlayer(string sound)
        {
            this.sound = sound;
        }

        public static MediaPlayer Create(Context context, int resid) => new MediaPlayer(ResourceTable.Name("Raw", resid));

        public virtual void Start()
        {
            Device.Record("sound: " + sound);
        }
    }
}
