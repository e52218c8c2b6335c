/*
 * Title waiting step. It caches the title Manager on Init and sets nextSeq to SeqExit on the first
 * Update where the Manager reports a mouse press.
 */
using UnityEngine;

namespace SheneTitle
{
	/**
	 * @brief	メインシーケンス
	 */
	public class SeqMain : Library.SequenceBase
	{
		Manager _man = null;


		public SeqMain() 
		{
		}
		
		public override void Init() 
		{
			base.Init();
			
			_man = Common.MyManager.GetManagerObj().GetComponent<Manager>();
		}
		
		
		public override void Update() 
		{
			base.Update();

			if( _man.IsStart() )
			{
				nextSeq = new SeqExit();
			}
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}
}
