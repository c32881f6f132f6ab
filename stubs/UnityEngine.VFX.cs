/*
 * Stand-in for the Unity engine types that the proxy names. Unity is not rebuilt: these are plain
 * proxies over a native pointer, and VFXSpawnerCallbacks declares the three events that the game
 * calls on a spawner callback object.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace UnityEngine.VFX;

public abstract class VFXSpawnerCallbacks : Il2CppObjectBase
{
    protected VFXSpawnerCallbacks(IntPtr pointer) : base(pointer)
    {
    }

    public abstract void OnPlay(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent);

    public abstract void OnUpdate(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent);

    public abstract void OnStop(VFXSpawnerState state, VFXExpressionValues vfxValues, VisualEffect vfxComponent);
}

public class VFXSpawnerState : Il2CppObjectBase
{
    public VFXSpawnerState(IntPtr pointer) : base(pointer)
    {
    }
}

public class VFXExpressionValues : Il2CppObjectBase
{
    public VFXExpressionValues(IntPtr pointer) : base(pointer)
    {
    }
}

public class VisualEffect : Il2CppObjectBase
{
    public VisualEffect(IntPtr pointer) : base(pointer)
    {
    }
}
