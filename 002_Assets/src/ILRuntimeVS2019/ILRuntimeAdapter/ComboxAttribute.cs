using System;

namespace ILRuntimeAdapter
{
    // Marks the field that names the hot-fix type of an ILRuntimeMonoBehaviour (an editor drop-down in Unity).
    [AttributeUsage(AttributeTargets.Field)]
    public class ComboxAttribute : Attribute
    {
    }
}
