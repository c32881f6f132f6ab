/*
 * Stand-in for the attributes of Il2CppInterop.Common, which no registry here serves. They only
 * carry the numbers that the generated proxies are marked with.
 */
using System;

namespace Il2CppInterop.Common.Attributes;

[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
public class CallerCountAttribute : Attribute
{
    public CallerCountAttribute(int count)
    {
    }
}

[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
public class CachedScanResultsAttribute : Attribute
{
    public int RefRangeStart;

    public int RefRangeEnd;

    public int XrefRangeStart;

    public int XrefRangeEnd;

    public long MetadataInitTokenRva;

    public long MetadataInitFlagRva;
}
