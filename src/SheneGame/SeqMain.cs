/*
 * Main game step. Each Update sets nextSeq to SeqResult once no enemy cars remain. It asks the
 * Manager to move to the title scene when IsAndroidEscape returns true or the player car has died.
 */
using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief メインシーケンス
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

			// 脱落してる人
			if( _man.IsAllCrash() )
			{
				nextSeq = new SeqResult();
			}

			// 戻るボタンか自分が脱落したらタイトルへ
			if( Library.Utility.IsAndroidEscape() || _man.IsDie() )
			{
				_man.Move( Common.Enums.Shenes.Title );
			}
		}
		
		public override void Exit() 
		{
			base.Exit();
		}

	}
}
