/*
 * Wraps a native IL2CPP object of the spawner callback class so managed code can create it, read
 * and write its fields, and forward spawner events to it. The static constructors of the outer
 * class and of the nested InputProperties look up the native class, field and method handles once,
 * and every property and method then uses those handles. Instance properties read or write the
 * native object's memory at each field's offset. The static ID properties copy values out of
 * native static fields. The three event overrides pack their arguments, invoke the matching native
 * method and rethrow any native exception as a managed one.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;
using UnityEditor.VFX;
using UnityEngine;
using UnityEngine.VFX;

namespace UnityEditor.VFX;

/// <summary>
/// The state of this proxy lives in the native object. The wrapper itself keeps only the pointer
/// passed to its base class, so all reads and writes go through the native field handles.
/// </summary>
public class ConstantSpawnRateQualitySupport : VFXSpawnerCallbacks
{
    /// <summary>
    /// Nested proxy for the native InputProperties type: five float fields, each reached through a
    /// handle that its static constructor resolves.
    /// </summary>
    public class InputProperties : Il2CppSystem.Object
    {
        /// <summary>
        /// These field handles are filled once by the static constructor and turned into byte
        /// offsets on each access.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_Rate;

        private static readonly IntPtr NativeFieldInfoPtr_RateLow;

        private static readonly IntPtr NativeFieldInfoPtr_RateMedium;

        private static readonly IntPtr NativeFieldInfoPtr_RateHigh;

        private static readonly IntPtr NativeFieldInfoPtr_RateUltra;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        public unsafe float Rate
        {
            get
            {
                // The address is the object's base plus the field offset. For example, with an
                // offset of 16 the float is the four bytes starting 16 bytes past the object's
                // start. No copy is cached, so a read always returns the current native value.
                return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Rate));
            }
            // Writes go straight into native memory. A float holds no object reference, so no GC
            // write barrier is needed here, unlike the m_pipeline setter.
            set
            {
                *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Rate)) = value;
            }
        }

        public unsafe float RateLow
        {
            get
            {
                return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateLow));
            }
            set
            {
                *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateLow)) = value;
            }
        }

        public unsafe float RateMedium
        {
            get
            {
                return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateMedium));
            }
            set
            {
                *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateMedium)) = value;
            }
        }

        public unsafe float RateHigh
        {
            get
            {
                return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateHigh));
            }
            set
            {
                *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateHigh)) = value;
            }
        }

        public unsafe float RateUltra
        {
            get
            {
                return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateUltra));
            }
            set
            {
                *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_RateUltra)) = value;
            }
        }

        /// <summary>
        /// Creation happens in two steps, in this order. First the chained constructor allocates a
        /// native object of this type and wraps it. Then the native parameterless constructor runs
        /// on that object with a null argument list.
        /// </summary>
        [CallerCount(0)]
        public unsafe InputProperties()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<InputProperties>.NativeClassPtr))
        {
            IntPtr exc = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            // A non-zero exception pointer from the native constructor is thrown here as a managed
            // exception. Without this check the failure would go unnoticed.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Resolves the nested type through the outer class's stored class pointer, so that pointer
        /// must already be set by the outer static constructor. It then initializes the native
        /// class and looks up each field by its exact native name and the constructor by metadata
        /// token.
        /// </summary>
        static InputProperties()
        {
            Il2CppClassPointerStore<InputProperties>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "InputProperties");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<InputProperties>.NativeClassPtr);
            NativeFieldInfoPtr_Rate = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, "Rate");
            NativeFieldInfoPtr_RateLow = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, "RateLow");
            NativeFieldInfoPtr_RateMedium = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, "RateMedium");
            NativeFieldInfoPtr_RateHigh = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, "RateHigh");
            NativeFieldInfoPtr_RateUltra = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, "RateUltra");
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InputProperties>.NativeClassPtr, 100663320);
        }

        /// <summary>
        /// Wraps an existing native object without running any native constructor.
        /// </summary>
        public InputProperties(IntPtr pointer) : base(pointer)
        {
        }
    }

    /// <summary>
    /// Handles for the outer type's instance fields, static fields and methods. All of them are set
    /// in the static constructor near the end of the class.
    /// </summary>
    private static readonly IntPtr NativeFieldInfoPtr_rate;

    private static readonly IntPtr NativeFieldInfoPtr_m_pipeline;

    private static readonly IntPtr NativeFieldInfoPtr_rate_LowID;

    private static readonly IntPtr NativeFieldInfoPtr_rate_MediumID;

    private static readonly IntPtr NativeFieldInfoPtr_rate_HighID;

    private static readonly IntPtr NativeFieldInfoPtr_rate_UltraID;

    private static readonly IntPtr NativeMethodInfoPtr_OnPlay_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0;

    private static readonly IntPtr NativeMethodInfoPtr_OnUpdate_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0;

    private static readonly IntPtr NativeMethodInfoPtr_OnStop_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0;

    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// Uses the same offset-based float access as the InputProperties fields, on the outer object.
    /// </summary>
    public unsafe float rate
    {
        get
        {
            return *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_rate));
        }
        set
        {
            *(float*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_rate)) = value;
        }
    }

    public unsafe MoonRenderPipelineAsset m_pipeline
    {
        get
        {
            // The field holds a native object pointer rather than a value.
            IntPtr pipeline = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_pipeline));
            // A zero pointer maps to null. Any other pointer gets a managed wrapper from
            // Il2CppObjectPool.
            return (pipeline == IntPtr.Zero) ? null : Il2CppObjectPool.Get<MoonRenderPipelineAsset>(pipeline);
        }
        set
        {
            IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Reference stores go through il2cpp_gc_wbarrier_set_field so the native garbage
            // collector is told about the new reference. A plain pointer write would skip that
            // notification.
            IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, nativeObject + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_pipeline), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    /// <summary>
    /// Read-only static ints, copied out of a native static field into a local on each read.
    /// il2cpp_runtime_class_init in the static constructor runs before any of these reads.
    /// </summary>
    public static unsafe int rate_LowID
    {
        get
        {
            int value;
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_rate_LowID, &value);
            return value;
        }
    }

    public static unsafe int rate_MediumID
    {
        get
        {
            int value;
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_rate_MediumID, &value);
            return value;
        }
    }

    public static unsafe int rate_HighID
    {
        get
        {
            int value;
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_rate_HighID, &value);
            return value;
        }
    }

    public static unsafe int rate_UltraID
    {
        get
        {
            int value;
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_rate_UltraID, &value);
            return value;
        }
    }

    /// <summary>
    /// Forwards to the native OnPlay on this object's native instance. The three arguments are
    /// packed as native pointers into a stack array in parameter order, and that order must match
    /// the native signature.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2211667, XrefRangeEnd = 2211703, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void OnPlay(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exc = default(IntPtr);
        IntPtr* ptr = stackalloc IntPtr[3]
        {
            IL2CPP.Il2CppObjectBaseToPtr(state),
            IL2CPP.Il2CppObjectBaseToPtr(vfxValues),
            IL2CPP.Il2CppObjectBaseToPtr(vfxComponent)
        };
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_OnPlay_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
        // Turns a non-zero native exception pointer into a thrown managed exception.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Same forwarding as OnPlay, to the native OnUpdate handle. The arguments keep the order
    /// state, values, component.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2211703, XrefRangeEnd = 2211741, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void OnUpdate(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exc = default(IntPtr);
        IntPtr* ptr = stackalloc IntPtr[3]
        {
            IL2CPP.Il2CppObjectBaseToPtr(state),
            IL2CPP.Il2CppObjectBaseToPtr(vfxValues),
            IL2CPP.Il2CppObjectBaseToPtr(vfxComponent)
        };
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_OnUpdate_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Same pattern for OnStop: pack the three arguments, invoke the native handle, then raise any
    /// native exception.
    /// </summary>
    [CallerCount(0)]
    public override unsafe void OnStop(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exc = default(IntPtr);
        IntPtr* ptr = stackalloc IntPtr[3]
        {
            IL2CPP.Il2CppObjectBaseToPtr(state),
            IL2CPP.Il2CppObjectBaseToPtr(vfxValues),
            IL2CPP.Il2CppObjectBaseToPtr(vfxComponent)
        };
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_OnStop_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Same two-step creation as the InputProperties constructor: allocate the native object, then
    /// run its native parameterless constructor with no arguments.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe ConstantSpawnRateQualitySupport()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr))
    {
        IntPtr exc = default(IntPtr);
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Runs before first use of the class. It finds the native class by assembly file, namespace
    /// and name, and publishes that pointer for the nested type to use. It then fetches field
    /// handles by name and method handles by metadata token, and those tokens are tied to the
    /// loaded metadata.
    /// </summary>
    static ConstantSpawnRateQualitySupport()
    {
        Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr = IL2CPP.GetIl2CppClass("VisualEffectGraphExtras.Runtime.dll", "UnityEditor.VFX", "ConstantSpawnRateQualitySupport");
        // Class initialization comes before the field lookups, so the native static fields behind
        // the ID properties are set up before they can be read.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr);
        NativeFieldInfoPtr_rate = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "rate");
        NativeFieldInfoPtr_m_pipeline = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "m_pipeline");
        NativeFieldInfoPtr_rate_LowID = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "rate_LowID");
        NativeFieldInfoPtr_rate_MediumID = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "rate_MediumID");
        NativeFieldInfoPtr_rate_HighID = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "rate_HighID");
        NativeFieldInfoPtr_rate_UltraID = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, "rate_UltraID");
        NativeMethodInfoPtr_OnPlay_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, 100663315);
        NativeMethodInfoPtr_OnUpdate_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, 100663316);
        NativeMethodInfoPtr_OnStop_Public_Virtual_Final_Void_VFXSpawnerState_VFXExpressionValues_VisualEffect_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, 100663317);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConstantSpawnRateQualitySupport>.NativeClassPtr, 100663318);
    }

    /// <summary>
    /// Wraps an existing native object, as the InputProperties pointer constructor does. No native
    /// constructor runs.
    /// </summary>
    public ConstantSpawnRateQualitySupport(IntPtr pointer) : base(pointer)
    {
    }
}
