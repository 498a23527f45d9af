/*
 * Lets managed code call through IWeekDayFormatter on any Java object of the Java WeekDayFormatter
 * type, and adds a string-returning Format to every implementation. The invoker checks the handle
 * against the interface before the base constructor takes it, and keeps the object's own class as
 * a global reference until Dispose. Calls from Java with an int go through a cached delegate into
 * n_Format_I and on to FormatFormatted.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	public static class IWeekDayFormatterExtensions {
		
		/// <summary>
		/// Converts the char sequence to a string; if FormatFormatted(1) returns null, Format(1)
		/// returns null as well.
		/// </summary>
		public static string Format (this global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter self, int p0)
		{
			global::Java.Lang.ICharSequence __ret = self.FormatFormatted (p0);
			return __ret?.ToString ();
		}
	}

	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter", DoNotGenerateAcw=true)]
	internal partial class IWeekDayFormatterInvoker : global::Java.Lang.Object, global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned here and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor, so a handle of the wrong type throws
		/// InvalidCastException naming its class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.prolificinteractive.materialcalendarview.format.WeekDayFormatter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion keeps a second Dispose from deleting the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWeekDayFormatterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only in this native frame, so a global copy is
			// stored and the local one freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the wrapped object's real class, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWeekDayFormatterInvoker); }
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter");

		static Delegate cb_format_I;
#pragma warning disable 0169
		static Delegate GetFormat_IHandler ()
		{
			// The delegate is created once and reused for all later calls.
			if (cb_format_I == null)
				cb_format_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Format_I);
			return cb_format_I;
		}

		static IntPtr n_Format_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local char sequence reference.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.FormatFormatted (p0));
		}
#pragma warning restore 0169

		IntPtr id_format_I;
	}
}
