// Stand-in of Com.Bumptech.Glide (Xamarin.Android.Glide): a request records its source on the ImageView it is loaded into.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;

namespace Com.Bumptech.Glide
{
    [Register("com/bumptech/glide/Glide", DoNotGenerateAcw = true)]
    public class Glide : Java.Lang.Object
    {
        /// <summary>
        /// A new manager on each call; Glide returns one tied to the context's lifecycle.
        /// </summary>
        public static RequestManager With(Context context)
        {
            return new RequestManager();
        }
    }

    [Register("com/bumptech/glide/RequestManager", DoNotGenerateAcw = true)]
    public class RequestManager : Java.Lang.Object
    {
        internal RequestManager()
        {
        }

        public RequestBuilder Load(int resourceId)
        {
            return new RequestBuilder(resourceId);
        }

        public RequestBuilder Load(string url)
        {
            return new RequestBuilder(url);
        }

        public RequestBuilder Load(Java.Lang.Object model)
        {
            return new RequestBuilder(model);
        }
    }

    [Register("com/bumptech/glide/RequestBuilder", DoNotGenerateAcw = true)]
    public class RequestBuilder : Java.Lang.Object
    {
        internal RequestBuilder(object model)
        {
            Model = model;
        }

        // A resource id, a url or the object given to Load.
        internal object Model { get; }

        internal IList<RequestOptions> Options { get; } = new List<RequestOptions>();

        public RequestBuilder Apply(RequestOptions options)
        {
            Options.Add(options);
            return this;
        }

        /// <summary>
        /// Sets Source to the model at once, ignoring Options, so placeholders and error images
        /// never show; Glide loads asynchronously and returns a ViewTarget, not the view.
        /// </summary>
        public Java.Lang.Object Into(ImageView view)
        {
            view.Source = Model;
            return view;
        }
    }
}

namespace Com.Bumptech.Glide.Request
{
    [Register("com/bumptech/glide/request/RequestOptions", DoNotGenerateAcw = true)]
    public class RequestOptions : Java.Lang.Object
    {
        internal int Placeholder { get; private set; }

        internal int Error { get; private set; }

        internal DiskCacheStrategy DiskCacheStrategy { get; private set; }

        public static RequestOptions DiskCacheStrategyOf(DiskCacheStrategy strategy)
        {
            return new RequestOptions { DiskCacheStrategy = strategy };
        }

        public static RequestOptions ErrorOf(int resourceId)
        {
            return new RequestOptions { Error = resourceId };
        }

        public static RequestOptions PlaceholderOf(int resourceId)
        {
            return new RequestOptions { Placeholder = resourceId };
        }
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    [Register("com/bumptech/glide/load/engine/DiskCacheStrategy", DoNotGenerateAcw = true)]
    public class DiskCacheStrategy : Java.Lang.Object
    {
        DiskCacheStrategy()
        {
        }

        public static DiskCacheStrategy All { get; } = new DiskCacheStrategy();
    }
}
