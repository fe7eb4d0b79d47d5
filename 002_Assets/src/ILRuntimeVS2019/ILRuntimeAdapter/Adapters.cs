using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntimeAdapter
{
    // In this build the hot-fix assembly runs as real CLR code, so a hot-fix object already is an
    // instance of its CLR base type: its CLR instance is the object itself.
    public abstract class TypeAdaptor<T> : CrossBindingAdaptor
    {
        public override Type BaseCLRType => typeof(T);

        public override Type AdaptorType => typeof(T);

        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return instance.CLRInstance;
        }
    }

    public class MonoBehaviourAdapter : TypeAdaptor<UnityEngine.MonoBehaviour> { }
    public class CoroutineAdapter : TypeAdaptor<IEnumerator<object>> { }
    public class CustomYieldInstructionAdapter : TypeAdaptor<UnityEngine.CustomYieldInstruction> { }
    public class IOExceptionAdapter : TypeAdaptor<IOException> { }
    public class ExceptionAdapter : TypeAdaptor<Exception> { }
    public class EqualityComparerAdapter<T> : TypeAdaptor<EqualityComparer<T>> { }
    public class IAsyncStateMachineAdapter : TypeAdaptor<IAsyncStateMachine> { }
    public class IEquatableAdapter<T> : TypeAdaptor<IEquatable<T>> { }
    public class IEnumerableAdapter<T> : TypeAdaptor<IEnumerable<T>> { }
    public class IComparableAdapter<T> : TypeAdaptor<IComparable<T>> { }
    public class IComparerAdapter<T> : TypeAdaptor<IComparer<T>> { }
    public class IDictionaryAdapter : TypeAdaptor<IDictionary> { }
    public class IDictionary2Adapter<K, V> : TypeAdaptor<IDictionary<K, V>> { }
    public class IEnumeratorAdapter<T> : TypeAdaptor<IEnumerator<T>> { }
    public class ICollectionAdapter<T> : TypeAdaptor<ICollection<T>> { }
    public class IEqualityComparerAdapter<T> : TypeAdaptor<IEqualityComparer<T>> { }
    public class IReadOnlyCollectionAdapter<T> : TypeAdaptor<IReadOnlyCollection<T>> { }
    public class GDTIRewardVideoAdListenerAdapter : TypeAdaptor<Tencent.GDT.IRewardVideoAdListener> { }
    public class PangleBaseAdapter : TypeAdaptor<PangleBase> { }
    public class PangleIRewardVideoAdListenerAdapter : TypeAdaptor<ByteDance.Union.IRewardVideoAdListener> { }
    public class IRewardAdInteractionListenerAdapter : TypeAdaptor<ByteDance.Union.IRewardAdInteractionListener> { }
    public class IAppDownloadListenerAdapter : TypeAdaptor<ByteDance.Union.IAppDownloadListener> { }

    // These Pangle (ByteDance.Union) listener interfaces are not part of the ad SDK stand-in: nothing in the
    // project implements them, so these adaptors have no base type to name.
    public class IInteractionAdInteractionListenerAdapter : TypeAdaptor<object> { }
    public class IExpressAdInteractionListenerAdapter : TypeAdaptor<object> { }
    public class IExpressAdListenerAdapter : TypeAdaptor<object> { }
    public class IFullScreenVideoAdInteractionListenerAdapter : TypeAdaptor<object> { }
    public class IFullScreenVideoAdListenerAdapter : TypeAdaptor<object> { }
}
