// Stand-in for ILRuntime's registration delegates, DelegateManager and ValueTypeBinder (ILRuntime.Runtime.Enviorment).
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter __intp, StackObject* __esp, IList<object> __mStack);
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRCreateDefaultInstanceDelegate();
    public delegate object CLRCreateArrayInstanceDelegate(int size);

    // Hot-fix code is real compiled code here, so delegates need no conversion; what is registered is kept.
    public class DelegateManager
    {
        readonly AppDomain appdomain;
        public readonly List<Type> MethodDelegates = new List<Type>();
        public readonly List<Type> FunctionDelegates = new List<Type>();
        public readonly Dictionary<Type, Func<Delegate, Delegate>> Convertors = new Dictionary<Type, Func<Delegate, Delegate>>();

        public DelegateManager(AppDomain appdomain)
        {
            this.appdomain = appdomain;
        }

        public void RegisterMethodDelegate<T1>() { MethodDelegates.Add(typeof(Action<T1>)); }
        public void RegisterMethodDelegate<T1, T2>() { MethodDelegates.Add(typeof(Action<T1, T2>)); }
        public void RegisterMethodDelegate<T1, T2, T3>() { MethodDelegates.Add(typeof(Action<T1, T2, T3>)); }
        public void RegisterMethodDelegate<T1, T2, T3, T4>() { MethodDelegates.Add(typeof(Action<T1, T2, T3, T4>)); }

        public void RegisterFunctionDelegate<TResult>() { FunctionDelegates.Add(typeof(Func<TResult>)); }
        public void RegisterFunctionDelegate<T1, TResult>() { FunctionDelegates.Add(typeof(Func<T1, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, TResult>() { FunctionDelegates.Add(typeof(Func<T1, T2, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, T3, TResult>() { FunctionDelegates.Add(typeof(Func<T1, T2, T3, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, T3, T4, TResult>() { FunctionDelegates.Add(typeof(Func<T1, T2, T3, T4, TResult>)); }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action)
        {
            Convertors[typeof(T)] = action;
        }
    }

    public abstract class ValueTypeBinder
    {
        public Type CLRType { get; protected set; }
    }

    public abstract unsafe class ValueTypeBinder<T> : ValueTypeBinder where T : struct
    {
        protected ValueTypeBinder()
        {
            CLRType = typeof(T);
        }

        public abstract void CopyValueTypeToStack(ref T ins, StackObject* ptr, IList<object> mStack);
        public abstract void AssignFromStack(ref T ins, StackObject* ptr, IList<object> mStack);
    }
}
