// Stand-in for engine and package namespaces that the Visual Scripting AOT stubs import (Unity engine is not
// available here): UnityEngine.Scripting's Preserve attribute, and one real type each for namespaces they only import.
using System;

namespace UnityEngine.Scripting
{
    /// <summary>Keeps a member from the managed code stripper; nothing strips here. Multiple, as partial classes repeat it.</summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor
        | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface
        | AttributeTargets.Delegate, Inherited = false, AllowMultiple = true)]
    public class PreserveAttribute : Attribute { }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing, Delayed }
}

namespace Unity.Mathematics
{
    /// <summary>The Mathematics package's function class; the project calls none of it.</summary>
    public static class math { }
}

namespace Unity.VisualScripting.FullSerializer
{
    /// <summary>Marks a member that the serializer skips.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class fsIgnoreAttribute : Attribute { }
}

namespace Unity.VisualScripting.FullSerializer.Internal
{
    /// <summary>The serializer's reflection helpers; the project calls none of them.</summary>
    public static class fsPortableReflection { }
}
