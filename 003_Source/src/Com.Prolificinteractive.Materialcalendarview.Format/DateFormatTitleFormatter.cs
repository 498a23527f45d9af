/*
 * Wraps a Java title formatter that turns a calendar day into a char sequence, so managed code can
 * create one, wrap an existing one, and answer Java calls to its format method. The class handle
 * is cached on first use. The public constructor creates either this Java class or the Java peer
 * of a managed subclass. Calls from Java go through a cached delegate into n_Format, which wraps
 * the formatter and the day, calls FormatFormatted, and returns the result as a local JNI handle;
 * Format gives the same result as a string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views.Accessibility;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DateFormatTitleFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/DateFormatTitleFormatter", DoNotGenerateAcw=true)]
	public partial class DateFormatTitleFormatter : global::Java.Lang.Object, global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter {

		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Only the first read looks the class up; the handle is then kept in
				// java_class_handle.
				return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/DateFormatTitleFormatter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the runtime which Java class and managed type this wrapper represents, so managed
		/// subclasses are told apart from this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateFormatTitleFormatter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected DateFormatTitleFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetFormat_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			// Built on the first request and reused for all later calls from Java.
			if (cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
			return cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		static IntPtr n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references belong to the Java caller for the call, hence DoNotTransfer on each.
			global::Com.Prolificinteractive.Materialcalendarview.Format.DateFormatTitleFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.DateFormatTitleFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The char sequence result is returned to Java as a new local JNI reference.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.FormatFormatted (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java no-argument constructor, filled in on the first construction of
		/// this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DateFormatTitleFormatter']/constructor[@name='DateFormatTitleFormatter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DateFormatTitleFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object backs this instance, so nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own Java type with signature ()V, so the
				// Java object matches the subclass.
				if (GetType () != typeof (DateFormatTitleFormatter)) {
					// Start and Finish are split so the handle is attached before the Java
					// constructor completes; TransferLocalRef lets SetHandle own the local
					// reference StartCreateInstance returns.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved once for this exact type and reused afterwards.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Ljava_text_DateFormat_;
		static IntPtr id_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;

		/// <summary>
		/// Converts FormatFormatted's char sequence to a string; a null result stays null instead
		/// of throwing.
		/// </summary>
		public string Format (global::MaterialCalendarLibrary.CalendarDay p0)
		{
			global::Java.Lang.ICharSequence __ret = FormatFormatted (p0);
			return __ret?.ToString ();
		}
	}
}
