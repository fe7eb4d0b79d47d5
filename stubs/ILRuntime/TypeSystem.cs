// Stand-in for ILRuntime's type and method system (ILRuntime.CLR.TypeSystem, ILRuntime.CLR.Method) over System.Reflection.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ILRuntime.Runtime.Intepreter;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
        string Name { get; }
        int ParameterCount { get; }
        bool IsStatic { get; }
        MethodInfo ReflectionMethodInfo { get; }
    }

    public abstract class ReflectedMethod : IMethod
    {
        protected ReflectedMethod(MethodInfo mi, AppDomain appdomain)
        {
            ReflectionMethodInfo = mi;
            AppDomain = appdomain;
        }

        public AppDomain AppDomain { get; private set; }
        public MethodInfo ReflectionMethodInfo { get; private set; }
        public string Name => ReflectionMethodInfo.Name;
        public int ParameterCount => ReflectionMethodInfo.GetParameters().Length;
        public bool IsStatic => ReflectionMethodInfo.IsStatic;
        public override string ToString() => ReflectionMethodInfo.DeclaringType.FullName + "." + ReflectionMethodInfo;
    }

    // A method declared in the hot-fix assembly.
    public class ILMethod : ReflectedMethod
    {
        public ILMethod(MethodInfo mi, AppDomain appdomain) : base(mi, appdomain) { }
    }

    // A method declared outside the hot-fix assembly.
    public class CLRMethod : ReflectedMethod
    {
        public CLRMethod(MethodInfo mi, AppDomain appdomain) : base(mi, appdomain) { }
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    using ILRuntime.CLR.Method;

    public interface IType
    {
        string FullName { get; }
        string Name { get; }
        Type ReflectionType { get; }
        Type TypeForCLR { get; }
        AppDomain AppDomain { get; }
        IMethod GetMethod(string name, int paramCount, bool declaredOnly = false);
        IMethod GetVirtualMethod(IMethod method);
    }

    /// <summary>
    /// Types here wrap a loaded System.Type and are searched with reflection, so hot-fix code runs
    /// as ordinary CLR code; ILRuntime's ILType instead reads its definition through Mono.Cecil and
    /// interprets it.
    /// </summary>
    public abstract class ReflectedType : IType
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        protected ReflectedType(Type t, AppDomain appdomain)
        {
            ReflectionType = t;
            AppDomain = appdomain;
        }

        public Type ReflectionType { get; private set; }
        public Type TypeForCLR => ReflectionType;
        public AppDomain AppDomain { get; private set; }
        public string FullName => ReflectionType.FullName.Replace('+', '.');
        public string Name => ReflectionType.Name;

        public IMethod GetMethod(string name, int paramCount, bool declaredOnly = false)
        {
            for (var t = ReflectionType; t != null; t = declaredOnly ? null : t.BaseType)
            {
                var mi = t.GetMethods(All).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == paramCount && !m.IsAbstract);
                if (mi != null)
                    return AppDomain.GetMethodFor(mi);
            }
            return null;
        }

        // The override of the given (base) method in this type, or the base method itself.
        public IMethod GetVirtualMethod(IMethod method)
        {
            if (method == null)
                return null;
            return GetMethod(method.Name, method.ParameterCount) ?? method;
        }

        public override string ToString() => FullName;
    }

    // A type of the hot-fix assembly.
    public class ILType : ReflectedType
    {
        public ILType(Type t, AppDomain appdomain) : base(t, appdomain) { }

        // A Component type lives on the host's GameObject, driven by its host only (Engine.AddHostedComponent).
        public ILTypeInstance Instantiate(bool callDefaultConstructor, object host, bool x)
        {
            object obj;
            if (typeof(UnityEngine.Component).IsAssignableFrom(ReflectionType))
                obj = UnityEngine.Engine.AddHostedComponent(((UnityEngine.Component)host).gameObject, ReflectionType);
            else if (callDefaultConstructor)
                obj = Activator.CreateInstance(ReflectionType, true);
            else
                obj = FormatterServices.GetUninitializedObject(ReflectionType);
            // The instance wraps a real object of the reflected type made through reflection,
            // whereas ILRuntime's ILTypeInstance holds the fields in the interpreter's own
            // storage.
            return new ILTypeInstance(this, obj);
        }
    }

    // A type outside the hot-fix assembly.
    public class CLRType : ReflectedType
    {
        public CLRType(Type t, AppDomain appdomain) : base(t, appdomain) { }
    }
}
