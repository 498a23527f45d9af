// Stand-in of AndroidX.ViewPager.Widget (Xamarin.AndroidX.ViewPager): ViewPager, PagerAdapter, IPageTransformer.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace AndroidX.ViewPager.Widget
{
    [Register("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        protected PagerAdapter()
        {
        }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // Returns null when not overridden, where the real PagerAdapter throws
            // UnsupportedOperationException. DestroyItem likewise does nothing instead of
            // throwing.
            return null;
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        // POSITION_UNCHANGED
        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return -1;
        }

        public virtual ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }

    // Keeps its adapter and current page; the device builds the pages and turns them (CurrentItem).
    [Register("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        PagerAdapter adapter;
        int currentItem;

        // Setting either lays the pages out (the current one and its neighbours) after the handler.
        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                global::Android.Device.RequestLayout(this);
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set
            {
                // Stored unclamped. The real ViewPager clamps it to the adapter's page range.
                currentItem = value;
                global::Android.Device.RequestLayout(this);
            }
        }

        // Built pages by position, and the adapter they came from.
        internal readonly System.Collections.Generic.Dictionary<int, View> Pages = new System.Collections.Generic.Dictionary<int, View>();
        internal PagerAdapter LaidAdapter;

        public interface IPageTransformer : IJavaObject
        {
            void TransformPage(View page, float position);
        }
    }
}
