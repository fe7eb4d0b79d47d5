// Stand-in only (not a Unity API): the pointer and keyboard of the player — Engine.Click and Engine.Type.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>The pointer: PointerDown, PointerUp, PointerClick, each sent to the first object from go up its parents
        /// that handles it (EventTrigger entries, Button.onClick if interactable, Toggle flip, InputField focus).</summary>
        public static void Click(GameObject go)
        {
            if (ReferenceEquals(go, null) || go.m_Destroyed) throw new ArgumentNullException("go");
            if (!go.activeInHierarchy) { Debug.LogWarning("click: " + go.name + " is inactive"); return; }
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.position = Vector2.zero;
            data.button = PointerEventData.InputButton.Left;
            data.clickCount = 1;
            data.clickTime = Time.unscaledTime;
            data.eligibleForClick = true;
            data.pointerEnter = go;
            GameObject pressed = Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            data.pointerPress = pressed ?? go;
            data.rawPointerPress = go;
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(go, h => h.OnPointerClick(data));
        }

        /// <summary>InputField: sets text (fires onValueChanged) then fires onEndEdit.</summary>
        public static void Type(GameObject go, string text)
        {
            if (ReferenceEquals(go, null) || go.m_Destroyed) throw new ArgumentNullException("go");
            InputField field = (InputField)go.GetComponentInParent(typeof(InputField));
            if (ReferenceEquals(field, null)) field = (InputField)go.GetComponentInChildren(typeof(InputField), true);
            try
            {
                field.text = text;
                field.onEndEdit.Invoke(field.text);
            }
            catch (Exception e) { Debug.LogException(e); }
        }

        // Unity's ExecuteEvents.ExecuteHierarchy: the first object from go upwards with an active handler gets the event
        static GameObject Send<T>(GameObject go, Action<T> call) where T : class
        {
            for (Transform t = go.transform; !ReferenceEquals(t, null); t = t.m_Parent)
            {
                List<T> handlers = new List<T>();
                foreach (Component c in t.m_GameObject.m_Components)
                {
                    T h = c as T;
                    if (h == null || c.m_Destroyed) continue;
                    Behaviour b = c as Behaviour;
                    if (!ReferenceEquals(b, null) && !b.isActiveAndEnabled) continue;
                    handlers.Add(h);
                }
                if (handlers.Count == 0) continue;
                foreach (T h in handlers)
                {
                    try { call(h); }
                    catch (Exception e) { Debug.LogException(e); }
                }
                return t.m_GameObject;
            }
            return null;
        }
    }
}
