/*
 * Provides a single persistent GameObject named "Updateable" whose component runs and stops
 * coroutines for callers that have no MonoBehaviour of their own. Attach must be called first;
 * until then, RunCoroutine and CloseCoroutine throw TypeInitializationException.
 */
using System.Collections;
using UnityEngine;

namespace ILRuntimeAdapter
{
    public class Updateable : MonoBehaviour
    {
        private static Updateable mSingleton;
        
        public static Coroutine RunCoroutine(IEnumerator routine)
        {
            if (mSingleton == null)
            {
                throw new System.TypeInitializationException("Updateable", null);
            }
            return mSingleton.StartCoroutine(routine);
        }
        
        public static void CloseCoroutine(Coroutine routine)
        {
            if (mSingleton == null)
            {
                throw new System.TypeInitializationException("Updateable", null);
            }
            mSingleton.StopCoroutine(routine);
        }
        
        public static void Attach()
        {
            // Destroys the previous "Updateable" object so that the new instance becomes the
            // stored singleton.
            var go = GameObject.Find("Updateable");
            if (go != null)
            {
                DestroyImmediate(go);
            }
            var loaderGO = new GameObject("Updateable");
            mSingleton = loaderGO.AddComponent<Updateable>();
            // Kept across scene loads, so coroutines started through it survive scene changes.
            DontDestroyOnLoad(loaderGO);
        }
    }
}
