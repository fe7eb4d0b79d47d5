/*
 * Shows floating messages and pooled popup windows. FloatMsg reuses hidden floating-text objects
 * from a queue, places each new one higher while others are still visible, and returns it to the
 * queue after it fades. Popup calls take a TipsNode from a shared pool or instantiate one from the
 * tip prefab, and nodes come back through ReturnNode. GetInstance empties that pool whenever the
 * active scene name differs from the one seen on the previous call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using UnityEngine.SceneManagement;
using LogicSer;

public class TipsManager
{
    private static TipsManager instance;
    private static Transform tipsPrefab;
    private string curScene;
    /// <summary>
    /// Holds the number of floating messages currently shown, plus one. It sets the height of the
    /// next message and is decremented as each message finishes fading.
    /// </summary>
    private static int count = 1;
    private static Queue<Transform> floatingMsgList = new Queue<Transform>();

    private static Queue<TipsNode> myNode = new Queue<TipsNode>();
    static TipsManager()
    {

    }

    public static TipsManager GetInstance()
    {
        if (instance == null)
        {
            Awake();
        }
        if (instance != null)
        {
            instance.InitAll();
        }
        return instance;
    }

    private static void Awake()
    {
        instance = new TipsManager();
        tipsPrefab = ResourcesLoader.LoadPrefab("tips/tipPage");
    }

    private void InitAll()
    {
        var scene = SceneManager.GetActiveScene().name;
        if (scene == curScene)
        {
            return;
        }
        myNode.Clear();
        curScene = scene;
    }

    public static void FloatMsg(string msg, Color color)
    {
        Text node = null;
        Transform parentNode = null;
        if (floatingMsgList.Count == 0)
        {
            var prefab = ResourcesLoader.LoadPrefab("tips/floatMsg");
            parentNode = UnityEngine.Object.Instantiate(prefab, Utils.GetCanvas().transform);
            node = Utils.Find<Text>(parentNode, "Text");
        }
        else
        {
            parentNode = floatingMsgList.Dequeue();
            node = Utils.Find<Text>(parentNode, "Text");
            node.transform.SetAsLastSibling();
            parentNode.gameObject.SetActive(true);
        }

        node.color = color;
        node.text = msg;

        RectTransform grandTran = parentNode.GetComponent<RectTransform>();
        // Each message sits 40 units above the previous one, capped at a third of the screen
        // height. The third live message goes to 120, and on a 900-pixel screen every message from
        // the eighth onward stays at 300.
        var num = count * 40;
        if (num > Screen.height / 3)
        {
            num = Screen.height / 3;
        }
        grandTran.localPosition = new Vector3(0, num, 0);
        count++;
        // After one second the text fades over 0.2 seconds. On completion its color is reset and
        // the object is hidden and queued, so the queue holds only hidden objects that are ready
        // for reuse.
        node.DOFade(0.01f, 0.2f).SetDelay(1).OnComplete(() =>
        {
            node.color = Color.white;
            parentNode.gameObject.SetActive(false);
            floatingMsgList.Enqueue(parentNode);
            count--;
        });
    }

    public void ReturnNode(TipsNode node)
    {
        myNode.Enqueue(node);
    }

    /// <summary>
    /// A queued node is reused when one is available. Otherwise the tip prefab is instantiated
    /// under the UIManager root, and a TipsNode is attached and linked to this manager through
    /// SetManager.
    /// </summary>
    private TipsNode getNode()
    {
        TipsNode temp = null;
        if (myNode.Count > 0)
        {
            temp = myNode.Dequeue();
        }
        else
        {
            var trans = UnityEngine.Object.Instantiate(tipsPrefab, UIManager.GetInstance().transform);
            temp = trans.gameObject.AddComponent<TipsNode>();
            temp.SetManager(this);
        }
        return temp;
    }

    public TipsNode Mask(float endTime = 2f)
    {
        var node = getNode();
        node.Mask(endTime);
        return node;
    }

    public TipsNode Loading(string tips = "loading", float endTime = 5f)
    {
        var node = getNode();
        node.Loading(tips, endTime);
        return node;
    }

    public void Alert(string notice, Action call = null, bool maskClose = false)
    {
        var node = getNode();
        node.Alert(notice, call, maskClose);
    }

    public void Confirm(string notice, Action confirm = null, Action cancel = null)
    {
        var node = getNode();
        node.Confirm(notice, confirm, cancel);
    }

    public void InputWindows(string notice, string inputDefault = "请输入....", Func<string, bool> confirm = null, Func<string, bool> cancel = null)
    {
        var note = getNode();
        note.InputWindows(notice, inputDefault, confirm, cancel);
    }

    public void ItemShowWindows(List<Item> items, string line, Action afterCall = null, Action cancelCall = null)
    {
        var node = getNode();
        node.ItemShowWindows(items, line, afterCall, cancelCall);
    }

    public void ItemShowFunctionWin(List<Item> items, string line, Action<Item> itemSlotFunc, Action cancelCall = null)
    {
        var node = getNode();
        node.ItemShowFunctionWin(items, line, itemSlotFunc, cancelCall);


    }
}
