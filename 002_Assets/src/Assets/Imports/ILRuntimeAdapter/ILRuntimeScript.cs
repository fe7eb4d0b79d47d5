/*
 * Holds one process-wide ILRuntime domain in static fields and wraps loading and calling into it.
 * A coroutine fetches the dll bytes and the matching pdb through AssetBundleLoader, then the byte
 * overload builds a fresh domain, registers CLR bindings, cross-binding adaptors and a UnityAction
 * delegate converter, and only then fires the finish callback. The Invoke, Call and Instantiate
 * helpers all throw TypeInitializationException until a domain exists, and Dispose resets that
 * state. Components such as ILRuntimeMonoBehaviour resolve types and methods through GetType and
 * GetMethod and run them through Invoke.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.CLRBinding;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntimeAdapter
{
    public class ILRuntimeScript
    {
        static AppDomain mAppDomain;//当前运行代码域
        /// <summary>
        /// Both streams are kept as fields so that Dispose can close them when the domain is
        /// replaced.
        /// </summary>
        static MemoryStream mAssemblyMemoryStream;//当前读取dll的内存流
        static MemoryStream mPDBMemoryStream;//当前读取pdb的内存流

        public static bool IsInit => mAppDomain != null;//初始化标识

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void Dispose()
        {
            mAssemblyMemoryStream?.Close();
            mAssemblyMemoryStream = null;

            mPDBMemoryStream?.Close();
            mPDBMemoryStream = null;

            // With the domain cleared, IsInit reports false and every Invoke, Call and Instantiate
            // throws TypeInitializationException until the next load.
            mAppDomain = null;
        }

        /// <summary>
        /// 加载代码文件(dll文件)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="finishCallback"></param>
        /// <returns></returns>
        internal static IEnumerator LoadAssembly(string fileName, Action finishCallback)
        {
            byte[] dllBytes = null;
            // The callback fills dllBytes only when the state string is empty. On an error it
            // stays null, so the coroutine stops below and finishCallback is never invoked.
            yield return AssetBundleLoader.LoadByteAsset(fileName, (state, bytes) =>
            {
                if (!string.IsNullOrEmpty(state)) {
                    Debug.LogError("Load Assembly Error");
                    return;
                }
                dllBytes = bytes;
            });
            if (dllBytes == null)
            {
                yield break;
            }

            // The pdb path is derived from the dll name, e.g. "Hotfix.dll" becomes "Hotfix.pdb"
            // under the streaming assets folder. Replace changes every occurrence of ".dll" in the
            // name.
            string pdbPath=Path.Combine(Application.streamingAssetsPath, fileName.Replace(".dll", ".pdb"));
            byte[] pdbBytes = null;
            yield return AssetBundleLoader.LoadByteAsset(pdbPath, (state, bytes) =>
            {
                if (!string.IsNullOrEmpty(state))
                {
                    Debug.LogError("Load PDB Error");
                    return;
                }
                pdbBytes = bytes;
            });
            // A missing pdb does not stop the load: null is passed on and the assembly is loaded
            // without a symbol stream.
            if (pdbBytes == null)
            {
                Debug.LogWarning("PDB not found, loading assembly without symbols");
            }

            LoadAssembly(dllBytes, pdbBytes, finishCallback);
        }



        /// <summary>
        /// 启动ILRuntime解析器，加载已下载的dll及pdb文件
        /// </summary>
        /// <param name="finishCallback"></param>
        internal static void LoadAssembly(byte[] dllBytes, byte[] pdbBytes, Action finishCallback)
        {
            // Any previous domain and streams are released first, so each load starts from a fresh
            // domain.
            Dispose();
            if (dllBytes == null || dllBytes.Length == 0)
            {
                throw new ArgumentNullException(nameof(dllBytes));
            }

            mAssemblyMemoryStream = new MemoryStream(dllBytes);
            // The pdb stream is created only for non-empty bytes; otherwise mPDBMemoryStream stays
            // null after Dispose.
            if (pdbBytes != null && pdbBytes.Length > 0)
            {
                mPDBMemoryStream = new MemoryStream(pdbBytes);
            }

            mAppDomain = new AppDomain();
            try
            {
                mAppDomain.LoadAssembly(mAssemblyMemoryStream, mPDBMemoryStream, new ILRuntime.Mono.Cecil.Pdb.PdbReaderProvider());
            }
            catch
            {
                // On failure finishCallback is not invoked, while mAppDomain remains assigned to
                // the new domain.
                Debug.LogError("加载程序集失败");
                return;
            }

            ///加载所有ILR的适配器，不加载的话无法使用主工程中的继承与方法
            CLRBindingUtils.Initialize(mAppDomain);
            Register.RegisterCrossBindingAdaptor(mAppDomain);
            // Registers a converter so a script delegate can be supplied wherever a UnityAction is
            // expected, for example as a UnityEvent listener. The wrapper calls the delegate as an
            // Action.
            mAppDomain.DelegateManager.RegisterDelegateConvertor<UnityAction>((action) =>
            {
                return new UnityAction(() =>
                {
                    ((Action)action)();
                });
            });

            // Runs only after bindings, adaptors and the converter are registered, so callers may
            // use the domain immediately.
            finishCallback?.Invoke();
        }


        /// <summary>
        /// 调用静态方法
        /// </summary>
        /// <param name="globalClass">静态类名</param>
        /// <param name="method">方法名</param>
        /// <param name="args">参数</param>
        /// <typeparam name="T">返回值类型</typeparam>
        /// <returns></returns>
        public static T Invoke<T>(string className, string method, object instance, params object[] args)
        {
            if (mAppDomain == null) {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            // The class name is prefixed with "global::", e.g. "Main" becomes "global::Main".
            // Casting a null result to a value type T throws NullReferenceException.
            return (T)mAppDomain.Invoke("global::" + className, method, instance, args);
        }

        /// <summary>
        /// 调用静态方法，指定命名空间
        /// </summary>
        public static T Invoke<T>(string @namespace, string className, string method, object instance, params object[] args)
        {
            if (mAppDomain == null)
            {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            // Namespace and class are joined with a dot, e.g. "Game" and "Main" give "Game.Main".
            return (T)mAppDomain.Invoke(@namespace + "." + className, method, instance, args);
        }

        /// <summary>
        /// 调用虚拟机的方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        public static object Invoke(IMethod method, object instance, params object[] args)
        {
            if (mAppDomain == null) {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            // Takes an already resolved IMethod, so no name lookup happens per call.
            // ILRuntimeMonoBehaviour uses this overload with its cached methods.
            return mAppDomain.Invoke(method, instance, args);
        }

        /// <summary>
        /// 调用虚拟机的方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        public static T Invoke<T>(IMethod method, object instance, params object[] args)
        {
            if (mAppDomain == null)
            {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            return (T)mAppDomain.Invoke(method, instance, args);
        }

        /// <summary>
        /// 调用类的静态方法，并且不需要返回值，如果要返回值则使用上例的两种Invoke
        /// </summary>
        /// <param name="globalClass">类名</param>
        /// <param name="method">方法名</param>
        /// <param name="args">参数</param>
        public static void Call(string @namespace, string className, string method, object instance, params object[] args)
        {
            if (mAppDomain == null) {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            // Same lookup as the namespaced Invoke<T>, but the return value is discarded.
            mAppDomain.Invoke(@namespace + "." + className, method, instance, args);
        }

        /// <summary>
        /// 调用类的静态方法，并且不需要返回值，如果要返回值则使用上例的两种Invoke
        /// </summary>
        /// <param name="globalClass">类名</param>
        /// <param name="method">方法名</param>
        /// <param name="args">参数</param>
        public static void Call(string className, string method, object instance, params object[] args)
        {
            if (mAppDomain == null) {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            mAppDomain.Invoke("global::" + className, method, instance, args);
        }

        /// <summary>
        /// 调用类的静态方法，并且不需要返回值，如果要返回值则使用上例的两种Invoke
        /// </summary>
        /// <param name="globalClass">类名</param>
        /// <param name="method">方法名</param>
        /// <param name="args">参数</param>
        public static void Call(IMethod method, object instance, params object[] args)
        {
            if (mAppDomain == null) {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            mAppDomain.Invoke(method, instance, args);
        }

        /// <summary>
        /// 实例化类，该类必须是需要继承于Mono后，在虚拟机内部有被实例化，
        /// 在虚拟机没有被实例化的类，在主工程将无法通过返回值强转以及引用的
        /// </summary>
        /// <param name="nameSpace">类所在的命名空间</param>
        /// <param name="className">类名</param>
        /// <returns>一个对象实例</returns>
        internal static ILTypeInstance Instantiate(string @namespace, string className, params object[] args)
        {
            if (mAppDomain == null)
            {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            // Builds the "namespace.class" name and delegates to the string overload, which
            // repeats the domain check.
            return Instantiate(@namespace + "." + className, args);
        }

        internal static ILTypeInstance Instantiate(string type, params object[] args)
        {
            if (mAppDomain == null)
            {
                throw new TypeInitializationException(nameof(ILRuntimeScript), null);
            }
            return mAppDomain.Instantiate(type, args);
        }

        /// <summary>
        /// 获取一个ILRuntime的类，用于更改类的参数以及设置监听时使用
        /// </summary>
        /// <param name="nameSpace">namespace</param>
        /// <param name="className">类名</param>
        /// <returns></returns>
        public static ILType GetType(string @namespace, string className)
        {
            // The "as" cast yields null when the loaded type is not an ILType.
            return mAppDomain.LoadedTypes[@namespace + "." + className] as ILType;
        }

        public static ILType GetType(string typeName)
        {
            // An unknown name raises KeyNotFoundException carrying the requested type name.
            if (!mAppDomain.LoadedTypes.ContainsKey(typeName))
                throw new KeyNotFoundException(typeName);

            return mAppDomain.LoadedTypes[typeName] as ILType;
        }

        public static IMethod GetMethod(string methodName, int argsCount)
        {
            // Searches System.Object's type in the domain by name and parameter count.
            // ILRuntimeMonoBehaviour.ToString passes the result to GetVirtualMethod to find a
            // script override.
            return mAppDomain.ObjectType.GetMethod(methodName, argsCount);
        }
    }
}
