// Stand-in for Google Play Age Signals (Google.Android.Play.AgeSignals) and the Play services task it answers
// through (Android.Gms.Tasks), for running on net10.0: a device that has no age signal for its user, so the
// check succeeds with a result that carries no age range.
using Android.OS;
using Context = global::Android.Content.Context;

namespace Android.Gms.Tasks
{
    public interface IOnSuccessListener
    {
        void OnSuccess(Java.Lang.Object result);
    }

    public interface IOnFailureListener
    {
        void OnFailure(Java.Lang.Exception e);
    }

    // a task that has succeeded; success listeners are called on the main thread, as Play services does,
    // failure listeners never
    public class Task : Java.Lang.Object
    {
        readonly Java.Lang.Object result;

        internal Task(Java.Lang.Object result)
        {
            this.result = result;
        }

        public virtual Task AddOnSuccessListener(IOnSuccessListener listener)
        {
            Looper.MainLooper.Post(() => listener.OnSuccess(result));
            return this;
        }

        public virtual Task AddOnFailureListener(IOnFailureListener listener) => this;
    }
}

namespace Google.Android.Play.AgeSignals
{
    public class AgeSignalsResult : Java.Lang.Object
    {
        // the upper end of the user's age range; null when there is none (no signal, or a verified adult)
        public int? AgeUpper { get; }
    }

    public class AgeSignalsRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public virtual AgeSignalsRequest Build() => new AgeSignalsRequest();
        }
    }

    public interface IAgeSignalsManager
    {
        global::Android.Gms.Tasks.Task CheckAgeSignals(AgeSignalsRequest request);
    }

    public static class AgeSignalsManagerFactory
    {
        public static IAgeSignalsManager Create(Context context) => new AgeSignalsManager();

        sealed class AgeSignalsManager : Java.Lang.Object, IAgeSignalsManager
        {
            public global::Android.Gms.Tasks.Task CheckAgeSignals(AgeSignalsRequest request) => new global::Android.Gms.Tasks.Task(new AgeSignalsResult());
        }
    }
}
