/*
 * Makes an attached UI Image fade its alpha back and forth between 0 and 1 continuously.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 伸缩闪烁（alpha）
/// </summary>
public class Shrink : MonoBehaviour
{
    public float perUpdateAlpha = 0.01f;
    Image img;
    bool revert = false;
    private void Awake()
    {
        img = GetComponent<Image>();
    }
    void Update()
    {
        if (img == null)
        {
            return;
        }
        var tmp = img.color;
        // Direction flips only once alpha reaches an end, so it can step slightly past 0 or 1 for
        // one frame.
        if (tmp.a >= 1)
        {
            revert = true;
        }
        else if (tmp.a <= 0)
        {
            revert = false;
        }
        if (revert)
        {
            // Rate is perUpdateAlpha times 50 per second; the default 0.01 gives 0.5 per second,
            // two seconds per fade.
            tmp.a -= this.perUpdateAlpha * 50 * Time.deltaTime;
        }
        else
        {
            tmp.a += this.perUpdateAlpha * 50 * Time.deltaTime;
        }
        img.color = tmp;
    }
}
