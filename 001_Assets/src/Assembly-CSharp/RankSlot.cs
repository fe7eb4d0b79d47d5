/*
 * One ranking row: the first Show caches its texts and background, then each call writes the name,
 * prefixed value and 1-based rank. The row turns red for the player's own role and white
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using LogicSer;

public class RankSlot : MonoBehaviour
{
    Text roleName;
    Text roleVal;
    Text rankIndex;
    Image bg;
    bool load = false;
    void load_()
    {
        if (load) return;
        load = true;
        roleName = Utils.Find<Text>(transform, "name");
        roleVal = Utils.Find<Text>(transform, "val");
        rankIndex = Utils.Find<Text>(transform, "rank");
        bg = GetComponent<Image>();
    }
    public void Show(RankBean bean, int index, string prefix)
    {
        load_();
        roleName.text = bean.Name;
        roleVal.text = prefix + bean.Val.NumShowChinese();
        // Ranks 1 to 3 are plain text; from rank 4 on the number is wrapped in a white color tag.
        rankIndex.text = index > 2 ? $"<color=white>{index + 1}</color>" : (index + 1).ToString();
        if (bean.RoleId == ServerData.GetRoleUid())
        {
            bg.color = Color.red;
        }
        else
        {
            bg.color = Color.white;
        }
    }
}
