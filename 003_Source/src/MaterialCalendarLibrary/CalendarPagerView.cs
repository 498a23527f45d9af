/*
 * Exposes the Java CalendarPagerView view group and its nested LayoutParams to C# by calling
 * across JNI in both directions. Outward, each virtual member looks up a Java method or field ID,
 * caches it, and invokes it on the wrapped Handle. Inward, each Get...Handler method named in a
 * Register attribute builds and caches a delegate over an n_ method. When Java invokes that
 * registered method, the n_ method turns the raw JNI handles into C# objects and forwards to the
 * C# member, so a C# subclass override runs. All instances share the static fields that cache
 * class references, IDs and delegates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Com.Prolificinteractive.Materialcalendarview.Format;
using Java.Lang;
using Java.Util;

namespace MaterialCalendarLibrary
{
	[Register ("com/prolificinteractive/materialcalendarview/CalendarPagerView", DoNotGenerateAcw = true)]
	public abstract partial class CalendarPagerView : ViewGroup, View.IOnClickListener
	{
		/// <summary>
		/// C# peer of the Java nested LayoutParams class, with its own class reference and
		/// constructor ID cache separate from the outer class.
		/// </summary>
		[Register ("com/prolificinteractive/materialcalendarview/CalendarPagerView$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// Filled by JNIEnv.FindClass on the first class_ref access and reused afterwards, so
			/// the class lookup happens once per process.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Cached ID of the Java no-argument constructor; it is looked up only when exactly
			/// LayoutParams, not a subclass, is constructed.
			/// </summary>
			static IntPtr id_ctor;

			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/CalendarPagerView$LayoutParams", ref java_class_handle); }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the runtime which Java class and C# type this
			/// peer binds. Calls compare them with GetType() to choose between virtual and
			/// nonvirtual dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override System.Type ThresholdType {
				get { return typeof (CalendarPagerView.LayoutParams); }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer says whether this wrapper takes over the
			/// passed reference or leaves it with the caller.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java LayoutParams. The base call passes IntPtr.Zero so no Java object
			/// exists until the steps below make one.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public LayoutParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java object is already bound to this instance, so
				// creating a second one would orphan it.
				if (Handle != IntPtr.Zero)
					return;

				// For a C# subclass, the Java class registered for that subclass type is
				// instantiated instead, so the Java object matches the C# type. SetHandle binds
				// the new object before FinishCreateInstance runs the Java constructor.
				if (GetType () != typeof (CalendarPagerView.LayoutParams)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// Exact-type path: the constructor ID is fetched once and reused. Allocation and
				// the constructor call are again split around SetHandle.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			}
		}

		/// <summary>
		/// Mirror the Java constants of the registered names. Being const, their values are copied
		/// into any C# code that uses them at build time.
		/// </summary>
		[Register ("DAY_NAMES_ROW")]
		protected const int DayNamesRow = 1;

		[Register ("DEFAULT_DAYS_IN_WEEK")]
		protected const int DefaultDaysInWeek = 7;

		[Register ("DEFAULT_MAX_WEEKS")]
		protected const int DefaultMaxWeeks = 6;

		/// <summary>
		/// Field ID for the Java int field showOtherDates, looked up lazily by the ShowOtherDates
		/// accessors and shared by both.
		/// </summary>
		static IntPtr showOtherDates_jfieldId;
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Each cb_ delegate stays null until its handler is first requested, then is reused for
		/// every later request. An id_ field exists only for the methods this class also calls
		/// outward into Java.
		/// </summary>
		static Delegate cb_getFirstDayOfWeek;
		static IntPtr id_getFirstDayOfWeek;
		static Delegate cb_getFirstViewDay;
		static IntPtr id_getFirstViewDay;
		static Delegate cb_getRows;
		static Delegate cb_addDayView_Ljava_util_Collection_Ljava_util_Calendar_;
		static Delegate cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_;
		static Delegate cb_invalidateDecorators;
		static IntPtr id_invalidateDecorators;
		static Delegate cb_isDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate cb_onLayout_ZIIII;
		static Delegate cb_resetAndGetWorkingCalendar;
		static IntPtr id_resetAndGetWorkingCalendar;
		static Delegate cb_setDateTextAppearance_I;
		static Delegate cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
		static Delegate cb_setMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		static Delegate cb_setMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		static Delegate cb_setSelectedDates_Ljava_util_Collection_;
		static Delegate cb_setSelectionColor_I;
		static Delegate cb_setSelectionEnabled_Z;
		static Delegate cb_setShowOtherDates_I;
		static Delegate cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
		static Delegate cb_setWeekDayTextAppearance_I;
		static Delegate cb_updateUi;
		static IntPtr id_updateUi;

		/// <summary>
		/// The outer class reference, resolved once through java_class_handle. Every method and
		/// field ID here is looked up against it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/CalendarPagerView", ref java_class_handle); }
		}

		/// <summary>
		/// Used by the GetType() == ThresholdType checks below. A mismatch means a C# subclass is
		/// involved and the Java implementation must be called nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (CalendarPagerView); }
		}

		/// <summary>
		/// Wraps an existing Java CalendarPagerView. Because the class is abstract, only subclasses
		/// reach this constructor.
		/// </summary>
		protected CalendarPagerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and writes the Java field directly, so no Java getter or setter runs. Setting it
		/// does not trigger whatever setShowOtherDates does, which Java code reaches through the
		/// SetShowOtherDates callback instead.
		/// </summary>
		[Register ("showOtherDates")]
		protected int ShowOtherDates {
			get {
				// The field ID is cached on first use by either accessor. Both accessors repeat
				// the check, so neither depends on the other having run first.
				if (showOtherDates_jfieldId == IntPtr.Zero)
					showOtherDates_jfieldId = JNIEnv.GetFieldID (class_ref, "showOtherDates", "I");
				return JNIEnv.GetIntField (Handle, showOtherDates_jfieldId);
			}
			set {
				if (showOtherDates_jfieldId == IntPtr.Zero)
					showOtherDates_jfieldId = JNIEnv.GetFieldID (class_ref, "showOtherDates", "I");
				JNIEnv.SetField (Handle, showOtherDates_jfieldId, value);
			}
		}

		/// <summary>
		/// Java's getRows reaches this through GetGetRowsHandler and n_GetRows, so every concrete
		/// subclass must supply the row count Java asks for.
		/// </summary>
		protected abstract int Rows {
			[Register ("getRows", "()I", "GetGetRowsHandler")]
			get;
		}

		/// <summary>
		/// Called from Java through n_BuildDayViews with the Java collection and calendar wrapped
		/// as C# objects; a subclass fills dayViews using tempWorkingCalendar.
		/// </summary>
		[Register ("buildDayViews", "(Ljava/util/Collection;Ljava/util/Calendar;)V", "GetBuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_Handler")]
		protected abstract void BuildDayViews (ICollection<DayView> dayViews, Calendar tempWorkingCalendar);

		/// <summary>
		/// Java's isDayEnabled lands here through n_IsDayEnabled. The returned bool goes back to
		/// Java as the method's boolean result.
		/// </summary>
		[Register ("isDayEnabled", "(Lcom/prolificinteractive/materialcalendarview/CalendarDay;)Z", "GetIsDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler")]
		protected abstract bool IsDayEnabled (CalendarDay day);

		/// <summary>
		/// Same pattern as every Get...Handler: build the delegate once, cache it in the static
		/// field, and return the cached one on later calls.
		/// </summary>
		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetFirstDayOfWeek));
			return cb_getFirstDayOfWeek;
		}

		/// <summary>
		/// The Java object reference belongs to the JNI call, so DoNotTransfer finds or makes the
		/// C# peer without taking ownership of it.
		/// </summary>
		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.FirstDayOfWeek;
		}

		/// <summary>
		/// Outward call to Java getFirstDayOfWeek. A C# override replaces this getter when Java
		/// calls in through n_GetFirstDayOfWeek.
		/// </summary>
		protected virtual int FirstDayOfWeek {
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
			get {
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				// When the runtime type equals ThresholdType, a normal virtual call is made. For a
				// subclass, the nonvirtual call runs the Java base implementation, so a subclass
				// calling base does not re-enter its own override through Java.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFirstDayOfWeek);
				// On the nonvirtual path, the method ID is looked up on every call rather than
				// read from id_getFirstDayOfWeek.
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstDayOfWeek", "()I"));
			}
		}

		static Delegate GetGetFirstViewDayHandler ()
		{
			if (cb_getFirstViewDay == null)
				cb_getFirstViewDay = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetFirstViewDay));
			return cb_getFirstViewDay;
		}

		static IntPtr n_GetFirstViewDay (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the C# result's Java object as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (self.FirstViewDay);
		}

		protected virtual CalendarDay FirstViewDay {
			[Register ("getFirstViewDay", "()Lcom/prolificinteractive/materialcalendarview/CalendarDay;", "GetGetFirstViewDayHandler")]
			get {
				if (id_getFirstViewDay == IntPtr.Zero)
					id_getFirstViewDay = JNIEnv.GetMethodID (class_ref, "getFirstViewDay", "()Lcom/prolificinteractive/materialcalendarview/CalendarDay;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<CalendarDay> (JNIEnv.CallObjectMethod (Handle, id_getFirstViewDay), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<CalendarDay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstViewDay", "()Lcom/prolificinteractive/materialcalendarview/CalendarDay;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRowsHandler ()
		{
			if (cb_getRows == null)
				cb_getRows = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetRows));
			return cb_getRows;
		}

		static int n_GetRows (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Rows;
		}

		static Delegate GetAddDayView_Ljava_util_Collection_Ljava_util_Calendar_Handler ()
		{
			if (cb_addDayView_Ljava_util_Collection_Ljava_util_Calendar_ == null)
				cb_addDayView_Ljava_util_Collection_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_AddDayView_Ljava_util_Collection_Ljava_util_Calendar_));
			return cb_addDayView_Ljava_util_Collection_Ljava_util_Calendar_;
		}

		/// <summary>
		/// Java's addDayView(Collection, Calendar) arrives here. Both arguments are wrapped without
		/// taking ownership, then passed to AddDayView on the peer.
		/// </summary>
		static void n_AddDayView_Ljava_util_Collection_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICollection<DayView> dayViews = JavaCollection<DayView>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			Calendar calendar = Java.Lang.Object.GetObject<Calendar> (native_p1, JniHandleOwnership.DoNotTransfer);
			self.AddDayView (dayViews, calendar);
		}

		static Delegate GetBuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_Handler ()
		{
			if (cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ == null)
				cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_BuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_));
			return cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_;
		}

		static void n_BuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICollection<DayView> dayViews = JavaCollection<DayView>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			Calendar calendar = Java.Lang.Object.GetObject<Calendar> (native_p1, JniHandleOwnership.DoNotTransfer);
			self.BuildDayViews (dayViews, calendar);
		}

		static Delegate GetInvalidateDecoratorsHandler ()
		{
			if (cb_invalidateDecorators == null)
				cb_invalidateDecorators = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_InvalidateDecorators));
			return cb_invalidateDecorators;
		}

		static void n_InvalidateDecorators (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.InvalidateDecorators ();
		}

		/// <summary>
		/// Outward call to Java invalidateDecorators, with the same virtual-versus-nonvirtual split
		/// as FirstDayOfWeek. C# overrides are reached from Java through n_InvalidateDecorators.
		/// </summary>
		[Register ("invalidateDecorators", "()V", "GetInvalidateDecoratorsHandler")]
		protected virtual void InvalidateDecorators ()
		{
			if (id_invalidateDecorators == IntPtr.Zero)
				id_invalidateDecorators = JNIEnv.GetMethodID (class_ref, "invalidateDecorators", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateDecorators);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateDecorators", "()V"));
		}

		static Delegate GetIsDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_isDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_isDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_IsDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_));
			return cb_isDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		/// <summary>
		/// The CalendarDay argument is wrapped with DoNotTransfer because Java still owns that
		/// reference after the call returns.
		/// </summary>
		static bool n_IsDayEnabled_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			CalendarDay day = Java.Lang.Object.GetObject<CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			return self.IsDayEnabled (day);
		}

		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnClick_Landroid_view_View_));
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// This class implements View.IOnClickListener. Java onClick calls arrive here, and the
		/// clicked view is wrapped before OnClick is called.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			View view = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.OnClick (view);
		}

		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool, int, int, int, int> (n_OnLayout_ZIIII));
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// p0 through p4 follow Android's onLayout(changed, left, top, right, bottom) order and are
		/// passed through unchanged.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2, int p3, int p4)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.OnLayout (p0, p1, p2, p3, p4);
		}

		static Delegate GetResetAndGetWorkingCalendarHandler ()
		{
			if (cb_resetAndGetWorkingCalendar == null)
				cb_resetAndGetWorkingCalendar = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_ResetAndGetWorkingCalendar));
			return cb_resetAndGetWorkingCalendar;
		}

		/// <summary>
		/// The Calendar returned by ResetAndGetWorkingCalendar is converted to a local JNI
		/// reference so Java receives it as the return value.
		/// </summary>
		static IntPtr n_ResetAndGetWorkingCalendar (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.ResetAndGetWorkingCalendar ());
		}

		/// <summary>
		/// Outward call to Java resetAndGetWorkingCalendar. The result is wrapped with
		/// TransferLocalRef on both dispatch paths.
		/// </summary>
		[Register ("resetAndGetWorkingCalendar", "()Ljava/util/Calendar;", "GetResetAndGetWorkingCalendarHandler")]
		protected virtual Calendar ResetAndGetWorkingCalendar ()
		{
			if (id_resetAndGetWorkingCalendar == IntPtr.Zero)
				id_resetAndGetWorkingCalendar = JNIEnv.GetMethodID (class_ref, "resetAndGetWorkingCalendar", "()Ljava/util/Calendar;");
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Calendar> (JNIEnv.CallObjectMethod (Handle, id_resetAndGetWorkingCalendar), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetAndGetWorkingCalendar", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetDateTextAppearance_IHandler ()
		{
			if (cb_setDateTextAppearance_I == null)
				cb_setDateTextAppearance_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetDateTextAppearance_I));
			return cb_setDateTextAppearance_I;
		}

		static void n_SetDateTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetDateTextAppearance (p0);
		}

		static Delegate GetSetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_Handler ()
		{
			if (cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ == null)
				cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_));
			return cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
		}

		/// <summary>
		/// The Java formatter object is wrapped as the IDayFormatter interface before it reaches
		/// SetDayFormatter.
		/// </summary>
		static void n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IDayFormatter formatter = Java.Lang.Object.GetObject<IDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetDayFormatter (formatter);
		}

		static Delegate GetSetMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_setMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_setMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_));
			return cb_setMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		static void n_SetMaximumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			CalendarDay maximumDate = Java.Lang.Object.GetObject<CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetMaximumDate (maximumDate);
		}

		static Delegate GetSetMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_setMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_setMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_));
			return cb_setMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		static void n_SetMinimumDate_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			CalendarDay minimumDate = Java.Lang.Object.GetObject<CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetMinimumDate (minimumDate);
		}

		static Delegate GetSetSelectedDates_Ljava_util_Collection_Handler ()
		{
			if (cb_setSelectedDates_Ljava_util_Collection_ == null)
				cb_setSelectedDates_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetSelectedDates_Ljava_util_Collection_));
			return cb_setSelectedDates_Ljava_util_Collection_;
		}

		/// <summary>
		/// The Java collection of dates is wrapped as ICollection&lt;CalendarDay&gt; with
		/// DoNotTransfer before it is handed to SetSelectedDates.
		/// </summary>
		static void n_SetSelectedDates_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICollection<CalendarDay> dates = JavaCollection<CalendarDay>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetSelectedDates (dates);
		}

		static Delegate GetSetSelectionColor_IHandler ()
		{
			if (cb_setSelectionColor_I == null)
				cb_setSelectionColor_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetSelectionColor_I));
			return cb_setSelectionColor_I;
		}

		static void n_SetSelectionColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetSelectionColor (p0);
		}

		static Delegate GetSetSelectionEnabled_ZHandler ()
		{
			if (cb_setSelectionEnabled_Z == null)
				cb_setSelectionEnabled_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetSelectionEnabled_Z));
			return cb_setSelectionEnabled_Z;
		}

		static void n_SetSelectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetSelectionEnabled (p0);
		}

		static Delegate GetSetShowOtherDates_IHandler ()
		{
			if (cb_setShowOtherDates_I == null)
				cb_setShowOtherDates_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetShowOtherDates_I));
			return cb_setShowOtherDates_I;
		}

		/// <summary>
		/// Unlike the ShowOtherDates property, this path runs the SetShowOtherDates method, so any
		/// work it does beyond storing the value happens here.
		/// </summary>
		static void n_SetShowOtherDates_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetShowOtherDates (p0);
		}

		static Delegate GetSetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_Handler ()
		{
			if (cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ == null)
				cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_));
			return cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
		}

		/// <summary>
		/// The Java week-day formatter is wrapped as IWeekDayFormatter and passed straight to
		/// SetWeekDayFormatter.
		/// </summary>
		static void n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IWeekDayFormatter weekDayFormatter = Java.Lang.Object.GetObject<IWeekDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetWeekDayFormatter (weekDayFormatter);
		}

		static Delegate GetSetWeekDayTextAppearance_IHandler ()
		{
			if (cb_setWeekDayTextAppearance_I == null)
				cb_setWeekDayTextAppearance_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetWeekDayTextAppearance_I));
			return cb_setWeekDayTextAppearance_I;
		}

		static void n_SetWeekDayTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetWeekDayTextAppearance (p0);
		}

		static Delegate GetUpdateUiHandler ()
		{
			if (cb_updateUi == null)
				cb_updateUi = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_UpdateUi));
			return cb_updateUi;
		}

		static void n_UpdateUi (IntPtr jnienv, IntPtr native__this)
		{
			CalendarPagerView self = Java.Lang.Object.GetObject<CalendarPagerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.UpdateUi ();
		}

		/// <summary>
		/// Outward call to Java updateUi, dispatched like InvalidateDecorators. A C# override is
		/// reached from Java through n_UpdateUi.
		/// </summary>
		[Register ("updateUi", "()V", "GetUpdateUiHandler")]
		protected virtual void UpdateUi ()
		{
			if (id_updateUi == IntPtr.Zero)
				id_updateUi = JNIEnv.GetMethodID (class_ref, "updateUi", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_updateUi);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateUi", "()V"));
		}
	}
}
