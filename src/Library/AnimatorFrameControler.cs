/*
 * Freezes an Animator on one frame of a state: SetFrame stops playback and jumps to that frame,
 * and GetSpriteRenderer gives the sprite shown beside it.
 */
using UnityEngine;

namespace Library
{
    /**
     * @brief Animatorのアニメーションを指定フレームで止めるスクリプト
     */
    public class AnimatorFrameControler : MonoBehaviour
    {
        // アニメーションのステート名
        public string stateName = null;

        // アニメーションのフレーム数
        public int frameNum = 1;

        public SpriteRenderer GetSpriteRenderer()
        {
            return GetComponent<SpriteRenderer>();
        }

        public void SetFrame( int frame )
        {
            Animator animator = GetComponent<Animator>();
            animator.speed = 0;
            // The float cast matters: frame 3 of 6 gives 0.5, where integer division would give 0.
            animator.Play( stateName, 0, (float)frame / frameNum );
        }
    }
}
