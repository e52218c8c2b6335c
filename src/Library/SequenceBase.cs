/*
 * A step of a sequence: subclasses override Init, Update and Exit, and set nextSeq to hand over.
 */
namespace Library
{
    /**
     * @brief シーケンスの基底: nextSeqをセットすると次へ移る
     */
    public class SequenceBase
    {
        public SequenceBase nextSeq = null;

        public virtual void Init()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Exit()
        {
        }
    }
}
