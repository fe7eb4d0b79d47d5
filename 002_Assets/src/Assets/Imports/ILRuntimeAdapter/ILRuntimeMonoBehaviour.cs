/*
 * Forwards Unity lifecycle, focus, pause, visibility and drag callbacks from a scene component to
 * an instance of a script type held in the ILRuntime domain. Awake creates that instance from the
 * type named in Name when none was supplied, so ILRuntimeScript must have loaded the assembly
 * before the component wakes. Each callback hands its per-hook IMethod field to Call by reference.
 * The first call resolves the script method and stores it there, so later frames skip the lookup.
 * Names that resolve to nothing are remembered so they are never looked up again.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntimeAdapter
{
    [AddComponentMenu("MonoBehaviourAdapter/ILRuntimeMonoBehaviour")]
    public class ILRuntimeMonoBehaviour : MonoBehaviour, IEndDragHandler, IBeginDragHandler, CrossBindingAdaptorType
    {
        [Combox]
        public string Name;

        public ILTypeInstance ILInstance { get; set; }
        public AppDomain AppDomain { get; set; }

        IMethod mAwake;
        /// <summary>
        /// When no instance was injected, the type registered under Name is looked up (GetType
        /// throws KeyNotFoundException if it isn't loaded) and a new instance is created before the
        /// script's own Awake runs.
        /// </summary>
        public void Awake()
        {
            if (ILInstance == null)
            {
                var t = ILRuntimeScript.GetType(Name);
                ILInstance = t.Instantiate(true, this, false);
            }
            Call(ref mAwake, "Awake");
        }

        public ILRuntimeMonoBehaviour()
        {

        }
        /// <summary>
        /// Name is set to the script type's full name, which is the same key Awake would use to
        /// look the type up.
        /// </summary>
        public ILRuntimeMonoBehaviour(AppDomain appdomain, ILTypeInstance instance)
        {
            this.AppDomain = appdomain;
            this.ILInstance = instance;
            this.Name = instance.Type.FullName;
        }

        HashSet<string> mMissingMethods = new HashSet<string>();
        /// <summary>
        /// Resolves a script method by name and argument count, e.g. OnApplicationFocus with one
        /// bool looks for a one-parameter method, caches it through the ref field, then invokes it
        /// on ILInstance. A miss is stored in mMissingMethods so the lookup isn't repeated every
        /// frame, and nothing runs while ILInstance is null.
        /// </summary>
        void Call(ref IMethod method, string methodName, params object[] args)
        {
            if (ILInstance == null) return;

            if (method == null)
            {
                if (mMissingMethods.Contains(methodName)) return;
                method = ILInstance.Type.GetMethod(methodName, args.Length);
                if (method == null)
                {
                    mMissingMethods.Add(methodName);
                    return;
                }
            }
            ILRuntimeScript.Invoke(method, this.ILInstance, args);
        }

        IMethod mOnEnable;
        private void OnEnable()
        {
            Call(ref mOnEnable, "OnEnable");
        }

        IMethod mStart;
        void Start()
        {
            Call(ref mStart,"Start");
        }

        IMethod mUpdate;
        void Update()
        {
            Call(ref mUpdate,"Update");
        }

        IMethod mFixedUpdate;
        void FixedUpdate()
        {
            Call(ref mFixedUpdate,"FixedUpdate");
        }

        IMethod mOnDisable;
        void OnDisable()
        {
            Call(ref mOnDisable,"OnDisable");
        }

        IMethod mOnDestroy;
        void OnDestroy()
        {
            Call(ref mOnDestroy,"OnDestroy");
        }

        IMethod mLateUpdate;
        private void LateUpdate()
        {
            Call(ref mLateUpdate,"LateUpdate");
        }

        IMethod mOnApplicationQuit;
        private void OnApplicationQuit()
        {
            Call(ref mOnApplicationQuit,"OnApplicationQuit");
        }

        IMethod mOnApplicationFocus;
        private void OnApplicationFocus(bool hasFocus)
        {
            Call(ref mOnApplicationFocus,"OnApplicationFocus", hasFocus);
        }

        IMethod mOnApplicationPause;
        private void OnApplicationPause(bool pauseStatus)
        {
            Call(ref mOnApplicationPause,"OnApplicationPause", pauseStatus);
        }

        IMethod mOnBecameInvisible;
        private void OnBecameInvisible()
        {
            Call(ref mOnBecameInvisible, "OnBecameInvisible");
        }

        IMethod mOnBecameVisible;
        private void OnBecameVisible()
        {
            Call(ref mOnBecameVisible, "OnBecameVisible");
        }

        IMethod mOnEndDrag;
        public void OnEndDrag(PointerEventData eventData)
        {
            Call(ref mOnEndDrag, "OnEndDrag", eventData);
        }

        IMethod mOnBeginDrag;
        public void OnBeginDrag(PointerEventData eventData)
        {
            Call(ref mOnBeginDrag, "OnBeginDrag", eventData);
        }

        /// <summary>
        /// Finds the script type's override of System.Object.ToString. If the lookup finds nothing
        /// or an interpreted method, the instance's own ToString result is returned; otherwise the
        /// type's full name is returned.
        /// </summary>
        public override string ToString()
        {
            IMethod method = this.ILInstance.Type.GetVirtualMethod(ILRuntimeScript.GetMethod("ToString", 0));
            if (method == null || method is ILMethod)
            {
                return ILInstance.ToString();
            }
            else
                return ILInstance.Type.FullName;
        }
    }
}
