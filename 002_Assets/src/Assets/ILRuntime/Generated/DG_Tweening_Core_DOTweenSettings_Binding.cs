/*
 * Exposes the fields and parameterless constructor of DOTween's DG.Tweening.Core.DOTweenSettings
 * to scripts run by the ILRuntime interpreter. Register looks up each public field by name through
 * reflection and hands the AppDomain static delegates for it: a boxed getter, usually a boxed
 * setter, and a binding pair that copies the value onto an interpreter stack slot or writes it
 * back into the field from one. It also registers factories for default instances and arrays, and
 * routes the constructor to Ctor_0. The helpers below are referenced here only from Register, so
 * none of them takes effect on an AppDomain until Register has run on it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class DG_Tweening_Core_DOTweenSettings_Binding
    {
        /// <summary>
        /// Binds 27 fields, each under a numeric suffix from 0 to 26 that ties its helper methods
        /// together. The two static name fields get only a getter and a copier, with null as the
        /// assign delegate, so this binding gives scripts no way to write them; every other field
        /// gets a getter, a setter and both stack delegates.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on DOTweenSettings itself, not
            // inherited ones. Public together with both Static and Instance lets this one flag
            // value find the static AssetName and AssetFullFilename as well as the instance
            // settings. Non-public fields are not matched.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            // These locals are reassigned for every lookup; each Register call has already taken
            // the FieldInfo or MethodBase it needs, so overwriting them afterwards is harmless.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every field lookup, both factories and the constructor lookup key on this one CLR
            // type.
            Type type = typeof(DG.Tweening.Core.DOTweenSettings);
            // AssetName is read as a static member by get_AssetName_0, so only read delegates are
            // registered for it.
            field = type.GetField("AssetName", flag);
            app.RegisterCLRFieldGetter(field, get_AssetName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AssetName_0, null);
            // Same read-only pattern as AssetName: a getter and a stack copier, no setter, and
            // null in place of the assign delegate.
            field = type.GetField("AssetFullFilename", flag);
            app.RegisterCLRFieldGetter(field, get_AssetFullFilename_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AssetFullFilename_1, null);
            // From here on each field gets four registrations. The getter and setter move boxed
            // objects, while the binding pair moves the value between the field and a StackObject
            // slot without going through the boxed path.
            field = type.GetField("useSafeMode", flag);
            app.RegisterCLRFieldGetter(field, get_useSafeMode_2);
            app.RegisterCLRFieldSetter(field, set_useSafeMode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_useSafeMode_2, AssignFromStack_useSafeMode_2);
            // safeModeOptions and modules hold objects of nested DOTweenSettings types; their
            // stack copiers are the only ones here that check for a cross-binding adaptor before
            // pushing.
            field = type.GetField("safeModeOptions", flag);
            app.RegisterCLRFieldGetter(field, get_safeModeOptions_3);
            app.RegisterCLRFieldSetter(field, set_safeModeOptions_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_safeModeOptions_3, AssignFromStack_safeModeOptions_3);
            // timeScale, maxSmoothUnscaledTime, defaultEaseOvershootOrAmplitude and
            // defaultEasePeriod are the float fields; their boxed setters unbox with
            // System.Single.
            field = type.GetField("timeScale", flag);
            app.RegisterCLRFieldGetter(field, get_timeScale_4);
            app.RegisterCLRFieldSetter(field, set_timeScale_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_timeScale_4, AssignFromStack_timeScale_4);
            field = type.GetField("useSmoothDeltaTime", flag);
            app.RegisterCLRFieldGetter(field, get_useSmoothDeltaTime_5);
            app.RegisterCLRFieldSetter(field, set_useSmoothDeltaTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_useSmoothDeltaTime_5, AssignFromStack_useSmoothDeltaTime_5);
            field = type.GetField("maxSmoothUnscaledTime", flag);
            app.RegisterCLRFieldGetter(field, get_maxSmoothUnscaledTime_6);
            app.RegisterCLRFieldSetter(field, set_maxSmoothUnscaledTime_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_maxSmoothUnscaledTime_6, AssignFromStack_maxSmoothUnscaledTime_6);
            field = type.GetField("rewindCallbackMode", flag);
            app.RegisterCLRFieldGetter(field, get_rewindCallbackMode_7);
            app.RegisterCLRFieldSetter(field, set_rewindCallbackMode_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_rewindCallbackMode_7, AssignFromStack_rewindCallbackMode_7);
            field = type.GetField("showUnityEditorReport", flag);
            app.RegisterCLRFieldGetter(field, get_showUnityEditorReport_8);
            app.RegisterCLRFieldSetter(field, set_showUnityEditorReport_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_showUnityEditorReport_8, AssignFromStack_showUnityEditorReport_8);
            field = type.GetField("logBehaviour", flag);
            app.RegisterCLRFieldGetter(field, get_logBehaviour_9);
            app.RegisterCLRFieldSetter(field, set_logBehaviour_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_logBehaviour_9, AssignFromStack_logBehaviour_9);
            field = type.GetField("drawGizmos", flag);
            app.RegisterCLRFieldGetter(field, get_drawGizmos_10);
            app.RegisterCLRFieldSetter(field, set_drawGizmos_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_drawGizmos_10, AssignFromStack_drawGizmos_10);
            field = type.GetField("defaultRecyclable", flag);
            app.RegisterCLRFieldGetter(field, get_defaultRecyclable_11);
            app.RegisterCLRFieldSetter(field, set_defaultRecyclable_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultRecyclable_11, AssignFromStack_defaultRecyclable_11);
            field = type.GetField("defaultAutoPlay", flag);
            app.RegisterCLRFieldGetter(field, get_defaultAutoPlay_12);
            app.RegisterCLRFieldSetter(field, set_defaultAutoPlay_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultAutoPlay_12, AssignFromStack_defaultAutoPlay_12);
            field = type.GetField("defaultUpdateType", flag);
            app.RegisterCLRFieldGetter(field, get_defaultUpdateType_13);
            app.RegisterCLRFieldSetter(field, set_defaultUpdateType_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultUpdateType_13, AssignFromStack_defaultUpdateType_13);
            field = type.GetField("defaultTimeScaleIndependent", flag);
            app.RegisterCLRFieldGetter(field, get_defaultTimeScaleIndependent_14);
            app.RegisterCLRFieldSetter(field, set_defaultTimeScaleIndependent_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultTimeScaleIndependent_14, AssignFromStack_defaultTimeScaleIndependent_14);
            field = type.GetField("defaultEaseType", flag);
            app.RegisterCLRFieldGetter(field, get_defaultEaseType_15);
            app.RegisterCLRFieldSetter(field, set_defaultEaseType_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultEaseType_15, AssignFromStack_defaultEaseType_15);
            field = type.GetField("defaultEaseOvershootOrAmplitude", flag);
            app.RegisterCLRFieldGetter(field, get_defaultEaseOvershootOrAmplitude_16);
            app.RegisterCLRFieldSetter(field, set_defaultEaseOvershootOrAmplitude_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultEaseOvershootOrAmplitude_16, AssignFromStack_defaultEaseOvershootOrAmplitude_16);
            field = type.GetField("defaultEasePeriod", flag);
            app.RegisterCLRFieldGetter(field, get_defaultEasePeriod_17);
            app.RegisterCLRFieldSetter(field, set_defaultEasePeriod_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultEasePeriod_17, AssignFromStack_defaultEasePeriod_17);
            field = type.GetField("defaultAutoKill", flag);
            app.RegisterCLRFieldGetter(field, get_defaultAutoKill_18);
            app.RegisterCLRFieldSetter(field, set_defaultAutoKill_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultAutoKill_18, AssignFromStack_defaultAutoKill_18);
            field = type.GetField("defaultLoopType", flag);
            app.RegisterCLRFieldGetter(field, get_defaultLoopType_19);
            app.RegisterCLRFieldSetter(field, set_defaultLoopType_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultLoopType_19, AssignFromStack_defaultLoopType_19);
            field = type.GetField("debugMode", flag);
            app.RegisterCLRFieldGetter(field, get_debugMode_20);
            app.RegisterCLRFieldSetter(field, set_debugMode_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_debugMode_20, AssignFromStack_debugMode_20);
            field = type.GetField("debugStoreTargetId", flag);
            app.RegisterCLRFieldGetter(field, get_debugStoreTargetId_21);
            app.RegisterCLRFieldSetter(field, set_debugStoreTargetId_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_debugStoreTargetId_21, AssignFromStack_debugStoreTargetId_21);
            field = type.GetField("showPreviewPanel", flag);
            app.RegisterCLRFieldGetter(field, get_showPreviewPanel_22);
            app.RegisterCLRFieldSetter(field, set_showPreviewPanel_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_showPreviewPanel_22, AssignFromStack_showPreviewPanel_22);
            field = type.GetField("storeSettingsLocation", flag);
            app.RegisterCLRFieldGetter(field, get_storeSettingsLocation_23);
            app.RegisterCLRFieldSetter(field, set_storeSettingsLocation_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_storeSettingsLocation_23, AssignFromStack_storeSettingsLocation_23);
            field = type.GetField("modules", flag);
            app.RegisterCLRFieldGetter(field, get_modules_24);
            app.RegisterCLRFieldSetter(field, set_modules_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_modules_24, AssignFromStack_modules_24);
            field = type.GetField("showPlayingTweens", flag);
            app.RegisterCLRFieldGetter(field, get_showPlayingTweens_25);
            app.RegisterCLRFieldSetter(field, set_showPlayingTweens_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_showPlayingTweens_25, AssignFromStack_showPlayingTweens_25);
            field = type.GetField("showPausedTweens", flag);
            app.RegisterCLRFieldGetter(field, get_showPausedTweens_26);
            app.RegisterCLRFieldSetter(field, set_showPausedTweens_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_showPausedTweens_26, AssignFromStack_showPausedTweens_26);

            // Lets the AppDomain build a DOTweenSettings through a plain delegate; the lambda
            // calls the parameterless constructor and returns a new object on each call.
            app.RegisterCLRCreateDefaultInstance(type, () => new DG.Tweening.Core.DOTweenSettings());
            // s is the requested length. DOTweenSettings is a class, so for s = 4 the lambda
            // returns an array of four null references, not four settings objects.
            app.RegisterCLRCreateArrayInstance(type, s => new DG.Tweening.Core.DOTweenSettings[s]);

            // An empty Type array selects the constructor with no parameters; together with the
            // flags above, only a public one declared on DOTweenSettings matches.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // Interpreted calls to that constructor are redirected to Ctor_0 instead of being
            // invoked through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// AssetName is static, so o is ignored and may be null; the string is boxed as object on
        /// return.
        /// </summary>
        static object get_AssetName_0(ref object o)
        {
            return (object)DG.Tweening.Core.DOTweenSettings.AssetName;
        }

        /// <summary>
        /// The string goes through PushObject, which is given the target slot and __mStack, the
        /// list of managed objects kept alongside the StackObject slots; whatever pointer
        /// PushObject returns is passed straight back.
        /// </summary>
        static StackObject* CopyToStack_AssetName_0(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (string)(DG.Tweening.Core.DOTweenSettings.AssetName);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Like get_AssetName_0, o is never read because the field is static.
        /// </summary>
        static object get_AssetFullFilename_1(ref object o)
        {
            return (object)DG.Tweening.Core.DOTweenSettings.AssetFullFilename;
        }

        /// <summary>
        /// Pushes the static AssetFullFilename string the same way CopyToStack_AssetName_0 pushes
        /// AssetName.
        /// </summary>
        static StackObject* CopyToStack_AssetFullFilename_1(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (string)(DG.Tweening.Core.DOTweenSettings.AssetFullFilename);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// o must be a DOTweenSettings: another type throws InvalidCastException at the cast, and a
        /// null o passes the cast but throws NullReferenceException at the field read. The bool
        /// result is boxed.
        /// </summary>
        static object get_useSafeMode_2(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).useSafeMode;
        }

        /// <summary>
        /// Bools are not pushed as objects. The slot is tagged Integer and given 1 for true or 0
        /// for false, then the pointer moves one slot on; a true useSafeMode leaves __ret-&gt;Value
        /// at 1 and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_useSafeMode_2(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).useSafeMode);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// (System.Boolean)v is an unboxing, so v must be a boxed bool: a boxed int 1 throws
        /// InvalidCastException and a null v throws NullReferenceException.
        /// </summary>
        static void set_useSafeMode_2(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).useSafeMode = (System.Boolean)v;
        }

        /// <summary>
        /// Reverses the Integer encoding of CopyToStack_useSafeMode_2.
        /// </summary>
        static StackObject* AssignFromStack_useSafeMode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Only a Value of exactly 1 becomes true; 0, 2 or -1 all store false.
            System.Boolean @useSafeMode = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).useSafeMode = @useSafeMode;
            // The pointer is returned unchanged; unlike the copier, this method does not advance
            // the stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the reference as stored, so an unset safeModeOptions comes back as null.
        /// </summary>
        static object get_safeModeOptions_3(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).safeModeOptions;
        }

        /// <summary>
        /// If the stored object is a CrossBindingAdaptorType, the adaptor's ILInstance is pushed
        /// instead, so interpreted code receives its own instance rather than the CLR wrapper
        /// around it. Any other value is pushed as is; a null field fails the is test and is pushed
        /// as null.
        /// </summary>
        static StackObject* CopyToStack_safeModeOptions_3(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.Core.DOTweenSettings.SafeModeOptions)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).safeModeOptions);
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A reference cast: a null v stores null, and an object of any other type throws
        /// InvalidCastException before the field changes.
        /// </summary>
        static void set_safeModeOptions_3(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).safeModeOptions = (DG.Tweening.Core.DOTweenSettings.SafeModeOptions)v;
        }

        /// <summary>
        /// StackObject.ToObject rebuilds a CLR object from the slot using the domain and __mStack,
        /// CheckCLRTypes is applied for the SafeModeOptions type, and the cast assigns the result;
        /// an unrelated object fails at the cast and leaves the field as it was.
        /// </summary>
        static StackObject* AssignFromStack_safeModeOptions_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.Core.DOTweenSettings.SafeModeOptions @safeModeOptions = (DG.Tweening.Core.DOTweenSettings.SafeModeOptions)typeof(DG.Tweening.Core.DOTweenSettings.SafeModeOptions).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).safeModeOptions = @safeModeOptions;
            // As with the bool fields, ptr_of_this_method comes back unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the float as System.Single.
        /// </summary>
        static object get_timeScale_4(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).timeScale;
        }
        /// <summary>
        /// Unboxing needs the exact type: a boxed 0.5f sets 0.5, but a boxed double 0.5 or int 1
        /// throws InvalidCastException.
        /// </summary>
        static void set_timeScale_4(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).timeScale = (System.Single)v;
        }


        /// <summary>
        /// Boxes useSmoothDeltaTime; the same cast rules on o as get_useSafeMode_2 apply.
        /// </summary>
        static object get_useSmoothDeltaTime_5(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).useSmoothDeltaTime;
        }

        /// <summary>
        /// Writes the flag as an Integer slot, 1 for true and 0 for false, and returns the next
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_useSmoothDeltaTime_5(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).useSmoothDeltaTime);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed bool; anything else is rejected by the unboxing.
        /// </summary>
        static void set_useSmoothDeltaTime_5(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).useSmoothDeltaTime = (System.Boolean)v;
        }

        /// <summary>
        /// A slot holding 1 sets useSmoothDeltaTime to true; every other value, including 2, sets
        /// false.
        /// </summary>
        static StackObject* AssignFromStack_useSmoothDeltaTime_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @useSmoothDeltaTime = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).useSmoothDeltaTime = @useSmoothDeltaTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes maxSmoothUnscaledTime as System.Single.
        /// </summary>
        static object get_maxSmoothUnscaledTime_6(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).maxSmoothUnscaledTime;
        }
        /// <summary>
        /// Same exact-type unboxing as set_timeScale_4: only a boxed float is accepted.
        /// </summary>
        static void set_maxSmoothUnscaledTime_6(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).maxSmoothUnscaledTime = (System.Single)v;
        }


        /// <summary>
        /// Boxes the RewindCallbackMode value.
        /// </summary>
        static object get_rewindCallbackMode_7(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).rewindCallbackMode;
        }

        /// <summary>
        /// Unlike the bool fields, this value is boxed and handed to PushObject rather than written
        /// as an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_rewindCallbackMode_7(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.Core.Enums.RewindCallbackMode)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).rewindCallbackMode);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v to RewindCallbackMode; a null v throws NullReferenceException.
        /// </summary>
        static void set_rewindCallbackMode_7(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).rewindCallbackMode = (DG.Tweening.Core.Enums.RewindCallbackMode)v;
        }

        /// <summary>
        /// Converts the slot back through StackObject.ToObject and CheckCLRTypes, then casts to
        /// RewindCallbackMode before assigning.
        /// </summary>
        static StackObject* AssignFromStack_rewindCallbackMode_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.Core.Enums.RewindCallbackMode @rewindCallbackMode = (DG.Tweening.Core.Enums.RewindCallbackMode)typeof(DG.Tweening.Core.Enums.RewindCallbackMode).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).rewindCallbackMode = @rewindCallbackMode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes showUnityEditorReport.
        /// </summary>
        static object get_showUnityEditorReport_8(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).showUnityEditorReport;
        }

        /// <summary>
        /// true becomes Integer 1 and false Integer 0; the result is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_showUnityEditorReport_8(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).showUnityEditorReport);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Accepts only a boxed bool.
        /// </summary>
        static void set_showUnityEditorReport_8(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).showUnityEditorReport = (System.Boolean)v;
        }

        /// <summary>
        /// Value 1 means true and any other value false, so a slot holding 0 turns the report flag
        /// off.
        /// </summary>
        static StackObject* AssignFromStack_showUnityEditorReport_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @showUnityEditorReport = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).showUnityEditorReport = @showUnityEditorReport;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the LogBehaviour value.
        /// </summary>
        static object get_logBehaviour_9(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).logBehaviour;
        }

        /// <summary>
        /// Pushes logBehaviour through PushObject as a boxed value.
        /// </summary>
        static StackObject* CopyToStack_logBehaviour_9(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.LogBehaviour)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).logBehaviour);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v to LogBehaviour before storing it.
        /// </summary>
        static void set_logBehaviour_9(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).logBehaviour = (DG.Tweening.LogBehaviour)v;
        }

        /// <summary>
        /// The slot is rebuilt as an object, passed through CheckCLRTypes for LogBehaviour, cast
        /// and stored; the stack pointer is left where it was.
        /// </summary>
        static StackObject* AssignFromStack_logBehaviour_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.LogBehaviour @logBehaviour = (DG.Tweening.LogBehaviour)typeof(DG.Tweening.LogBehaviour).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).logBehaviour = @logBehaviour;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes drawGizmos.
        /// </summary>
        static object get_drawGizmos_10(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).drawGizmos;
        }

        /// <summary>
        /// Integer encoding again: a false drawGizmos leaves __ret-&gt;Value at 0 and returns __ret
        /// + 1.
        /// </summary>
        static StackObject* CopyToStack_drawGizmos_10(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).drawGizmos);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing from object; only a boxed bool works.
        /// </summary>
        static void set_drawGizmos_10(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).drawGizmos = (System.Boolean)v;
        }

        /// <summary>
        /// Exactly 1 enables drawGizmos; anything else disables it.
        /// </summary>
        static StackObject* AssignFromStack_drawGizmos_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @drawGizmos = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).drawGizmos = @drawGizmos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes defaultRecyclable.
        /// </summary>
        static object get_defaultRecyclable_11(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultRecyclable;
        }

        /// <summary>
        /// Writes 1 or 0 into an Integer-tagged slot and advances one slot.
        /// </summary>
        static StackObject* CopyToStack_defaultRecyclable_11(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultRecyclable);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Stores a boxed bool; other boxed types throw InvalidCastException.
        /// </summary>
        static void set_defaultRecyclable_11(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultRecyclable = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the Integer slot with the strict equals-1 test used by every bool field here.
        /// </summary>
        static StackObject* AssignFromStack_defaultRecyclable_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @defaultRecyclable = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).defaultRecyclable = @defaultRecyclable;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the AutoPlay value.
        /// </summary>
        static object get_defaultAutoPlay_12(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultAutoPlay;
        }

        /// <summary>
        /// Pushes defaultAutoPlay as a boxed object through PushObject.
        /// </summary>
        static StackObject* CopyToStack_defaultAutoPlay_12(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.AutoPlay)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultAutoPlay);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v as AutoPlay.
        /// </summary>
        static void set_defaultAutoPlay_12(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultAutoPlay = (DG.Tweening.AutoPlay)v;
        }

        /// <summary>
        /// Same ToObject, CheckCLRTypes and cast sequence as the other enum-like fields, targeting
        /// AutoPlay.
        /// </summary>
        static StackObject* AssignFromStack_defaultAutoPlay_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.AutoPlay @defaultAutoPlay = (DG.Tweening.AutoPlay)typeof(DG.Tweening.AutoPlay).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).defaultAutoPlay = @defaultAutoPlay;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the UpdateType value.
        /// </summary>
        static object get_defaultUpdateType_13(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultUpdateType;
        }

        /// <summary>
        /// Pushes defaultUpdateType through PushObject.
        /// </summary>
        static StackObject* CopyToStack_defaultUpdateType_13(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.UpdateType)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultUpdateType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v as UpdateType.
        /// </summary>
        static void set_defaultUpdateType_13(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultUpdateType = (DG.Tweening.UpdateType)v;
        }

        /// <summary>
        /// Rebuilds the slot as an UpdateType and stores it; the returned pointer is the one passed
        /// in.
        /// </summary>
        static StackObject* AssignFromStack_defaultUpdateType_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.UpdateType @defaultUpdateType = (DG.Tweening.UpdateType)typeof(DG.Tweening.UpdateType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).defaultUpdateType = @defaultUpdateType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes defaultTimeScaleIndependent.
        /// </summary>
        static object get_defaultTimeScaleIndependent_14(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultTimeScaleIndependent;
        }

        /// <summary>
        /// Encodes true as Integer 1 and false as Integer 0, then returns the following slot.
        /// </summary>
        static StackObject* CopyToStack_defaultTimeScaleIndependent_14(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultTimeScaleIndependent);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// A boxed bool is required by the unboxing cast.
        /// </summary>
        static void set_defaultTimeScaleIndependent_14(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultTimeScaleIndependent = (System.Boolean)v;
        }

        /// <summary>
        /// Only a slot value of 1 yields true.
        /// </summary>
        static StackObject* AssignFromStack_defaultTimeScaleIndependent_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @defaultTimeScaleIndependent = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).defaultTimeScaleIndependent = @defaultTimeScaleIndependent;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the Ease value.
        /// </summary>
        static object get_defaultEaseType_15(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultEaseType;
        }

        /// <summary>
        /// Pushes defaultEaseType as a boxed Ease.
        /// </summary>
        static StackObject* CopyToStack_defaultEaseType_15(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.Ease)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultEaseType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v as Ease.
        /// </summary>
        static void set_defaultEaseType_15(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEaseType = (DG.Tweening.Ease)v;
        }

        /// <summary>
        /// Converts the slot through ToObject and CheckCLRTypes to an Ease, then assigns it.
        /// </summary>
        static StackObject* AssignFromStack_defaultEaseType_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.Ease @defaultEaseType = (DG.Tweening.Ease)typeof(DG.Tweening.Ease).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEaseType = @defaultEaseType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes defaultEaseOvershootOrAmplitude as a float.
        /// </summary>
        static object get_defaultEaseOvershootOrAmplitude_16(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultEaseOvershootOrAmplitude;
        }
        /// <summary>
        /// Only a boxed float is accepted; a boxed double such as 1.70158 throws
        /// InvalidCastException, while 1.70158f works.
        /// </summary>
        static void set_defaultEaseOvershootOrAmplitude_16(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEaseOvershootOrAmplitude = (System.Single)v;
        }


        /// <summary>
        /// Boxes defaultEasePeriod as a float.
        /// </summary>
        static object get_defaultEasePeriod_17(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultEasePeriod;
        }
        /// <summary>
        /// Exact-type unboxing to System.Single, as in the other float setters.
        /// </summary>
        static void set_defaultEasePeriod_17(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultEasePeriod = (System.Single)v;
        }


        /// <summary>
        /// Boxes defaultAutoKill.
        /// </summary>
        static object get_defaultAutoKill_18(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultAutoKill;
        }

        /// <summary>
        /// Writes the flag as Integer 1 or 0 and moves one slot on.
        /// </summary>
        static StackObject* CopyToStack_defaultAutoKill_18(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultAutoKill);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed bool.
        /// </summary>
        static void set_defaultAutoKill_18(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultAutoKill = (System.Boolean)v;
        }

        /// <summary>
        /// Slot value 1 sets defaultAutoKill to true, any other value false.
        /// </summary>
        static StackObject* AssignFromStack_defaultAutoKill_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @defaultAutoKill = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).defaultAutoKill = @defaultAutoKill;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the LoopType value.
        /// </summary>
        static object get_defaultLoopType_19(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).defaultLoopType;
        }

        /// <summary>
        /// Pushes defaultLoopType through PushObject.
        /// </summary>
        static StackObject* CopyToStack_defaultLoopType_19(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.LoopType)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).defaultLoopType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v as LoopType.
        /// </summary>
        static void set_defaultLoopType_19(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).defaultLoopType = (DG.Tweening.LoopType)v;
        }

        /// <summary>
        /// Rebuilds the slot as a LoopType and stores it without moving the pointer.
        /// </summary>
        static StackObject* AssignFromStack_defaultLoopType_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.LoopType @defaultLoopType = (DG.Tweening.LoopType)typeof(DG.Tweening.LoopType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).defaultLoopType = @defaultLoopType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes debugMode.
        /// </summary>
        static object get_debugMode_20(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).debugMode;
        }

        /// <summary>
        /// Integer slot, 1 for true and 0 for false, returning __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_debugMode_20(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).debugMode);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Only a boxed bool passes the unboxing.
        /// </summary>
        static void set_debugMode_20(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).debugMode = (System.Boolean)v;
        }

        /// <summary>
        /// A slot holding 1 turns debugMode on; 0 or any other value turns it off.
        /// </summary>
        static StackObject* AssignFromStack_debugMode_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @debugMode = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).debugMode = @debugMode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes debugStoreTargetId.
        /// </summary>
        static object get_debugStoreTargetId_21(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).debugStoreTargetId;
        }

        /// <summary>
        /// Encodes the flag as Integer 1 or 0 and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_debugStoreTargetId_21(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).debugStoreTargetId);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Stores a boxed bool; null or another type throws.
        /// </summary>
        static void set_debugStoreTargetId_21(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).debugStoreTargetId = (System.Boolean)v;
        }

        /// <summary>
        /// Uses the strict equals-1 test, so only 1 sets true.
        /// </summary>
        static StackObject* AssignFromStack_debugStoreTargetId_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @debugStoreTargetId = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).debugStoreTargetId = @debugStoreTargetId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes showPreviewPanel.
        /// </summary>
        static object get_showPreviewPanel_22(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).showPreviewPanel;
        }

        /// <summary>
        /// Writes 1 or 0 into an Integer-tagged slot and advances past it.
        /// </summary>
        static StackObject* CopyToStack_showPreviewPanel_22(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).showPreviewPanel);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as bool before assigning.
        /// </summary>
        static void set_showPreviewPanel_22(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).showPreviewPanel = (System.Boolean)v;
        }

        /// <summary>
        /// Value 1 shows the panel and any other value hides it.
        /// </summary>
        static StackObject* AssignFromStack_showPreviewPanel_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @showPreviewPanel = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).showPreviewPanel = @showPreviewPanel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the SettingsLocation value.
        /// </summary>
        static object get_storeSettingsLocation_23(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).storeSettingsLocation;
        }

        /// <summary>
        /// Pushes storeSettingsLocation as a boxed object through PushObject.
        /// </summary>
        static StackObject* CopyToStack_storeSettingsLocation_23(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.Core.DOTweenSettings.SettingsLocation)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).storeSettingsLocation);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Unboxes v as SettingsLocation.
        /// </summary>
        static void set_storeSettingsLocation_23(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).storeSettingsLocation = (DG.Tweening.Core.DOTweenSettings.SettingsLocation)v;
        }

        /// <summary>
        /// Converts the slot through ToObject and CheckCLRTypes to SettingsLocation and stores it.
        /// </summary>
        static StackObject* AssignFromStack_storeSettingsLocation_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.Core.DOTweenSettings.SettingsLocation @storeSettingsLocation = (DG.Tweening.Core.DOTweenSettings.SettingsLocation)typeof(DG.Tweening.Core.DOTweenSettings.SettingsLocation).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).storeSettingsLocation = @storeSettingsLocation;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ModulesSetup reference as stored, null included.
        /// </summary>
        static object get_modules_24(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).modules;
        }

        /// <summary>
        /// Same adaptor check as the safeModeOptions copier: an adaptor is replaced by its
        /// ILInstance before the push, while anything else, null included, goes through unchanged.
        /// </summary>
        static StackObject* CopyToStack_modules_24(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (DG.Tweening.Core.DOTweenSettings.ModulesSetup)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).modules);
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Reference cast; null clears modules, and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_modules_24(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).modules = (DG.Tweening.Core.DOTweenSettings.ModulesSetup)v;
        }

        /// <summary>
        /// Rebuilds a ModulesSetup from the slot via ToObject and CheckCLRTypes and assigns it,
        /// leaving the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_modules_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            DG.Tweening.Core.DOTweenSettings.ModulesSetup @modules = (DG.Tweening.Core.DOTweenSettings.ModulesSetup)typeof(DG.Tweening.Core.DOTweenSettings.ModulesSetup).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((DG.Tweening.Core.DOTweenSettings)o).modules = @modules;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes showPlayingTweens.
        /// </summary>
        static object get_showPlayingTweens_25(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).showPlayingTweens;
        }

        /// <summary>
        /// Encodes true as Integer 1 and false as Integer 0, then returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_showPlayingTweens_25(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).showPlayingTweens);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v has to be a boxed bool.
        /// </summary>
        static void set_showPlayingTweens_25(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).showPlayingTweens = (System.Boolean)v;
        }

        /// <summary>
        /// Only a slot value of exactly 1 sets showPlayingTweens to true.
        /// </summary>
        static StackObject* AssignFromStack_showPlayingTweens_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @showPlayingTweens = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).showPlayingTweens = @showPlayingTweens;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes showPausedTweens.
        /// </summary>
        static object get_showPausedTweens_26(ref object o)
        {
            return (object)((DG.Tweening.Core.DOTweenSettings)o).showPausedTweens;
        }

        /// <summary>
        /// Writes the flag as an Integer slot and returns __ret + 1, like every other bool copier
        /// here.
        /// </summary>
        static StackObject* CopyToStack_showPausedTweens_26(ref object resultOfTypeObject, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = (bool)(((DG.Tweening.Core.DOTweenSettings)resultOfTypeObject).showPausedTweens);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing to bool; a boxed int or a null v throws.
        /// </summary>
        static void set_showPausedTweens_26(ref object o, object v)
        {
            ((DG.Tweening.Core.DOTweenSettings)o).showPausedTweens = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the slot with the equals-1 test, so 1 is true and everything else false.
        /// </summary>
        static StackObject* AssignFromStack_showPausedTweens_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Boolean @showPausedTweens = ptr_of_this_method->Value == 1;
            ((DG.Tweening.Core.DOTweenSettings)o).showPausedTweens = @showPausedTweens;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Target of the constructor redirection set up in Register.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The count passed to Minus is 0, matching the empty parameter list that Register
            // looked up, and the new object is pushed at the slot it returns.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // Each call builds a fresh DOTweenSettings; no instance is reused between calls.
            DG.Tweening.Core.DOTweenSettings result_of_this_method = new DG.Tweening.Core.DOTweenSettings();

            // The new object goes through PushObject, with __mStack holding the managed reference,
            // and the resulting pointer is returned to the interpreter.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
