// Stand-in for small ILRuntime pieces: CLRBindingUtils, Extensions.CheckCLRTypes, Mono.Cecil symbol reader providers, ILRuntime.Reflection.
using System;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.CLRBinding
{
    public static class CLRBindingUtils
    {
        // Generated CLR bindings are not needed: hot-fix code calls the CLR directly.
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
        }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            if (obj is ILTypeInstance ins)
                return ins.CLRInstance;
            if (obj != null && pt.IsEnum && !(obj is Enum))
                return Enum.ToObject(pt, obj);
            if (pt == typeof(bool) && obj is int i)
                return i == 1;
            return obj;
        }
    }
}

namespace ILRuntime.Mono.Cecil.Cil
{
    public interface ISymbolReaderProvider
    {
    }
}

namespace ILRuntime.Mono.Cecil.Pdb
{
    public class PdbReaderProvider : ILRuntime.Mono.Cecil.Cil.ISymbolReaderProvider
    {
    }
}

namespace ILRuntime.Reflection
{
    // Real ILRuntime keeps its reflection wrappers here; the project only imports the namespace.
    public static class ReflectionNamespace
    {
    }
}
