using System;
using System.Linq;
using GameNative;
using Il2CppInterop.Runtime;
using UnityEditor.VFX;
using UnityEngine.VFX;
using Xunit;

public unsafe class ConstantSpawnRateQualitySupportTests
{
    /// <summary>
    /// The address of the named field in a native object, found from the class in its header.
    /// </summary>
    private static IntPtr FieldAddress(IntPtr obj, string name)
    {
        // In a 64-bit process the header takes 16 bytes, so rate sits at offset 16, and
        // m_pipeline, a pointer, aligns the next offset 20 up to 24.
        return obj + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(*(IntPtr*)obj, name));
    }

    private static IntPtr NewVfx(string name)
    {
        // Only allocates; no native method runs, so nothing is added to Calls.
        return NativeMetadata.NewObject("UnityEngine.VFXModule.dll", "UnityEngine.VFX", name);
    }

    [Fact]
    public void CreatingRunsTheNativeConstructorAndWrappingDoesNot()
    {
        var support = new ConstantSpawnRateQualitySupport();
        // Single also fails if the constructor ran twice for this object.
        Assert.Equal("ConstantSpawnRateQualitySupport..ctor", NativeMetadata.Calls.Single(c => c.Self == support.Pointer).Method);
        var input = new ConstantSpawnRateQualitySupport.InputProperties();
        Assert.Equal("InputProperties..ctor", NativeMetadata.Calls.Single(c => c.Self == input.Pointer).Method);
        IntPtr native = NativeMetadata.NewObject("VisualEffectGraphExtras.Runtime.dll", "UnityEditor.VFX", "ConstantSpawnRateQualitySupport");
        Assert.Equal(native, new ConstantSpawnRateQualitySupport(native).Pointer);
        // Wrapping an existing pointer must not run the native constructor on it.
        Assert.DoesNotContain(NativeMetadata.Calls, c => c.Self == native);
    }

    [Fact]
    public void RateLivesAtItsNativeField()
    {
        var support = new ConstantSpawnRateQualitySupport();
        support.rate = 2.5f;
        Assert.Equal(2.5f, *(float*)FieldAddress(support.Pointer, "rate"));
        *(float*)FieldAddress(support.Pointer, "rate") = 7f;
        Assert.Equal(7f, support.rate);
    }

    [Fact]
    public void PipelineWrapsTheStoredObjectOrIsNull()
    {
        var support = new ConstantSpawnRateQualitySupport();
        IntPtr pipeline = NativeMetadata.NewObject("Assembly-CSharp.dll", "", "MoonRenderPipelineAsset");
        support.m_pipeline = new MoonRenderPipelineAsset(pipeline);
        Assert.Equal(pipeline, *(IntPtr*)FieldAddress(support.Pointer, "m_pipeline"));
        // The getter is checked by its Pointer, not by reference to the proxy that was assigned.
        Assert.Equal(pipeline, support.m_pipeline.Pointer);
        support.m_pipeline = null;
        Assert.Null(support.m_pipeline);
    }

    [Fact]
    public void QualityIdsAreTheValuesTheNativeInitializerStored()
    {
        int[] ids = { ConstantSpawnRateQualitySupport.rate_LowID, ConstantSpawnRateQualitySupport.rate_MediumID, ConstantSpawnRateQualitySupport.rate_HighID, ConstantSpawnRateQualitySupport.rate_UltraID };
        Assert.Equal(new[] { 1, 2, 3, 4 }, ids);
    }

    [Fact]
    public void EventsCallTheirOwnNativeMethodWithArgumentsInOrder()
    {
        var support = new ConstantSpawnRateQualitySupport();
        IntPtr[] args = { NewVfx("VFXSpawnerState"), NewVfx("VFXExpressionValues"), NewVfx("VisualEffect") };
        var state = new VFXSpawnerState(args[0]);
        var values = new VFXExpressionValues(args[1]);
        var component = new VisualEffect(args[2]);
        // Calling through the abstract base checks that the proxy overrides each event.
        VFXSpawnerCallbacks callbacks = support;
        callbacks.OnPlay(state, values, component);
        callbacks.OnUpdate(state, values, component);
        callbacks.OnStop(state, values, component);
        // The first call on this pointer is its constructor, so Skip(1) leaves the three events in
        // call order.
        NativeCall[] calls = NativeMetadata.Calls.Where(c => c.Self == support.Pointer).Skip(1).ToArray();
        Assert.Equal(new[] { "OnPlay", "OnUpdate", "OnStop" }, calls.Select(c => c.Method));
        Assert.All(calls, c => Assert.Equal(args, c.Args));
    }

    [Fact]
    public void NativeFailureInAnEventIsThrownAsManagedException()
    {
        VFXSpawnerCallbacks callbacks = new ConstantSpawnRateQualitySupport();
        var values = new VFXExpressionValues(NewVfx("VFXExpressionValues"));
        var component = new VisualEffect(NewVfx("VisualEffect"));
        var error = Assert.Throws<Il2CppException>(() => callbacks.OnPlay(null, values, component));
        // Describe builds the message from the native class's namespace and name, followed by the
        // native message.
        Assert.StartsWith("System.NullReferenceException", error.Message);
        // Each event must raise on its own; the body records the call before it throws.
        Assert.Throws<Il2CppException>(() => callbacks.OnUpdate(null, values, component));
        Assert.Throws<Il2CppException>(() => callbacks.OnStop(null, values, component));
    }

    [Fact]
    public void InputPropertiesEachReadAndWriteTheirOwnField()
    {
        var input = new ConstantSpawnRateQualitySupport.InputProperties();
        string[] names = { "Rate", "RateLow", "RateMedium", "RateHigh", "RateUltra" };
        var properties = names.Select(n => typeof(ConstantSpawnRateQualitySupport.InputProperties).GetProperty(n)).ToArray();
        for (int i = 0; i < names.Length; i++)
        {
            // Distinct values 1 to 5 make a property bound to a neighbour's offset show up.
            properties[i].SetValue(input, i + 1f);
        }
        Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f }, names.Select(n => *(float*)FieldAddress(input.Pointer, n)));
        for (int i = 0; i < names.Length; i++)
        {
            *(float*)FieldAddress(input.Pointer, names[i]) = 10f + i;
        }
        // Writes made straight to memory must come back through each getter.
        Assert.Equal(new[] { 10f, 11f, 12f, 13f, 14f }, properties.Select(p => (float)p.GetValue(input)));
    }
}
