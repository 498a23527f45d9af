// Stand-in of AndroidX.RecyclerView.Widget (Xamarin.AndroidX.RecyclerView): RecyclerView with its Adapter, ViewHolder, LayoutManager; LinearLayoutManager.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    // Keeps its adapter and layout manager; the device makes and binds a holder per item, again on each Changed.
    [Register("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layoutManager;

        public RecyclerView(Context context) : base(context)
        {
        }

        public bool HasFixedSize { get; set; }

        public Adapter GetAdapter()
        {
            return adapter;
        }

        // The device lays the rows out after the handler, and again on each Notify*.
        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
            {
                this.adapter.Changed -= OnChanged;
            }
            this.adapter = adapter;
            if (adapter != null)
            {
                adapter.Changed += OnChanged;
            }
            global::Android.Device.RequestLayout(this);
        }

        void OnChanged(object sender, EventArgs e)
        {
            global::Android.Device.RequestLayout(this);
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            // Only stores the manager. A real RecyclerView lays out its children through the
            // layout manager and skips layout without one.
            layoutManager = layout;
        }

        [Register("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter()
            {
            }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            // Device hook: raised by every Notify*.
            internal event EventHandler Changed;

            public void NotifyDataSetChanged()
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }

            public void NotifyItemRemoved(int position)
            {
                // Raises the same Changed as NotifyDataSetChanged, so the whole list is laid out
                // again. The real adapter updates only the given positions.
                Changed?.Invoke(this, EventArgs.Empty);
            }

            public void NotifyItemRangeChanged(int positionStart, int itemCount)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            // Set by the device when it binds the holder; -1 (NO_POSITION) until then.
            public int AdapterPosition { get; internal set; } = -1;
        }

        [Register("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager()
            {
            }
        }
    }

    [Register("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}
