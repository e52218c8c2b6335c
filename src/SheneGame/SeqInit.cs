/*
 * First game-scene step. It caches the game Manager on Init and sets nextSeq to a new SeqMain on
 * every Update, with no condition.
 */
using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief	初期化シーケンス
	 */
	public class SeqInit : Library.SequenceBase
	{
		Manager _man = null;
		
		
		public SeqInit() 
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

			nextSeq = new SheneGame.SeqMain();
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}
}
