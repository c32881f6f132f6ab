/*
 * Runs each job of the proxy on the IL2CPP stand-in: the host's part (native argument objects and a
 * pipeline object) and the caller's part, printing what comes back.
 */
using System;
using System.Linq;
using GameNative;
using Il2CppInterop.Runtime;
using UnityEditor.VFX;
using UnityEngine.VFX;

// The parameterless constructor runs the native constructor, which records one call; the pointer
// constructor only wraps the same object, so both addresses match.
var support = new ConstantSpawnRateQualitySupport();
var wrapped = new ConstantSpawnRateQualitySupport(support.Pointer);
Console.WriteLine($"created {support.Pointer:X}, wrapped {wrapped.Pointer:X}; native calls: {string.Join(", ", NativeMetadata.Calls.Select(c => c.Method))}");

// Both proxies share one native object, so a write through one reads back through the other.
support.rate = 12.5f;
Console.WriteLine($"rate = {wrapped.rate}");

support.m_pipeline = new MoonRenderPipelineAsset(NativeMetadata.NewObject("Assembly-CSharp.dll", "", "MoonRenderPipelineAsset"));
Console.WriteLine($"m_pipeline = {support.m_pipeline.Pointer:X}");
// A cleared field reads back as null, so the fallback prints "null".
support.m_pipeline = null;
Console.WriteLine($"m_pipeline after null = {support.m_pipeline?.ToString() ?? "null"}");

Console.WriteLine($"IDs: low {ConstantSpawnRateQualitySupport.rate_LowID}, medium {ConstantSpawnRateQualitySupport.rate_MediumID}, high {ConstantSpawnRateQualitySupport.rate_HighID}, ultra {ConstantSpawnRateQualitySupport.rate_UltraID}");

var state = new VFXSpawnerState(NativeMetadata.NewObject("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VFXSpawnerState"));
var values = new VFXExpressionValues(NativeMetadata.NewObject("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VFXExpressionValues"));
var component = new VisualEffect(NativeMetadata.NewObject("UnityEngine.VFXModule.dll", "UnityEngine.VFX", "VisualEffect"));
support.OnPlay(state, values, component);
support.OnUpdate(state, values, component);
support.OnStop(state, values, component);
// Skip(1) drops the constructor call; allocating and wrapping record nothing, so the three events
// remain, each with its three argument pointers.
foreach (NativeCall call in NativeMetadata.Calls.Skip(1))
{
    Console.WriteLine($"native {call.Method} on {call.Self:X} with {string.Join(", ", call.Args.Select(a => a.ToString("X")))}");
}
try
{
    // A null state reaches the native body as a zero first argument, so the body records the call
    // and then fails; the message starts with System.NullReferenceException.
    support.OnPlay(null, values, component);
}
catch (Il2CppException e)
{
    Console.WriteLine($"OnPlay with a null state: {e.Message}");
}

var input = new ConstantSpawnRateQualitySupport.InputProperties { Rate = 10f, RateLow = 2f, RateMedium = 5f, RateHigh = 10f, RateUltra = 20f };
// Because this overwrites the value set by the initializer, RateHigh prints 15.
input.RateHigh = 15f;
Console.WriteLine($"InputProperties: Rate {input.Rate}, RateLow {input.RateLow}, RateMedium {input.RateMedium}, RateHigh {input.RateHigh}, RateUltra {input.RateUltra}");
