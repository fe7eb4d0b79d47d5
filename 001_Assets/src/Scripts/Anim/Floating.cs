/*
 * Drifts this object along each selected local axis in an endless, eased back-and-forth tween,
 * created once in Start and paused or resumed as the component is disabled or enabled.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// 浮动
/// </summary>
public class Floating : MonoBehaviour
{
    public int gap = 10;
    public bool x;
    public bool y;
    public bool z;
    public float time = 1;
    Tween ax;
    Tween ay;
    Tween az;

    private void Start()
    {
        // Random offset (whole number 0 to 9) and extra duration (0 to 2 seconds) desynchronise
        // several floating objects; e.g. gap 10, value 3 from x 0 swings between 0 and 13.
        var value = UnityEngine.Random.Range(0, 10);
        var time2 = UnityEngine.Random.Range(0, 2f);
        if (x)
        {
            ax = transform.DOLocalMoveX(transform.localPosition.x + this.gap + value, this.time + time2).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
        }
        if (y)
        {
            ay = transform.DOLocalMoveY(transform.localPosition.y + this.gap + value, this.time + time2).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
        }
        if (z)
        {
            az = transform.DOLocalMoveZ(transform.localPosition.z + this.gap + value, this.time + time2).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
        }
    }

    /// <summary>
    /// On first enable this runs before Start, so the tweens are still null and the null checks
    /// skip them.
    /// </summary>
    private void OnEnable()
    {
        ax?.Play();
        ay?.Play();
        az?.Play();
    }

    private void OnDisable()
    {
        ax?.Pause();
        ay?.Pause();
        az?.Pause();
    }
}
