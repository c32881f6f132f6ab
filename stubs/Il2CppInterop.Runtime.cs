/*
 * Stand-in for the managed side of Il2CppInterop.Runtime, which no registry here serves: the base of
 * every proxy, which holds its native pointer, the per-type class pointer store, the object pool that
 * wraps a native pointer, and the managed exception that carries a native one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppSystem
{
    public class Object : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    public static class Il2CppObjectPool
    {
        /// <summary>
        /// Wraps the native object in a new proxy of type T through T's pointer constructor.
        /// </summary>
        public static T Get<T>(IntPtr pointer) where T : InteropTypes.Il2CppObjectBase
        {
            return (T)Activator.CreateInstance(typeof(T), pointer);
        }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        /// <summary>
        /// A proxy's static constructor publishes its class pointer, so it runs before the pointer
        /// is first read.
        /// </summary>
        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(Describe(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(returnedException);
            }
        }

        /// <summary>
        /// Names the native exception's class, read from its header, and its native message.
        /// </summary>
        private static unsafe string Describe(IntPtr exception)
        {
            IntPtr klass = *(IntPtr*)exception;
            NativeClass nativeClass = NativeEntity.From<NativeClass>(klass);
            IntPtr message = *(IntPtr*)(exception + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(klass, "_message")));
            return nativeClass.Namespace + "." + nativeClass.Name + ": " + Marshal.PtrToStringUni(message);
        }
    }
}
