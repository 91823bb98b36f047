// Stand-in for the Glide image loader (Bumptech.Glide, Bumptech.Glide.Request), for running on net10.0:
// Load(url)...Into(imageView) makes the URL the ImageView's image source; nothing is downloaded or cached.
using Android.Content;
using Android.Widget;
using Bumptech.Glide.Request;

namespace Bumptech.Glide
{
    public class Glide : Java.Lang.Object
    {
        static readonly Glide instance = new Glide();

        public static RequestManager With(Context context) => new RequestManager();

        public static Glide Get(Context context) => instance;

        public virtual void ClearDiskCache()
        {
        }

        public virtual void ClearMemory()
        {
        }
    }

    public class RequestManager : Java.Lang.Object
    {
        public virtual RequestBuilder Load(string model) => new RequestBuilder(model);
    }

    public class RequestBuilder : Java.Lang.Object
    {
        readonly string model;

        internal RequestBuilder(string model)
        {
            this.model = model;
        }

        // the options (no animation) change nothing for a view that is not drawn
        public virtual RequestBuilder Apply(RequestOptions requestOptions) => this;

        public virtual Java.Lang.Object Into(ImageView view)
        {
            view.Source = model;
            return this;
        }
    }
}

namespace Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public virtual Java.Lang.Object DontAnimate_T() => this;
    }
}
