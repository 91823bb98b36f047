// Stand-in for the Glide image loader (Bumptech.Glide, Bumptech.Glide.Request), for running on net10.0:
// Load(url)...Into(imageView) makes the URL the ImageView's image source; nothing is downloaded.
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Bumptech.Glide.Request;

namespace Bumptech.Glide
{
    public class Glide : Java.Lang.Object
    {
        static readonly Glide instance = new Glide();

        // the sources handed out so far: Glide's memory and disk cache
        internal readonly HashSet<string> Cached = new HashSet<string>();

        public static RequestManager With(Context context) => new RequestManager();

        public static Glide Get(Context context) => instance;

        internal static void Remember(string model)
        {
            lock (instance.Cached)
                instance.Cached.Add(model);
        }

        public virtual void ClearDiskCache()
        {
            lock (Cached)
                Cached.Clear();
        }

        public virtual void ClearMemory()
        {
            lock (Cached)
                Cached.Clear();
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
        public virtual RequestBuilder Apply(BaseRequestOptions requestOptions) => this;

        public virtual Java.Lang.Object Into(ImageView view)
        {
            Glide.Remember(model);
            view.Source = model;
            return this;
        }
    }
}

namespace Bumptech.Glide.Request
{
    public abstract class BaseRequestOptions : Java.Lang.Object
    {
        internal bool DontAnimate;

        public virtual Java.Lang.Object DontAnimate_T()
        {
            DontAnimate = true;
            return this;
        }
    }

    public class RequestOptions : BaseRequestOptions
    {
    }
}
