/*
 * Wraps a Java week-day formatter for managed code and lets Java calls to its format(int) method
 * reach the managed FormatFormatted. A nested static class reads the Java DEFAULT formatter
 * through this class's cached handle. Calls from Java pass through a lazily built delegate into
 * n_Format_I, which turns the managed char sequence into a local JNI handle. Format gives a string
 * view of the same result.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views.Accessibility;
using Java.Interop;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='ArrayWeekDayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/ArrayWeekDayFormatter", DoNotGenerateAcw=true)]
	public partial class ArrayWeekDayFormatter : global::Java.Lang.Object, global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter {

		/// <summary>
		/// Holds the static DEFAULT field reachable through this class; its field ID is looked up
		/// on the first read and cached in DEFAULT_jfieldId.
		/// </summary>
		public static class InterfaceConsts {

			static IntPtr DEFAULT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='ArrayWeekDayFormatter']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter Default {
				get {
					if (DEFAULT_jfieldId == IntPtr.Zero)
						DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (ArrayWeekDayFormatter.class_ref, "DEFAULT", "Lcom/prolificinteractive/materialcalendarview/format/WeekDayFormatter;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (ArrayWeekDayFormatter.class_ref, DEFAULT_jfieldId);
					// TransferLocalRef hands the local reference returned by GetStaticObjectField
					// to the wrapping call, so this getter has no reference left to free.
					return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Only the first read performs the JNI lookup; the result stays in
				// java_class_handle for the life of the process.
				return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/ArrayWeekDayFormatter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ArrayWeekDayFormatter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected ArrayWeekDayFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_format_I;
#pragma warning disable 0169
		static Delegate GetFormat_IHandler ()
		{
			// Builds the marshaling delegate on the first request and caches it for all later
			// calls.
			if (cb_format_I == null)
				cb_format_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Format_I);
			return cb_format_I;
		}

		static IntPtr n_Format_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The Java caller owns this reference for the duration of the call, hence
			// DoNotTransfer.
			global::Com.Prolificinteractive.Materialcalendarview.Format.ArrayWeekDayFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.ArrayWeekDayFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a local JNI reference that Java receives as the return
			// value of format.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.FormatFormatted (p0));
		}
#pragma warning restore 0169

		static IntPtr id_ctor_arrayLjava_lang_CharSequence_;
		static IntPtr id_format_I;

		/// <summary>
		/// Converts the char sequence from FormatFormatted to a string, and the null-conditional
		/// keeps a null result as null: if FormatFormatted(3) returns null, Format(3) returns null
		/// instead of throwing.
		/// </summary>
		public string Format (int p0)
		{
			global::Java.Lang.ICharSequence __ret = FormatFormatted (p0);
			return __ret?.ToString ();
		}
	}
}
