// Stand-in of AndroidX.CoordinatorLayout.Widget (Xamarin.AndroidX.CoordinatorLayout): CoordinatorLayout, a plain container here.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
    [Register("androidx/coordinatorlayout/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context)
        {
        }
    }
}
