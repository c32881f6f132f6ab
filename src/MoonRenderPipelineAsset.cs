/*
 * Proxy for the game's native render pipeline asset class, the type of the m_pipeline field. It only
 * wraps a native object that the game already holds.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes;

public class MoonRenderPipelineAsset : Il2CppObjectBase
{
    /// <summary>
    /// Wraps an existing native object without running any native constructor.
    /// </summary>
    public MoonRenderPipelineAsset(IntPtr pointer) : base(pointer)
    {
    }
}
