// Stand-in for Unity's UI module (UnityEngine.UI), not Unity itself: the two widgets that the
// scripts in src/ fill.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1f;

        public Sprite sprite;

        /// <summary>
        /// Kept within 0..1.
        /// </summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }
}
