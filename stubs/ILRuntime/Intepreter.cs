// Stand-in for ILRuntime's interpreter objects (ILRuntime.Runtime.Intepreter, ILRuntime.Runtime.Stack) as bindings call them.
using System;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Intepreter
{
    // Wraps a real object of a hot-fix type.
    public class ILTypeInstance
    {
        public ILTypeInstance(ILType type, object clrInstance)
        {
            Type = type;
            CLRInstance = clrInstance;
        }

        public ILType Type { get; private set; }
        public object CLRInstance { get; set; }

        public override string ToString()
        {
            return CLRInstance != null ? CLRInstance.ToString() : Type.FullName;
        }
    }

    public unsafe class ILIntepreter
    {
        public ILIntepreter(AppDomain domain)
        {
            AppDomain = domain;
        }

        public AppDomain AppDomain { get; private set; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
                esp->Value = -1;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            esp->ValueLow = 0;
            return esp + 1;
        }
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        StackObjectReference,
        StaticFieldReference,
        ValueTypeObjectReference,
        ValueTypeDescriptor,
        Object,
        FieldReference,
        ArrayReference,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Double:
                    return *(double*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}
