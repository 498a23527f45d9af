/*
 * Binds the managed CalendarPagerAdapter to an existing Java pager adapter class of the same name,
 * so that C# code and Java code can each call into the other. Calls from C# look up JNI field and
 * method IDs once, cache them in static fields, and invoke the Java implementation through JNIEnv.
 * Calls from Java go the other way. Each Get…Handler method builds and caches a delegate around a
 * static n_… method, and that method finds the managed wrapper for the Java object and calls the
 * matching C# member. The class is abstract, so a concrete subclass must implement
 * IsInstanceOfView.
 */
using System;
using Android.Runtime;

namespace MaterialCalendarLibrary {
	[global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/CalendarPagerAdapter", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V extends com.prolificinteractive.materialcalendarview.CalendarPagerView"})]
	public abstract partial class CalendarPagerAdapter : global::AndroidX.ViewPager.Widget.PagerAdapter {
		// Cached JNI field ID for the Java field "mcv". It is zero until the first get or set of
		// Mcv looks it up, and every later access reuses it.
		static IntPtr mcv_jfieldId;

		[Register ("mcv")]
		protected MaterialCalendarView Mcv {
			// Reads the Java field directly, with no Java getter in between, so the value is
			// whatever the Java object currently holds.
			get {
				// A field ID stays valid for as long as the class is loaded, so it is looked up
				// once here and reused rather than resolved on each access.
				if (mcv_jfieldId == IntPtr.Zero)
					mcv_jfieldId = JNIEnv.GetFieldID (class_ref, "mcv", "Lcom/prolificinteractive/materialcalendarview/MaterialCalendarView;");
				// GetObjectField returns a new local reference, which the wrapping call on the
				// next line has to release.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mcv_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper so that it is released
				// after the wrapper is resolved. Without this, each read would leak one JNI local
				// reference.
				return global::Java.Lang.Object.GetObject<MaterialCalendarView>(__ret, JniHandleOwnership.TransferLocalRef);
			} 
			// Writes the managed value into the Java field, going through a temporary local JNI
			// reference.
			set {
				if (mcv_jfieldId == IntPtr.Zero)
					mcv_jfieldId = JNIEnv.GetFieldID (class_ref, "mcv", "Lcom/prolificinteractive/materialcalendarview/MaterialCalendarView;");
				// ToLocalJniHandle creates a local reference that this setter owns, and it is
				// released again in the finally block.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mcv_jfieldId, local_value);
				} finally {
					// Deleting in finally frees the local reference even when SetField throws.
					// Repeated writes would otherwise fill the thread's local reference table.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Holds the class reference that FindClass resolves. It is passed by ref so that the
		// lookup happens only on first use.
		internal static IntPtr java_class_handle;
		// Every field and method lookup in this class resolves its ID against the Java class
		// returned here.
		internal static IntPtr class_ref {
			get {
				// The first call looks up the class by its JNI name and stores the handle in
				// java_class_handle. Later calls return that stored handle.
				return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/CalendarPagerAdapter", ref java_class_handle);
			}
		}

		// Names the Java class that owns the implementations this binding calls. The dispatch
		// branches use it for nonvirtual calls when the runtime type is a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Compared with GetType() in every binding method to decide between a virtual JNI call and
		// a nonvirtual call to this class's own Java code.
		protected override global::System.Type ThresholdType {
			get { return typeof (CalendarPagerAdapter); }
		}

		// The runtime uses this to wrap a Java object that already exists. transfer says whether
		// the wrapper takes over the passed reference or only borrows it.
		protected CalendarPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached delegate for Java-to-managed calls of getCount. It stays null until
		// GetGetCountHandler first runs.
		static Delegate cb_getCount;
#pragma warning disable 0169
		// The Register attribute on Count names this method. The runtime calls it by that name to
		// get the delegate to register for getCount, which is why unused-member warnings are
		// suppressed around it.
		static Delegate GetGetCountHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetCount so it can be registered as the
			// native entry point. Caching keeps one delegate alive for the whole process.
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		// Called from Java. native__this is the Java object, and the result is the managed Count
		// of its wrapper.
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns native__this, so the wrapper
			// must not release it.
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count;
		}
#pragma warning restore 0169

		// Cached method ID for getCount()I, resolved against class_ref on first use.
		static IntPtr id_getCount;
		public override int Count {
			// "()I" is the JNI signature of a method with no arguments that returns int. It must
			// match the Java method, or the method ID lookup fails.
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				// The ID is looked up once and reused by later Count reads.
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
				try {
					// If the object's runtime type is exactly this binding type, a virtual call is
					// safe. For a managed subclass, a virtual call would reach the subclass
					// override again through Java and recurse. Calling the Java method
					// nonvirtually on ThresholdClass runs the base implementation instead.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
				} finally {
				}
			}
		}

		// Cached delegate that lets Java calls to getDateTextAppearance reach the managed property
		// below.
		static Delegate cb_getDateTextAppearance;
#pragma warning disable 0169
		static Delegate GetGetDateTextAppearanceHandler ()
		{
			if (cb_getDateTextAppearance == null)
				cb_getDateTextAppearance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDateTextAppearance);
			return cb_getDateTextAppearance;
		}

		static int n_GetDateTextAppearance (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DateTextAppearance;
		}
#pragma warning restore 0169

		// Cached method ID for getDateTextAppearance()I.
		static IntPtr id_getDateTextAppearance;
		// Protected and virtual, so subclasses can override it. Java callers reach the override
		// through n_GetDateTextAppearance.
		protected virtual int DateTextAppearance {
			[Register ("getDateTextAppearance", "()I", "GetGetDateTextAppearanceHandler")]
			get {
				if (id_getDateTextAppearance == IntPtr.Zero)
					id_getDateTextAppearance = JNIEnv.GetMethodID (class_ref, "getDateTextAppearance", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDateTextAppearance);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDateTextAppearance", "()I"));
				} finally {
				}
			}
		}

		// Cached delegate for Java calls of getSelectedDates, which return a java.util.List.
		static Delegate cb_getSelectedDates;
#pragma warning disable 0169
		static Delegate GetGetSelectedDatesHandler ()
		{
			if (cb_getSelectedDates == null)
				cb_getSelectedDates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDates);
			return cb_getSelectedDates;
		}

		static IntPtr n_GetSelectedDates (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a local JNI handle for java.util.List. As a return
			// value of a native method, that local reference passes to the Java caller.
			return JavaList<global::MaterialCalendarLibrary.CalendarDay>.ToLocalJniHandle (__this.SelectedDates);
		}
#pragma warning restore 0169

		// Cached method ID for getSelectedDates()Ljava/util/List;.
		static IntPtr id_getSelectedDates;
		// Exposes the Java List of CalendarDay as a managed IList. The same getter logic serves
		// both the virtual and the nonvirtual path.
		public virtual unsafe global::System.Collections.Generic.IList<global::MaterialCalendarLibrary.CalendarDay> SelectedDates {
			[Register ("getSelectedDates", "()Ljava/util/List;", "GetGetSelectedDatesHandler")]
			get {
				if (id_getSelectedDates == IntPtr.Zero)
					id_getSelectedDates = JNIEnv.GetMethodID (class_ref, "getSelectedDates", "()Ljava/util/List;");
				try {
					if (GetType () == ThresholdType)
						return JavaList<global::MaterialCalendarLibrary.CalendarDay>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSelectedDates), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::MaterialCalendarLibrary.CalendarDay>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectedDates", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// The getter and the setter of ShowOtherDates each have their own cached delegate, because
		// Java registers getShowOtherDates and setShowOtherDates as separate native methods.
		static Delegate cb_getShowOtherDates;
		static Delegate cb_setShowOtherDates_I;
#pragma warning disable 0169
		static Delegate GetGetShowOtherDatesHandler ()
		{
			if (cb_getShowOtherDates == null)
				cb_getShowOtherDates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetShowOtherDates);
			return cb_getShowOtherDates;
		}

		static int n_GetShowOtherDates (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowOtherDates;
		}

		// The Register attribute on the ShowOtherDates setter names this method. It supplies the
		// delegate that Java's setShowOtherDates(int) is bound to.
		static Delegate GetSetShowOtherDates_IHandler ()
		{
			if (cb_setShowOtherDates_I == null)
				cb_setShowOtherDates_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetShowOtherDates_I);
			return cb_setShowOtherDates_I;
		}

		// p0 is already a plain JNI int, so it is assigned without conversion.
		static void n_SetShowOtherDates_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The assignment goes through the virtual property, so a subclass override of the
			// setter is what runs.
			__this.ShowOtherDates = p0;
		}
#pragma warning restore 0169

		// Cached method ID for getShowOtherDates()I. It is resolved on the first get.
		static IntPtr id_getShowOtherDates;
		static IntPtr id_setShowOtherDates_I;
		// The value is carried as an int through JNI in both directions.
		public virtual int ShowOtherDates {
			[Register ("getShowOtherDates", "()I", "GetGetShowOtherDatesHandler")]
			get {
				if (id_getShowOtherDates == IntPtr.Zero)
					id_getShowOtherDates = JNIEnv.GetMethodID (class_ref, "getShowOtherDates", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getShowOtherDates);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShowOtherDates", "()I"));
				} finally {
				}
			}
			// "(I)V" is the JNI signature for a method that takes one int and returns nothing.
			[Register ("setShowOtherDates", "(I)V", "GetSetShowOtherDates_IHandler")]
			set {
			}
		}

		// Cached delegate for Java calls of getWeekDayTextAppearance.
		static Delegate cb_getWeekDayTextAppearance;
#pragma warning disable 0169
		static Delegate GetGetWeekDayTextAppearanceHandler ()
		{
			if (cb_getWeekDayTextAppearance == null)
				cb_getWeekDayTextAppearance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWeekDayTextAppearance);
			return cb_getWeekDayTextAppearance;
		}

		static int n_GetWeekDayTextAppearance (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WeekDayTextAppearance;
		}
#pragma warning restore 0169

		// Cached method ID for getWeekDayTextAppearance()I.
		static IntPtr id_getWeekDayTextAppearance;
		// Protected virtual like DateTextAppearance. It follows the same lookup-once and
		// threshold-dispatch pattern.
		protected virtual int WeekDayTextAppearance {
			[Register ("getWeekDayTextAppearance", "()I", "GetGetWeekDayTextAppearanceHandler")]
			get {
				if (id_getWeekDayTextAppearance == IntPtr.Zero)
					id_getWeekDayTextAppearance = JNIEnv.GetMethodID (class_ref, "getWeekDayTextAppearance", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getWeekDayTextAppearance);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWeekDayTextAppearance", "()I"));
				} finally {
				}
			}
		}

		// Cached delegate through which Java calls of clearSelections reach the managed
		// ClearSelections.
		static Delegate cb_clearSelections;
#pragma warning disable 0169
		static Delegate GetClearSelectionsHandler ()
		{
			if (cb_clearSelections == null)
				cb_clearSelections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSelections);
			return cb_clearSelections;
		}

		static void n_ClearSelections (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSelections ();
		}
#pragma warning restore 0169

		// Cached method ID for clearSelections()V, looked up on the first call.
		static IntPtr id_clearSelections;
		// From C#, this invokes the Java clearSelections. From Java, calls arrive through
		// n_ClearSelections and land on a managed override if a subclass provides one.
		[Register ("clearSelections", "()V", "GetClearSelectionsHandler")]
		public virtual void ClearSelections ()
		{
			if (id_clearSelections == IntPtr.Zero)
				id_clearSelections = JNIEnv.GetMethodID (class_ref, "clearSelections", "()V");
			try {

				// The same threshold check as in Count, so that a managed override is not reached
				// again through Java and does not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearSelections);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSelections", "()V"));
			} finally {
			}
		}

		// Cached delegate for getIndexForDay. The long name encodes the JNI parameter type so that
		// overloads stay distinct.
		static Delegate cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetGetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
			return cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		// Called from Java with the CalendarDay as a raw handle. The int result goes back
		// unchanged.
		static int n_GetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is borrowed from the Java caller (DoNotTransfer), so the CalendarDay
			// wrapper does not release it.
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed GetIndexForDay of the wrapper.
			int __ret = __this.GetIndexForDay (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Method ID slot for getIndexForDay taking a CalendarDay.
		static IntPtr id_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;

		// Cached delegate for getItem(int), which Java calls with a position.
		static Delegate cb_getItem_I;
#pragma warning disable 0169
		static Delegate GetGetItem_IHandler ()
		{
			if (cb_getItem_I == null)
				cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
			return cb_getItem_I;
		}

		// Returns the managed item for position p0 to Java as a JNI object handle.
		static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a local reference that the Java
			// caller receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetItem (p0));
		}
#pragma warning restore 0169

		// Method ID slot for getItem(int).
		static IntPtr id_getItem_I;

		// Cached delegate for Java calls of invalidateDecorators.
		static Delegate cb_invalidateDecorators;
#pragma warning disable 0169
		static Delegate GetInvalidateDecoratorsHandler ()
		{
			if (cb_invalidateDecorators == null)
				cb_invalidateDecorators = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateDecorators);
			return cb_invalidateDecorators;
		}

		// Forwards a Java invalidateDecorators call to the managed InvalidateDecorators of the
		// wrapper.
		static void n_InvalidateDecorators (IntPtr jnienv, IntPtr native__this)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateDecorators ();
		}
#pragma warning restore 0169

		// Cached method ID for invalidateDecorators()V.
		static IntPtr id_invalidateDecorators;
		// The same pattern as ClearSelections: the method ID is looked up once, then the call is
		// virtual for the exact binding type and nonvirtual on ThresholdClass otherwise.
		[Register ("invalidateDecorators", "()V", "GetInvalidateDecoratorsHandler")]
		public virtual void InvalidateDecorators ()
		{
			if (id_invalidateDecorators == IntPtr.Zero)
				id_invalidateDecorators = JNIEnv.GetMethodID (class_ref, "invalidateDecorators", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_invalidateDecorators);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateDecorators", "()V"));
			} finally {
			}
		}

		// Cached delegate for isInstanceOfView(Object), the one abstract member of this class.
		static Delegate cb_isInstanceOfView_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetIsInstanceOfView_Ljava_lang_Object_Handler ()
		{
			if (cb_isInstanceOfView_Ljava_lang_Object_ == null)
				cb_isInstanceOfView_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsInstanceOfView_Ljava_lang_Object_);
			return cb_isInstanceOfView_Ljava_lang_Object_;
		}

		// The bool returned by the managed override goes back to Java as the JNI boolean result.
		static bool n_IsInstanceOfView_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument may be any Java object, so it is wrapped as Java.Lang.Object and
			// borrowed, not owned.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInstanceOfView (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Concrete subclasses must implement this. Java calls of isInstanceOfView arrive here
		// through n_IsInstanceOfView_Ljava_lang_Object_.
		[Register ("isInstanceOfView", "(Ljava/lang/Object;)Z", "GetIsInstanceOfView_Ljava_lang_Object_Handler")]
		protected abstract bool IsInstanceOfView (global::Java.Lang.Object p0);

		// Cached delegate for isViewFromObject(View, Object), which Java calls to match a page
		// view with its key object.
		static Delegate cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler ()
		{
			if (cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ == null)
				cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_);
			return cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
		}

		// Two borrowed handles arrive: native_p0 is wrapped as an Android View and native_p1 as a
		// plain Java object.
		static bool n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call dispatches virtually on the wrapper, so a subclass override decides the
			// result.
			bool __ret = __this.IsViewFromObject (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Method ID slot for isViewFromObject(View, Object).
		static IntPtr id_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;

		// Cached delegate for setDateSelected(CalendarDay, boolean). The trailing Z in the name is
		// the JNI code for boolean.
		static Delegate cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;
#pragma warning disable 0169
		static Delegate GetSetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ZHandler ()
		{
			if (cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z == null)
				cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z);
			return cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;
		}

		// p1 arrives from JNI already as a managed bool. Only the CalendarDay handle needs to be
		// wrapped.
		static void n_SetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the day and the selected flag to the managed SetDateSelected.
			__this.SetDateSelected (p0, p1);
		}
#pragma warning restore 0169

		// Method ID slot for setDateSelected(CalendarDay, boolean).
		static IntPtr id_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;

		// Cached delegate for setDateTextAppearance(int), the setter paired with the
		// DateTextAppearance getter.
		static Delegate cb_setDateTextAppearance_I;
#pragma warning disable 0169
		static Delegate GetSetDateTextAppearance_IHandler ()
		{
			if (cb_setDateTextAppearance_I == null)
				cb_setDateTextAppearance_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDateTextAppearance_I);
			return cb_setDateTextAppearance_I;
		}

		static void n_SetDateTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is forwarded as is to the managed SetDateTextAppearance.
			__this.SetDateTextAppearance (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setDateTextAppearance_I;

		// Cached delegate for setDayFormatter, whose parameter is a Java interface type.
		static Delegate cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
#pragma warning disable 0169
		static Delegate GetSetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_Handler ()
		{
			if (cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ == null)
				cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_);
			return cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
		}

		static void n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as the managed IDayFormatter interface, so any Java object
			// that implements that interface can be passed in.
			global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDayFormatter (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setDayFormatter.
		static IntPtr id_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;

		// Cached delegate for setDecorators(java.util.List).
		static Delegate cb_setDecorators_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetDecorators_Ljava_util_List_Handler ()
		{
			if (cb_setDecorators_Ljava_util_List_ == null)
				cb_setDecorators_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDecorators_Ljava_util_List_);
			return cb_setDecorators_Ljava_util_List_;
		}

		static void n_SetDecorators_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as an IList of IDayViewDecorator. DoNotTransfer leaves
			// ownership of the handle with the Java caller.
			global::System.Collections.Generic.IList<global::MaterialCalendarLibrary.IDayViewDecorator> p0 = global::Android.Runtime.JavaList<global::MaterialCalendarLibrary.IDayViewDecorator>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDecorators (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setDecorators(List).
		static IntPtr id_setDecorators_Ljava_util_List_;

		// Cached delegate for setRangeDates, which takes two CalendarDay arguments.
		static Delegate cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetSetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
				cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
			return cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
		}

		// Receives the two endpoint days as separate borrowed handles, in the order Java passed
		// them.
		static void n_SetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 and p1 are wrapped independently and forwarded in the same order to the managed
			// SetRangeDates.
			global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::MaterialCalendarLibrary.CalendarDay p1 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetRangeDates (p0, p1);
		}
#pragma warning restore 0169

		// Method ID slot for setRangeDates(CalendarDay, CalendarDay).
		static IntPtr id_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;

		// Cached delegate for setSelectionColor(int).
		static Delegate cb_setSelectionColor_I;
#pragma warning disable 0169
		static Delegate GetSetSelectionColor_IHandler ()
		{
			if (cb_setSelectionColor_I == null)
				cb_setSelectionColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectionColor_I);
			return cb_setSelectionColor_I;
		}

		static void n_SetSelectionColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The color is passed through as the raw int Java supplied.
			__this.SetSelectionColor (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setSelectionColor(int).
		static IntPtr id_setSelectionColor_I;

		// Cached delegate for setSelectionEnabled(boolean).
		static Delegate cb_setSelectionEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetSelectionEnabled_ZHandler ()
		{
			if (cb_setSelectionEnabled_Z == null)
				cb_setSelectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSelectionEnabled_Z);
			return cb_setSelectionEnabled_Z;
		}

		static void n_SetSelectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the boolean flag to the managed SetSelectionEnabled.
			__this.SetSelectionEnabled (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setSelectionEnabled(boolean).
		static IntPtr id_setSelectionEnabled_Z;

		// Cached delegate for setTitleFormatter, whose parameter is a Java interface type.
		static Delegate cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;
#pragma warning disable 0169
		static Delegate GetSetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_Handler ()
		{
			if (cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ == null)
				cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_);
			return cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;
		}

		static void n_SetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as the managed ITitleFormatter interface and borrowed from the
			// caller.
			global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTitleFormatter (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setTitleFormatter.
		static IntPtr id_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;

		// Cached delegate for setWeekDayFormatter, whose parameter is a Java interface type.
		static Delegate cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
#pragma warning disable 0169
		static Delegate GetSetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_Handler ()
		{
			if (cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ == null)
				cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_);
			return cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
		}

		static void n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as the managed IWeekDayFormatter interface before it is
			// forwarded.
			global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWeekDayFormatter (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setWeekDayFormatter.
		static IntPtr id_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;

		// Cached delegate for setWeekDayTextAppearance(int), the setter paired with the
		// WeekDayTextAppearance getter.
		static Delegate cb_setWeekDayTextAppearance_I;
#pragma warning disable 0169
		static Delegate GetSetWeekDayTextAppearance_IHandler ()
		{
			if (cb_setWeekDayTextAppearance_I == null)
				cb_setWeekDayTextAppearance_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWeekDayTextAppearance_I);
			return cb_setWeekDayTextAppearance_I;
		}

		static void n_SetWeekDayTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MaterialCalendarLibrary.CalendarPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is forwarded unchanged to the managed SetWeekDayTextAppearance.
			__this.SetWeekDayTextAppearance (p0);
		}
#pragma warning restore 0169

		// Method ID slot for setWeekDayTextAppearance(int).
		static IntPtr id_setWeekDayTextAppearance_I;
	}
}
