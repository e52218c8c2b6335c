/*
 * Runs one sequence at a time: each Update updates it, and once it has set nextSeq, exits it and
 * initialises the successor.
 */
namespace Library
{
    /**
     * @brief 今のシーケンスを回し、nextSeqがあれば終了して次を始める
     */
    public class SequenceManager
    {
        private SequenceBase _seq = null;

        public SequenceManager( SequenceBase first )
        {
            _seq = first;
            _seq.Init();
        }

        public void Update()
        {
            _seq.Update();
            if( _seq.nextSeq == null )
            {
                return;
            }

            SequenceBase next = _seq.nextSeq;
            _seq.Exit();
            _seq = next;
            // The successor's first Update comes on the next call.
            _seq.Init();
        }
    }
}
