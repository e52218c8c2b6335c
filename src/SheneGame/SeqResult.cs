/*
 * Result step. Init caches the game Manager and runs ClearWork for the music and time. Each Update
 * sets nextSeq to SeqExit once the Manager reports the music has finished.
 */
using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief リザルト
	 */
	public class SeqResult : Library.SequenceBase
	{
		Manager _man = null;


		public SeqResult() 
		{
		}
		
		public override void Init() 
		{
			base.Init();
			
			_man = Common.MyManager.GetManagerObj().GetComponent<Manager>();
			
			// ゲームクリア時の処理
			_man.ClearWork();
		}
		
		
		public override void Update() 
		{
			base.Update();

			// リザルトの処理が全て終了したら
			if( _man.IsResultWorkEnd() )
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
