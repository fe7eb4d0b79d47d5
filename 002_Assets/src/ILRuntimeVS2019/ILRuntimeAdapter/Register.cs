/*
 * Prepares an ILRuntime AppDomain so that interpreted hot-update code can work with host CLR and
 * Unity types. RegisterCrossBindingAdaptor is the method that does the work. It initializes the
 * generated CLR bindings, then registers the following on the same domain: cross-binding adaptors,
 * value-type binders, the LitJson redirection, delegate signatures and delegate convertors.
 * RegisterCLRBinding and CrossbindAdapter register nothing. Each builds and returns a new list of
 * host types.
 */
using System.Collections.Generic;

namespace ILRuntimeAdapter
{
    public class Register
    {
        /// <summary>
        /// Call once per AppDomain before the interpreted assembly's code runs. A registration that
        /// is missing only shows up when interpreted code first needs it, as an adaptor, delegate
        /// or conversion error at that point.
        /// </summary>
        public static void RegisterCrossBindingAdaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            // Installs the generated CLR binding methods into this domain, so calls from
            // interpreted code into the bound host types skip reflection.
            ILRuntime.Runtime.CLRBinding.CLRBindingUtils.Initialize(appdomain);
            // A cross-binding adaptor lets an interpreted class derive from the named host class
            // or implement the named host interface, so host code can call back into it. Without
            // an adaptor, loading such an interpreted type fails.
            appdomain.RegisterCrossBindingAdaptor(new IInteractionAdInteractionListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IExpressAdInteractionListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IExpressAdListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IFullScreenVideoAdInteractionListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IFullScreenVideoAdListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new MonoBehaviourAdapter());
            appdomain.RegisterCrossBindingAdaptor(new CoroutineAdapter());
            // Generic adaptors are registered per closed type argument, so a UnityEvent subclass
            // over any type other than int, string or GameObject needs its own line here.
            appdomain.RegisterCrossBindingAdaptor(new UnityEventAdapter<int>());
            appdomain.RegisterCrossBindingAdaptor(new UnityEventAdapter<string>());
            appdomain.RegisterCrossBindingAdaptor(new UnityEventAdapter<UnityEngine.GameObject>());

            appdomain.RegisterCrossBindingAdaptor(new CustomYieldInstructionAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IOExceptionAdapter());
            appdomain.RegisterCrossBindingAdaptor(new StreamAdapter());
            appdomain.RegisterCrossBindingAdaptor(new ExceptionAdapter());
            // EqualityComparer<float?> and EqualityComparer<float> are distinct closed types,
            // which is why the nullable variants are listed separately.
            appdomain.RegisterCrossBindingAdaptor(new EqualityComparerAdapter<float>());
            appdomain.RegisterCrossBindingAdaptor(new EqualityComparerAdapter<double>());
            appdomain.RegisterCrossBindingAdaptor(new EqualityComparerAdapter<double?>());
            appdomain.RegisterCrossBindingAdaptor(new EqualityComparerAdapter<float?>());
            // Needed by async methods compiled into interpreted code, whose state machines must
            // implement the host IAsyncStateMachine interface.
            appdomain.RegisterCrossBindingAdaptor(new IAsyncStateMachineAdapter());
            // ILTypeInstance as the type argument stands for any interpreted type. One
            // registration therefore covers, for example, IEquatable<T> for every interpreted T.
            appdomain.RegisterCrossBindingAdaptor(new IEquatableAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IEnumerableAdapter<byte>());
            appdomain.RegisterCrossBindingAdaptor(new IEnumerableAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IComparableAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IComparerAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IDictionaryAdapter());
            // Dictionary-style adaptors exist only for these two key/value pairs; other pairs need
            // their own registration.
            appdomain.RegisterCrossBindingAdaptor(new IDictionary2Adapter<string, ILRuntimeMonoBehaviour>());
            appdomain.RegisterCrossBindingAdaptor(new IDictionary2Adapter<string, UnityEngine.Transform>());            
            appdomain.RegisterCrossBindingAdaptor(new IEnumeratorAdapter<UnityEngine.Transform>());
            appdomain.RegisterCrossBindingAdaptor(new ICollectionAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IEqualityComparerAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());
            appdomain.RegisterCrossBindingAdaptor(new IReadOnlyCollectionAdapter<ILRuntime.Runtime.Intepreter.ILTypeInstance>());

            // Adaptors for ad SDK listener and callback types, so interpreted classes can receive
            // those callbacks.
            appdomain.RegisterCrossBindingAdaptor(new GDTIRewardVideoAdListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new PangleIRewardVideoAdListenerAdapter());

            appdomain.RegisterCrossBindingAdaptor(new IRewardAdInteractionListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new IAppDownloadListenerAdapter());
            appdomain.RegisterCrossBindingAdaptor(new PangleBaseAdapter());

            // Helpers defined elsewhere in this project that register GameObject and Component
            // generic-method support on the same domain.
            UnityEngine_GameObject_Binding_Generic.Register(appdomain);
            UnityEngine_Component_Binding_Generic.Register(appdomain);
            
            // Value-type binders let the interpreter keep Vector3, Vector2 and Quaternion values
            // unboxed on its own stack, avoiding an allocation for each arithmetic or field
            // operation.
            appdomain.RegisterValueTypeBinder(typeof(UnityEngine.Vector3), new Vector3Binder());
            appdomain.RegisterValueTypeBinder(typeof(UnityEngine.Vector2), new Vector2Binder());
            
            appdomain.RegisterValueTypeBinder(typeof(UnityEngine.Quaternion), new QuaternionBinder());

            // Redirects LitJson's JsonMapper so that it can create and fill interpreted types when
            // deserializing.
            LitJson.JsonMapper.RegisterILRuntimeCLRRedirection(appdomain);

            // RegisterMethodDelegate registers a void-returning, Action-shaped signature.
            // RegisterFunctionDelegate registers a Func-shaped one whose last type argument is the
            // return type. For example, the registration <ILTypeInstance, bool> lets interpreted
            // code pass a lambda that takes a hot-update object and returns bool to a host API
            // expecting a matching Func.
            appdomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.IList>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.IDictionary>();
            // ILTypeInstance in a signature matches a delegate over any interpreted class, so one
            // line serves all of them.
            appdomain.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.IAsyncResult>();
            appdomain.DelegateManager.RegisterMethodDelegate<byte[]>();
            appdomain.DelegateManager.RegisterMethodDelegate<bool>();
            
            appdomain.DelegateManager.RegisterMethodDelegate<UnityEngine.EventSystems.BaseEventData>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.EventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Transform>();
            appdomain.DelegateManager.RegisterMethodDelegate<UnityEngine.GameObject>();
            appdomain.DelegateManager.RegisterMethodDelegate<object>();
            appdomain.DelegateManager.RegisterMethodDelegate<int>();
            appdomain.DelegateManager.RegisterMethodDelegate<bool>();
            appdomain.DelegateManager.RegisterMethodDelegate<string>();
            appdomain.DelegateManager.RegisterMethodDelegate<double>();
            appdomain.DelegateManager.RegisterMethodDelegate<long>();
            appdomain.DelegateManager.RegisterMethodDelegate<char>();
            appdomain.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            appdomain.DelegateManager.RegisterMethodDelegate<bool, string>();
            // Func<Task>, the shape a host API expecting an async lambda with no arguments
            // receives.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Threading.Tasks.Task>();
            appdomain.DelegateManager.RegisterFunctionDelegate<object, object>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, bool>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, long>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, int>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, double>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, float>();
            appdomain.DelegateManager.RegisterMethodDelegate<string, bool>();
            appdomain.DelegateManager.RegisterFunctionDelegate<string, bool>();
            // Three-argument Func: an int and an interpreted object in, bool out.
            appdomain.DelegateManager.RegisterFunctionDelegate<int, ILRuntime.Runtime.Intepreter.ILTypeInstance, bool>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, string>();
            appdomain.DelegateManager.RegisterFunctionDelegate<bool>();
            appdomain.DelegateManager.RegisterMethodDelegate<int, UnityEngine.GameObject>();
            appdomain.DelegateManager.RegisterFunctionDelegate<UnityEngine.Transform, bool>();
            appdomain.DelegateManager.RegisterFunctionDelegate<int, int>();
            // Signatures built on project types, so interpreted handlers can be passed for
            // callbacks over these types.
            appdomain.DelegateManager.RegisterMethodDelegate<TaskHelper.GameTaskCell>();
            appdomain.DelegateManager.RegisterMethodDelegate<Mopsicus.InfiniteScroll.EndlessScroll.Direction>();
            appdomain.DelegateManager.RegisterFunctionDelegate<int, bool>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance>();

            // The interpreter always builds delegates as Action or Func. A host API typed with any
            // other delegate needs a convertor that wraps the interpreted delegate in that type.
            // The cast inside must match a registered method or function signature; a
            // zero-argument Action needs none.
            appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.AndroidJavaRunnable>((action) =>
            {
                return new UnityEngine.AndroidJavaRunnable(() =>
                {
                    ((System.Action)action)();
                });
            });
            // The cast to Action<bool, string> depends on the <bool, string> method signature
            // registered above.
            appdomain.DelegateManager.RegisterDelegateConvertor<PangleBase.PangleInitializeCallBack>((action) =>
            {
                return new PangleBase.PangleInitializeCallBack((success, message) =>
                {
                    ((System.Action<bool, string>)action)(success, message);
                });
            });
            // Relies on the Action<Vector2> signature registered above.
            appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>((action) =>
            {
                return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>((arg0) =>
                {
                    ((System.Action<UnityEngine.Vector2>)action)(arg0);
                });
            });
            // Lets interpreted code pass a lambda to the Thread constructor.
            appdomain.DelegateManager.RegisterDelegateConvertor<System.Threading.ThreadStart>((action) =>
            {
                return new System.Threading.ThreadStart(() =>
                {
                    ((System.Action)action)();
                });
            });
            // Lets interpreted code pass plain lambdas as DOTween callbacks such as OnComplete.
            appdomain.DelegateManager.RegisterDelegateConvertor<DG.Tweening.TweenCallback>((action) =>
            {
                return new DG.Tweening.TweenCallback(() =>
                {
                    ((System.Action)action)();
                });
            });
            // Relies on the Action<IAsyncResult> signature registered above. This is the callback
            // shape used by Begin/End asynchronous APIs.
            appdomain.DelegateManager.RegisterDelegateConvertor<System.AsyncCallback>((action) =>
            {
                return new System.AsyncCallback((ar) =>
                {
                    ((System.Action<System.IAsyncResult>)action)(ar);
                });
            });
            // Parameterless UnityAction, as used by UnityEvent.AddListener, for example on button
            // clicks.
            appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction>((action) =>
            {
                return new UnityEngine.Events.UnityAction(() =>
                {
                    ((System.Action)action)();
                });
            });
            appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<int>>((action) =>
            {
                return new UnityEngine.Events.UnityAction<int>((ar) =>
                {
                    ((System.Action<int>)action)(ar);
                });
            });
            appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<string>>((action) =>
            {
                return new UnityEngine.Events.UnityAction<string>((arg0) =>
                {
                    ((System.Action<string>)action)(arg0);
                });
            });

            // The generic helper below does the same wrapping as the hand-written convertors
            // above, one closed UnityAction<T> per call.
            RegisterUnityActionConvertor<int>(appdomain);
            RegisterUnityActionConvertor<byte[]>(appdomain);
            RegisterUnityActionConvertor<bool>(appdomain);
            RegisterUnityActionConvertor<float>(appdomain);
            RegisterUnityActionConvertor<double>(appdomain);
            // BaseEventData matches the method signature registered above, so EventSystem
            // callbacks written in interpreted code can be converted.
            RegisterUnityActionConvertor<UnityEngine.EventSystems.BaseEventData>(appdomain);
            
            // DoTween Accessor必须注册的
            RegisterDoTweenAccessor<UnityEngine.Color>(appdomain);
            // Only Color and float are covered. Tweening any other type from interpreted code
            // through DOTween getter/setter delegates needs another call with that type.
            RegisterDoTweenAccessor<float>(appdomain);
        }

        /// <summary>
        /// The convertors cast the interpreted delegate to Func&lt;T&gt; and Action&lt;T&gt;, so
        /// the two signature registrations before them are needed for both casts to succeed.
        /// </summary>
        static void RegisterDoTweenAccessor<T>(ILRuntime.Runtime.Enviorment.AppDomain appDomain)
        {
            appDomain.DelegateManager.RegisterMethodDelegate<T>();
            appDomain.DelegateManager.RegisterFunctionDelegate<T>();
            appDomain.DelegateManager.RegisterDelegateConvertor<DG.Tweening.Core.DOGetter<T>>((act) =>
            {
                return new DG.Tweening.Core.DOGetter<T>(() =>
                {
                    // The getter simply forwards to the interpreted Func<T>. DOTween calls it to
                    // read the current value each time it evaluates the tween.
                    return ((System.Func<T>)act)();
                });
            });
            appDomain.DelegateManager.RegisterDelegateConvertor<DG.Tweening.Core.DOSetter<T>>((act) =>
            {
                // DOTween passes each interpolated value here, and the value is forwarded
                // unchanged to the interpreted setter.
                return new DG.Tweening.Core.DOSetter<T>((pNewValue) =>
                {
                    ((System.Action<T>)act)(pNewValue);
                });
            });
        }

        /// <summary>
        /// Registers only the convertor. The Action&lt;T&gt; signature it casts to must be
        /// registered separately, as is done above for int, bool, double, byte[] and BaseEventData.
        /// </summary>
        static void RegisterUnityActionConvertor<T>(ILRuntime.Runtime.Enviorment.AppDomain appDomain)
        {
            appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<T>>((action) =>
            {
                return new UnityEngine.Events.UnityAction<T>((arg0) =>
                {
                    ((System.Action<T>)action)(arg0);
                });
            });
        }

        /// <summary>
        /// Generic types must appear closed, as with the TweenerCore&lt;Color, Color,
        /// ColorOptions&gt; entry, because bindings are produced per concrete type.
        /// </summary>
        public static List<System.Type> RegisterCLRBinding()
        {
            List<System.Type> types = new List<System.Type>();
            
            types.Add(typeof(System.Array));
            types.Add(typeof(UnityEngine.Vector2));
            types.Add(typeof(UnityEngine.Vector3));
            types.Add(typeof(UnityEngine.Quaternion));
            types.Add(typeof(UnityEngine.GameObject));
            types.Add(typeof(UnityEngine.AudioClip));
            types.Add(typeof(UnityEngine.AudioSource));
            types.Add(typeof(Mopsicus.InfiniteScroll.EndlessScroll));
            types.Add(typeof(UnityEngine.Object));
            types.Add(typeof(UnityEngine.Transform));
            types.Add(typeof(UnityEngine.RectTransform));
            types.Add(typeof(UnityEngine.Time));
            types.Add(typeof(UnityEngine.UI.Image));
            types.Add(typeof(UnityEngine.Sprite));
            types.Add(typeof(UnityEngine.Debug));
            types.Add(typeof(UnityEngine.Event));
            types.Add(typeof(UnityEngine.Resources));
            types.Add(typeof(System.Linq.Enumerable));
            types.Add(typeof(UnityEngine.Input));
            types.Add(typeof(FlyText));
            types.Add(typeof(UtilsExtend));
            types.Add(typeof(MyTween.Tween));
            types.Add(typeof(MyTween.TweenEx));
            types.Add(typeof(MyTween.TweenState));
            types.Add(typeof(TaskHelper));
            types.Add(typeof(SrcAnimator));
            types.Add(typeof(TcpNet));
            types.Add(typeof(Serializer.Proto));
            types.Add(typeof(Mopsicus.InfiniteScroll.EndlessScroll));
            types.Add(typeof(DG.Tweening.Tween));
            types.Add(typeof(DG.Tweening.Tweener));
            types.Add(typeof(DG.Tweening.DOTween));
            types.Add(typeof(DG.Tweening.TweenExtensions));
            types.Add(typeof(DG.Tweening.TweenSettingsExtensions));
            types.Add(typeof(DG.Tweening.Core.DOTweenComponent));
            types.Add(typeof(DG.Tweening.Core.DOTweenSettings));
            types.Add(typeof(UnityEngine.Color));
            // Listed in its closed form because only this exact generic instantiation is
            // described. Tweeners over other value types are not included.
            types.Add(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>));
            types.Add(typeof(DG.Tweening.DOTweenModuleUtils));
            types.Add(typeof(DG.Tweening.DOTweenModuleUI));
            types.Add(typeof(DG.Tweening.DOTweenModuleSprite));
            types.Add(typeof(DG.Tweening.DOTweenModuleUnityVersion));
            // The interface type itself is listed; interpreted classes that implement it still
            // need their own adaptor.
            types.Add(typeof(Serializer.ISerializable));
            types.Add(typeof(Tencent.GDT.RewardVideoAd));
            types.Add(typeof(ByteDance.Union.RewardVideoAd));
            
            return types;
        }

        /// <summary>
        /// Returns a new one-element list naming the host base type whose adaptor
        /// RegisterCrossBindingAdaptor also installs.
        /// </summary>
        public static List<System.Type> CrossbindAdapter()
        {
            List<System.Type> types = new List<System.Type>();
            types.Add(typeof(PangleBase));
            return types;
        }
    }
}
