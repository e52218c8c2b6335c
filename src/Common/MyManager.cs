/*
 * Base for each scene's Manager: Awake records its object as the current scene's manager, each
 * Update advances the sequence a subclass puts in _seqMan, and Move asks for a scene by its enum
 * value.
 */
using UnityEngine;

namespace Common
{
    /**
     * @brief 各シーンのManagerの基底: シーケンスを回してシーンを移る
     */
    public class MyManager : MonoBehaviour
    {
        // 今のシーンのManager
        static GameObject _managerObj = null;

        /// <summary>
        /// A subclass must set this before the first Update, which uses it unchecked.
        /// </summary>
        protected Library.SequenceManager _seqMan = null;

        public static GameObject GetManagerObj()
        {
            return _managerObj;
        }

        // シーンを移る
        public void Move( Enums.Shenes shene )
        {
            Application.LoadLevel( (int)shene );
        }

        protected virtual void Awake()
        {
            _managerObj = gameObject;
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            _seqMan.Update();
        }
    }
}
