/*
 * Loads a character's sprite frames into six per-action lists, then plays the frames that match a
 * requested action and facing on a SrcAnimator. InitRole fills the lists through
 * InsertToActionList, which wraps each loaded Sprite in a pooled RoleBean holding the frame number
 * parsed from the sprite's name. Control picks a list by action, sets the transform's scale for
 * the facing, and hands the frames GetIdle selects by number range to SrcAnimator.SetClips.
 * OnDestroy returns every RoleBean to a static pool that all controllers share.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PlayerAnimationController : MonoBehaviour
{
    //制作动作列表
    private List<RoleBean> idleList = new List<RoleBean>();
    private List<RoleBean> walkList = new List<RoleBean>();
    private List<RoleBean> runList = new List<RoleBean>();
    private List<RoleBean> attackList = new List<RoleBean>();
    private List<RoleBean> magicList = new List<RoleBean>();
    private List<RoleBean> deadList = new List<RoleBean>();


    private GameObject weapon; // 武器
    /// <summary>
    /// Resolved or created in init; Awake and Control both call SetClips on it, so init has to run
    /// before either, which InitRole makes sure of.
    /// </summary>
    private SrcAnimator animationCtrl; // 玩家动画
    /// <summary>
    /// Prefix of the sprite folders to load: with "d_000" the idle frames come from
    /// "animation/cloth/d_000_0". It is read only while Awake loads the lists, so changing it
    /// afterwards does not reload anything.
    /// </summary>
    public string imagePath = "d_000";
    private bool i;
    /// <summary>
    /// The flag makes repeated calls do nothing; an existing SrcAnimator on this GameObject is
    /// reused and a new one is added only when none is found.
    /// </summary>
    private void init()
    {
        if (i) return;
        i = true;

        animationCtrl = GetComponent<SrcAnimator>();
        if (animationCtrl == null)
        {
            animationCtrl = gameObject.AddComponent<SrcAnimator>();
        }
    }

    private void Awake()
    {
        // Loads all six lists, then starts idle frames 0 to 4, the same frames Control plays for
        // Idle facing "up", but without touching the scale.
        InitRole(imagePath);
        animationCtrl.SetClips(GetIdle(idleList, 0, 4), 0, true);

    }

    private void InitRole(string roleId)
    {
        init();

        //制作时请确保种类动作个数相同，以便在动画控制里计算总量
        InsertToActionList(roleId + "_0", idleList);
        // Each action reads its own folder, suffixed _0, _1, _2, _4, _5 and _7; the number ranges
        // hard-coded in Control expect those frame numbers to exist in each folder.
        InsertToActionList(roleId + "_1", walkList);
        InsertToActionList(roleId + "_2", runList);
        InsertToActionList(roleId + "_4", attackList);
        InsertToActionList(roleId + "_5", magicList);
        InsertToActionList(roleId + "_7", deadList);

    }

    /// <summary>
    /// Chooses between the "weapon" and "cloth" root folders in InsertToActionList; like imagePath
    /// it is only read while Awake loads, so it must already be set when the component wakes, for
    /// example in the Inspector.
    /// </summary>
    public bool isweapon;
    /// <summary>
    /// Appends one RoleBean per sprite found under animation/cloth/&lt;path&gt; or
    /// animation/weapon/&lt;path&gt;, so the frame number of each comes from its sprite name via
    /// RoleBean.Get.
    /// </summary>
    void InsertToActionList(string path, List<RoleBean> list)
    {
        foreach (var item in ResourcesLoader.LoadAll<Sprite>(("animation/" + (isweapon ? "weapon" : "cloth")) + "/" + path, false, true))
        {
            list.Add(RoleBean.Get(item));
        }
    }
    /// <summary>
    /// Hands this controller's frames back to the shared pool when the GameObject is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        release();
    }

    private void release()
    {
        // Calls Release on every RoleBean in a list; each bean is cleared and queued in RoleBean's
        // static pool, where any controller's later loads can pick it up.
        UnityAction<List<RoleBean>> cb = (list) =>
        {
            foreach (var item in list)
            {
                item.Release();
            }
        };

        cb(idleList);
        cb(walkList);
        cb(runList);
        cb(attackList);
        cb(magicList);
        cb(deadList);
    }

    public enum ActionType
    {
        Idle, //站立
        Walk, //走
        Run, //跑
        Attack, //攻击
        Magic, //魔法
        Dead //死亡
    }

    /// <summary>
    /// 播放动作
    /// </summary>
    /// <param name="action">动作</param>
    /// <param name="direction">方向</param>
    public void Control(ActionType action, string direction)
    {

        // Shared by every branch: a direction outside the eight listed strings matches no case and
        // leaves both the scale and the playing frames unchanged. Left-facing directions reuse the
        // right-facing frames and set localScale to (-1, 1, 1) to mirror them, while all other
        // directions reset it to Vector3.one, overwriting any other scale on this transform.
        List<RoleBean> actList = null;
        switch (action)
        {
            //不同动作及方向播放对应动作

            case ActionType.Idle:
                // Idle frames are grouped by number per facing: 0-4 up, 5-8 up_right, 9-12 right,
                // 13-16 down_right, 17-20 down; the left facings reuse the right bands mirrored.
                actList = idleList;
                switch (direction)

                {
                    //上
                    case "up":
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 0, 4), 0, true);
                        break;
                    
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 9, 12), 0, true);
                        break;
                    
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 9, 12), 0, true);
                        break;
                    
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 17, 20), 0, true);
                        break;
                   
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 16), 0, true);
                        break;
                   
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 16), 0, true);
                        break;
                    
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 5, 8), 0, true);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 5, 8), 0, true);
                        break;
                }

                break;
            case ActionType.Walk:
                // Walk, Run, Attack and Magic share one layout: 0-6 up, 7-12 up_right, 13-18
                // right, 19-24 down_right, 25-30 down. A sprite named d_000_1_15 gets num 15, so
                // it plays for Walk facing right, or mirrored for left.
                actList = walkList;
                switch (direction)
                {
                    case "up": //上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 0, 6), 0, true);
                        break;
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 25, 30), 0, true);
                        break;
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                }
                break;
            case ActionType.Run:
                // Same ranges as Walk, read from runList instead.
                actList = runList;
                switch (direction)
                {
                    case "up": //上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 0, 6), 0, true);
                        break;
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 25, 30), 0, true);
                        break;
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                }
                break;
            case ActionType.Attack:
                // Same ranges as Walk, read from attackList.
                actList = attackList;
                switch (direction)
                {
                    case "up": //上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList,0,6), 0, true);
                        break;
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 25, 30), 0, true);
                        break;
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                }
                break;
            case ActionType.Magic:
                // Same ranges as Walk, read from magicList.
                actList = magicList;
                switch (direction)
                {
                    case "up": //上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 0, 6), 0, true);
                        break;
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 18), 0, true);
                        break;
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 25, 30), 0, true);
                        break;
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 19, 24), 0, true);
                        break;
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 7, 12), 0, true);
                        break;
                }
                break;
            case ActionType.Dead:
                // Dead uses the Idle ranges but passes 10 and false to SetClips where every other
                // action passes 0 and true.
                actList = deadList;

                switch (direction)

                {
                    //上
                    case "up":
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 0, 4), 10, false);
                        break;
                    
                    case "right": //右
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 9, 12), 10, false);
                        break;
                    
                    case "left": //左
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 9, 12), 10, false);
                        break;
                    
                    case "down": //下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 17, 20), 10, false);
                        break;
                   
                    case "down_right": //右下
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 13, 16), 10, false);
                        break;
                   
                    case "down_left": //左下
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 13, 16), 10, false);
                        break;
                    
                    case "up_right": //右上
                        transform.localScale = Vector3.one;
                        animationCtrl.SetClips(GetIdle(actList, 5, 8), 10, false);
                        break;
                    case "up_left": //左上
                        transform.localScale = new Vector3(-1, 1, 1);
                        animationCtrl.SetClips(GetIdle(actList, 5, 8), 10, false);
                        break;
                }
                break;
        }
    }



    /// <summary>
    /// Scans the whole list and keeps sprites whose num lies in the inclusive range start..end, so
    /// start 13, end 18 keeps nums 13 through 18. It serves every action, not only Idle. The result
    /// keeps the list's order and nothing here sorts by num, so playback order follows the order
    /// the sprites were loaded; a range with no matches gives an empty array.
    /// </summary>
    Sprite[] GetIdle(List<RoleBean> list, int start, int end)
    {
        List<Sprite> slist = new List<Sprite>();
        list.ForEach(e =>
        {
            if (e.num >= start && e.num <= end)
            {
                slist.Add(e.sp);
            }
        });
        return slist.ToArray();
    }


}

/// <summary>
/// Pairs a Sprite with the frame number taken from its name; instances are recycled through a
/// static queue shared by every PlayerAnimationController.
/// </summary>
internal class RoleBean
{
    static Queue<RoleBean> pool = new Queue<RoleBean>();
    public Sprite sp;
    public int num;
    /// <summary>
    /// The number is the text after the last underscore, so "d_000_2_19" gives 19. A name without
    /// an underscore makes LastIndexOf return -1 and the whole name is parsed, and a suffix that is
    /// not an integer makes int.Parse throw.
    /// </summary>
    public static RoleBean Get(Sprite sp)
    {
        if (pool.Count > 0)
        {
            // A pooled instance is reused when one is queued, with both fields overwritten.
            var g = pool.Dequeue();
            g.sp = sp;
            g.num = int.Parse(sp.name.Substring(sp.name.LastIndexOf("_")+1));
            return g;
        }

        return new RoleBean()
        {
            sp = sp,
            num = int.Parse(sp.name.Substring(sp.name.LastIndexOf("_")+1))
        };

    }

    public void Release()
    {
        // Clearing the sprite reference keeps the pool from holding on to the Sprite while the
        // instance waits to be reused.
        sp = null;
        num = 0;
        pool.Enqueue(this);
    }

}
