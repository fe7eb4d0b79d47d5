/*
 * Fills one row of the guild member or request lists from a LogicSer.GuildPerson. Each row shows
 * the name, the level, and either an online mark or LastOnlineTime passed through GetDay. Both
 * Show overloads first run show(), which finds the child Text and Transform references once and
 * returns early on every later call.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuildPersonInfo : MonoBehaviour
{
    private Text roleName;
    private Text lv;
    private Text state;
    private bool init;
    
    private Transform confirm;
    private Transform cancel;
    private Text title;

    void show()
    {
        if(init)
        {
            return;
        }
        init = true;
        roleName = Utils.Find<Text>(transform, "roleName");
        lv = Utils.Find<Text>(transform, "lv");
        state = Utils.Find<Text>(transform, "state");
        
        confirm = transform.Find("confirm");
        cancel = transform.Find("cancel");
        title = Utils.Find<Text>(transform, "title");
    }
    
    public void Show(LogicSer.GuildPerson person)
    {
        show();
        roleName.text = person.Name;
        // Only the four listed ranks set the title; any other value leaves title unchanged.
        switch (person.TypeOfPerson)
        {
            case LogicSer.GuildPersonType.Officer:
				title.text = "官员".ColorText("yellow");
                break;
            case LogicSer.GuildPersonType.Member:
                title.text = "会员";
                break;
            case LogicSer.GuildPersonType.GuilderPlus:
                title.text = "会长".ColorText("red");
                break;
			case LogicSer.GuildPersonType.GuilderFu:
                title.text = "副会长".ColorText("red");
                break;
        }

        lv.text = string.Format("等级:{0} ", person.Level);

        if (person.Online)
        {
			state.text = "在线".ColorText("green");
        }
        else
        {
            state.text = "离线:" + person.LastOnlineTime.GetDay();
        }
    }

    /// <summary>
    /// Request-row variant: it sets no title. It switches the confirm and cancel buttons on and
    /// binds them to the caller's accept and reject actions.
    /// </summary>
    public void Show(LogicSer.GuildPerson person, System.Action confirm, System.Action cancel)
    {
        show();
        roleName.text = person.Name;
        lv.text = string.Format("等级:{0} ", person.Level);

        if (person.Online)
        {
			state.text = "在线".ColorText("green");
        }
        else
        {
            state.text = "离线:" + person.LastOnlineTime.GetDay();
        }
		this.confirm.gameObject.SetActive(true);
        this.cancel.gameObject.SetActive(true);
        Utils.Btn(this.confirm, confirm);
        Utils.Btn(this.cancel, cancel);
    }
}
