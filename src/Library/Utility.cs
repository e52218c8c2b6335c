/*
 * Small helpers: whether the back key (Escape, which Android's back button sends) went down this
 * frame, and a sprite's width and height in world units from its bounds.
 */
using UnityEngine;

namespace Library
{
    public static class Utility
    {
        // 戻るボタンが押された瞬間
        public static bool IsAndroidEscape()
        {
            return Input.GetKeyDown( KeyCode.Escape );
        }

        // スプライトの幅(ワールド)
        public static float GetWidth( this SpriteRenderer sr )
        {
            return sr.sprite.bounds.size.x;
        }

        // スプライトの高さ(ワールド)
        public static float GetHeight( this SpriteRenderer sr )
        {
            return sr.sprite.bounds.size.y;
        }
    }
}
