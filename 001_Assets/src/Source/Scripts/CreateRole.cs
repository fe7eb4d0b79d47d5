/*
 * Checks the entered role name and asks the server to create the role. On the reply it stores the
 * returned role data, starts the loading page and the chat service, then destroys this creation
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

//新角色：输入名字，创建后同老角色一样进入游戏（UIManager.EnterGame）
public class CreateRole : MonoBehaviour
{
    void Awake()
    {
        InputField nameInput = Utils.Find<InputField>(transform, "name");
        Utils.Btn(transform.Find("btn"), () =>
        {
            string name = nameInput.text;
            bool isChange;
            // Only the isChange flag is used. Any masked word rejects the name outright; the
            // filtered text is never used.
            ChatService.maskWords(name, out isChange);
            if (isChange)
            {
                "取个名字你也调皮？".Fly();
                return;
            }
            // An accepted name is non-empty and at most five characters long.
            if (string.IsNullOrEmpty(name) || name.Length > 5)
            {
                "名字不符合规范".Fly();
                return;
            }
            LogicService.GetInstance().CreateRole(req =>
            {
                req.Name = name;
            }, res =>
            {
                ServerData.SetRoleData(res.Info, true);
                UIManager.GetInstance().StartLoadingPage();
                ChatService.GetInstance().StartServer();
                Destroy(gameObject);
            });
        });
    }
}
