/*
 * Stand-in for the game's native metadata and method bodies, which the IL2CPP stand-in loads so that
 * its lookups find the classes that the proxies name. The bodies are not the game's logic: each one
 * records its call in Calls, and the spawner events fail with a native null-reference exception when
 * their state argument is zero, as a native method would.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;

namespace GameNative;

/// <summary>
/// One call of a native method: its name, the native this, and the argument pointers in order.
/// </summary>
public record NativeCall(string Method, IntPtr Self, IntPtr[] Args);

public static unsafe class NativeMetadata
{
    public static readonly List<NativeCall> Calls = new List<NativeCall>();

    /// <summary>
    /// Allocates a native object of the named class, as the host does for the arguments it passes.
    /// </summary>
    public static IntPtr NewObject(string assembly, string namespaceName, string name)
    {
        return IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(assembly, namespaceName, name));
    }

    internal static List<NativeClass> Load()
    {
        NativeClass support = new NativeClass("VisualEffectGraphExtras.Runtime.dll", "UnityEditor.VFX", "ConstantSpawnRateQualitySupport")
            .Field("rate", typeof(float))
            .Field("m_pipeline", typeof(object))
            .Field("rate_LowID", typeof(int), true)
            .Field("rate_MediumID", typeof(int), true)
            .Field("rate_HighID", typeof(int), true)
            .Field("rate_UltraID", typeof(int), true)
            .Method(100663315, Records("OnPlay", 3))
            .Method(100663316, Records("OnUpdate", 3))
            .Method(100663317, Records("OnStop", 3))
            .Method(100663318, Records("ConstantSpawnRateQualitySupport..ctor", 0));
        support.StaticInitializer = klass =>
        {
            Store(klass, "rate_LowID", 1);
            Store(klass, "rate_MediumID", 2);
            Store(klass, "rate_HighID", 3);
            Store(klass, "rate_UltraID", 4);
        };
        NativeClass inputProperties = new NativeClass(support.Assembly, support.Namespace, "InputProperties", support)
            .Field("Rate", typeof(float))
            .Field("RateLow", typeof(float))
            .Field("RateMedium", typeof(float))
            .Field("RateHigh", typeof(float))
            .Field("RateUltra", typeof(float))
            .Method(100663320, Records("InputProperties..ctor", 0));
        return new List<NativeClass>
        {
            support,
            inputProperties,
            new NativeClass("Assembly-CSharp.dll", "", "MoonRenderPipelineAsset"),
            new NativeClass("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VFXSpawnerState"),
            new NativeClass("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VFXExpressionValues"),
            new NativeClass("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VisualEffect"),
            new NativeClass("mscorlib.dll", "System", "NullReferenceException").Field("_message", typeof(object))
        };
    }

    private static void Store(NativeClass klass, string field, int value)
    {
        *(int*)(klass.StaticData + klass.Fields.First(f => f.Name == field).Offset) = value;
    }

    private static NativeMethodBody Records(string method, int argCount)
    {
        return (self, args) =>
        {
            IntPtr[] pointers = new IntPtr[argCount];
            for (int i = 0; i < argCount; i++)
            {
                pointers[i] = (IntPtr)args[i];
            }
            Calls.Add(new NativeCall(method, self, pointers));
            if (argCount > 0 && pointers[0] == IntPtr.Zero)
            {
                throw new NullReferenceException("Object reference not set to an instance of an object.");
            }
        };
    }
}
