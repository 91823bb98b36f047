// Stand-in for Google's User Messaging Platform consent SDK (Xamarin.Google.UserMesssagingPlatform), for running
// on net10.0: per activity, consent is required and a form is available (none for a user tagged under the age of
// consent); the form is an AlertDialog ("Consent" / "Do not consent"), either answer dismisses it and makes the
// consent status Obtained.
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Google.UserMesssagingPlatform
{
    /// <summary>
    /// In the SDK the consent form can fail to load or update, and then the failure listeners get a
    /// FormError; this stub never makes one and never calls those listeners.
    /// </summary>
    public class FormError : Java.Lang.Object
    {
    }

    public static class ConsentInformationConsentStatus
    {
        public const int NotRequired = 1;
        public const int Required = 2;
        public const int Obtained = 3;
    }

    public class ConsentRequestParameters : Java.Lang.Object
    {
        internal bool TagForUnderAgeOfConsent;

        public class Builder : Java.Lang.Object
        {
            readonly ConsentRequestParameters parameters = new ConsentRequestParameters();

            public virtual Builder SetTagForUnderAgeOfConsent(bool underAgeOfConsent)
            {
                parameters.TagForUnderAgeOfConsent = underAgeOfConsent;
                return this;
            }

            public virtual ConsentRequestParameters Build() => parameters;
        }
    }

    public interface IConsentInformationOnConsentInfoUpdateSuccessListener
    {
        void OnConsentInfoUpdateSuccess();
    }

    public interface IConsentInformationOnConsentInfoUpdateFailureListener
    {
        void OnConsentInfoUpdateFailure(FormError formError);
    }

    public interface IConsentFormOnConsentFormDismissedListener
    {
        void OnConsentFormDismissed(FormError formError);
    }

    public interface IConsentInformation
    {
        int ConsentStatus { get; }
        bool IsConsentFormAvailable { get; }
        void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters, IConsentInformationOnConsentInfoUpdateSuccessListener successListener, IConsentInformationOnConsentInfoUpdateFailureListener failureListener);
    }

    public interface IConsentForm
    {
        void Show(Activity activity, IConsentFormOnConsentFormDismissedListener dismissedListener);
    }

    public class UserMessagingPlatform : Java.Lang.Object
    {
        static readonly ConditionalWeakTable<Context, ConsentInformation> informations = new ConditionalWeakTable<Context, ConsentInformation>();

        public interface IOnConsentFormLoadSuccessListener
        {
            void OnConsentFormLoadSuccess(IConsentForm consentForm);
        }

        public interface IOnConsentFormLoadFailureListener
        {
            void OnConsentFormLoadFailure(FormError formError);
        }

        public static IConsentInformation GetConsentInformation(Context context) => informations.GetValue(context, c => new ConsentInformation());

        // answers on the main thread, as the SDK does
        public static void LoadConsentForm(Context context, IOnConsentFormLoadSuccessListener successListener, IOnConsentFormLoadFailureListener failureListener)
        {
            var form = new ConsentForm(informations.GetValue(context, c => new ConsentInformation()));
            // The failure listener is ignored: loading always succeeds, whatever the status or the
            // under-age tag.
            Looper.MainLooper.Post(() => successListener.OnConsentFormLoadSuccess(form));
        }

        // a user tagged as under the age of consent is not asked: no form, consent not required
        sealed class ConsentInformation : Java.Lang.Object, IConsentInformation
        {
            bool underAgeOfConsent;
            /// <summary>
            /// Status starts at Required before any update and is kept only in memory for its
            /// Context; the SDK starts at unknown (0) and keeps a given answer on the device across
            /// launches.
            /// </summary>
            internal int Status = ConsentInformationConsentStatus.Required;

            public int ConsentStatus => underAgeOfConsent ? ConsentInformationConsentStatus.NotRequired : Status;
            public bool IsConsentFormAvailable => !underAgeOfConsent;

            public void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters, IConsentInformationOnConsentInfoUpdateSuccessListener successListener, IConsentInformationOnConsentInfoUpdateFailureListener failureListener)
            {
                underAgeOfConsent = parameters.TagForUnderAgeOfConsent;
                Looper.MainLooper.Post(successListener.OnConsentInfoUpdateSuccess);
            }
        }

        sealed class ConsentForm : Java.Lang.Object, IConsentForm
        {
            readonly ConsentInformation information;

            internal ConsentForm(ConsentInformation information)
            {
                this.information = information;
            }

            public void Show(Activity activity, IConsentFormOnConsentFormDismissedListener dismissedListener)
            {
                void Answered()
                {
                    information.Status = ConsentInformationConsentStatus.Obtained;
                    dismissedListener.OnConsentFormDismissed(null);
                }
                new AlertDialog.Builder(activity)
                    .SetTitle("Consent")
                    .SetMessage("This app asks for your consent to use your data to personalise ads.")
                    .SetPositiveButton("Consent", (sender, args) => Answered())
                    .SetNegativeButton("Do not consent", (sender, args) => Answered())
                    .Show();
            }
        }
    }
}
