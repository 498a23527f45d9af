/*
 * Exposes the DEFAULT week-day formatter kept in a static field of the Java WeekDayFormatter type,
 * and keeps an obsolete subclass as a second name for the same Java type. The class handle is
 * found when the type is first initialized. Each read of Default fetches the field's current value
 * and wraps it as IWeekDayFormatter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views.Accessibility;
using Java.Interop;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='WeekDayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter", DoNotGenerateAcw=true)]
	public abstract class WeekDayFormatter : global::Java.Lang.Object {

		/// <summary>
		/// Field ID of DEFAULT; zero until Default is first read.
		/// </summary>
		static IntPtr DEFAULT_jfieldId;

		/// <summary>
		/// Internal constructor: code outside this assembly cannot derive from or create the class,
		/// so it serves only as the holder of Default.
		/// </summary>
		internal WeekDayFormatter ()
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='WeekDayFormatter']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter Default {
			get {
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/prolificinteractive/materialcalendarview/format/WeekDayFormatter;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId);
				// TransferLocalRef gives the local reference from GetStaticObjectField to the
				// wrapping call.
				return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Set by the static initializer before any static member runs, so Default can rely on it.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter");
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='WeekDayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'WeekDayFormatter' type. This type will be removed in a future release.")]
	public abstract class WeekDayFormatterConsts : global::Com.Prolificinteractive.Materialcalendarview.Format.WeekDayFormatter {
		
		/// <summary>
		/// Private constructor: no instance can exist, so the type is usable only through its
		/// inherited static Default.
		/// </summary>
		private WeekDayFormatterConsts ()
		{
		}
	}
}
