/*
 * Wraps an existing Java CalendarPagerAdapter object so managed code can hold it through a
 * concrete binding type.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using System;

namespace MaterialCalendarLibrary
{
	[global::Android.Runtime.Register("com/prolificinteractive/materialcalendarview/CalendarPagerAdapter", DoNotGenerateAcw = true)]
	internal class CalendarPagerAdapterInvoker : CalendarPagerAdapter
	{
		static IntPtr id_isInstanceOfView_Ljava_lang_Object_;


		/// <summary>
		/// Wraps a JNI handle; transfer says whether this wrapper takes over the reference.
		/// </summary>
		public CalendarPagerAdapterInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		/// <summary>
		/// Reports no object as a view.
		/// </summary>
		protected override bool IsInstanceOfView(Java.Lang.Object p0)
		{
			return false;
		}

		protected override Type ThresholdType {
			get { return typeof(CalendarPagerAdapterInvoker); }
		}
	}
}
