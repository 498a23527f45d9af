/*
 * Lets managed code call into a Java week-paging calendar adapter and lets Java call back into
 * managed overrides of it, with a nested Weekly range index bound the same way. Calls from managed
 * code resolve the Java class once through class_ref, cache each method ID in a static field on
 * first use, and then make either a virtual or a nonvirtual JNI call depending on whether the
 * runtime type matches ThresholdType. Calls from Java arrive through static n_ methods, reached
 * through delegates that the Get…Handler methods create lazily. Each n_ method finds the managed
 * wrapper for the Java object and invokes the matching virtual member, so overrides in managed
 * subclasses run. All caches are static, shared by every instance, and filled on first use; Weekly
 * keeps its own separate set.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace MaterialCalendarLibrary
{
  // Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']"
  [global::Android.Runtime.Register("com/prolificinteractive/materialcalendarview/WeekPagerAdapter", DoNotGenerateAcw=true)]
  public partial class WeekPagerAdapter : global::MaterialCalendarLibrary.CalendarPagerAdapter
  {
      /// <summary>
      /// Stores the JNI class reference after the first lookup. It is static, so every instance and
      /// every member below share one resolved class, and it stays IntPtr.Zero until class_ref is
      /// first read.
      /// </summary>
      internal static IntPtr java_class_handle;
      /// <summary>
      /// Each read passes java_class_handle by ref to FindClass. The first call resolves the class
      /// by its JNI name and stores the reference in that field; later calls return the stored
      /// value, so the name lookup happens only once.
      /// </summary>
      internal static IntPtr class_ref {
          get {
              return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/WeekPagerAdapter", ref java_class_handle);
          }
      }

      /// <summary>
      /// This is the class that nonvirtual calls are pinned to when the object is a managed
      /// subclass. Returning class_ref means those calls run this Java class's own implementation
      /// rather than a subclass peer's.
      /// </summary>
      protected override IntPtr ThresholdClass {
          get { return class_ref; }
      }

      /// <summary>
      /// Every bound member below compares this with GetType(). Equality means the instance is
      /// exactly this wrapper, with no managed subclass in between, so an ordinary virtual Java
      /// call is correct.
      /// </summary>
      protected override global::System.Type ThresholdType {
          get { return typeof (WeekPagerAdapter); }
      }


      static IntPtr id_ctor_Lcom_prolificinteractive_materialcalendarview_MaterialCalendarView_;

      /// <summary>
      /// Wraps a Java object that already exists instead of creating one. The transfer argument
      /// tells the base class whether the wrapper takes over the given reference or leaves it with
      /// the caller, so the caller must pass the value that matches who owns the handle.
      /// </summary>
      protected WeekPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
      {
      }


      /// <summary>
      /// Holds the delegate Java uses to reach n_GetCount. Keeping it in a static field means it is
      /// built once, and it stays reachable for as long as the native side may call through it.
      /// </summary>
      static Delegate cb_getCount;
#pragma warning disable 0169
      static Delegate GetGetCountHandler ()
      {
          if (cb_getCount == null)
              cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
          return cb_getCount;
      }

      /// <summary>
      /// Java enters here when its getCount runs for an object backed by a managed subclass.
      /// DoNotTransfer looks up the wrapper without taking over the caller's local reference, which
      /// stays owned by the JNI frame. Reading Count virtually then runs the managed override, if
      /// there is one.
      /// </summary>
      static int n_GetCount (IntPtr jnienv, IntPtr native__this)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return __this.Count;
      }
#pragma warning restore 0169

      /// <summary>
      /// Cached jmethodID for getCount. It stays IntPtr.Zero until Count is first read, then holds
      /// the ID for the life of the process.
      /// </summary>
      static IntPtr id_getCount;
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='getCount' and count(parameter)=0]"
      [Register ("getCount", "()I", "GetGetCountHandler")]
      public override int Count {
          get {
              // The ID is resolved against class_ref, not ThresholdClass, so the cached value
              // refers to this class's method no matter which runtime type triggered the first
              // lookup.
              if (id_getCount == IntPtr.Zero)
                  id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
              try {

                  // For a managed subclass, a virtual Java call would go to the subclass's Java
                  // peer, which forwards back into n_GetCount and the managed override; an
                  // override calling base.Count would then recurse without end. The nonvirtual
                  // call on ThresholdClass breaks that loop. For example, if MyAdapter overrides
                  // Count as base.Count + 1 and Java reports 10, GetType() is MyAdapter,
                  // base.Count takes the nonvirtual branch and gets 10, and the override returns
                  // 11. That branch looks up the method ID on every call instead of caching it.
                  if (GetType () == ThresholdType)
                      return JNIEnv.CallIntMethod (Handle, id_getCount);
                  else
                      return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
              } finally {
              }
          }
      }


      /// <summary>
      /// Delegate cache for the getSelectedDates callback, filled by GetGetSelectedDatesHandler on
      /// first request.
      /// </summary>
      static Delegate cb_getSelectedDates;
#pragma warning disable 0169
      static Delegate GetGetSelectedDatesHandler ()
      {
          if (cb_getSelectedDates == null)
              cb_getSelectedDates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDates);
          return cb_getSelectedDates;
      }

      /// <summary>
      /// Turns the managed list from the possibly overridden SelectedDates into a Java list and
      /// returns a new local reference. The JNI caller owns that reference, so nothing on the
      /// managed side deletes it.
      /// </summary>
      static IntPtr n_GetSelectedDates (IntPtr jnienv, IntPtr native__this)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return JavaList<global::MaterialCalendarLibrary.CalendarDay>.ToLocalJniHandle (__this.SelectedDates);
      }
#pragma warning restore 0169

      static IntPtr id_getSelectedDates;
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='getSelectedDates' and count(parameter)=0]"
      [Register ("getSelectedDates", "()Ljava/util/List;", "GetGetSelectedDatesHandler")]
      public override global::System.Collections.Generic.IList<global::MaterialCalendarLibrary.CalendarDay> SelectedDates {
          get {
              // Lazy, one-time method ID lookup, following the same rule as Count.
              if (id_getSelectedDates == IntPtr.Zero)
                  id_getSelectedDates = JNIEnv.GetMethodID (class_ref, "getSelectedDates", "()Ljava/util/List;");
              try {

                  // TransferLocalRef gives the local reference returned by the JNI call to the
                  // JavaList wrapper, which releases it, so no separate DeleteLocalRef is needed.
                  // The result wraps the Java list itself, so reads and writes go through to Java.
                  // A null Java result comes back as null, so callers must check for it.
                  if (GetType () == ThresholdType)
                      return JavaList<global::MaterialCalendarLibrary.CalendarDay>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSelectedDates), JniHandleOwnership.TransferLocalRef);
                  else
                      return JavaList<global::MaterialCalendarLibrary.CalendarDay>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectedDates", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
              } finally {
              }
          }
      }


      /// <summary>
      /// Delegate cache for the getShowOtherDates callback. It is separate from the setter's cache
      /// because the two accessors map to different Java methods.
      /// </summary>
      static Delegate cb_getShowOtherDates;
#pragma warning disable 0169
      /// <summary>
      /// Builds the getter delegate once, on first request, from the Register attribute on the get
      /// accessor.
      /// </summary>
      static Delegate GetGetShowOtherDatesHandler ()
      {
          if (cb_getShowOtherDates == null)
              cb_getShowOtherDates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetShowOtherDates);
          return cb_getShowOtherDates;
      }

      /// <summary>
      /// Returns the int from the managed getter unchanged, so a managed override of ShowOtherDates
      /// is what Java sees when it calls getShowOtherDates.
      /// </summary>
      static int n_GetShowOtherDates (IntPtr jnienv, IntPtr native__this)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return __this.ShowOtherDates;
      }
#pragma warning restore 0169

      /// <summary>
      /// Delegate cache for the setShowOtherDates(int) callback.
      /// </summary>
      static Delegate cb_setShowOtherDates_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setter delegate once, on first request, and returns the cached instance after
      /// that.
      /// </summary>
      static Delegate GetSetShowOtherDates_IHandler ()
      {
          if (cb_setShowOtherDates_I == null)
              cb_setShowOtherDates_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetShowOtherDates_I);
          return cb_setShowOtherDates_I;
      }

      /// <summary>
      /// Java's int argument p0 arrives unchanged and is assigned through the property, so the
      /// managed setter, or a subclass override of it, handles the call.
      /// </summary>
      static void n_SetShowOtherDates_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.ShowOtherDates = p0;
      }
#pragma warning restore 0169

      /// <summary>
      /// Cached method ID for getShowOtherDates, filled on the first read of ShowOtherDates.
      /// </summary>
      static IntPtr id_getShowOtherDates;
      static IntPtr id_setShowOtherDates_I;
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='getShowOtherDates' and count(parameter)=0]"
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='setShowOtherDates' and count(parameter)=1 and parameter[1][@type='int']]"
      public override int ShowOtherDates {
          [Register ("getShowOtherDates", "()I", "GetGetShowOtherDatesHandler")]
          get {
              // The getter resolves and caches its own method ID on first use, independent of the
              // setter.
              if (id_getShowOtherDates == IntPtr.Zero)
                  id_getShowOtherDates = JNIEnv.GetMethodID (class_ref, "getShowOtherDates", "()I");
              try {

                  // Same rule as in Count: a virtual call for this exact type, and a nonvirtual
                  // call on ThresholdClass for managed subclasses, so a subclass's
                  // base.ShowOtherDates does not loop back into its own override.
                  if (GetType () == ThresholdType)
                      return JNIEnv.CallIntMethod (Handle, id_getShowOtherDates);
                  else
                      return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShowOtherDates", "()I"));
              } finally {
              }
          }
          [Register ("setShowOtherDates", "(I)V", "GetSetShowOtherDates_IHandler")]
          set {
          }
      }


      /// <summary>
      /// Delegate cache for the clearSelections callback.
      /// </summary>
      static Delegate cb_clearSelections;
#pragma warning disable 0169
      /// <summary>
      /// Builds the clearSelections delegate once; Register on ClearSelections names this handler.
      /// </summary>
      static Delegate GetClearSelectionsHandler ()
      {
          if (cb_clearSelections == null)
              cb_clearSelections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSelections);
          return cb_clearSelections;
      }

      /// <summary>
      /// Java enters here for clearSelections on a managed-backed object. There is no return value
      /// to convert, so the method only resolves the wrapper and invokes the virtual method.
      /// </summary>
      static void n_ClearSelections (IntPtr jnienv, IntPtr native__this)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.ClearSelections ();
      }
#pragma warning restore 0169

      static IntPtr id_clearSelections;
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='clearSelections' and count(parameter)=0]"
      [Register ("clearSelections", "()V", "GetClearSelectionsHandler")]
      public override void ClearSelections ()
      {
          // Resolves and caches the void ()V method ID on the first call.
          if (id_clearSelections == IntPtr.Zero)
              id_clearSelections = JNIEnv.GetMethodID (class_ref, "clearSelections", "()V");
          try {

              // The dispatch choice matches Count: a managed subclass override that calls
              // base.ClearSelections() reaches the Java implementation through the nonvirtual
              // branch instead of recursing.
              if (GetType () == ThresholdType)
                  JNIEnv.CallVoidMethod  (Handle, id_clearSelections);
              else
                  JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSelections", "()V"));
          } finally {
          }
      }


      /// <summary>
      /// Delegate cache for the createView(int) callback.
      /// </summary>
      static Delegate cb_createView_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the createView delegate once, on first request.
      /// </summary>
      static Delegate GetCreateView_IHandler ()
      {
          if (cb_createView_I == null)
              cb_createView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CreateView_I);
          return cb_createView_I;
      }

      /// <summary>
      /// The int position passes through unchanged. The managed result is turned into a new local
      /// reference that the JNI caller owns.
      /// </summary>
      static IntPtr n_CreateView_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return JNIEnv.ToLocalJniHandle (__this.CreateView (p0));
      }
#pragma warning restore 0169

      static IntPtr id_createView_I;

      /// <summary>
      /// Delegate cache for the three-argument destroyItem callback: a ViewGroup, an int and an
      /// Object.
      /// </summary>
      static Delegate cb_destroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the destroyItem delegate once, on first request.
      /// </summary>
      static Delegate GetDestroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_Handler ()
      {
          if (cb_destroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_ == null)
              cb_destroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DestroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_);
          return cb_destroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_;
      }

      /// <summary>
      /// Each object argument is unwrapped with DoNotTransfer because those references belong to
      /// the calling Java frame. The int p1 needs no conversion. The arguments reach DestroyItem in
      /// the same order Java passed them.
      /// </summary>
      static void n_DestroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
          global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
          __this.DestroyItem (p0, p1, p2);
      }
#pragma warning restore 0169

      static IntPtr id_destroyItem_Landroid_view_ViewGroup_ILjava_lang_Object_;

      /// <summary>
      /// Delegate cache for getIndexForDay(CalendarDay).
      /// </summary>
      static Delegate cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the getIndexForDay delegate once, on first request.
      /// </summary>
      static Delegate GetGetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
      {
          if (cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
              cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
          return cb_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
      }

      /// <summary>
      /// Resolves the CalendarDay wrapper for native_p0 without taking ownership, then returns the
      /// int from GetIndexForDay to Java unchanged.
      /// </summary>
      static int n_GetIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
          int __ret = __this.GetIndexForDay (p0);
          return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_getIndexForDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;

      /// <summary>
      /// Delegate cache for the getItem(int) callback.
      /// </summary>
      static Delegate cb_getItem_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the getItem delegate once, on first request.
      /// </summary>
      static Delegate GetGetItem_IHandler ()
      {
          if (cb_getItem_I == null)
              cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
          return cb_getItem_I;
      }

      /// <summary>
      /// The managed item from GetItem goes back to Java as a new local reference owned by the
      /// caller.
      /// </summary>
      static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return JNIEnv.ToLocalJniHandle (__this.GetItem (p0));
      }
#pragma warning restore 0169

      static IntPtr id_getItem_I;

      /// <summary>
      /// Delegate cache for getItemPosition(Object).
      /// </summary>
      static Delegate cb_getItemPosition_Ljava_lang_Object_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the getItemPosition delegate once, on first request.
      /// </summary>
      static Delegate GetGetItemPosition_Ljava_lang_Object_Handler ()
      {
          if (cb_getItemPosition_Ljava_lang_Object_ == null)
              cb_getItemPosition_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetItemPosition_Ljava_lang_Object_);
          return cb_getItemPosition_Ljava_lang_Object_;
      }

      /// <summary>
      /// Accepts any Java object as the argument, wrapped as Java.Lang.Object, and returns the int
      /// from GetItemPosition to Java unchanged.
      /// </summary>
      static int n_GetItemPosition_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
          int __ret = __this.GetItemPosition (p0);
          return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_getItemPosition_Ljava_lang_Object_;

      /// <summary>
      /// Delegate cache for the getPageTitle(int) callback.
      /// </summary>
      static Delegate cb_getPageTitle_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the getPageTitle delegate once, on first request.
      /// </summary>
      static Delegate GetGetPageTitle_IHandler ()
      {
          if (cb_getPageTitle_I == null)
              cb_getPageTitle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPageTitle_I);
          return cb_getPageTitle_I;
      }

      /// <summary>
      /// Java expects a CharSequence, so the callback calls GetPageTitleFormatted, which returns
      /// ICharSequence, rather than the string-returning GetPageTitle, and converts the result with
      /// CharSequence.ToLocalJniHandle.
      /// </summary>
      static IntPtr n_GetPageTitle_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          return CharSequence.ToLocalJniHandle (__this.GetPageTitleFormatted (p0));
      }
#pragma warning restore 0169

      static IntPtr id_getPageTitle_I;
      /// <summary>
      /// Gives string callers the same title. It asks GetPageTitleFormatted for the ICharSequence
      /// and calls ToString on it. A null title stays null rather than becoming an empty string, so
      /// callers must check for null.
      /// </summary>
      public string GetPageTitle (int p0)
      {
          global::Java.Lang.ICharSequence __ret = GetPageTitleFormatted (p0);
          return __ret == null ? null : __ret.ToString ();
      }

      /// <summary>
      /// Delegate cache for indexOf(WeekView).
      /// </summary>
      static Delegate cb_indexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the indexOf delegate once, on first request.
      /// </summary>
      static Delegate GetIndexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_Handler ()
      {
          if (cb_indexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_ == null)
              cb_indexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_IndexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_);
          return cb_indexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_;
      }

      /// <summary>
      /// Resolves the WeekView argument without taking ownership and returns the int from IndexOf
      /// to Java as is.
      /// </summary>
      static int n_IndexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::MaterialCalendarLibrary.WeekView p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekView> (native_p0, JniHandleOwnership.DoNotTransfer);
          int __ret = __this.IndexOf (p0);
          return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_indexOf_Lcom_prolificinteractive_materialcalendarview_WeekView_;

      /// <summary>
      /// Delegate cache for instantiateItem(ViewGroup, int).
      /// </summary>
      static Delegate cb_instantiateItem_Landroid_view_ViewGroup_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the instantiateItem delegate once, on first request.
      /// </summary>
      static Delegate GetInstantiateItem_Landroid_view_ViewGroup_IHandler ()
      {
          if (cb_instantiateItem_Landroid_view_ViewGroup_I == null)
              cb_instantiateItem_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_InstantiateItem_Landroid_view_ViewGroup_I);
          return cb_instantiateItem_Landroid_view_ViewGroup_I;
      }

      /// <summary>
      /// Unwraps the container, passes the int position unchanged, and returns the object from
      /// InstantiateItem as a new local reference owned by the Java caller.
      /// </summary>
      static IntPtr n_InstantiateItem_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
          IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InstantiateItem (p0, p1));
        return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_instantiateItem_Landroid_view_ViewGroup_I;

      /// <summary>
      /// Delegate cache for the invalidateDecorators callback.
      /// </summary>
      static Delegate cb_invalidateDecorators;
#pragma warning disable 0169
      /// <summary>
      /// Builds the invalidateDecorators delegate once; Register on InvalidateDecorators names this
      /// handler.
      /// </summary>
      static Delegate GetInvalidateDecoratorsHandler ()
      {
          if (cb_invalidateDecorators == null)
              cb_invalidateDecorators = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateDecorators);
          return cb_invalidateDecorators;
      }

      /// <summary>
      /// Resolves the wrapper and invokes the virtual method, so a managed override runs when Java
      /// triggers the call.
      /// </summary>
      static void n_InvalidateDecorators (IntPtr jnienv, IntPtr native__this)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.InvalidateDecorators ();
      }
#pragma warning restore 0169

      static IntPtr id_invalidateDecorators;
      // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter']/method[@name='invalidateDecorators' and count(parameter)=0]"
      [Register ("invalidateDecorators", "()V", "GetInvalidateDecoratorsHandler")]
      public override void InvalidateDecorators ()
      {
          // Resolves and caches the method ID on the first call only.
          if (id_invalidateDecorators == IntPtr.Zero)
              id_invalidateDecorators = JNIEnv.GetMethodID (class_ref, "invalidateDecorators", "()V");
          try {

              // The split between virtual and nonvirtual dispatch follows the same reasoning as in
              // Count and ClearSelections.
              if (GetType () == ThresholdType)
                  JNIEnv.CallVoidMethod  (Handle, id_invalidateDecorators);
              else
                  JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateDecorators", "()V"));
          } finally {
          }
      }


      /// <summary>
      /// Delegate cache for isInstanceOfView(Object).
      /// </summary>
      static Delegate cb_isInstanceOfView_Ljava_lang_Object_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the isInstanceOfView delegate once, on first request.
      /// </summary>
      static Delegate GetIsInstanceOfView_Ljava_lang_Object_Handler ()
      {
          if (cb_isInstanceOfView_Ljava_lang_Object_ == null)
              cb_isInstanceOfView_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsInstanceOfView_Ljava_lang_Object_);
          return cb_isInstanceOfView_Ljava_lang_Object_;
      }

      /// <summary>
      /// The bool from IsInstanceOfView goes straight back to Java, which receives it as a JNI
      /// boolean.
      /// </summary>
      static bool n_IsInstanceOfView_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
          bool __ret = __this.IsInstanceOfView (p0);
          return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_isInstanceOfView_Ljava_lang_Object_;

      /// <summary>
      /// Delegate cache for isViewFromObject(View, Object).
      /// </summary>
      static Delegate cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the isViewFromObject delegate once, on first request.
      /// </summary>
      static Delegate GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler ()
      {
          if (cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ == null)
              cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_);
          return cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
      }

      /// <summary>
      /// Both arguments are unwrapped with DoNotTransfer: the first as a View and the second as a
      /// plain Java object. The bool result goes back to Java unchanged.
      /// </summary>
      static bool n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
          global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
          bool __ret = __this.IsViewFromObject (p0, p1);
          return __ret;
      }
#pragma warning restore 0169

      static IntPtr id_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;

      /// <summary>
      /// Delegate cache for setDateSelected(CalendarDay, boolean).
      /// </summary>
      static Delegate cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setDateSelected delegate once, on first request.
      /// </summary>
      static Delegate GetSetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ZHandler ()
      {
          if (cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z == null)
              cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z);
          return cb_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;
      }

      /// <summary>
      /// The CalendarDay is resolved without taking ownership, and the JNI boolean p1 arrives
      /// already marshalled as a bool.
      /// </summary>
      static void n_SetDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
          __this.SetDateSelected (p0, p1);
      }
#pragma warning restore 0169

      static IntPtr id_setDateSelected_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Z;

      /// <summary>
      /// Delegate cache for setDateTextAppearance(int).
      /// </summary>
      static Delegate cb_setDateTextAppearance_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setDateTextAppearance delegate once, on first request.
      /// </summary>
      static Delegate GetSetDateTextAppearance_IHandler ()
      {
          if (cb_setDateTextAppearance_I == null)
              cb_setDateTextAppearance_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDateTextAppearance_I);
          return cb_setDateTextAppearance_I;
      }

      /// <summary>
      /// Passes Java's int argument to SetDateTextAppearance unchanged.
      /// </summary>
      static void n_SetDateTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.SetDateTextAppearance (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setDateTextAppearance_I;

      /// <summary>
      /// Delegate cache for setDayFormatter, which takes a formatter interface.
      /// </summary>
      static Delegate cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setDayFormatter delegate once, on first request.
      /// </summary>
      static Delegate GetSetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_Handler ()
      {
          if (cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ == null)
              cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_);
          return cb_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;
      }

      /// <summary>
      /// The formatter arrives as a Java interface reference and is resolved as IDayFormatter, so
      /// either a Java implementation or a managed one can be passed through.
      /// </summary>
      static void n_SetDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
          __this.SetDayFormatter (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_DayFormatter_;

      /// <summary>
      /// Delegate cache for setDecorators(List).
      /// </summary>
      static Delegate cb_setDecorators_Ljava_util_List_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setDecorators delegate once, on first request.
      /// </summary>
      static Delegate GetSetDecorators_Ljava_util_List_Handler ()
      {
          if (cb_setDecorators_Ljava_util_List_ == null)
              cb_setDecorators_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDecorators_Ljava_util_List_);
          return cb_setDecorators_Ljava_util_List_;
      }

      /// <summary>
      /// The Java list is wrapped as an IList of IDayViewDecorator with DoNotTransfer, so the
      /// caller's reference is not taken over. The wrapper reads the Java list itself rather than a
      /// copy.
      /// </summary>
      static void n_SetDecorators_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::System.Collections.Generic.IList<global::MaterialCalendarLibrary.IDayViewDecorator> p0 = global::Android.Runtime.JavaList<global::MaterialCalendarLibrary.IDayViewDecorator>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
          __this.SetDecorators (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setDecorators_Ljava_util_List_;

      /// <summary>
      /// Delegate cache for setRangeDates, which takes two CalendarDay arguments.
      /// </summary>
      static Delegate cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setRangeDates delegate once, on first request.
      /// </summary>
      static Delegate GetSetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
      {
          if (cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
              cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
          return cb_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
      }

      /// <summary>
      /// Both CalendarDay arguments are resolved without taking ownership and passed to
      /// SetRangeDates in the order Java supplied them.
      /// </summary>
      static void n_SetRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
          global::MaterialCalendarLibrary.CalendarDay p1 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p1, JniHandleOwnership.DoNotTransfer);
          __this.SetRangeDates (p0, p1);
      }
#pragma warning restore 0169

      static IntPtr id_setRangeDates_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;

      /// <summary>
      /// Delegate cache for setSelectionColor(int).
      /// </summary>
      static Delegate cb_setSelectionColor_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setSelectionColor delegate once, on first request.
      /// </summary>
      static Delegate GetSetSelectionColor_IHandler ()
      {
          if (cb_setSelectionColor_I == null)
              cb_setSelectionColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectionColor_I);
          return cb_setSelectionColor_I;
      }

      /// <summary>
      /// The int from Java reaches SetSelectionColor with no conversion.
      /// </summary>
      static void n_SetSelectionColor_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.SetSelectionColor (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setSelectionColor_I;

      /// <summary>
      /// Delegate cache for setSelectionEnabled(boolean).
      /// </summary>
      static Delegate cb_setSelectionEnabled_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setSelectionEnabled delegate once, on first request.
      /// </summary>
      static Delegate GetSetSelectionEnabled_ZHandler ()
      {
          if (cb_setSelectionEnabled_Z == null)
              cb_setSelectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSelectionEnabled_Z);
          return cb_setSelectionEnabled_Z;
      }

      /// <summary>
      /// The JNI boolean arrives as a bool and is passed to SetSelectionEnabled as is.
      /// </summary>
      static void n_SetSelectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.SetSelectionEnabled (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setSelectionEnabled_Z;

      /// <summary>
      /// Delegate cache for setTitleFormatter.
      /// </summary>
      static Delegate cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setTitleFormatter delegate once, on first request.
      /// </summary>
      static Delegate GetSetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_Handler ()
      {
          if (cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ == null)
              cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_);
          return cb_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;
      }

      /// <summary>
      /// Resolves the formatter as ITitleFormatter without taking ownership, then hands it to the
      /// virtual setter.
      /// </summary>
      static void n_SetTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
          __this.SetTitleFormatter (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setTitleFormatter_Lcom_prolificinteractive_materialcalendarview_format_TitleFormatter_;

      /// <summary>
      /// Delegate cache for setWeekDayFormatter.
      /// </summary>
      static Delegate cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setWeekDayFormatter delegate once, on first request.
      /// </summary>
      static Delegate GetSetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_Handler ()
      {
          if (cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ == null)
              cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_);
          return cb_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;
      }

      /// <summary>
      /// Resolves the formatter as IWeekDayFormatter without taking ownership, then hands it to
      /// SetWeekDayFormatter.
      /// </summary>
      static void n_SetWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter p0 = global::Java.Lang.Object.GetObject<global::Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
          __this.SetWeekDayFormatter (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setWeekDayFormatter_Lcom_prolificinteractive_materialcalendarview_format_WeekDayFormatter_;

      /// <summary>
      /// Delegate cache for setWeekDayTextAppearance(int).
      /// </summary>
      static Delegate cb_setWeekDayTextAppearance_I;
#pragma warning disable 0169
      /// <summary>
      /// Builds the setWeekDayTextAppearance delegate once, on first request.
      /// </summary>
      static Delegate GetSetWeekDayTextAppearance_IHandler ()
      {
          if (cb_setWeekDayTextAppearance_I == null)
              cb_setWeekDayTextAppearance_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWeekDayTextAppearance_I);
          return cb_setWeekDayTextAppearance_I;
      }

      /// <summary>
      /// Passes Java's int argument to SetWeekDayTextAppearance unchanged.
      /// </summary>
      static void n_SetWeekDayTextAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
          global::MaterialCalendarLibrary.WeekPagerAdapter __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          __this.SetWeekDayTextAppearance (p0);
      }
#pragma warning restore 0169

      static IntPtr id_setWeekDayTextAppearance_I;

      // Metadata.xml XPath class reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter.Weekly']"
      [global::Android.Runtime.Register ("com/prolificinteractive/materialcalendarview/WeekPagerAdapter$Weekly", DoNotGenerateAcw=true)]
      public partial class Weekly : global::Java.Lang.Object, global::MaterialCalendarLibrary.IDateRangeIndex
      {
          /// <summary>
          /// The new modifier gives Weekly its own handle field, hiding the same-named inherited
          /// one. Without it, lookups could share a handle that points at a different Java class.
          /// </summary>
          internal static new IntPtr java_class_handle;
          /// <summary>
          /// Works like the outer class_ref but resolves the nested class. Its result is stored
          /// only in Weekly's own java_class_handle.
          /// </summary>
          internal static new IntPtr class_ref {
              get {
                  // The $ separator is how JNI names a nested class, so this string resolves
                  // Weekly rather than its outer class.
                  return JNIEnv.FindClass ("com/prolificinteractive/materialcalendarview/WeekPagerAdapter$Weekly", ref java_class_handle);
              }
          }

          /// <summary>
          /// Nonvirtual calls from managed subclasses of Weekly are pinned to the nested Java
          /// class.
          /// </summary>
          protected override IntPtr ThresholdClass {
              get { return class_ref; }
          }

          protected override global::System.Type ThresholdType {
              // Compared with GetType() in Weekly's members to choose between virtual and
              // nonvirtual dispatch.
              get { return typeof (WeekPagerAdapter.Weekly); }
          }


          static IntPtr id_ctor_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Lcom_prolificinteractive_materialcalendarview_CalendarDay_I;

          /// <summary>
          /// Wraps an existing Java Weekly object. The transfer argument decides whether the
          /// wrapper takes over the handle.
          /// </summary>
          protected Weekly (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
          {
          }


          /// <summary>
          /// Weekly's own delegate cache. Because it is declared in the nested type, it hides the
          /// outer cb_getCount, so the delegate wraps Weekly's n_GetCount rather than the
          /// adapter's.
          /// </summary>
          static Delegate cb_getCount;
#pragma warning disable 0169
          /// <summary>
          /// Builds Weekly's getCount delegate once; Register on Weekly.Count names this handler.
          /// </summary>
          static Delegate GetGetCountHandler ()
          {
              if (cb_getCount == null)
                  cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
              return cb_getCount;
          }

          /// <summary>
          /// Resolves the Weekly wrapper without taking over the caller's reference, then reads
          /// Count virtually so a managed override answers Java's call.
          /// </summary>
          static int n_GetCount (IntPtr jnienv, IntPtr native__this)
          {
              global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
              return __this.Count;
          }
#pragma warning restore 0169

          /// <summary>
          /// A method ID separate from the outer id_getCount, because an ID resolved on the adapter
          /// class would not match a method of the nested class.
          /// </summary>
          static IntPtr id_getCount;
          // Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/class[@name='WeekPagerAdapter.Weekly']/method[@name='getCount' and count(parameter)=0]"
          [Register ("getCount", "()I", "GetGetCountHandler")]
          public virtual int Count {
              get {
                  // Resolves against Weekly's class_ref on the first read only.
                  if (id_getCount == IntPtr.Zero)
                      id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
                  try {

                      // Virtual call for an exact Weekly instance, and a nonvirtual call on
                      // ThresholdClass for managed subclasses, so a subclass's base.Count reaches
                      // Java instead of recursing.
                      if (GetType () == ThresholdType)
                          return JNIEnv.CallIntMethod (Handle, id_getCount);
                      else
                          return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
                  } finally {
                  }
              }
          }


          /// <summary>
          /// Delegate cache for Weekly's getItem(int), separate from the outer adapter's.
          /// </summary>
          static Delegate cb_getItem_I;
#pragma warning disable 0169
          /// <summary>
          /// Builds Weekly's getItem delegate once, on first request.
          /// </summary>
          static Delegate GetGetItem_IHandler ()
          {
              if (cb_getItem_I == null)
                  cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
              return cb_getItem_I;
          }

          /// <summary>
          /// The int index passes through unchanged, and the managed result goes back as a new
          /// local reference owned by the Java caller.
          /// </summary>
          static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
          {
              global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
              return JNIEnv.ToLocalJniHandle (__this.GetItem (p0));
          }
#pragma warning restore 0169

          static IntPtr id_getItem_I;

          /// <summary>
          /// Delegate cache for Weekly's indexOf(CalendarDay).
          /// </summary>
          static Delegate cb_indexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
#pragma warning disable 0169
          /// <summary>
          /// Builds Weekly's indexOf delegate once, on first request.
          /// </summary>
          static Delegate GetIndexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler ()
          {
              if (cb_indexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ == null)
                  cb_indexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_IndexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_);
              return cb_indexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
          }

          /// <summary>
          /// Resolves the CalendarDay without taking ownership and returns the int from IndexOf to
          /// Java unchanged.
          /// </summary>
          static int n_IndexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
          {
              global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly __this = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.WeekPagerAdapter.Weekly> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
              global::MaterialCalendarLibrary.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::MaterialCalendarLibrary.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
              int __ret = __this.IndexOf (p0);
              return __ret;
          }
#pragma warning restore 0169

          static IntPtr id_indexOf_Lcom_prolificinteractive_materialcalendarview_CalendarDay_;
      }
  }
}
