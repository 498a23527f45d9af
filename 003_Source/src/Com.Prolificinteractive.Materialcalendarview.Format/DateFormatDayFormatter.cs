/*
 * Wraps a Java day formatter that turns a calendar day into text and lets Java calls to its format
 * method run managed code. The class handle is cached on first use, and the nested static class
 * reads the DEFAULT day formatter through it. The public constructor creates either this Java
 * class or the Java peer of a managed subclass. Calls from Java go through a cached delegate into
 * the n_Format method, which wraps both the formatter and the day, calls Format, and returns the
 * string as a new Java string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DateFormatDayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/DateFormatDayFormatter", DoNotGenerateAcw=true)]
	public partial class DateFormatDayFormatter : global::Java.Lang.Object, global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter {

		/// <summary>
		/// Reads the DEFAULT day formatter through this class; the field ID is looked up once and
		/// cached in DEFAULT_jfieldId.
		/// </summary>
		public static class InterfaceConsts {

			static IntPtr DEFAULT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DateFormatDayFormatter']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter Default {
				get {
					if (DEFAULT_jfieldId == IntPtr.Zero)
						DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (DateFormatDayFormatter.class_ref, "DEFAULT", "Lcom/prolificinteractive/materialcalendarview/format/DayFormatter;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (DateFormatDayFormatter.class_ref, DEFAULT_jfieldId);
					// TransferLocalRef gives the local reference from GetStaticObjectField to the
					// wrapping call.
					return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Looked up once; later reads return the handle stored in java_class_handle.
				return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/DateFormatDayFormatter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the runtime which Java class and managed type this wrapper represents, separating
		/// this exact type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateFormatDayFormatter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected DateFormatDayFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetFormat_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			// The delegate is built once and then shared by every call from Java.
			if (cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
			return cb_format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		static IntPtr n_Format_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java caller owns both references for the call, so both wrappers use
			// DoNotTransfer.
			global::Com.Prolificinteractive.Materialcalendarview.Format.DateFormatDayFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.DateFormatDayFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The day argument is wrapped as a CalendarDay over the same Java object that Java
			// passed in.
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Format here yields a string, so the result goes back as a new Java string rather
			// than a char sequence handle.
			IntPtr __ret = JNIEnv.NewString (__this.Format (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java no-argument constructor, cached on the first construction of this
		/// exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DateFormatDayFormatter']/constructor[@name='DateFormatDayFormatter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DateFormatDayFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object already backs this instance, the constructor keeps that handle and
			// returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java instance of its own type with signature ()V
				// instead of this base class.
				if (GetType () != typeof (DateFormatDayFormatter)) {
					// Start and Finish are split so the handle is attached before the Java
					// constructor completes; TransferLocalRef lets SetHandle own the local
					// reference.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type the constructor ID is resolved once and reused.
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
	}
}
