/*
 * Plays a sprite sequence on this object's Image and adds an Image if there is none. SetClips
 * resets all playback state and shows the first frame at once. Update then steps frames by time at
 * fps. A looping clip wraps to the start. A one-shot clip stops on its last frame and fires the
 * completion callback once. setNativeSize makes every frame shown afterwards take its sprite's
 * native size, times a scale.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 序列帧动画：按帧率轮换同一物体上 Image 的 sprite
/// </summary>
public class SrcAnimator : MonoBehaviour
{
    private const int DefaultFps = 10;

    private Image image;
    private Sprite[] clips;
    private int fps = DefaultFps;
    private bool loop;
    private int frame;
    private float timer;
    private bool playing;
    /// <summary>
    /// 0 leaves the size alone. Above 0, each shown frame gets its native size, and the size is
    /// then multiplied when the value is not 1.
    /// </summary>
    private int nativeScale;
    private Action complete;

    private Image Img
    {
        get
        {
            if (image == null)
            {
                image = GetComponent<Image>();
                if (image == null) image = gameObject.AddComponent<Image>();
            }
            return image;
        }
    }

    /// <summary>
    /// 设置帧并从第一帧开始播放；fps 为 0 时沿用当前帧率
    /// </summary>
    public SrcAnimator SetClips(Sprite[] sprites, int fps, bool loop = false)
    {
        clips = sprites;
        if (fps > 0) this.fps = fps;
        this.loop = loop;
        frame = 0;
        timer = 0;
        // Native sizing and the completion callback are both reset here, so setNativeSize and
        // OnComplete only take effect when chained after SetClips.
        nativeScale = 0;
        complete = null;
        // A null or empty sprite array leaves the animator stopped, so Update never indexes clips.
        playing = clips != null && clips.Length > 0;
        if (playing) ShowFrame();
        return this;
    }

    /// <summary>
    /// 按图片原始大小乘 scale 显示（之后每帧都按原始大小）
    /// </summary>
    public SrcAnimator setNativeSize(int scale = 1)
    {
        nativeScale = scale;
        if (clips != null && clips.Length > 0) ShowFrame();
        return this;
    }

    /// <summary>
    /// 不循环的动画播完时调用一次
    /// </summary>
    public SrcAnimator OnComplete(Action call)
    {
        complete = call;
        return this;
    }

    public void SetSpeed(int fps)
    {
        if (fps > 0) this.fps = fps;
    }

    private void ShowFrame()
    {
        var img = Img;
        img.sprite = clips[frame];
        if (nativeScale > 0)
        {
            img.SetNativeSize();
            if (nativeScale != 1)
            {
                var rect = GetComponent<RectTransform>();
                if (rect != null) rect.sizeDelta = rect.sizeDelta * nativeScale;
            }
        }
    }

    void Update()
    {
        if (!playing) return;
        timer += Time.deltaTime;
        float frameTime = 1f / fps;
        // The loop catches up after a long frame. For example, at fps 10 a 0.25 s delta advances
        // two frames and carries 0.05 s over.
        while (timer >= frameTime)
        {
            timer -= frameTime;
            frame++;
            if (frame >= clips.Length)
            {
                if (loop)
                {
                    frame = 0;
                }
                else
                {
                    // A one-shot clip stays on its last sprite. Here frame is pulled back from
                    // clips.Length so that a later ShowFrame stays in range.
                    frame = clips.Length - 1;
                    playing = false;
                    // The callback is cleared before it runs, so a callback that calls SetClips
                    // and OnComplete again keeps its new callback.
                    var call = complete;
                    complete = null;
                    call?.Invoke();
                    return;
                }
            }
            ShowFrame();
        }
    }
}
