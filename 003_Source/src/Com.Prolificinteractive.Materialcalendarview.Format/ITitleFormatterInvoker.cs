/*
 * Lets managed code call through ITitleFormatter on any Java object of the Java TitleFormatter
 * type, and adds a string-returning Format to every implementation. The invoker checks the handle
 * against the interface type before the base constructor takes it, and keeps the object's own
 * class as a global reference that Dispose frees. Calls from Java go through a cached delegate
 * into n_Format, which calls FormatFormatted and returns a local char sequence handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	public static class ITitleFormatterExtensions {

		/// <summary>
		/// Turns the char sequence from FormatFormatted into a string; a null result gives null
		/// rather than an exception.
		/// </summary>
		public static string Format (this global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter self, global::MaterialCalendarLibrary.CalendarDay p0)
		{
			global::Java.Lang.ICharSequence __ret = self.FormatFormatted (p0);
			return __ret?.ToString ();
		}
	}

	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/TitleFormatter", DoNotGenerateAcw=true)]
	internal partial class ITitleFormatterInvoker : global::Java.Lang.Object, global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned here and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for the handle typed as ITitleFormatter; transfer decides
		/// whether the reference passes to the result.
		/// </summary>
		public static global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base constructor's argument, so an object of the wrong type raises
		/// InvalidCastException with its actual class name before wrapping.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.prolificinteractive.materialcalendarview.format.TitleFormatter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing the field after deleting means a repeated Dispose does not free the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITitleFormatterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference lives only for the current native frame, so it is copied
			// to a global reference and released immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Uses the wrapped object's actual class instead of the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITitleFormatterInvoker); }
		}

		/// <summary>
		/// Interface class resolved once at type initialization and used by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/TitleFormatter");

		static Delegate cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetFormat_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			// Built on the first request and then shared by all calls from Java.
			if (cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
			return cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		static IntPtr n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer on both because the Java caller keeps ownership for the call.
			global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The char sequence is handed back to Java as a new local reference.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.FormatFormatted (p0));
		}
#pragma warning restore 0169

		IntPtr id_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
	}
}
