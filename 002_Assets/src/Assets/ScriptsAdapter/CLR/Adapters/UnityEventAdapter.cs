/*
 * Cross-binding adaptor letting script classes derive from UnityEvent<T>: CreateCLRInstance wraps
 * each script instance in an Adapter that host code sees as a UnityEvent<T>, and the wrapper keeps
 * the AppDomain and the script instance.
 */
using System;
using UnityEngine.Events;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.CLR.Method;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntimeAdapter
{
    public class UnityEventAdapter<T> : CrossBindingAdaptor
    {
        public override Type BaseCLRType => typeof(UnityEvent<T>);

        public override Type AdaptorType => typeof(Adapter);

        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adapter(appdomain, instance);
        }

        /// <summary>
        /// Overrides no UnityEvent&lt;T&gt; members, so listener and invoke calls on the wrapper
        /// run UnityEvent's own code.
        /// </summary>
        internal class Adapter : UnityEvent<T>, CrossBindingAdaptorType
        {
            public ILTypeInstance ILInstance { get; private set; }

            ILRuntime.Runtime.Enviorment.AppDomain appdomain;

            IMethod mAddListener;
            bool mAddListenerGot;

            public Adapter() { }

            public Adapter(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
            {
                this.appdomain = appdomain;
                this.ILInstance = instance;
            }
        }
    }
}
