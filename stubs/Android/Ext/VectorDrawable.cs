// Stand-in of AndroidX.VectorDrawable.Graphics.Drawable (Xamarin.AndroidX.VectorDrawable): VectorDrawableCompat, keeping the resource it came from.
using Android.Content.Res;
using Android.Runtime;

namespace AndroidX.VectorDrawable.Graphics.Drawable
{
    [Register("androidx/vectordrawable/graphics/drawable/VectorDrawableCompat", DoNotGenerateAcw = true)]
    public class VectorDrawableCompat : global::Android.Graphics.Drawables.Drawable
    {
        public static VectorDrawableCompat Create(Resources res, int resId, Resources.Theme theme)
        {
            // Ignores res and theme and never parses the resource, unlike the real Create.
            return new VectorDrawableCompat { ResourceId = resId };
        }
    }
}
