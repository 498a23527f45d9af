// Stand-in of Square.Picasso (Square.Picasso): a request records its source on the ImageView it is loaded into.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Square.Picasso
{
    [Register("com/squareup/picasso/Picasso", DoNotGenerateAcw = true)]
    public class Picasso : Java.Lang.Object
    {
        Picasso()
        {
        }

        public static Picasso With(Context context)
        {
            return new Picasso();
        }

        public RequestCreator Load(int resourceId)
        {
            return new RequestCreator(resourceId);
        }
    }

    [Register("com/squareup/picasso/RequestCreator", DoNotGenerateAcw = true)]
    public class RequestCreator : Java.Lang.Object
    {
        internal RequestCreator(object model)
        {
            Model = model;
        }

        internal object Model { get; }

        public RequestCreator Fit()
        {
            return this;
        }

        public RequestCreator CenterInside()
        {
            return this;
        }

        public void Into(ImageView target)
        {
            // Only stores the resource on the view. Real Picasso decodes the image and loads it
            // into the ImageView asynchronously.
            target.Source = Model;
        }
    }
}
