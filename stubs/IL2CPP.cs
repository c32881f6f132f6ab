/*
 * Stand-in for the IL2CPP runtime of the game, which is not rebuilt, and for the IL2CPP class of
 * Il2CppInterop.Runtime that calls it. It does the real work on unmanaged memory: classes, fields
 * and methods are handles to the entries that NativeMetadata loads; an object is a zeroed block
 * whose header holds its class handle and whose fields lie at their offsets; static fields live in
 * each class's own block; a method runs its native body on the packed argument array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GameNative;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime;

public static unsafe class IL2CPP
{
    private static readonly List<NativeClass> Classes = NativeMetadata.Load();

    public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
    {
        return obj?.Pointer ?? IntPtr.Zero;
    }

    public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
    {
        return obj?.Pointer ?? throw new NullReferenceException();
    }

    public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className)
    {
        return Classes.FirstOrDefault(c => c.DeclaringType == null && c.Assembly == assemblyName && c.Namespace == namespaceName && c.Name == className)?.Handle ?? IntPtr.Zero;
    }

    public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName)
    {
        return Classes.FirstOrDefault(c => c.DeclaringType?.Handle == enclosingType && c.Name == nestedTypeName)?.Handle ?? IntPtr.Zero;
    }

    public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
    {
        return NativeEntity.From<NativeClass>(clazz).Fields.FirstOrDefault(f => f.Name == fieldName)?.Handle ?? IntPtr.Zero;
    }

    public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
    {
        return NativeEntity.From<NativeClass>(clazz).Methods.TryGetValue(token, out NativeMethod method) ? method.Handle : IntPtr.Zero;
    }

    public static void il2cpp_runtime_class_init(IntPtr klass)
    {
        NativeEntity.From<NativeClass>(klass).Initialize();
    }

    public static IntPtr il2cpp_object_new(IntPtr klass)
    {
        IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)NativeEntity.From<NativeClass>(klass).InstanceSize);
        *(IntPtr*)obj = klass;
        return obj;
    }

    public static uint il2cpp_field_get_offset(IntPtr field)
    {
        return (uint)NativeEntity.From<NativeField>(field).Offset;
    }

    public static void il2cpp_field_static_get_value(IntPtr field, void* value)
    {
        NativeField nativeField = NativeEntity.From<NativeField>(field);
        Buffer.MemoryCopy((void*)(nativeField.DeclaringType.StaticData + nativeField.Offset), value, nativeField.Size, nativeField.Size);
    }

    public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj)
    {
        *(IntPtr*)targetAddress = gcObj;
    }

    /// <summary>
    /// Runs the method's native body. A native fault in it comes back as zero, with exc set to a
    /// native exception object of the fault's class that holds its message.
    /// </summary>
    public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
    {
        try
        {
            NativeEntity.From<NativeMethod>(method).Body(obj, param);
        }
        catch (NullReferenceException e)
        {
            exc = il2cpp_object_new(GetIl2CppClass("mscorlib.dll", "System", "NullReferenceException"));
            il2cpp_gc_wbarrier_set_field(exc, exc + (int)il2cpp_field_get_offset(GetIl2CppField(*(IntPtr*)exc, "_message")), Marshal.StringToHGlobalUni(e.Message));
        }
        return IntPtr.Zero;
    }
}

internal unsafe delegate void NativeMethodBody(IntPtr self, void** args);

/// <summary>
/// A class, field or method of the native metadata, reached through the handle that it owns.
/// </summary>
internal abstract class NativeEntity
{
    public readonly IntPtr Handle;

    protected NativeEntity()
    {
        Handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
    }

    public static T From<T>(IntPtr handle) where T : NativeEntity
    {
        return (T)GCHandle.FromIntPtr(handle).Target;
    }
}

internal sealed unsafe class NativeClass(string assembly, string namespaceName, string name, NativeClass declaringType = null) : NativeEntity
{
    public readonly string Assembly = assembly;

    public readonly string Namespace = namespaceName;

    public readonly string Name = name;

    public readonly NativeClass DeclaringType = declaringType;

    public readonly List<NativeField> Fields = new List<NativeField>();

    public readonly Dictionary<int, NativeMethod> Methods = new Dictionary<int, NativeMethod>();

    public Action<NativeClass> StaticInitializer;

    public IntPtr StaticData;

    // The header holds the class handle and one more pointer-sized word.
    public int InstanceSize = 2 * IntPtr.Size;

    private int staticSize;

    /// <summary>
    /// Lays out the next field after the previous one, aligned to its own size: a value type takes
    /// its native size, an object reference a pointer.
    /// </summary>
    public NativeClass Field(string fieldName, Type type, bool isStatic = false)
    {
        int size = type.IsValueType ? Marshal.SizeOf(type) : IntPtr.Size;
        ref int end = ref (isStatic ? ref staticSize : ref InstanceSize);
        end = (end + size - 1) / size * size;
        Fields.Add(new NativeField(this, fieldName, size, end));
        end += size;
        return this;
    }

    public NativeClass Method(int token, NativeMethodBody body)
    {
        Methods[token] = new NativeMethod(body);
        return this;
    }

    /// <summary>
    /// Allocates the zeroed static fields and runs the static initializer, once.
    /// </summary>
    public void Initialize()
    {
        if (StaticData == IntPtr.Zero)
        {
            StaticData = (IntPtr)NativeMemory.AllocZeroed((nuint)Math.Max(staticSize, 1));
            StaticInitializer?.Invoke(this);
        }
    }
}

internal sealed class NativeField(NativeClass declaringType, string name, int size, int offset) : NativeEntity
{
    public readonly NativeClass DeclaringType = declaringType;

    public readonly string Name = name;

    public readonly int Size = size;

    public readonly int Offset = offset;
}

internal sealed class NativeMethod(NativeMethodBody body) : NativeEntity
{
    public readonly NativeMethodBody Body = body;
}
