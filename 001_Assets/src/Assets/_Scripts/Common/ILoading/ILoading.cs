/*
 * Contract for a cancellable loader whose Handle coroutine reports progress, completion and
 * cancellation through callbacks.
 */
using System;
using System.Collections;
using ILRuntimeAdapter;

namespace ILRuntimeAdapter
{
    public interface ILoading<TA,TR>
    {
        Action<TA, TR, LoadingItem> OnUpdate { get; set; }
        Action OnComplete { get; set; }
        Action<long> OnCancel { get; set; }
        void Start();
        IEnumerator Handle();
        void Cancel();
    }
    
    /// <summary>
    /// Coroutine step that hands its result back through the callback.
    /// </summary>
    public delegate IEnumerator OnHandle<TA,TR>(TA arg, Action<TR> result);
    
}
