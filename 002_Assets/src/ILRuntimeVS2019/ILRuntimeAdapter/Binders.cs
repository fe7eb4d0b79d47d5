/*
 * Value-type binders copy Vector2, Vector3 and Quaternion between the struct and consecutive
 * interpreter stack slots, one float per slot. Each float is held in the slot's Value field, with
 * x at ptr-1, y at ptr-2 and so on. CopyValueTypeToStack and AssignFromStack must keep the same
 * slot order, so they change together. The GameObject binding hooks Engine.ResolveComponent, so
 * GetComponent of a hot-fix type can create that script's instance on demand. The Component
 * binding registers nothing.
 */
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;

namespace ILRuntimeAdapter
{
    public unsafe class Vector3Binder : ValueTypeBinder<Vector3>
    {
        public override void CopyValueTypeToStack(ref Vector3 ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            *(float*)&v->Value = ins.x;
            v = ILIntepreter.Minus(ptr, 2);
            *(float*)&v->Value = ins.y;
            v = ILIntepreter.Minus(ptr, 3);
            *(float*)&v->Value = ins.z;
        }

        public override void AssignFromStack(ref Vector3 ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            ins.x = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 2);
            ins.y = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 3);
            ins.z = *(float*)&v->Value;
        }
    }

    public unsafe class Vector2Binder : ValueTypeBinder<Vector2>
    {
        public override void CopyValueTypeToStack(ref Vector2 ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            *(float*)&v->Value = ins.x;
            v = ILIntepreter.Minus(ptr, 2);
            *(float*)&v->Value = ins.y;
        }

        public override void AssignFromStack(ref Vector2 ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            ins.x = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 2);
            ins.y = *(float*)&v->Value;
        }
    }

    public unsafe class QuaternionBinder : ValueTypeBinder<Quaternion>
    {
        public override void CopyValueTypeToStack(ref Quaternion ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            *(float*)&v->Value = ins.x;
            v = ILIntepreter.Minus(ptr, 2);
            *(float*)&v->Value = ins.y;
            v = ILIntepreter.Minus(ptr, 3);
            *(float*)&v->Value = ins.z;
            v = ILIntepreter.Minus(ptr, 4);
            *(float*)&v->Value = ins.w;
        }

        public override void AssignFromStack(ref Quaternion ins, StackObject* ptr, IList<object> mStack)
        {
            var v = ILIntepreter.Minus(ptr, 1);
            ins.x = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 2);
            ins.y = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 3);
            ins.z = *(float*)&v->Value;
            v = ILIntepreter.Minus(ptr, 4);
            ins.w = *(float*)&v->Value;
        }
    }

    // GetComponent<T> of a hot-fix type: a host that has not woken yet makes its instance then (its Awake, which finds
    // ILInstance set, comes when its object is first active), so a page may use the components of its children before they wake.
    public static class UnityEngine_GameObject_Binding_Generic
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Engine.ResolveComponent = (go, type) =>
            {
                // Only a host with no instance yet whose Name equals the requested type's full
                // name is taken. The first match wins, and other hosts on the object wait for
                // later calls.
                foreach (var host in go.GetComponents<ILRuntimeMonoBehaviour>())
                    if (host.ILInstance == null && host.Name == type.FullName)
                    {
                        // Because ILInstance is set here, a second GetComponent for the same type
                        // no longer matches this host.
                        host.ILInstance = ILRuntimeScript.GetType(host.Name).Instantiate(true, host, false);
                        return host.ILInstance.CLRInstance as Component;
                    }
                return null;
            };
        }
    }

    public static class UnityEngine_Component_Binding_Generic
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
        }
    }
}
