// Stand-in of Android.Runtime (Mono.Android): IJavaObject, binding attributes and the JNI plumbing, inert (there is no JVM).
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    public struct JValue
    {
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // Returns the delegate unchanged, where Xamarin.Android wraps it so managed exceptions
            // are handled across the JNI boundary.
            return dlg;
        }
    }

    // Every call answers "nothing": null handles, zero, empty.
    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            return IntPtr.Zero;
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            // Never looks the class up: the cached handle is returned as it is, zero at first,
            // where Xamarin.Android fills it on the first call.
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldID)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetObjectField(IntPtr obj, IntPtr fieldID)
        {
            return IntPtr.Zero;
        }

        public static int GetIntField(IntPtr obj, IntPtr fieldID)
        {
            return 0;
        }

        public static void SetField(IntPtr obj, IntPtr fieldID, IntPtr value)
        {
        }

        public static void SetField(IntPtr obj, IntPtr fieldID, int value)
        {
        }

        public static int CallIntMethod(IntPtr obj, IntPtr methodID)
        {
            return 0;
        }

        public static int CallNonvirtualIntMethod(IntPtr obj, IntPtr kls, IntPtr methodID)
        {
            return 0;
        }

        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID)
        {
            return IntPtr.Zero;
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr kls, IntPtr methodID)
        {
            return IntPtr.Zero;
        }

        public static void CallVoidMethod(IntPtr obj, IntPtr methodID)
        {
        }

        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr kls, IntPtr methodID)
        {
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            // Gives back the same handle, where JNI makes a new global reference to the object.
            return handle;
        }

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            return IntPtr.Zero;
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            // Always true here, whatever the handles, where JNI answers whether the object is
            // really an instance of the class.
            return true;
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return string.Empty;
        }

        public static IntPtr NewString(string text)
        {
            return IntPtr.Zero;
        }

        public static IntPtr StartCreateInstance(System.Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return IntPtr.Zero;
        }

        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return IntPtr.Zero;
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(ICharSequence value)
        {
            return IntPtr.Zero;
        }
    }

    public class JavaList<T> : List<T>
    {
        public static JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            // Null for every handle, where Xamarin.Android wraps a non-zero handle in a list of
            // the Java collection's items.
            return null;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return IntPtr.Zero;
        }
    }

    public class JavaCollection<T> : List<T>
    {
        public static JavaCollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }
    }
}
