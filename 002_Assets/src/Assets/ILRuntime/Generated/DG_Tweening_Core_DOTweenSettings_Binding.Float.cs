/*
 * Interpreter glue for four float fields of DOTween's DOTweenSettings. Each field has a pair of
 * methods. CopyToStack casts the boxed settings object, reads the field and writes it into the
 * return slot tagged as a Float. AssignFromStack takes the float held in a stack slot and stores
 * it into the field. Both work on raw StackObject pointers, which is why the class is unsafe.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class DG_Tweening_Core_DOTweenSettings_Binding
    {
        static StackObject* CopyToStack_timeScale_4(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A receiver of any other type makes this cast throw InvalidCastException.
            var result_of_this_method = (float)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).timeScale);
            // The type tag tells the interpreter to read the slot's Value bits as a float.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            // Pointing one past the written slot tells the caller that one value was pushed.
            return __ret + 1;
        }

        static StackObject* AssignFromStack_timeScale_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The slot's Value bits are reinterpreted as a float, not converted, so the slot must
            // already hold a Float.
            System.Single @timeScale = *(float*)&ptr_of_this_method->Value;
            ((DG.Tweening.Core.DOTweenSettings)o).timeScale = @timeScale;
            // The caller gets back the same slot pointer it passed in.
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_maxSmoothUnscaledTime_6(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same steps as timeScale: read the field, tag the slot as Float, return one slot
            // past.
            var result_of_this_method = (float)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).maxSmoothUnscaledTime);
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_maxSmoothUnscaledTime_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Read the same way as timeScale, with the slot's bits taken as a float.
            System.Single @maxSmoothUnscaledTime = *(float*)&ptr_of_this_method->Value;
            ((DG.Tweening.Core.DOTweenSettings)o).maxSmoothUnscaledTime = @maxSmoothUnscaledTime;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_defaultEaseOvershootOrAmplitude_16(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (float)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultEaseOvershootOrAmplitude);
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_defaultEaseOvershootOrAmplitude_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Single @defaultEaseOvershootOrAmplitude = *(float*)&ptr_of_this_method->Value;
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEaseOvershootOrAmplitude = @defaultEaseOvershootOrAmplitude;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_defaultEasePeriod_17(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (float)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultEasePeriod);
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_defaultEasePeriod_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Single @defaultEasePeriod = *(float*)&ptr_of_this_method->Value;
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEasePeriod = @defaultEasePeriod;
            return ptr_of_this_method;
        }
    }
}
