// Stand-in of Android.Widget (Mono.Android): the widgets the app looks up, keeping text, error, images and the spinner's adapter and selection.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = string.Empty;

        public string Hint { get; set; }

        public string Error { get; set; }

        internal Color? TextColor { get; private set; }

        internal TypefaceStyle TypefaceStyle { get; private set; }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            // The typeface itself is ignored and only the style is kept, while Android applies
            // both to the text.
            TypefaceStyle = style;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        // What the image was set from: a Bitmap, a resource id or a url (Glide, Picasso).
        internal object Source { get; set; }

        public void SetImageBitmap(Bitmap bm)
        {
            Source = bm;
        }
    }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter
    {
        readonly Context context;
        readonly List<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            this.objects = new List<T>(objects);
            Resource = textViewResourceId;
            DropDownResource = textViewResourceId;
        }

        internal int Resource { get; }

        internal int DropDownResource { get; private set; }

        public virtual int Count
        {
            get { return objects.Count; }
        }

        public virtual Java.Lang.Object GetItem(int position)
        {
            object item = objects[position];
            return item as Java.Lang.Object ?? (item is string s ? new Java.Lang.String(s) : new Java.Lang.Object(item));
        }

        public void SetDropDownViewResource(int resource)
        {
            DropDownResource = resource;
        }

        // A one-line row with the item's text, as android's simple spinner items are.
        public virtual View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new TextView is built on each call, ignoring the resource id and convertView;
            // Android inflates the given layout resource and reuses convertView when it gets one.
            return new TextView(context) { Id = Android.Resource.Id.Text1, Text = Convert.ToString(objects[position]) };
        }

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            // DropDownResource is not used here: the row is the same as GetView's, while Android
            // inflates the drop-down resource for these rows.
            return GetView(position, convertView, parent);
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }

            public View View { get; }

            public int Position { get; }

            public long Id { get; }
        }
    }

    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;

        public Spinner(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        // Setting it selects the first item; Android reports that selection after the next layout (the device does).
        public ISpinnerAdapter Adapter
        {
            get
            {
                return adapter;
            }
            set
            {
                adapter = value;
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
                Reported = -1;
                Device.RequestLayout(this);
            }
        }

        // The position last told to ItemSelected.
        internal int Reported = -1;

        public int Count
        {
            get { return adapter?.Count ?? 0; }
        }

        public int SelectedItemPosition { get; set; } = -1;

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return position >= 0 && position < Count ? adapter.GetItem(position) : null;
        }

        // As on Android, ItemSelected comes on the next layout, and only for a change.
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            Device.RequestLayout(this);
        }

        internal void RaiseItemSelected()
        {
            // The view argument is always null here; Android passes the selected row's view. The
            // id is the position, which matches ArrayAdapter's item ids.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, SelectedItemPosition, SelectedItemPosition));
        }
    }
}
