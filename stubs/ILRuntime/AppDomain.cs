// Stand-in for ILRuntime's AppDomain (ILRuntime.Runtime.Enviorment): runs the hot-fix assembly through System.Reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        Assembly assembly;
        readonly Dictionary<Type, IType> typeCache = new Dictionary<Type, IType>();
        readonly Dictionary<Type, CrossBindingAdaptor> crossAdaptors = new Dictionary<Type, CrossBindingAdaptor>();
        readonly Dictionary<Type, ValueTypeBinder> valueTypeBinders = new Dictionary<Type, ValueTypeBinder>();
        readonly Dictionary<MethodBase, CLRRedirectionDelegate> redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> fieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> fieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        readonly Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>> fieldBindings = new Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>>();
        readonly Dictionary<Type, CLRCreateDefaultInstanceDelegate> defaultInstances = new Dictionary<Type, CLRCreateDefaultInstanceDelegate>();
        readonly Dictionary<Type, CLRCreateArrayInstanceDelegate> arrayInstances = new Dictionary<Type, CLRCreateArrayInstanceDelegate>();

        public AppDomain()
        {
            LoadedTypes = new Dictionary<string, IType>();
            DelegateManager = new DelegateManager(this);
            ObjectType = GetType(typeof(object));
        }

        public Dictionary<string, IType> LoadedTypes { get; private set; }
        public DelegateManager DelegateManager { get; private set; }
        public IType ObjectType { get; private set; }
        public Dictionary<Type, CrossBindingAdaptor> CrossBindingAdaptors => crossAdaptors;
        public Assembly Assembly => assembly;

        public void LoadAssembly(Stream stream, Stream symbol, ILRuntime.Mono.Cecil.Cil.ISymbolReaderProvider symbolReader)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            assembly = Assembly.Load(ms.ToArray());
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (var t in types)
                LoadedTypes[t.FullName.Replace('+', '.')] = GetType(t);
        }

        public IType GetType(string fullName)
        {
            if (fullName.StartsWith("global::"))
                fullName = fullName.Substring("global::".Length);
            IType res;
            if (LoadedTypes.TryGetValue(fullName, out res))
                return res;
            var t = Type.GetType(fullName);
            if (t == null)
            {
                foreach (var a in System.AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = a.GetType(fullName);
                    if (t != null) break;
                }
            }
            return t == null ? null : GetType(t);
        }

        public IType GetType(Type t)
        {
            IType res;
            if (!typeCache.TryGetValue(t, out res))
            {
                if (assembly != null && t.Assembly == assembly)
                    res = new ILType(t, this);
                else
                    res = new CLRType(t, this);
                typeCache[t] = res;
            }
            return res;
        }

        public IMethod GetMethodFor(MethodInfo mi)
        {
            if (assembly != null && mi.DeclaringType.Assembly == assembly)
                return new ILMethod(mi, this);
            return new CLRMethod(mi, this);
        }

        public ILTypeInstance Instantiate(string type, object[] args = null)
        {
            var t = GetType(type);
            if (t == null)
                return null;
            var rt = t.ReflectionType;
            object obj = args == null || args.Length == 0
                ? Activator.CreateInstance(rt, true)
                : Activator.CreateInstance(rt, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Unwrap(args), null);
            return new ILTypeInstance(t as ILType ?? new ILType(rt, this), obj);
        }

        public object Invoke(string type, string method, object instance, params object[] p)
        {
            IType t = GetType(type);
            if (t == null)
                return null;
            var m = t.GetMethod(method, p != null ? p.Length : 0);
            if (m == null)
                return null;
            return Invoke(m, instance, p);
        }

        public object Invoke(IMethod m, object instance, params object[] p)
        {
            if (m == null)
                return null;
            var mi = m.ReflectionMethodInfo;
            object target = mi.IsStatic ? null : UnwrapOne(instance, mi.DeclaringType);
            try
            {
                return mi.Invoke(target, Unwrap(p ?? new object[0]));
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public InvocationContext BeginInvoke(IMethod m)
        {
            return new InvocationContext(this, m);
        }

        static object UnwrapOne(object o, Type declaringType)
        {
            if (declaringType.IsInstanceOfType(o))
                return o;
            if (o is ILTypeInstance ins)
                return ins.CLRInstance;
            if (o is CrossBindingAdaptorType adaptor && adaptor.ILInstance != null)
                return adaptor.ILInstance.CLRInstance;
            return o;
        }

        static object[] Unwrap(object[] p)
        {
            var res = new object[p.Length];
            for (int i = 0; i < p.Length; i++)
                res[i] = p[i] is ILTypeInstance ins ? ins.CLRInstance : p[i];
            return res;
        }

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            crossAdaptors[adaptor.BaseCLRType] = adaptor;
        }

        public void RegisterValueTypeBinder(Type t, ValueTypeBinder binder)
        {
            valueTypeBinders[t] = binder;
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            if (mi == null)
                return;
            redirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            if (f != null) fieldGetters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            if (f != null) fieldSetters[f] = setter;
        }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            if (f != null) fieldBindings[f] = new KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>(copyToStack, assignFromStack);
        }

        public void RegisterCLRCreateDefaultInstance(Type t, CLRCreateDefaultInstanceDelegate createDefaultInstance)
        {
            defaultInstances[t] = createDefaultInstance;
        }

        public void RegisterCLRCreateArrayInstance(Type t, CLRCreateArrayInstanceDelegate createArray)
        {
            arrayInstances[t] = createArray;
        }
    }
}
