/*
 * Pooled popup node that a TipsManager hands out for masks, loading spinners, alerts, confirm and
 * input dialogs, and item lists. Each public entry point first calls initAllNodeState, which
 * re-finds the child nodes, cancels any timers left from earlier use, brings the node to the front
 * and restores default visibility. The entry point then turns on the buttons, message, input field
 * or item list that its popup needs and wires their callbacks. Closing goes through CloseTips,
 * which hides the node and passes it back through manager.ReturnNode, so SetManager must be called
 * before the first close. Mask and Loading also schedule a timed close, which EndMask cancels.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;

public class TipsNode : MonoBehaviour
{
    GameObject windows;
    GameObject yesBtn, noBtn, confirmBtn, pageNode;
    Text msgLine;
    InputField inputField;
    GameObject itemWin;
    GameObject loadingNode;
    GameObject msgWin;
    GameObject blackMask;
    Transform itemLayOut;
    TipsManager manager;
    Transform bgMask;

    public void SetManager(TipsManager manager)
    {
        this.manager = manager;
    }
    /// <summary>
    /// Resolves every child by path on each popup call. bgMask and blackMask both point at the same
    /// "window/bg" object: bgMask is the Transform used for background click handlers, and
    /// blackMask is the GameObject that gets shown or hidden. The node is deactivated here, but
    /// initAllNodeState turns it back on right after.
    /// </summary>
    void InitAll()
    {
        windows = transform.Find("window").gameObject;
        bgMask = windows.transform.Find("bg");
        msgWin = Utils.Find(windows,"msgWin").gameObject;
        msgLine = Utils.Find(windows, "msgWin/port/Content/msg").GetComponent<Text>();
        yesBtn = Utils.Find(windows,"yesBtn").gameObject;
        noBtn = Utils.Find(windows, "noBtn").gameObject;
        confirmBtn = Utils.Find(windows, "confirmBtn").gameObject;
        transform.gameObject.SetActive(false);
        itemWin = Utils.Find(windows, "itemList").gameObject;
        itemLayOut = itemWin.transform.Find("view/con");
        inputField = Utils.Find<InputField>(windows, "input");
        loadingNode = Utils.Find(windows, "loading").gameObject;
        pageNode = Utils.Find(windows, "page").gameObject;
        blackMask = Utils.Find(windows, "bg").gameObject;
    }
    /// <summary>
    /// Shared reset at the start of every public popup call. Cancelling both timers matters on a
    /// pooled node: a stale auto-close left over from an earlier Mask or Loading would otherwise
    /// close the new popup. SetAsLastSibling makes the node draw above its siblings. The window
    /// ends up hidden, and each caller shows only what it needs.
    /// </summary>
    void initAllNodeState()
    {
        InitAll();
        transform.SetAsLastSibling();
        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        blackMask.SetActive(true);
        msgWin.SetActive(true);
        gameObject.SetActive(true);
        pageNode.SetActive(true);
        windows.SetActive(false);
        itemWin.SetActive(false);
        inputField.gameObject.SetActive(false);
        loadingNode.SetActive(false);
    }
    /// <summary>
    /// Delayed call that reveals the spinner. Only Loading sets it, and both the reset and EndMask
    /// cancel it.
    /// </summary>
    TaskHelper.GameTaskCell openLoadingTask;
    /// <summary>
    /// Callers run their user callbacks after this, so the callbacks see the popup already closed
    /// and the node already returned to the manager.
    /// </summary>
    void CloseTips()
    {
        gameObject.SetActive(false);
        manager.ReturnNode(this);
    }
    /////////////通用的////////////
    public void Mask(float endTime = 2)
    {
        // Unity overloads == so that a destroyed component compares equal to null. This early
        // return keeps a destroyed node from touching its children.
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        //捕捉 时间过的话 就自动退出
        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), () => CloseTips());
    }
    /// <summary>
    /// Auto-close timer set by Mask and Loading. Every other popup type leaves it null after the
    /// reset, so those popups stay open until one of their buttons closes them.
    /// </summary>
    TaskHelper.GameTaskCell CloseTipsTask;
    /// <summary>
    /// 通常用在 遮罩结束后 弹出菜单
    /// </summary>
    public void EndMask()
    {
        if (null == this)
        {
            return;
        }

        // Both timers are cancelled before closing, so that a timer firing later cannot call
        // CloseTips again on a node that is already back in the pool and possibly reused.
        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        CloseTips();
    }
    /// <summary>
    /// Runs 500 ms after Loading. If EndMask arrives within that half second, this never runs and
    /// no spinner appears.
    /// </summary>
    void openLoading()
    {
        loadingNode.SetActive(true);
        blackMask.SetActive(true);
        msgLine.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides the message window, the buttons, the background and the page. The spinner text is set
    /// right away, but the spinner itself shows only after 500 ms. With the defaults the node
    /// closes itself after 5 × 1000 = 5000 ms unless EndMask comes first.
    /// </summary>
    public void Loading(string tips="loading", float endTime = 5)
    {
        if (null ==this)
        {
            return;
        }
        initAllNodeState();
        msgWin.SetActive(false);
        windows.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(false);
        blackMask.SetActive(false);
        Utils.Find<Text>(loadingNode, "msg").text = tips;

       this. openLoadingTask = UIManager.NewTask(500,openLoading);

        pageNode.SetActive(false);
        //捕捉 时间过的话 就自动退出
        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), () => CloseTips());
    }
    /// <summary>
    /// Single-button notice. With maskClose set, a tap on the background does the same as the
    /// confirm button. Both handlers unset the background click, so the handler does not carry over
    /// to a later popup on this pooled node.
    /// </summary>
    public void Alert(string notice, Action call = null,bool maskClose = false)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);

        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(true);

        msgLine.text = notice;

        Utils.ButtonEvent(confirmBtn, () =>
         {
             CloseTips();
             Utils.ButtonUnset(bgMask);
             call?.Invoke();
         });

        if (maskClose)
        {
            Utils.Btn(bgMask, () =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                call?.Invoke();
            });
        }
    }
    /// <summary>
    /// 确认功能的窗
    /// </summary>
    /// <param name="notice"></param>
    /// <param name="confirm"></param>
    /// <param name="cancel"></param>
    public void Confirm(string notice, Action confirm = null, Action cancel = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);

        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);

        msgLine.text = notice;

        Utils.ButtonEvent(yesBtn, () =>
        {
            CloseTips();
            confirm?.Invoke();
        });
        Utils.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancel?.Invoke();
        });

    }

    /// <summary>
    /// 输入窗口
    /// </summary>
    /// <param name="notice"></param>
    /// <param name="confirm"></param>
    /// <param name="cancel"></param>
    public void InputWindows(string notice,string inputDefault= "请输入....", Func<string,bool> confirm = null, Func<string,bool> cancel = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);

        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        inputField.gameObject.SetActive(true);
        (inputField.placeholder).GetComponent<Text>().text = inputDefault;
        msgLine.text = notice;

        Utils.ButtonEvent(yesBtn, () =>
        {
            if (confirm == null)
            {
                CloseTips();
                return;
            }
            bool ret = confirm.Invoke(inputField.text);
            if (ret)
            {
                CloseTips();
                inputField.text = "";
            }
        });

        Utils.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancel?.Invoke(inputField.text);
        });
    }
    /// <summary>
    /// 显示选择物品功能
    /// </summary>
    /// <param name="items"></param>
    /// <param name="line"></param>
    /// <param name="itemSlotFunc"></param>
    /// <param name="cancelCall"></param>
    public void ItemShowFunctionWin(List<Item> items, string line, Action<Item> itemSlotFunc, Action cancelCall = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        itemLayOut.CloseAllChild(false);
        msgLine.text = line;

        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        Item selectItem = null;
        Utils.ButtonEvent(yesBtn, () =>
        {
            if (selectItem == null)
            {
                ExtentOfTips.Fly("请先选择物品");
                return;
            }
            CloseTips();
            itemSlotFunc?.Invoke(selectItem);
        });
        Utils.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancelCall?.Invoke();
        });
        if (items.Count() != 0)
        {
            int j = 0;
            ItemSlot lastSlot = null;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (item.ChangeType == default(ChangeType))
                {
                    // The value returned by the reload call becomes the start index for the next
                    // matching item. For example, items typed default, other, default fill
                    // successive children starting from 0, and the skipped item takes no slot.
                    j = itemLayOut.ReloadViewListWithOldChild(j, ResourcesLoader.getItemSlotPrefab(), child =>
                    {
                        var slot = child.GetComponent<ItemSlot>();
                        slot.Show(item);
                        Utils.Btn(child, () =>
                        {
                            selectItem = item;
                            lastSlot?.SetCheck(false);
                            lastSlot = slot;
                            slot.SetCheck(true);
                        });
                        slot.SetSize(100, 100);
                    });
                }
            }
        }
    }
    /// <param name="items"></param>
    /// <param name="line"></param>
    /// <param name="afterCall"></param>
    /// <param name="cancelCall"></param>
    public void ItemShowWindows(List<Item> items, string line, Action afterCall = null, Action cancelCall = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        itemLayOut.CloseAllChild(false);
        msgLine.text = line;
        if (items.Count() != 0)
        {
            // Slots are built by a coroutine, so the buttons are wired and usable before the whole
            // list has appeared.
            StartCoroutine(loadList(itemLayOut, items));
        }

        if (cancelCall == null)
        {
            yesBtn.SetActive(false);
            noBtn.SetActive(false);
            confirmBtn.SetActive(true);
            Utils.ButtonEvent(confirmBtn, () =>
             {
                 CloseTips();
                 afterCall?.Invoke();
             });

            Utils.Btn(bgMask, () =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                afterCall?.Invoke();
            });
        }
        else
        {
            yesBtn.SetActive(true);
            noBtn.SetActive(true);
            confirmBtn.SetActive(false);

            Utils.ButtonEvent(yesBtn, () =>
            {
                CloseTips();
                afterCall?.Invoke();
            });
            Utils.ButtonEvent(noBtn, () =>
            {
                CloseTips();
                cancelCall?.Invoke();
            });
        }
       
    }
    /// <summary>
    /// Builds one slot for each item not marked Del. index is advanced inside the slot callback, so
    /// it counts slots filled and also names the next child to reuse.
    /// </summary>
    private IEnumerator loadList(Transform itemLayOut, List<Item> items)
    {
        int index = 0;
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            if (item.ChangeType != ChangeType.Del)
            {
                itemLayOut.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    var slot = child.GetComponent<ItemSlot>();
                    slot.Show( item);
                    Utils.Btn(child, () =>
                    {
                        extendItemShowCell.OpenDialog(item);
                    });
                    slot.SetSize(85, 85);
                    index++;
                });
                // Pauses for a frame whenever the filled count is a multiple of three, for example
                // after the 3rd and 6th slots, so a long list spreads its slot building over
                // several frames.
                if (index % 3 == 0)
                    yield return 1;
            }
        }
    }
}
