/*
 * Exposes the DEFAULT day formatter kept in a static field of the Java DayFormatter type, and
 * keeps an obsolete subclass as a second name for the same Java type. The class handle is looked
 * up when the type is first initialized. Each read of Default fetches the field's current value
 * and wraps it as IDayFormatter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views.Accessibility;
using Java.Interop;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/DayFormatter", DoNotGenerateAcw=true)]
	public abstract class DayFormatter : global::Java.Lang.Object {

		/// <summary>
		/// Field ID of DEFAULT; zero until the first read of Default.
		/// </summary>
		static IntPtr DEFAULT_jfieldId;

		/// <summary>
		/// Internal constructor: code outside this assembly cannot derive from or create the class,
		/// so it serves only as the holder of Default.
		/// </summary>
		internal DayFormatter ()
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DayFormatter']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter Default {
			get {
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/prolificinteractive/materialcalendarview/format/DayFormatter;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapping call.
				return global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Set by the static initializer before any static member is first used, so Default can
		/// rely on it.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/format/DayFormatter");
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview.format']/class[@name='DayFormatter']"
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/format/DayFormatter", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'DayFormatter' type. This type will be removed in a future release.")]
	public abstract class DayFormatterConsts : global::Com.Prolificinteractive.Materialcalendarview.Format.DayFormatter {
		
		/// <summary>
		/// Private constructor: no instance can be created, so the type is reachable only through
		/// its inherited static Default.
		/// </summary>
		private DayFormatterConsts ()
		{
		}
	}
}
