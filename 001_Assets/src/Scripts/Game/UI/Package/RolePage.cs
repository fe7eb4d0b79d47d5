/*
 * Wires the tab toggles under page/titleBtnGroup to the panels they control; each toggle's value
 * directly sets its panel's active state, so a panel is shown while its toggle is on and hidden
 * when it goes off.
 */
using UnityEngine;
public class RolePage : MonoBehaviour
{
    private WearingEquip equipPage;
    private RolePackage packageData;
    private RoleState statePage;

    void Start()
    {
        var page = transform.Find("page");
        equipPage = page.Find<WearingEquip>("roleWearing");
        packageData = page.Find<RolePackage>("package");
        GameObject skillPage = page.Find("skillPage").gameObject;
        var btnGroup = page.Find("titleBtnGroup");
        var packBtn = btnGroup.Find<UnityEngine.UI.Toggle>("packBtn");
        packBtn.onValueChanged.AddListener(val =>
        {
            packageData.gameObject.SetActive(val);
        });
        var roleBtn = btnGroup.Find<UnityEngine.UI.Toggle>("roleBtn");
        roleBtn.onValueChanged.AddListener(val =>
        {
            equipPage.gameObject.SetActive(val);
        });
        var skillBtn = btnGroup.Find<UnityEngine.UI.Toggle>("skillBtn");
        skillBtn.onValueChanged.AddListener(val =>
        {
            skillPage.SetActive(val);
        });

        var suitPage = page.Find<SuitPage>("suitPage");
        var suitBtn = btnGroup.Find<UnityEngine.UI.Toggle>("suitBtn");
        // Hands the suit toggle to UIManager's unlock check for SystemType.ShouShiHe before its
        // listener is added; what happens to the button is decided inside UIManager.
        UIManager.GetInstance().CheckUnlockSystem(suitBtn.transform, UIManager.SystemType.ShouShiHe, true);

        suitBtn.onValueChanged.AddListener(val =>
        {
            suitPage.gameObject.SetActive(val);
        });

    }
}
