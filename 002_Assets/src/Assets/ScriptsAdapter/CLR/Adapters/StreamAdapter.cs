/*
 * Lets interpreted script classes derive from System.IO.Stream. When a script subclass is created,
 * CreateCLRInstance wraps its ILTypeInstance in an Adapter, a real Stream that host code can pass
 * around. Every overridden Stream member on the Adapter, apart from ToString, forwards to a static
 * method-info object that finds the script's override of that member by name and invokes it.
 * Members that Stream declares abstract always forward to the script. For virtual members, the
 * method info is asked first whether Stream's own base implementation should run instead. The
 * static infos are shared by all adapters, while each Adapter holds only its own script instance
 * and AppDomain.
 */
using System;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using IO = System.IO;
using Threading = System.Threading;
namespace ILRuntimeAdapter
{
    /// <summary>
    /// Cross-binding adaptor for Stream: it names the base type and the wrapper type and builds
    /// wrappers, and its static fields are the member lookups shared by every wrapper.
    /// </summary>
    public class StreamAdapter : CrossBindingAdaptor
    {
        /// <summary>
        /// One static info per forwarded member, named by the CLR member name so the script
        /// override is looked up by that name. Property accessors use their get_/set_ names.
        /// FunctionInfo types carry the return type as their last type argument, and MethodInfo
        /// types return void.
        /// </summary>
        static CrossBindingFunctionInfo<bool> mget_CanRead_0 = new CrossBindingFunctionInfo<bool>("get_CanRead");
        static CrossBindingFunctionInfo<bool> mget_CanSeek_1 = new CrossBindingFunctionInfo<bool>("get_CanSeek");
        static CrossBindingFunctionInfo<bool> mget_CanTimeout_2 = new CrossBindingFunctionInfo<bool>("get_CanTimeout");
        static CrossBindingFunctionInfo<bool> mget_CanWrite_3 = new CrossBindingFunctionInfo<bool>("get_CanWrite");
        static CrossBindingFunctionInfo<long> mget_Length_4 = new CrossBindingFunctionInfo<long>("get_Length");
        static CrossBindingFunctionInfo<long> mget_Position_5 = new CrossBindingFunctionInfo<long>("get_Position");
        static CrossBindingMethodInfo<long> mset_Position_6 = new CrossBindingMethodInfo<long>("set_Position");
        static CrossBindingFunctionInfo<int> mget_ReadTimeout_7 = new CrossBindingFunctionInfo<int>("get_ReadTimeout");
        static CrossBindingMethodInfo<int> mset_ReadTimeout_8 = new CrossBindingMethodInfo<int>("set_ReadTimeout");
        static CrossBindingFunctionInfo<int> mget_WriteTimeout_9 = new CrossBindingFunctionInfo<int>("get_WriteTimeout");
        static CrossBindingMethodInfo<int> mset_WriteTimeout_10 = new CrossBindingMethodInfo<int>("set_WriteTimeout");
        static CrossBindingFunctionInfo<IO.Stream, int, Threading.CancellationToken, Threading.Tasks.Task> mCopyToAsync_11 = new CrossBindingFunctionInfo<IO.Stream, int, Threading.CancellationToken, Threading.Tasks.Task>("CopyToAsync");
        static CrossBindingMethodInfo<IO.Stream, int> mCopyTo_12 = new CrossBindingMethodInfo<IO.Stream, int>("CopyTo");
        static CrossBindingMethodInfo mClose_13 = new CrossBindingMethodInfo("Close");
        static CrossBindingMethodInfo<bool> mDispose_14 = new CrossBindingMethodInfo<bool>("Dispose");
        static CrossBindingMethodInfo mFlush_15 = new CrossBindingMethodInfo("Flush");
        static CrossBindingFunctionInfo<Threading.CancellationToken, Threading.Tasks.Task> mFlushAsync_16 = new CrossBindingFunctionInfo<Threading.CancellationToken, Threading.Tasks.Task>("FlushAsync");
        static CrossBindingFunctionInfo<byte[], int, int, AsyncCallback, object, IAsyncResult> mBeginRead_17 = new CrossBindingFunctionInfo<byte[], int, int, AsyncCallback, object, IAsyncResult>("BeginRead");
        static CrossBindingFunctionInfo<IAsyncResult, int> mEndRead_18 = new CrossBindingFunctionInfo<IAsyncResult, int>("EndRead");
        static CrossBindingFunctionInfo<byte[], int, int, Threading.CancellationToken, Threading.Tasks.Task<int>> mReadAsync_19 = new CrossBindingFunctionInfo<byte[], int, int, Threading.CancellationToken, Threading.Tasks.Task<int>>("ReadAsync");
        static CrossBindingFunctionInfo<byte[], int, int, AsyncCallback, object, IAsyncResult> mBeginWrite_20 = new CrossBindingFunctionInfo<byte[], int, int, AsyncCallback, object, IAsyncResult>("BeginWrite");
        static CrossBindingMethodInfo<IAsyncResult> mEndWrite_21 = new CrossBindingMethodInfo<IAsyncResult>("EndWrite");
        static CrossBindingFunctionInfo<byte[], int, int, Threading.CancellationToken, Threading.Tasks.Task> mWriteAsync_22 = new CrossBindingFunctionInfo<byte[], int, int, Threading.CancellationToken, Threading.Tasks.Task>("WriteAsync");
        static CrossBindingFunctionInfo<long, IO.SeekOrigin, long> mSeek_23 = new CrossBindingFunctionInfo<long, IO.SeekOrigin, long>("Seek");
        static CrossBindingMethodInfo<long> mSetLength_24 = new CrossBindingMethodInfo<long>("SetLength");
        /// <summary>
        /// Info for Stream.Read, used by Adapter.Read; unlike the generic infos, it declares its
        /// signature and invocation by hand.
        /// </summary>
        static Read_25Info mRead_25 = new Read_25Info();
        class Read_25Info : CrossBindingMethodInfo
        {
            /// <summary>
            /// Together with ReturnType, these parameter types describe the Read(byte[], int, int)
            /// returning int that the base info binds to the script type.
            /// </summary>
            static Type[] pTypes = new Type[] { typeof(byte[]), typeof(int), typeof(int) };
            public Read_25Info() : base("Read") { }
            protected override Type ReturnType { get { return typeof(int); } }
            protected override Type[] Parameters { get { return pTypes; } }
            /// <summary>
            /// Calls the script's Read on instance and returns its int result. The push order is
            /// fixed: the instance goes first as the receiver, then buffer, offset and count in
            /// declaration order, and the result is read only after Invoke. When no script Read is
            /// found it returns 0, which a Stream caller treats as end of stream.
            /// </summary>
            public int Invoke(ILTypeInstance instance, byte[] buffer, int offset, int count)
            {
                EnsureMethod(instance);
                if (method != null)
                {
                    // Marks the call as in progress; the finally block clears the flag even when
                    // the script throws, so it never stays set after an exception.
                    invoking = true;
                    try
                    {
                        using (var ctx = domain.BeginInvoke(method))
                        {
                            ctx.PushObject(instance, true);
                            ctx.PushObject(buffer, true);
                            ctx.PushInteger(offset);
                            ctx.PushInteger(count);
                            ctx.Invoke();
                            var ___result = ctx.ReadInteger();
                            return ___result;
                        }
                    }
                    finally
                    {
                        invoking = false;
                    }
                }
                else
                {
                    return default(int);
                }
            }
            /// <summary>
            /// The argument-less overload inherited from the base info cannot supply Read's three
            /// arguments, so it is rejected.
            /// </summary>
            public override void Invoke(ILTypeInstance instance)
            {
                throw new NotSupportedException();
            }
        }

        static CrossBindingFunctionInfo<int> mReadByte_26 = new CrossBindingFunctionInfo<int>("ReadByte");
        static CrossBindingMethodInfo<byte[], int, int> mWrite_27 = new CrossBindingMethodInfo<byte[], int, int>("Write");
        static CrossBindingMethodInfo<byte> mWriteByte_28 = new CrossBindingMethodInfo<byte>("WriteByte");
        static CrossBindingFunctionInfo<Type, ObjRef> mCreateObjRef_33 = new CrossBindingFunctionInfo<Type, ObjRef>("CreateObjRef");
        static CrossBindingFunctionInfo<object> mInitializeLifetimeService_34 = new CrossBindingFunctionInfo<object>("InitializeLifetimeService");
        /// <summary>
        /// The CLR type that script classes may inherit from through this adaptor.
        /// </summary>
        public override Type BaseCLRType
        {
            get
            {
                return typeof(IO.Stream);
            }
        }

        public override Type AdaptorType
        {
            get
            {
                return typeof(Adapter);
            }
        }

        /// <summary>
        /// Called for each new script object whose type derives from Stream; the returned Adapter
        /// is what CLR code sees, and its ILInstance leads back to the script object.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adapter(appdomain, instance);
        }
        /// <summary>
        /// Concrete Stream that routes each call into one script object, either the script's
        /// override or Stream's base code.
        /// </summary>
        public class Adapter : IO.Stream, CrossBindingAdaptorType
        {
            ILTypeInstance instance;
            ILRuntime.Runtime.Enviorment.AppDomain appdomain;
            public Adapter()
            {

            }
            public Adapter(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
            {
                this.appdomain = appdomain;
                this.instance = instance;
            }
            public ILTypeInstance ILInstance { get { return instance; } }
            public override Threading.Tasks.Task CopyToAsync(IO.Stream destination, int bufferSize, Threading.CancellationToken cancellationToken)
            {
                // For virtual members the info decides: when it reports that the base should run,
                // Stream's own CopyToAsync is used; otherwise the script's override is invoked
                // with the same arguments.
                if (mCopyToAsync_11.CheckShouldInvokeBase(this.instance))
                    return base.CopyToAsync(destination, bufferSize, cancellationToken);
                else
                    return mCopyToAsync_11.Invoke(this.instance, destination, bufferSize, cancellationToken);
            }

            public override void Close()
            {
                if (mClose_13.CheckShouldInvokeBase(this.instance))
                    base.Close();
                else
                    mClose_13.Invoke(this.instance);
            }

            /// <summary>
            /// Dispose(bool) is forwarded separately from Close. Stream.Close itself calls
            /// Dispose(true), so when Close falls back to the base, a script that overrides only
            /// Dispose still gets the call.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (mDispose_14.CheckShouldInvokeBase(this.instance))
                    base.Dispose(disposing);
                else
                    mDispose_14.Invoke(this.instance, disposing);
            }

            /// <summary>
            /// Flush, Seek, SetLength, Read and Write are abstract on Stream, so there is no base
            /// to fall back to and each call goes straight to the script.
            /// </summary>
            public override void Flush()
            {
                mFlush_15.Invoke(this.instance);
            }

            public override Threading.Tasks.Task FlushAsync(Threading.CancellationToken cancellationToken)
            {
                if (mFlushAsync_16.CheckShouldInvokeBase(this.instance))
                    return base.FlushAsync(cancellationToken);
                else
                    return mFlushAsync_16.Invoke(this.instance, cancellationToken);
            }

            public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
            {
                if (mBeginRead_17.CheckShouldInvokeBase(this.instance))
                    return base.BeginRead(buffer, offset, count, callback, state);
                else
                    return mBeginRead_17.Invoke(this.instance, buffer, offset, count, callback, state);
            }

            public override int EndRead(IAsyncResult asyncResult)
            {
                if (mEndRead_18.CheckShouldInvokeBase(this.instance))
                    return base.EndRead(asyncResult);
                else
                    return mEndRead_18.Invoke(this.instance, asyncResult);
            }

            public override Threading.Tasks.Task<int> ReadAsync(byte[] buffer, int offset, int count, Threading.CancellationToken cancellationToken)
            {
                if (mReadAsync_19.CheckShouldInvokeBase(this.instance))
                    return base.ReadAsync(buffer, offset, count, cancellationToken);
                else
                    return mReadAsync_19.Invoke(this.instance, buffer, offset, count, cancellationToken);
            }

            public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
            {
                if (mBeginWrite_20.CheckShouldInvokeBase(this.instance))
                    return base.BeginWrite(buffer, offset, count, callback, state);
                else
                    return mBeginWrite_20.Invoke(this.instance, buffer, offset, count, callback, state);
            }

            public override void EndWrite(IAsyncResult asyncResult)
            {
                if (mEndWrite_21.CheckShouldInvokeBase(this.instance))
                    base.EndWrite(asyncResult);
                else
                    mEndWrite_21.Invoke(this.instance, asyncResult);
            }

            public override Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count, Threading.CancellationToken cancellationToken)
            {
                if (mWriteAsync_22.CheckShouldInvokeBase(this.instance))
                    return base.WriteAsync(buffer, offset, count, cancellationToken);
                else
                    return mWriteAsync_22.Invoke(this.instance, buffer, offset, count, cancellationToken);
            }

            public override long Seek(long offset, IO.SeekOrigin origin)
            {
                return mSeek_23.Invoke(this.instance, offset, origin);
            }

            public override void SetLength(long value)
            {
                mSetLength_24.Invoke(this.instance, value);
            }

            /// <summary>
            /// Uses the hand-written Read info, so a script type without a matching Read yields 0
            /// bytes read.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                return mRead_25.Invoke(this.instance, buffer, offset, count);
            }

            /// <summary>
            /// Stream's base ReadByte reads through Read with a one-byte buffer and returns -1 when
            /// 0 bytes come back. Without a script ReadByte, the byte therefore still comes from
            /// the script's Read.
            /// </summary>
            public override int ReadByte()
            {
                if (mReadByte_26.CheckShouldInvokeBase(this.instance))
                    return base.ReadByte();
                else
                    return mReadByte_26.Invoke(this.instance);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                mWrite_27.Invoke(this.instance, buffer, offset, count);
            }

            /// <summary>
            /// Likewise, the base WriteByte writes through Write with a one-byte buffer, so the
            /// script's Write receives the byte.
            /// </summary>
            public override void WriteByte(byte value)
            {
                if (mWriteByte_28.CheckShouldInvokeBase(this.instance))
                    base.WriteByte(value);
                else
                    mWriteByte_28.Invoke(this.instance, value);
            }

            public override ObjRef CreateObjRef(Type requestedType)
            {
                if (mCreateObjRef_33.CheckShouldInvokeBase(this.instance))
                    return base.CreateObjRef(requestedType);
                else
                    return mCreateObjRef_33.Invoke(this.instance, requestedType);
            }

            public override object InitializeLifetimeService()
            {
                if (mInitializeLifetimeService_34.CheckShouldInvokeBase(this.instance))
                    return base.InitializeLifetimeService();
                else
                    return mInitializeLifetimeService_34.Invoke(this.instance);
            }

            /// <summary>
            /// CanRead, CanSeek, CanWrite, Length and Position are abstract on Stream, so their
            /// accessors always call the script.
            /// </summary>
            public override bool CanRead
            {
                get
                {
                    return mget_CanRead_0.Invoke(this.instance);
                }
            }

            public override bool CanSeek
            {
                get
                {
                    return mget_CanSeek_1.Invoke(this.instance);
                }
            }

            /// <summary>
            /// Stream's base CanTimeout returns false, so a script stream that supports timeouts
            /// must override it here.
            /// </summary>
            public override bool CanTimeout
            {
                get
                {
                    if (mget_CanTimeout_2.CheckShouldInvokeBase(this.instance))
                        return base.CanTimeout;
                    else
                        return mget_CanTimeout_2.Invoke(this.instance);
                }
            }

            public override bool CanWrite
            {
                get
                {
                    return mget_CanWrite_3.Invoke(this.instance);
                }
            }

            public override long Length
            {
                get
                {
                    return mget_Length_4.Invoke(this.instance);
                }
            }

            /// <summary>
            /// Getter and setter use separate infos, one per accessor name, and both are abstract
            /// on Stream.
            /// </summary>
            public override long Position
            {
                get
                {
                    return mget_Position_5.Invoke(this.instance);

                }
                set
                {
                    mset_Position_6.Invoke(this.instance, value);
                }
            }

            /// <summary>
            /// Stream's base ReadTimeout and WriteTimeout accessors throw
            /// InvalidOperationException, so falling back to the base only works for a stream that
            /// does not support timeouts.
            /// </summary>
            public override int ReadTimeout
            {
                get
                {
                    if (mget_ReadTimeout_7.CheckShouldInvokeBase(this.instance))
                        return base.ReadTimeout;
                    else
                        return mget_ReadTimeout_7.Invoke(this.instance);
                }
                set
                {
                    if (mset_ReadTimeout_8.CheckShouldInvokeBase(this.instance))
                        base.ReadTimeout = value;
                    else
                        mset_ReadTimeout_8.Invoke(this.instance, value);
                }
            }

            public override int WriteTimeout
            {
                get
                {
                    if (mget_WriteTimeout_9.CheckShouldInvokeBase(this.instance))
                        return base.WriteTimeout;
                    else
                        return mget_WriteTimeout_9.Invoke(this.instance);
                }
                set
                {
                    if (mset_WriteTimeout_10.CheckShouldInvokeBase(this.instance))
                        base.WriteTimeout = value;
                    else
                        mset_WriteTimeout_10.Invoke(this.instance, value);
                }
            }

            /// <summary>
            /// ToString is not forwarded through an info: it checks which ToString the script type
            /// really resolves to.
            /// </summary>
            public override string ToString()
            {
                // Takes Object.ToString with zero parameters, then finds the override the script
                // type actually uses in its virtual-method table.
                IMethod m = appdomain.ObjectType.GetMethod("ToString", 0);
                m = instance.Type.GetVirtualMethod(m);
                // A script-defined ILMethod, or no result, defers to the ILTypeInstance's own
                // ToString. A CLR method means the script never overrode ToString, so the script
                // type's full name is returned instead.
                if (m == null || m is ILMethod)
                {
                    return instance.ToString();
                }
                else
                    return instance.Type.FullName;
            }
        }
    }
}
