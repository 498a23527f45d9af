/*
 * Exposes a Java view pager subclass to managed code as a subclass of the AndroidX ViewPager
 * wrapper, and lets Java reach a managed override of its drawing-order setting. The Java class
 * handle is found once and cached. The protected constructor wraps an existing Java object. Calls
 * from Java run through a cached delegate into n_SetChildrenDrawingOrderEnabledCompat_Z and on to
 * the instance method.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;
using AndroidX.ViewPager.Widget;

namespace Android.Support.V4.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v4.view']/class[@name='BetterViewPager']"
	[global::Android.Runtime.Register("android/support/v4/view/BetterViewPager", DoNotGenerateAcw=true)]
	public partial class BetterViewPager : global::AndroidX.ViewPager.Widget.ViewPager
	{
		
		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// FindClass does the lookup only while java_class_handle is still zero and stores
				// the result there, so later reads reuse it.
				return JNIEnv.FindClass ("android/support/v4/view/BetterViewPager", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for, so an instance of a managed subclass can be told apart from this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BetterViewPager); }
		}
		

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		protected BetterViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		static Delegate cb_setChildrenDrawingOrderEnabledCompat_Z;
#pragma warning disable 0169
		static Delegate GetSetChildrenDrawingOrderEnabledCompat_ZHandler ()
		{
			// The marshaling delegate is built on the first request and reused for every later
			// call from Java.
			if (cb_setChildrenDrawingOrderEnabledCompat_Z == null)
				cb_setChildrenDrawingOrderEnabledCompat_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetChildrenDrawingOrderEnabledCompat_Z);
			return cb_setChildrenDrawingOrderEnabledCompat_Z;
		}

		static void n_SetChildrenDrawingOrderEnabledCompat_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer is used because the Java caller keeps ownership of this reference for
			// the call, so the wrapper must not release it.
			global::Android.Support.V4.View.BetterViewPager __this = global::Java.Lang.Object.GetObject<global::Android.Support.V4.View.BetterViewPager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetChildrenDrawingOrderEnabledCompat (p0);
		}
#pragma warning restore 0169

		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_setChildrenDrawingOrderEnabledCompat_Z;
	}
}
