// Stand-in for UnityEngine.UI Graphic, MaskableGraphic, Image and Text: they hold their state (color, sprite, fill, text); nothing is drawn.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        protected Color m_Color = new Color(1f, 1f, 1f, 1f);
        bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        // nothing is drawn, so nothing to rebuild
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }

        // art is not shipped: sprites have no pixel size to take
        public virtual void SetNativeSize() { }

        /// <summary>
        /// Unity fades the CanvasRenderer alpha over duration and leaves color alone; this stub
        /// sets the alpha of color at once.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            var c = color;
            c.a = alpha;
            color = c;
        }

        /// <summary>
        /// Unity tweens the CanvasRenderer color over duration; here color jumps to targetColor at
        /// once, keeping the old alpha unless useAlpha is true.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            if (!useAlpha)
                targetColor.a = color.a;
            color = targetColor;
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        bool m_Maskable = true;

        public bool maskable
        {
            get { return m_Maskable; }
            set { m_Maskable = value; }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        Sprite m_Sprite;
        Sprite m_OverrideSprite;
        float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set { m_OverrideSprite = value; }
        }

        public Type type { get; set; }
        public FillMethod fillMethod { get; set; }
        public int fillOrigin { get; set; }
        public bool fillClockwise { get; set; } = true;
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }
    }

    public class Text : MaskableGraphic
    {
        protected string m_Text = String.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? String.Empty; }
        }

        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public float lineSpacing { get; set; } = 1f;

        // no font: wide (CJK) characters count one em, the others half an em; rich-text tags take no room
        public virtual float preferredWidth
        {
            get
            {
                float width = 0f, line = 0f;
                bool inTag = false;
                foreach (char ch in m_Text)
                {
                    if (supportRichText && ch == '<') { inTag = true; continue; }
                    if (inTag) { if (ch == '>') inTag = false; continue; }
                    if (ch == '\n') { line = 0f; continue; }
                    line += ch > 0x2E7F ? fontSize : fontSize * 0.5f;
                    if (line > width) width = line;
                }
                return width;
            }
        }

        public virtual float preferredHeight
        {
            // Unity measures height from the font; here each '\n'-separated line counts fontSize ×
            // lineSpacing, so "a\nb" at size 14 and spacing 1 gives 28.
            get { return (m_Text.Split('\n').Length) * fontSize * lineSpacing; }
        }
    }
}
