// Stand-in helper for the ad SDK stand-ins (Tencent GDT, Pangle): runs the SDK's callbacks on the next frame, from a hidden DontDestroyOnLoad object, as the real SDKs call back later on the main thread.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdSdkStandIn
{
    internal class AdLoop : MonoBehaviour
    {
        static AdLoop instance;
        static readonly List<Action> pending = new List<Action>();

        internal static void Later(Action action)
        {
            if (instance == null)
            {
                pending.Clear();
                var go = new GameObject("[AdSdk]");
                go.hideFlags = HideFlags.HideInHierarchy;
                DontDestroyOnLoad(go);
                instance = go.AddComponent<AdLoop>();
            }
            pending.Add(action);
        }

        void Update()
        {
            var now = pending.ToArray();
            pending.Clear();
            foreach (var action in now)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
