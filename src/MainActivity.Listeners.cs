/*
 * Adapts Java-side callbacks from the Play age-signals task and the User Messaging Platform
 * consent flow into .NET code. Each nested class derives from Java.Lang.Object so it can be passed
 * where the Java API expects a listener. Each one forwards the single callback it receives to the
 * delegate or task source given to its constructor. The listeners share no state, and the caller
 * pairs success and failure listeners for each request.
 */
using AndroidX.AppCompat.App;
using System;
using System.Threading.Tasks;
using Android.Gms.Tasks;
using Xamarin.Google.UserMesssagingPlatform;
using Google.Android.Play.AgeSignals;


namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Fails the awaited task when the age-signals request fails, so awaiting _tcs.Task throws
        /// instead of waiting forever.
        /// </summary>
        public class AgeFailureListener : Java.Lang.Object, IOnFailureListener
        {
            private readonly TaskCompletionSource<AgeSignalsResult> _tcs;
            public AgeFailureListener(TaskCompletionSource<AgeSignalsResult> tcs) { _tcs = tcs; }
            public void OnFailure(Java.Lang.Exception error)
            {
                // Only the Java error's message is kept; its type and stack trace are not carried
                // into the new exception. SetException throws if the task source has already
                // completed.
                _tcs.SetException(new Exception("Error Code: " + error.Message));
            }
        }

        public class GoogleUMPConsentUpdateSuccessListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateSuccessListener
        {
            Action successCallback;
            public GoogleUMPConsentUpdateSuccessListener(Action successAction)
            {
                this.successCallback = successAction;
            }

            public void OnConsentInfoUpdateSuccess()
            {
                // The delegate runs as given; a null successAction passed to the constructor makes
                // this call throw NullReferenceException.
                successCallback();
            }
        }

        public class GoogleUMPConsentUpdateFailureListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateFailureListener
        {
            Action<FormError> failureCallback;
            public GoogleUMPConsentUpdateFailureListener(Action<FormError> failureAction)
            {
                this.failureCallback = failureAction;
            }

            public void OnConsentInfoUpdateFailure(FormError f)
            {
                failureCallback(f);
            }
        }

        public class GoogleUMPFormLoadSuccessListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadSuccessListener
        {
            Action<IConsentForm> successCallback;
            public GoogleUMPFormLoadSuccessListener(Action<IConsentForm> successAction)
            {
                this.successCallback = successAction;
            }

            public void OnConsentFormLoadSuccess(IConsentForm f)
            {
                successCallback(f);
            }
        }

        public class GoogleUMPFormLoadFailureListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadFailureListener
        {
            Action<FormError> failureCallback;
            public GoogleUMPFormLoadFailureListener(Action<FormError> failureAction)
            {
                this.failureCallback = failureAction;
            }

            public void OnConsentFormLoadFailure(FormError e)
            {
                failureCallback(e);
            }
        }

        public class GoogleUMPConsentFormDismissedListener : Java.Lang.Object, IConsentFormOnConsentFormDismissedListener
        {
            Action<FormError> failureCallback;
            public GoogleUMPConsentFormDismissedListener(Action<FormError> failureAction)
            {
                this.failureCallback = failureAction;
            }

            /// <summary>
            /// Dismissal goes through the same Action&lt;FormError&gt; shape as the failure
            /// listeners, so the callback gets whatever FormError the form passes.
            /// </summary>
            public void OnConsentFormDismissed(FormError f)
            {
                failureCallback(f);
            }
        }
    }
}
