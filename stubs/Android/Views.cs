// Stand-in of Android.Views and Android.Views.Accessibility (Mono.Android): views keep what is set on them; children and ids live in the tree.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum TextAlignment
    {
        Center = 4,
    }

    [Flags]
    public enum GravityFlags
    {
        Start = 8388611,
    }

    public enum SoftInput
    {
        AdjustResize = 16,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = int.MinValue,
    }

    public class Window : Java.Lang.Object
    {
        internal WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }
    }

    public class View : Java.Lang.Object
    {
        IOnClickListener clickListener;

        public View(Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public event EventHandler Click;

        public Context Context { get; set; }

        // The id the layout gave (android:id), matched by FindViewById.
        public int Id { get; set; }

        public ViewGroup Parent { get; internal set; }

        // The id's name in the layout (android:id), kept by the inflater.
        internal string Name { get; set; }

        internal bool Clickable
        {
            get { return clickListener != null || Click != null; }
        }

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public TextAlignment TextAlignment { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public float Alpha { get; set; } = 1f;

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;

        public float TranslationX { get; set; }

        public int Bottom { get; set; }

        public int Width { get; set; }

        internal Color? BackgroundColor { get; private set; }

        internal int BackgroundResource { get; private set; }

        public float GetX()
        {
            // Gives only TranslationX. The real GetX adds the view's left position to it.
            return TranslationX;
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public void SetOnClickListener(IOnClickListener l)
        {
            // Kept apart from the Click event, so both run on a tap. In Xamarin.Android, adding a
            // Click handler installs its own listener and replaces this one.
            clickListener = l;
        }

        // What a tap does: the listener, then the Click handlers.
        public bool PerformClick()
        {
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }

        // Queued on the UI thread.
        public bool Post(IRunnable action)
        {
            Loop.Post(action.Run);
            return true;
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }
    }

    public abstract class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public void AddView(View child)
        {
            // Moves a child that already has a parent. The real AddView throws
            // IllegalStateException in that case.
            child.Parent?.RemoveView(child);
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (View child in children)
            {
                child.Parent = null;
            }
            children.Clear();
        }

        /// <summary>
        /// Empty here. In the real ViewGroup, OnLayout is abstract and every subclass must place
        /// its children.
        /// </summary>
        protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
            {
                return this;
            }
            foreach (View child in children)
            {
                View found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        public class MarginLayoutParams : LayoutParams
        {
            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        // The device builds the tree from Resources/layout/<name>.xml; without it the layout is an empty frame.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = AppResources.Inflate(context, resource);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }

        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    // The menus the inflater fills (Resources/menu), with their items.
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.Find(item => item.ItemId == id);
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title)
        {
            ItemId = id;
            Title = title;
        }

        public int ItemId { get; }

        public string Title { get; }

        internal string Name { get; set; }

        public bool IsVisible { get; private set; } = true;

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        internal MenuInflater(Context context)
        {
            this.context = context;
        }

        // The device adds the items of Resources/menu/<name>.xml.
        public void Inflate(int menuRes, IMenu menu)
        {
            AppResources.InflateMenu(menuRes, menu);
        }
    }
}

namespace Android.Views.Accessibility
{
    public enum AccessibilityEventType
    {
    }
}
